using System;
using System.Collections.Generic;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model
{
    /// <summary>
    /// 名刺画像の文字認識（OCR）を行うモデルです。
    /// 認識は OCR エンジン（Card2Txt8）が行い、製品シリアル番号で認証（アクティベーション）されている場合だけ使えます。
    /// </summary>
    public partial class OcrModel
    {
        #region 定数

        /// <summary>登録した製品シリアル番号を保存する共通設定のキー</summary>
        private const string SerialNumbersKey = "OcrSerialNumbers";

        #endregion

        #region 認証

        /// <summary>
        /// OCR が認証済みかを取得します。
        /// 登録済みの製品シリアル番号のどれかで OCR エンジンが認証された場合だけ true です。
        /// </summary>
        public bool IsActivated
        {
            get
            {
                foreach (string serialNumber in GetSerialNumbers())
                {
                    if (Card2Txt8.Activate(serialNumber))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 製品シリアル番号を登録します。
        /// </summary>
        /// <param name="serialNumber">製品シリアル番号</param>
        public void AddSerialNumber(string serialNumber)
        {
            List<string> list = GetSerialNumbers();
            if (String.IsNullOrEmpty(serialNumber) || list.Contains(serialNumber))
            {
                return;
            }
            list.Add(serialNumber);
            SystemDatabaseModel.Instance.SetCommonSettingsValue(SerialNumbersKey, String.Join(",", list.ToArray()));
        }

        /// <summary>
        /// 登録済みの製品シリアル番号を取得します。
        /// </summary>
        private List<string> GetSerialNumbers()
        {
            string value = SystemDatabaseModel.Instance.GetCommonSettingsValue(SerialNumbersKey);
            return new List<string>((value ?? String.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        #endregion

        #region 設定

        /// <summary>文字認識言語を取得します。</summary>
        public OcrLanguage GetLanguage() { return CommonSettings.OcrLanguage; }

        /// <summary>文字認識言語を保存します。</summary>
        public void SaveLanguage(OcrLanguage language) { CommonSettings.OcrLanguage = language; }

        /// <summary>読み取り項目を取得します。</summary>
        public string[] GetReadItems() { return CommonSettings.OcrReadItems; }

        /// <summary>読み取り項目を保存します。</summary>
        public void SaveReadItems(string[] items) { CommonSettings.OcrReadItems = items; }

        /// <summary>読み飛ばす文字列（有効なもの）を取得します。</summary>
        public string[] GetSkipWords() { return CommonSettings.OcrSkipWords; }

        /// <summary>読み飛ばす文字列（有効なもの）を保存します。</summary>
        public void SaveSkipWords(string[] words) { CommonSettings.OcrSkipWords = words; }

        /// <summary>読み飛ばす文字列の候補の一覧を取得します。</summary>
        public string[] GetSkipWordColumns() { return CommonSettings.OcrSkipWordColumns; }

        /// <summary>読み飛ばす文字列の候補の一覧を保存します。</summary>
        public void SaveSkipWordColumns(string[] words) { CommonSettings.OcrSkipWordColumns = words; }

        /// <summary>読みから読み飛ばす文字列（有効なもの）を取得します。</summary>
        public string[] GetSkipWordsKana() { return CommonSettings.OcrSkipWordsKana; }

        /// <summary>読みから読み飛ばす文字列（有効なもの）を保存します。</summary>
        public void SaveSkipWordsKana(string[] words) { CommonSettings.OcrSkipWordsKana = words; }

        /// <summary>読みから読み飛ばす文字列の候補の一覧を取得します。</summary>
        public string[] GetSkipWordKanaColumns() { return CommonSettings.OcrSkipWordKanaColumns; }

        /// <summary>読みから読み飛ばす文字列の候補の一覧を保存します。</summary>
        public void SaveSkipWordKanaColumns(string[] words) { CommonSettings.OcrSkipWordKanaColumns = words; }

        /// <summary>名刺の上下の自動判定を行うかを取得します。</summary>
        public bool GetAutoReverseDetection() { return CommonSettings.AutoReverseDetectionEnabled; }

        /// <summary>名刺の上下の自動判定を行うかを保存します。</summary>
        public void SaveAutoReverseDetection(bool enabled) { CommonSettings.AutoReverseDetectionEnabled = enabled; }

        #endregion

        #region 文字認識

        /// <summary>
        /// 画像ファイルの文字認識を行い、名刺データを作成します。
        /// </summary>
        /// <param name="imagePath">名刺画像ファイルのパス</param>
        /// <param name="language">文字認識言語（Default の場合は設定の言語）</param>
        /// <param name="detectReverse">設定で有効な場合に上下の自動判定を行うか</param>
        /// <returns>名刺データ（認証されていない場合は null）</returns>
        public NameCardData Execute(string imagePath, OcrLanguage language, bool detectReverse)
        {
            using (Image image = ImageUtility.FromFile(imagePath))
            {
                return Execute(image, language, detectReverse);
            }
        }

        /// <summary>
        /// 画像の文字認識を行い、名刺データを作成します。
        /// </summary>
        /// <param name="image">名刺画像</param>
        /// <param name="language">文字認識言語（Default の場合は設定の言語）</param>
        /// <param name="detectReverse">設定で有効な場合に上下の自動判定を行うか</param>
        /// <returns>名刺データ（認証されていない場合は null）</returns>
        public NameCardData Execute(Image image, OcrLanguage language, bool detectReverse)
        {
            if (!this.IsActivated)
            {
                return null;
            }
            if (language == OcrLanguage.Default)
            {
                language = GetLanguage();
            }
            string text = Card2Txt8.Recognize(image, (int)language, detectReverse && GetAutoReverseDetection());
            return MakeNameCardData(text, language);
        }

        /// <summary>
        /// 文字認識結果（1 行に「項目名[TAB]値」）から、読み取り項目の名刺データを作成します。
        /// 読みからは読み飛ばす文字列を取り除きます。
        /// </summary>
        /// <param name="text">文字認識結果</param>
        /// <param name="language">文字認識言語</param>
        /// <returns>名刺データ</returns>
        public NameCardData MakeNameCardData(string text, OcrLanguage language)
        {
            NameCardData data = new NameCardData();
            data.OcrLanguage = language;
            data.OcrResultLanguage = (language == OcrLanguage.Mixed || language == OcrLanguage.Default) ? OcrLanguage.Japanese : language;

            List<string> readItems = new List<string>(GetReadItems());
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (string line in (text ?? String.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split(new char[] { '\t' }, 2);
                if (pair.Length < 2)
                {
                    continue;
                }
                string item = pair[0].Trim();
                string value = pair[1].Trim();
                if (item == "判定言語")
                {
                    data.OcrResultLanguage = value == "英語" ? OcrLanguage.English : OcrLanguage.Japanese;
                    continue;
                }
                // 読みは元の項目が読み取り項目の場合に読む
                string baseItem = item.EndsWith("読み") ? item.Substring(0, item.Length - 2) : item;
                if (!readItems.Contains(baseItem))
                {
                    continue;
                }
                int count;
                counts.TryGetValue(item, out count);
                counts[item] = ++count;
                SetItem(data, item, count, value);
            }
            data.CompanyNameKana = RemoveSkipWords(data.CompanyNameKana);
            return data;
        }

        /// <summary>
        /// 項目名と出現順から、名刺データの項目に値を設定します。
        /// </summary>
        private static void SetItem(NameCardData data, string item, int count, string value)
        {
            switch (item)
            {
                case "会社名": if (count == 1) data.CompanyName = value; break;
                case "会社名読み": if (count == 1) data.CompanyNameKana = value; break;
                case "氏名": if (count == 1) data.Name = value; break;
                case "氏名読み": if (count == 1) data.NameKana = value; break;
                case "部署": if (count == 1) data.Department = value; break;
                case "肩書き": if (count == 1) data.Title = value; break;
                case "郵便番号": if (count == 1) data.ZipCode1 = value; else if (count == 2) data.ZipCode2 = value; break;
                case "住所": if (count == 1) data.Address1 = value; else if (count == 2) data.Address2 = value; break;
                case "電話番号": if (count == 1) data.Tel1 = value; else if (count == 2) data.Tel2 = value; else if (count == 3) data.Tel3 = value; break;
                case "FAX番号": if (count == 1) data.Fax1 = value; else if (count == 2) data.Fax2 = value; else if (count == 3) data.Fax3 = value; break;
                case "URL": if (count == 1) data.Url1 = value; else if (count == 2) data.Url2 = value; break;
                case "Eメール": if (count == 1) data.Mail1 = value; else if (count == 2) data.Mail2 = value; break;
            }
        }

        /// <summary>
        /// 会社名の読みから、読み飛ばす文字列（株式会社などとその読み）を取り除きます。
        /// </summary>
        private string RemoveSkipWords(string kana)
        {
            if (String.IsNullOrEmpty(kana))
            {
                return kana;
            }
            foreach (string word in GetSkipWords())
            {
                kana = kana.Replace(word, String.Empty);
            }
            foreach (string word in GetSkipWordsKana())
            {
                kana = kana.Replace(word, String.Empty);
            }
            return kana.Trim();
        }

        #endregion
    }
}
