/*
 * Keeps application settings as string entries in the common settings store of
 * SystemDatabaseModel.Instance, read through GetCommonSettingsValue and written through
 * SetCommonSettingsValue. Each property or Get/Set pair turns its value into text. Word lists are
 * joined with commas and, for the skip-word lists, commas inside a word become "%2C". Enums and
 * counts are stored as integers, flags as bool.ToString, and cut positions as
 * "Left,Top,Right,Bottom". Per-device entries build their key from a serial number or stock id
 * plus a fixed prefix or suffix, so a getter and its setter must build the same key. Getters fall
 * back to built-in defaults when an entry is missing, and several also do so when it is empty or
 * cannot be parsed. The first-data and first-launch checks write to the store while they read.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model.Setteings
{
    /// <summary>
    /// 共通設定情報クラス
    /// </summary>
    public static class CommonSettings
    {
        /// <summary>
        /// 画像保存ディレクトリの取得と設定
        /// </summary>
        public static string ImageSaveDirPath {
            // The stored path is returned when it is non-empty. Otherwise a default under the
            // user's Personal folder is built on every read and is never written back.
            get {
                var key = "ImageSaveDirPath";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                // An empty string counts as unset here, unlike the OCR word lists below, where
                // only null brings in the defaults.
                if (!string.IsNullOrEmpty(value)) {
                    return value;
                }

                // 保存ディレクトリはデフォルトではマイドキュメント
                value = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // その後DA-1、受信画像と続ける
                value = System.IO.Path.Combine(value, "DA-1");
                value = System.IO.Path.Combine(value, "受信画像");
                // 値が存在しない場合はマイドキュメント配下のパスを返す
                return value;
            }
            // The value is stored as given. The getter treats an empty stored value as unset and
            // falls back to the default path.
            set {
                var key = "ImageSaveDirPath";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value);
            }
        }

        /// <summary>
        /// OCRスキップ設定の取得と設定
        /// スキップ設定は会社名の取り扱いと株式会社などの取り扱いがあるためデフォルト値が2つある
        /// </summary>
        public static string[] OcrSkipWords {
            // Only a null read means the list was never saved and brings in the built-in list. An
            // empty stored string passes the null check and splits to an empty array, so saving an
            // empty array can switch the defaults off. Example: stored "A,B%2CC" splits to "A" and
            // "B%2CC", and unescaping gives ["A", "B,C"].
            get {
                var key = "OcrSkipWords";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                // getにもデフォルト値をつける
                if (value == null) {
                    value = "株式会社,有限会社,合名会社,合資会社,NPO法人,社団法人,財団法人,医療法人,学校法人,管理組合法人,社会福祉法人,宗教法人";
                }

                string[] temp = new string[0];
                if (value != null) {
                    // RemoveEmptyEntries drops blank items, so "A,,B" gives ["A", "B"] and ""
                    // gives an empty array.
                    temp = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (temp == null) return new string[0];

                string[] ret = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++) {
                    // This reverses the setter's escaping, so a word that held a comma comes back
                    // whole.
                    ret[i] = temp[i].Replace("%2C", ",");
                }

                return ret;
            }
            // The words are joined with commas, and a comma inside a word is written as "%2C" so
            // the getter's split does not cut it. Example: ["A", "B,C"] is stored as "A,B%2CC". A
            // null array stores "". Elements must be non-null, because Replace is called on each
            // one.
            set {
                var key = "OcrSkipWords";

                var builder = new StringBuilder();
                if (value != null) {
                    foreach (var e in value) {
                        if (builder.Length > 0) builder.Append(",");
                        builder.Append(e.Replace(",", "%2C"));
                    }
                }

                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, builder.ToString());
            }
        }

        /// <summary>
        /// OCR完全スキップ設定の取得と設定
        /// 完全スキップ設定は会社名の取り扱いと株式会社などの取り扱いがあるためデフォルト値が2つある
        /// </summary>
        public static string[] OcrSkipWordColumns {
            // This uses the same format, escaping and default list as OcrSkipWords but its own
            // key, so the two lists are saved and changed separately.
            get {
                var key = "OcrSkipWordColumns";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                // getにもデフォルト値をつける
                if (value == null) {
                    value = "株式会社,有限会社,合名会社,合資会社,NPO法人,社団法人,財団法人,医療法人,学校法人,管理組合法人,社会福祉法人,宗教法人";
                }

                string[] temp = new string[0];
                if (value != null) {
                    temp = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (temp == null) return new string[0];

                string[] ret = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++) {
                    ret[i] = temp[i].Replace("%2C", ",");
                }

                return ret;
            }
            set {
                var key = "OcrSkipWordColumns";

                var builder = new StringBuilder();
                if (value != null) {
                    foreach (var e in value) {
                        if (builder.Length > 0) builder.Append(",");
                        builder.Append(e.Replace(",", "%2C"));
                    }
                }

                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, builder.ToString());
            }
        }

        /// <summary>
        /// OCRスキップ設定の取得と設定
        /// スキップ設定は会社名の取り扱いと株式会社などの取り扱いがあるためデフォルト値が2つある
        /// </summary>
        public static string[] OcrSkipWordsKana {
            // This uses the same escaped comma format as OcrSkipWords under its own key. Its
            // default list holds katakana readings of the corporate forms in place of the kanji
            // forms.
            get {
                var key = "OcrSkipWordsKana";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                // getにもデフォルト値をつける
                if (value == null) {
                    value = "カブシキガイシャ,ユウゲンガイシャ,ゴウメイガイシャ,ゴウシガイシャ,NPOホウジン,シャダンホウジン,ザイダンホウジン,イリョウホウジン,ガッコウホウジン,カンリクミアイホウジン,シャカイフクシホウジン,シュウキョウホウジン";
                }

                string[] temp = new string[0];
                if (value != null) {
                    temp = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (temp == null) return new string[0];

                string[] ret = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++) {
                    ret[i] = temp[i].Replace("%2C", ",");
                }

                return ret;
            }
            set {
                var key = "OcrSkipWordsKana";

                var builder = new StringBuilder();
                if (value != null) {
                    foreach (var e in value) {
                        if (builder.Length > 0) builder.Append(",");
                        builder.Append(e.Replace(",", "%2C"));
                    }
                }

                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, builder.ToString());
            }
        }

        /// <summary>
        /// OCRスキップ設定の取得と設定
        /// スキップ設定は会社名の取り扱いと株式会社などの取り扱いがあるためデフォルト値が2つある
        /// </summary>
        public static string[] OcrSkipWordKanaColumns {
            // This has the same format and katakana default as OcrSkipWordsKana but keeps a
            // separate entry under its own key.
            get {
                var key = "OcrSkipWordKanaColumns";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                // getにもデフォルト値をつける
                if (value == null) {
                    value = "カブシキガイシャ,ユウゲンガイシャ,ゴウメイガイシャ,ゴウシガイシャ,NPOホウジン,シャダンホウジン,ザイダンホウジン,イリョウホウジン,ガッコウホウジン,カンリクミアイホウジン,シャカイフクシホウジン,シュウキョウホウジン";
                }

                string[] temp = new string[0];
                if (value != null) {
                    temp = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (temp == null) return new string[0];

                string[] ret = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++) {
                    ret[i] = temp[i].Replace("%2C", ",");
                }

                return ret;
            }
            set {
                var key = "OcrSkipWordKanaColumns";

                var builder = new StringBuilder();
                if (value != null) {
                    foreach (var e in value) {
                        if (builder.Length > 0) builder.Append(",");
                        builder.Append(e.Replace(",", "%2C"));
                    }
                }

                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, builder.ToString());
            }
        }


        /// <summary>
        /// 読み取り項目の取得と設定
        /// </summary>
        public static string[] OcrReadItems {
            // This is a comma list like the skip words, but neither the getter nor the setter
            // escapes commas. Items must not contain a comma, or they read back as two items. The
            // ten default field names are used only when the entry is null.
            get {
                var key = "OcrReadItems";

                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                if (value == null) {
                    value = "会社名,氏名,部署,肩書き,郵便番号,住所,電話番号,FAX番号,URL,Eメール";
                }

                string[] temp = new string[0];
                if (value != null) {
                    temp = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (temp == null) return new string[0];

                string[] ret = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++) {
                    // Items are copied as they are, with no "%2C" unescaping, to match the setter.
                    ret[i] = temp[i];
                }

                return ret;
            }
            // Items are joined with plain commas and no escaping. A null array stores "".
            set {
                var key = "OcrReadItems";

                var builder = new StringBuilder();
                if (value != null) {
                    foreach (var e in value) {
                        if (builder.Length > 0) builder.Append(",");
                        builder.Append(e);
                    }
                }

                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, builder.ToString());
            }
        }

        /// <summary>
        /// OCR言語設定
        /// </summary>
        public static OcrLanguage OcrLanguage {
            // The enum is stored as its integer text. A null entry or text that is not an integer
            // gives Mixed. Any integer that parses is cast through unchanged, even one with no
            // named member.
            get {
                var key = "OcrLanguage";
                var model = SystemDatabaseModel.Instance;
                string value = model.GetCommonSettingsValue(key);
                if (value == null) {
                    return OcrLanguage.Mixed;
                }
                int ocrLang = 0;
                if (Int32.TryParse(value, out ocrLang)) {
                    return (OcrLanguage)ocrLang;
                }
                return OcrLanguage.Mixed;
            }
            set {
                var key = "OcrLanguage";
                var model = SystemDatabaseModel.Instance;
                // The value is written as its numeric form so that Int32.TryParse in the getter
                // can read it back.
                model.SetCommonSettingsValue(key, ((int)value).ToString());
            }
        }

        /// <summary>
        /// カードの座標が計算済みかどうかを取得する
        /// </summary>
        public static bool IsImagePositionInitialized(string serialNumber)
        {
            // This returns true only when the front entry holds at least four comma-separated
            // integers, and the parsed values are thrown away. A missing or empty entry returns
            // false. So does an entry with fewer than four parts (IndexOutOfRangeException) or a
            // part that is not an integer (FormatException), because the catch swallows the error.
            // Only the front key is checked; the back position is not.
            string key = serialNumber + "_FrontImagePosition";
            var model = SystemDatabaseModel.Instance;
            string value = model.GetCommonSettingsValue(key);
            Padding frontCut = new Padding();
            if (!string.IsNullOrEmpty(value)) {
                try {
                    // The split keeps empty parts and ignores any parts after the fourth, so
                    // "1,2,3,4,5" still counts as set.
                    string[] temp = value.Split(new char[] { ',' });
                    frontCut.Left = int.Parse(temp[0]);
                    frontCut.Top = int.Parse(temp[1]);
                    frontCut.Right = int.Parse(temp[2]);
                    frontCut.Bottom = int.Parse(temp[3]);
                    return true;
                }
                catch { }

            }

            return false;
        }

        /// <summary>
        /// 名刺表画像の切り出し座標を取得する
        /// </summary>
        public static Padding GetFrontImagePosition(string serialNumber)
        {
            // This parses the stored "Left,Top,Right,Bottom". A missing, empty or unparsable entry
            // falls through the empty catch to the fixed fallback below.
            string key = serialNumber + "_FrontImagePosition";
            var model = SystemDatabaseModel.Instance;
            string value = model.GetCommonSettingsValue(key);
            Padding frontCut = new Padding();
            if (!string.IsNullOrEmpty(value)) {
                try {
                    string[] temp = value.Split(new char[] { ',' });
                    frontCut.Left = int.Parse(temp[0]);
                    frontCut.Top = int.Parse(temp[1]);
                    frontCut.Right = int.Parse(temp[2]);
                    frontCut.Bottom = int.Parse(temp[3]);
                    // ※旧機種のみここのフラグにより切り口が変わる
                    key = serialNumber + "_FrontImagePosition_V3_20";
                    // A stored position passes unchanged only when the "_V3_20" companion entry
                    // exists, and SetFrontImagePosition writes that entry. Example: stored
                    // "10,20,30,40" with no companion gives Left 10, Top 0, Right 30, Bottom 40.
                    value = model.GetCommonSettingsValue(key);
                    // The test is for null only, so any companion text, even empty, keeps the
                    // stored Top.
                    if (value == null)
                    {
                        frontCut.Top = 0;
                    }
                    return frontCut;
                }
                catch { }
            }

            // [Model The C!]のときの切り取り座標
            frontCut.Left = 71;
            // This is reached only when no valid stored position exists. These values are returned
            // but not saved, so IsImagePositionInitialized still reports false afterwards.
            frontCut.Right = 71;
            frontCut.Top = 0;
            frontCut.Bottom = 89;

            return frontCut;
        }

        /// <summary>
        /// 名刺表画像の切り出し座標を設定する
        /// </summary>
        public static void SetFrontImagePosition(string serialNumber, Padding padding)
        {
            // This stores the four sides as "Left,Top,Right,Bottom"; for example Left 5, Top 6,
            // Right 7, Bottom 8 gives "5,6,7,8". It then writes the companion entry so that later
            // reads keep the stored Top.
            string key = serialNumber + "_FrontImagePosition";
            string value = string.Format("{0},{1},{2},{3}", padding.Left, padding.Top, padding.Right, padding.Bottom);
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, value);
            key = serialNumber + "_FrontImagePosition_V3_20";
            // This writes "True", but the getter checks only whether the entry exists, not its
            // value.
            model.SetCommonSettingsValue(key, true.ToString());
        }

        /// <summary>
        /// 名刺裏画像の切り出し座標を取得する
        /// </summary>
        public static Padding GetBackImagePosition(string serialNumber)
        {
            // This mirrors GetFrontImagePosition with the back keys. When the companion entry is
            // missing, Bottom is zeroed instead of Top.
            string key = serialNumber + "_BackImagePosition";
            var model = SystemDatabaseModel.Instance;
            string value = model.GetCommonSettingsValue(key);
            Padding backCut = new Padding();
            if (!string.IsNullOrEmpty(value))
            {
                try {
                    string[] temp = value.Split(new char[] { ',' });
                    backCut.Left = int.Parse(temp[0]);
                    backCut.Top = int.Parse(temp[1]);
                    backCut.Right = int.Parse(temp[2]);
                    backCut.Bottom = int.Parse(temp[3]);
                    // ※旧機種のみここのフラグにより切り口が変わる
                    key = serialNumber + "_BackImagePosition_V3_20";
                    value = model.GetCommonSettingsValue(key);
                    if (value == null)
                    {
                        // Example: stored "10,20,30,40" with no "_BackImagePosition_V3_20" entry
                        // gives Left 10, Top 20, Right 30, Bottom 0.
                        backCut.Bottom = 0;
                    }
                    return backCut;
                }
                catch { }
            }

            // [Model The C!]のときの切り取り座標
            backCut.Left = 71;
            // This fallback is used only when the entry is missing, empty or unparsable, and it is
            // not written to the store.
            backCut.Right = 71;
            backCut.Top = 54;
            backCut.Bottom = 0;

            return backCut;
        }

        /// <summary>
        /// 名刺裏画像の切り出し座標を設定する
        /// </summary>
        public static void SetBackImagePosition(string serialNumber, Padding padding)
        {
            // This writes the same four-part format as the front setter, then the back companion
            // entry that stops the getter from zeroing Bottom.
            string key = serialNumber + "_BackImagePosition";
            string value = string.Format("{0},{1},{2},{3}", padding.Left, padding.Top, padding.Right, padding.Bottom);
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, value);
            key = serialNumber + "_BackImagePosition_V3_20";
            model.SetCommonSettingsValue(key, true.ToString());
        }

        /// <summary>
        /// 初回OCRか
        /// </summary>
        public static bool IsFirstScan(string serialNumber)
        {
            // The key puts the serial number after a prefix, unlike the image positions, which put
            // it before a suffix.
            var key = "IsFirstScan_" + serialNumber;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            // Only a missing or empty entry means a first scan. Any stored text, not just "false",
            // makes this return false.
            if (string.IsNullOrEmpty(value)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初回OCRをfalseにする
        /// </summary>
        public static void SetIsFirstScanFalse(string serialNumber)
        {
            // After this write, IsFirstScan returns false for this serial number.
            var key = "IsFirstScan_" + serialNumber;
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, "false");
        }

        /// <summary>
        /// 余白の自動調整オン／オフ
        /// </summary>
        public static bool IsAdjustWhiteBand(string serialNumber) {
            // The flag is false when the entry is missing, empty, or not "true"/"false" in any
            // letter case, which is what bool.TryParse accepts.
            var key = "IsAdjustWhiteBand_" + serialNumber;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            bool isAdjust;
            if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isAdjust)) {
                return false;
            }
            return isAdjust;
        }

        /// <summary>
        /// 余白の自動調整オン／オフ
        /// </summary>
        public static void SetIsAdjustWhiteBand(string serialNumber, bool value) {
            var key = "IsAdjustWhiteBand_" + serialNumber;
            var model = SystemDatabaseModel.Instance;
            // bool.ToString writes "True" or "False", which bool.TryParse in the getter reads
            // back.
            model.SetCommonSettingsValue(key, value.ToString());
        }

        /// <summary>
        /// ベストショットを有効にするかどうか
        /// </summary>
        public static bool IsUseOcelot {
            // This is one global flag, not per device. It is false when the entry is missing or
            // unparsable.
            get {
                var key = "IsUseOcelot";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool isAdjust;
                if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isAdjust)) {
                    return false;
                }
                return isAdjust;
            }
            set {
                var key = "IsUseOcelot";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }

        /// <summary>
        /// デバイスIDごとのDMS保存先ディレクトリを取得
        /// </summary>
        public static string GetOcelotDmsSaveDirPath(string stockId)
        {
            // The path is kept per stock id. When it is missing or empty, the current user's
            // Desktop folder is returned without being stored.
            var key = "DmsSaveDirPath_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            if (string.IsNullOrEmpty(value)) {
                return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            return value;
        }

        /// <summary>
        /// デバイスIDごとのDMS保存先ディレクトリを保存
        /// </summary>
        public static void SetOcelotDmsSaveDirPath(string stockId, string path)
        {
            var key = "DmsSaveDirPath_" + stockId;
            var model = SystemDatabaseModel.Instance;
            // The path is stored as given. An empty path makes the getter return the Desktop
            // folder again.
            model.SetCommonSettingsValue(key, path);
        }

        /// <summary>
        /// デバイスIDごとにDropboxへの連携をするかしないか
        /// </summary>
        public static bool GetOcelotIsUseDropbox(string stockId)
        {
            // This flag is kept per stock id and is false when the entry is missing, empty or not
            // a valid boolean.
            var key = "IsUseDropbox_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            bool isUseDropbox;
            if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isUseDropbox))
            {
                return false;
            }
            return isUseDropbox;
        }

        /// <summary>
        /// デバイスIDごとにDropboxへの連携をするかしないか
        /// </summary>
        public static void SetOcelotIsUseDropbox(string stockId, bool value)
        {
            var key = "IsUseDropbox_" + stockId;
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, value.ToString());
        }

        /// <summary>
        /// DMSの分割件数を取得
        /// </summary>
        public static int GetDmsDevideCount()
        {
            // The count falls back to 1000 when the entry is missing or not an integer. There is
            // no range check, so a stored 0 or negative value is returned as it is.
            var key = "DmsDevideCount";
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            int devideCount;
            if (string.IsNullOrEmpty(value) || !int.TryParse(value, out devideCount)) {
                // デフォルトは1000
                return 1000;
            }
            return devideCount;
        }

        /// <summary>
        /// DMSの分割件数を設定
        /// </summary>
        public static void SetDmsDevideCount(int count)
        {
            var key = "DmsDevideCount";
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, count.ToString());
        }

        /// <summary>
        /// DMS出力後に元データを削除するか
        /// </summary>
        public static bool IsDeleteOnDmsExportCompeleted
        {
            // Unlike most flags here, this one is true when the entry is missing or unparsable.
            get {
                var key = "IsDeleteOnDmsExportCompeleted";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool isDelete;
                if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isDelete)) {
                    return true;
                }
                return isDelete;
            }
            set {
                var key = "IsDeleteOnDmsExportCompeleted";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }

        /// <summary>
        /// 一覧項目設定を取得
        /// </summary>
        public static List<CategoryKind> GetVisibleCategoryKind(string stockId, DeviceIds deviceId)
        {
            // A missing or empty entry gives a default list chosen by deviceId. That list is
            // returned but not stored. A device with no case here gets an empty list. deviceId is
            // used only for this default.
            var key = "VisibleCategoryKind_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            var list = new List<CategoryKind>();
            if (string.IsNullOrEmpty(value)) {
                switch (deviceId) {
                case DeviceIds.Caracal:
                    list.Add(CategoryKind.CompanyName);
                    list.Add(CategoryKind.Name);
                    list.Add(CategoryKind.CreateTime);
                    list.Add(CategoryKind.MyList);
                    break;
                case DeviceIds.Ocelot:
                    list.Add(CategoryKind.CompanyName);
                    list.Add(CategoryKind.Name);
                    list.Add(CategoryKind.CreateTime);
                    break;
                case DeviceIds.Catseye2:
                    list.Add(CategoryKind.CompanyName);
                    list.Add(CategoryKind.Name);
                    list.Add(CategoryKind.CreateTime);
                    list.Add(CategoryKind.UpdateTime);
                    list.Add(CategoryKind.MyList);
                    break;
                case DeviceIds.Catseye3:
                    list.Add(CategoryKind.CompanyName);
                    list.Add(CategoryKind.Name);
                    list.Add(CategoryKind.CreateTime);
                    list.Add(CategoryKind.UpdateTime);
                    list.Add(CategoryKind.MyList);
                    list.Add(CategoryKind.ContactTime);
                    break;
                case DeviceIds.Coyote:
                    list.Add(CategoryKind.CoyoteGroup);
                    list.Add(CategoryKind.CoyoteFavorite);
                    list.Add(CategoryKind.CoyoteCreateTime);
                    break;
                }
                return list;
            }
            // A stored value is a comma list of integer enum values. There is no
            // RemoveEmptyEntries, so an empty or non-integer part makes int.Parse throw. The "-1"
            // written for an empty list reads back as a one-element list holding (CategoryKind)-1.
            var temps = value.Split(new char[] { ',' });
            foreach (var temp in temps) {
                list.Add((CategoryKind)int.Parse(temp));
            }
            return list;
        }

        /// <summary>
        /// 一覧項目設定を設定
        /// </summary>
        public static void SetVisibleCategoryKind(string stockId, DeviceIds deviceId, List<CategoryKind> list)
        {
            // This stores the kinds as their integer values joined by commas; kinds with values 2
            // and 5 give "2,5". deviceId does not affect the stored text.
            var key = "VisibleCategoryKind_" + stockId;
            var value = string.Empty;
            if (list.Count > 0) {
                value += ((int)list[0]).ToString();
                for (int i = 1; i < list.Count; i++) {
                    value += ",";
                    value += ((int)list[i]).ToString();
                }
            }
            else {
                // An empty list is stored as "-1" so that the getter sees non-empty text and does
                // not bring back the device defaults.
                value = (-1).ToString();
            }
            var model = SystemDatabaseModel.Instance;
            model.SetCommonSettingsValue(key, value);
        }

        /// <summary>
        /// 初回coyoteデータフラグを取得する
        /// </summary>
        public static bool GetIsFirstCoyoteData(string stockId)
        {
            // The first call for a stockId finds no entry, stores "False" and returns false. Every
            // later call returns true, whatever text is stored.
            var key = "IsFirstCoyoteData_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            if (string.IsNullOrEmpty(value)) {
                model.SetCommonSettingsValue(key, false.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初回catseyeデータフラグを取得する
        /// </summary>
        public static bool GetIsFirstCatseyeData(string stockId)
        {
            // This works like GetIsFirstCoyoteData under its own key. The first call returns false
            // and marks the entry; later calls return true.
            var key = "IsFirstCatseyeData_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            if (string.IsNullOrEmpty(value))
            {
                model.SetCommonSettingsValue(key, false.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初回起動時か
        /// </summary>
        internal static bool IsFirstLaunch(string stockId)
        {
            // The polarity is the reverse of the data flags. The first call returns true and
            // stores "False", so a second check in the same launch already returns false.
            var key = "IsFirstLaunch_" + stockId;
            var model = SystemDatabaseModel.Instance;
            var value = model.GetCommonSettingsValue(key);
            if (string.IsNullOrEmpty(value))
            {
                model.SetCommonSettingsValue(key, false.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// CaracalNotifyを実行するかどうか
        /// </summary>
        public static bool IsShowCaracalNotify
        {
            // This defaults to true when the entry is missing or is not a valid boolean.
            get
            {
                var key = "IsShowCaracalNotify";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool isShowCaracalNotify;
                if (!string.IsNullOrEmpty(value) && bool.TryParse(value, out isShowCaracalNotify))
                {
                    return isShowCaracalNotify;
                }
                return true;
            }
            set
            {
                var key = "IsShowCaracalNotify";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }

        /// <summary>
        /// 反転検出を行うかどうか
        /// </summary>
        public static bool AutoReverseDetectionEnabled {
            // This defaults to true when the entry is missing, empty or unparsable.
            get{
                var key = "AutoReverseDetectionEnabled";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool bret;
                if (!string.IsNullOrEmpty(value) && bool.TryParse(value, out bret))
                {
                    return bret;
                }
                return true;
            }
            set
            {
                var key = "AutoReverseDetectionEnabled";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }
        
        /// <summary>
        /// SDNを有効化しているかどうか
        /// </summary>
        public static bool IsActivatedSDN {
            // This defaults to false when the entry is missing, empty or unparsable.
            get {
                var key = "IsActivatedSDN";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool isActivatedSDN;
                if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isActivatedSDN)) {
                    return false;
                }
                return isActivatedSDN;
            }
            set {
                var key = "IsActivatedSDN";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }
        /// <summary>
        /// ダウンロード済みSDNアカウントデータをローカルで作成しているかどうか
        /// </summary>
        public static bool IsCreateSdnStock
        {
            // This defaults to false when the entry is missing, empty or unparsable, like
            // IsActivatedSDN.
            get
            {
                var key = "IsCreateSdnStock";
                var model = SystemDatabaseModel.Instance;
                var value = model.GetCommonSettingsValue(key);
                bool isCreated;
                if (string.IsNullOrEmpty(value) || !bool.TryParse(value, out isCreated))
                {
                    return false;
                }
                return isCreated;
            }
            set
            {
                var key = "IsCreateSdnStock";
                var model = SystemDatabaseModel.Instance;
                model.SetCommonSettingsValue(key, value.ToString());
            }
        }
    }
}
