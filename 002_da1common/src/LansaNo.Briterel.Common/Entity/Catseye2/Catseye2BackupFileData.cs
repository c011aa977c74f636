namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2バックアップ分割ファイルの送受信用データクラス
    /// </summary>
    public class Catseye2BackupFileData
    {
        /// <summary>
        /// バックアップID
        /// </summary>
        int backupId;

        /// <summary>
        /// ボックスID
        /// </summary>
        int boxId;

        /// <summary>
        /// ファイル番号
        /// </summary>
        int fileNumber;

        /// <summary>
        /// 分割パーツ番号
        /// </summary>
        int partNumber;

        /// <summary>
        /// ファイルデータ
        /// </summary>
        byte[] fileData;

        /// <summary>
        /// バックアップID
        /// </summary>

        public int BackupId
        {
            get { return backupId; }
            set { backupId = value; }
        }

        /// <summary>
        /// ボックスID
        /// </summary>

        public int BoxId
        {
            get { return boxId; }
            set { boxId = value; }
        }

        /// <summary>
        /// ファイル番号
        /// </summary>

        public int FileNumber
        {
            get { return fileNumber; }
            set { fileNumber = value; }
        }

        /// <summary>
        /// 分割パーツ番号
        /// </summary>

        public int PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        /// <summary>
        /// ファイルデータ
        /// </summary>

        public byte[] FileData
        {
            get { return fileData; }
            // Stores the caller's array reference. The bytes are not copied.
            set { fileData = value; }
        }

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public Catseye2BackupFileData()
        {
            // Every numeric identifier starts at 0 and FileData starts as null, so a new instance
            // holds no file part until FileData is set.
            backupId = 0;
            boxId = 0;
            fileNumber = 0;
            partNumber = 0;
            fileData = null;
        }
    }
}
