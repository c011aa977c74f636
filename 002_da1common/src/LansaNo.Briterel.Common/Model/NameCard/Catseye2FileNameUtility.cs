using System.IO;

namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// Catseye2（PITREC2）のファイル名を扱うユーティリティクラスです。
    /// </summary>
    /// <remarks>
    /// 名刺データベースは「{シリアル番号}_{ボックスID}_DB1.db」～「_DB6.db」、
    /// バックアップは「budb/budb.db」と「budb_{バックアップID}_{ボックスID}_DB1.db」～です。
    /// </remarks>
    public static class Catseye2FileNameUtility
    {
        #region 名刺データベース

        /// <summary>名刺データベース（DB1）のファイル名を取得します。</summary>
        /// <param name="prefix">シリアル番号（バックアップでは「budb_{バックアップID}」）</param>
        /// <param name="boxId">ボックスID</param>
        public static string GetNameCardFileName(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 1);
        }

        /// <summary>名刺データベース（DB2）のファイル名を取得します。</summary>
        public static string GetNameCardFileName2(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 2);
        }

        /// <summary>名刺データベース（DB3）のファイル名を取得します。</summary>
        public static string GetNameCardFileName3(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 3);
        }

        /// <summary>名刺データベース（DB4）のファイル名を取得します。</summary>
        public static string GetNameCardFileName4(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 4);
        }

        /// <summary>名刺データベース（DB5）のファイル名を取得します。</summary>
        public static string GetNameCardFileName5(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 5);
        }

        /// <summary>名刺データベース（DB6）のファイル名を取得します。</summary>
        public static string GetNameCardFileName6(string prefix, int boxId)
        {
            return GetNameCardFileName(prefix, boxId, 6);
        }

        /// <summary>
        /// 名刺データベースのファイル名を取得します。
        /// </summary>
        private static string GetNameCardFileName(string prefix, int boxId, int number)
        {
            return string.Format("{0}_{1}_DB{2}.db", prefix, boxId, number);
        }

        /// <summary>
        /// 名刺データベースのファイル名からシリアル番号（1つ目の「_」の前）を取得します。
        /// </summary>
        /// <param name="path">ファイル名またはパス</param>
        /// <returns>シリアル番号。ファイル名が書式に合わない場合はnull</returns>
        public static string GetSerialNumberFromNameCardFileName(string path)
        {
            string[] parts = SplitFileName(path);
            return parts == null ? null : parts[0];
        }

        /// <summary>
        /// 名刺データベースのファイル名からボックスID（1つ目と2つ目の「_」の間）を取得します。
        /// </summary>
        /// <param name="path">ファイル名またはパス</param>
        /// <returns>ボックスID。ファイル名が書式に合わない場合はnull</returns>
        public static int? GetBoxIdFromNameCardFileName(string path)
        {
            string[] parts = SplitFileName(path);
            int boxId;
            if (parts == null || !int.TryParse(parts[1], out boxId))
            {
                return null;
            }
            return boxId;
        }

        /// <summary>
        /// パスワード（ボックス設定）を持つ設定データベースのファイル名を取得します。
        /// </summary>
        public static string GetPasswordFileName(string serialNumber)
        {
            return serialNumber + "_Sets.db";
        }

        /// <summary>
        /// 連続取り込み画像のフォルダパスを取得します。
        /// </summary>
        public static string GetContinueImageFolderPath(string rootPath)
        {
            return Path.Combine(rootPath, "PcContiPictData");
        }

        #endregion

        #region バックアップ

        /// <summary>
        /// バックアップ管理データベース（budb/budb.db）のパスを取得します。
        /// </summary>
        public static string GetBackupFilePath(string rootPath)
        {
            return Path.Combine(rootPath, "budb", "budb.db");
        }

        /// <summary>バックアップの名刺データベース（DB1）のファイル名を取得します。</summary>
        /// <param name="suffix">「budb_{バックアップID}_{ボックスID}」</param>
        public static string GetBackupFileName1(string suffix)
        {
            return suffix + "_DB1.db";
        }

        /// <summary>バックアップの名刺データベース（DB2）のファイル名を取得します。</summary>
        public static string GetBackupFileName2(string suffix)
        {
            return suffix + "_DB2.db";
        }

        /// <summary>バックアップの名刺データベース（DB3）のファイル名を取得します。</summary>
        public static string GetBackupFileName3(string suffix)
        {
            return suffix + "_DB3.db";
        }

        /// <summary>バックアップの名刺データベース（DB4）のファイル名を取得します。</summary>
        public static string GetBackupFileName4(string suffix)
        {
            return suffix + "_DB4.db";
        }

        /// <summary>バックアップの名刺データベース（DB5）のファイル名を取得します。</summary>
        public static string GetBackupFileName5(string suffix)
        {
            return suffix + "_DB5.db";
        }

        /// <summary>バックアップの名刺データベース（DB6）のファイル名を取得します。</summary>
        public static string GetBackupFileName6(string suffix)
        {
            return suffix + "_DB6.db";
        }

        /// <summary>
        /// バックアップのファイル名からバックアップID（1つ目と2つ目の「_」の間）を取得します。
        /// </summary>
        /// <param name="path">ファイル名またはパス</param>
        /// <returns>バックアップID。ファイル名が書式に合わない場合はnull</returns>
        public static string GetBackupIdFromBackupFileName(string path)
        {
            string[] parts = SplitFileName(path);
            return parts == null ? null : parts[1];
        }

        #endregion

        /// <summary>
        /// ファイル名を「_」で区切ります（3つ以上に分かれない場合はnull）。
        /// </summary>
        private static string[] SplitFileName(string path)
        {
            string[] parts = Path.GetFileName(path).Split('_');
            return parts.Length < 3 ? null : parts;
        }
    }
}
