using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model.Settings
{
    /// <summary>
    /// ユーザー設定（ユーザーごとに保存する値）
    /// </summary>
    public static class UserSettings
    {
        #region 設定の移行

        /// <summary>
        /// 以前のバージョンのユーザー設定を引き継ぎます（初回のみ）。
        /// </summary>
        public static void Upgrade()
        {
            if (Properties.Settings.Default.UpgradeRequired)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }
        }

        #endregion

        #region 値

        /// <summary>
        /// 起動回数
        /// </summary>
        public static int Counter
        {
            get { return Properties.Settings.Default.Counter; }
            set
            {
                Properties.Settings.Default.Counter = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// DNX100のチュートリアルを表示するかどうか
        /// </summary>
        public static bool ShowCaracalTutorial
        {
            get { return Properties.Settings.Default.ShowCaracalTutorial; }
            set
            {
                Properties.Settings.Default.ShowCaracalTutorial = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// DNH11を検出済みかどうか
        /// </summary>
        public static bool DetectedDnh11
        {
            get { return Properties.Settings.Default.DetectedDnh11; }
            set
            {
                Properties.Settings.Default.DetectedDnh11 = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// サイドバーで選択していた位置
        /// </summary>
        public static int SidebarSelectedIndex
        {
            get { return Properties.Settings.Default.SidebarSelectedIndex; }
        }

        /// <summary>
        /// 重複確認項目
        /// </summary>
        public static string[] DuplicateConfirm
        {
            get { return ToArray(Properties.Settings.Default.DuplicateConfirm); }
            set
            {
                StringCollection items = new StringCollection();
                items.AddRange(value);
                Properties.Settings.Default.DuplicateConfirm = items;
                Properties.Settings.Default.Save();
            }
        }

        #endregion

        #region コヨーテの振り分け設定

        /// <summary>
        /// 振り分け設定を取得します（未設定の場合は振り分け方法が未定の設定）。
        /// </summary>
        /// <param name="key">シリアル番号またはストックID</param>
        /// <returns>振り分け設定</returns>
        public static CoyoteImportMethodData GetCoyoteImportMethod(string key)
        {
            foreach (string item in ToArray(Properties.Settings.Default.CoyoteImportMethods))
            {
                CoyoteImportMethodData data = new CoyoteImportMethodData(item);
                if (data.Key == key)
                {
                    return data;
                }
            }
            CoyoteImportMethodData newData = new CoyoteImportMethodData();
            newData.Key = key;
            return newData;
        }

        /// <summary>
        /// 振り分け設定を保存します。
        /// </summary>
        /// <param name="data">振り分け設定</param>
        public static void SetCoyoteImportMethod(CoyoteImportMethodData data)
        {
            StringCollection items = RemoveEntry(Properties.Settings.Default.CoyoteImportMethods, data.Key);
            items.Add(data.Serialize());
            Properties.Settings.Default.CoyoteImportMethods = items;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 振り分け設定を削除します。
        /// </summary>
        /// <param name="data">振り分け設定</param>
        public static void RemoveCoyoteImportMethod(CoyoteImportMethodData data)
        {
            Properties.Settings.Default.CoyoteImportMethods = RemoveEntry(Properties.Settings.Default.CoyoteImportMethods, data.Key);
            Properties.Settings.Default.Save();
        }

        #endregion

        #region リストビューの非表示項目

        /// <summary>
        /// 非表示にする項目名の一覧を取得します。
        /// </summary>
        /// <param name="uniqueId">名刺データベースの固有ID</param>
        /// <returns>項目名の一覧</returns>
        public static List<string> GetInvisibleColumnNameList(string uniqueId)
        {
            List<string> list = new List<string>(GetEntry(Properties.Settings.Default.InvisibleColumnNames, uniqueId));
            if (list.Count > 0)
            {
                list.RemoveAt(0);
            }
            return list;
        }

        /// <summary>
        /// 非表示にする項目名の一覧を保存します。
        /// </summary>
        /// <param name="uniqueId">名刺データベースの固有ID</param>
        /// <param name="columnNameList">項目名の一覧</param>
        public static void SetInvisibleColumnNameList(string uniqueId, List<string> columnNameList)
        {
            StringCollection items = RemoveEntry(Properties.Settings.Default.InvisibleColumnNames, uniqueId);
            List<string> entry = new List<string>(columnNameList);
            entry.Insert(0, uniqueId);
            items.Add(string.Join("\t", entry.ToArray()));
            Properties.Settings.Default.InvisibleColumnNames = items;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region メッセージの固定応答

        /// <summary>
        /// 以後表示しないとしたメッセージの応答を取得します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>応答（未設定の場合はNone）</returns>
        public static SDialogResult GetDialogFixedActionMap(string message)
        {
            string[] entry = GetEntry(Properties.Settings.Default.DialogFixedActions, message);
            if (entry.Length < 2)
            {
                return SDialogResult.None;
            }
            return (SDialogResult)Enum.Parse(typeof(SDialogResult), entry[1]);
        }

        /// <summary>
        /// 以後表示しないとしたメッセージの応答を保存します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="result">応答</param>
        public static void SetDialogFixedActionMap(string message, SDialogResult result)
        {
            StringCollection items = RemoveEntry(Properties.Settings.Default.DialogFixedActions, message);
            items.Add(message + "\t" + result.ToString());
            Properties.Settings.Default.DialogFixedActions = items;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 文字列コレクションを配列にします（未設定の場合は空）。
        /// </summary>
        private static string[] ToArray(StringCollection items)
        {
            if (items == null)
            {
                return new string[0];
            }
            string[] array = new string[items.Count];
            items.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// タブ区切りの先頭がキーに一致する項目を分割して返します（なければ空）。
        /// </summary>
        private static string[] GetEntry(StringCollection items, string key)
        {
            foreach (string item in ToArray(items))
            {
                string[] entry = item.Split('\t');
                if (entry[0] == key)
                {
                    return entry;
                }
            }
            return new string[0];
        }

        /// <summary>
        /// タブ区切りの先頭がキーに一致する項目を除いたコレクションを返します。
        /// </summary>
        private static StringCollection RemoveEntry(StringCollection items, string key)
        {
            StringCollection result = new StringCollection();
            foreach (string item in ToArray(items))
            {
                if (item.Split('\t')[0] != key)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        #endregion
    }
}
