/*
 * Reads an older backup format through a file reader rather than SQL. The reader and its parsed
 * header are created lazily on first use and held until Dispose, which resets both. Password and
 * size come from that header; type and date are fixed values.
 */
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Backup
{
    /// <summary>
    /// キャッツアイバックアップファイルをデータベースとして扱うクラス
    /// </summary>
    public class PbuBackupDatabaseModel : BackupDatabaseModel
    {
        string filePath;

        /// <summary>
        /// Null until Open runs, and null again after Close; GetBinaryData reads through this same
        /// instance.
        /// </summary>
        CatseyeBackupDataFileReader reader;

        private CatseyeBackupData backupData;
        public CatseyeBackupData BackupData
        {
            get { return backupData; }
        }

        /// <summary>
        /// データベースファイルで初期化
        /// </summary>
        /// <param name="filePath"></param>
        public PbuBackupDatabaseModel(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public override void Dispose()
        {
            Close();
        }

        private void Open()
        {
            if (reader == null)
            {
                // Creates the reader and parses the header only once; later calls reuse both until
                // Close.
                reader = new CatseyeBackupDataFileReader(filePath);
                backupData = reader.Read();
            }
        }

        private void Close()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
            // Cleared so an Open after Close reparses the file.
            backupData = null;
        }

        /// <summary>
        /// バイナリデータを読み込む
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public byte[] GetBinaryData(int size)
        {
            Open();
            // Reads through the reader that Open left open, so no separate open step is needed
            // first.
            return reader.ReadBytes(size);
        }

        #region インスタンス変数

        public override Constants.DeviceIds DeviceId
        {
            get { return Constants.DeviceIds.Catseye; }
        }
        #endregion

        #region バックアップファイルとしての処理/プロパティ

        public override bool PasswordCheck
        {
            get
            {
                Open();
                // A password equal to this fixed literal means no password is set, and the getter
                // returns false.
                if (backupData.Password == "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n") return false;
                return true;
            }
        }

        /// <summary>
        /// パスワードチェック
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public override bool Auth(string password)
        {
            Open();
            // When no password is set, any input is accepted; otherwise the given text must equal
            // the stored password exactly, with no hashing.
            if (PasswordCheck)
            {
                if (backupData.Password == password) return true;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// バックアップタイプ
        /// </summary>
        public override int BackupType
        {
            // Type and date are not stored in this format and are fixed.
            get { return 0; }
        }

        /// <summary>
        /// バックアップ対象ファイルルートパス
        /// </summary>
        public override string RootPath
        {
            get { return filePath; }
        }

        /// <summary>
        /// バックアップ取得日時
        /// </summary>
        public override string BackupDate
        {
            get { return string.Empty; }

        }

        /// <summary>
        /// バックアップファイルサイズ
        /// </summary>
        public override long ByteSize
        {
            get 
            {
                Open();
                // The size comes from the parsed header's original file size, not from the backup
                // file's length.
                return backupData.OriginalFileSize;
            }

        }
        #endregion

    }

}
