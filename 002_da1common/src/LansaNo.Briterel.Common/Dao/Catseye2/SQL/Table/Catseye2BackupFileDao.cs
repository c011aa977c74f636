/*
 * Stores backup data in the Backup_file table as BLOB pieces keyed by backup, box, file number and
 * part number. One file can span several rows that share the first three keys and differ only in
 * PartNumber. The DAO works on a connection handed to its constructor. CreateTable can be called
 * repeatedly, GetData fetches one piece, the two GetCount overloads count pieces for a whole
 * backup or for one file, and Insert adds a piece.
 */
using System.Data;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Dao.Catseye2.SQL.Table
{
    /// <summary>
    /// バックアップファイル(backup_file)テーブルに対する管理を行なうクラス
    /// </summary>
    public class Catseye2BackupFileDao : BaseCatseye2Dao
    {
        #region コンストラクタ

        /// <summary>
        /// 指定したコネクションを使用してインスタンス化する場合に使用します
        /// </summary>
        /// <param name="connection">コネクション</param>
        public Catseye2BackupFileDao(IDbConnection connection)
            : base(connection)
        {
        }

        #endregion

        #region テーブル操作

        /// <summary>
        /// バックアップファイル情報テーブルを作成する
        /// </summary>
        public override void CreateTable()
        {
            // IF NOT EXISTS lets this run against a database that already has the table. The
            // four-column primary key stops two rows from sharing one part position.
            string sql = @"
CREATE TABLE IF NOT EXISTS Backup_file
(
    BackupId INTEGER,
    BoxId INTEGER,
    FileNumber INTEGER,
    PartNumber INTEGER,
    FileData BLOB,
    PRIMARY KEY(BackupId, BoxId, FileNumber, PartNumber)
);
";

            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスを作成する
        /// </summary>
        public override void CreateIndex()
        {
        }

        #endregion

        #region クエリ実行

        /// <summary>
        /// 取得(参照)を行う
        /// </summary>
        public Catseye2BackupFileData GetData(int backupId, int boxId, int fileNumber, int partNumber)
        {
            string sql = @"
SELECT
  BackupId,
  BoxId,
  FileNumber,
  PartNumber,
  FileData
FROM
  Backup_file
WHERE
  BackupId   = @BackupId
  AND
  BoxId      = @BoxId
  AND
  FileNumber = @FileNumber
  AND
  PartNumber = @PartNumber
";

            // The WHERE clause covers the whole primary key, so at most one row can match.
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("BackupId", backupId);
            executor.AddParameter("BoxId", boxId);
            executor.AddParameter("FileNumber", fileNumber);
            executor.AddParameter("PartNumber", partNumber);
            executor.AddReadColumn("BackupId", "BackupId");
            executor.AddReadColumn("BoxId", "BoxId");
            executor.AddReadColumn("FileNumber", "FileNumber");
            executor.AddReadColumn("PartNumber", "PartNumber");
            executor.AddReadColumn("FileData", "FileData");

            return executor.ExecuteReadOne<Catseye2BackupFileData>();
        }

        /// <summary>
        /// バックアップ格納データ数の取得(参照)を行う
        /// </summary>
        public int GetCount(int backupId)
        {
            string sql = @"
SELECT
  count(*)
FROM
  Backup_file
WHERE
  BackupId   = @BackupId
";

            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("BackupId", backupId);

            // Counts every piece of one backup across all boxes and files. For example, two files
            // of three parts each give 6.
            return executor.ExecuteScaler<int>();
        }

        /// <summary>
        /// バックアップ格納データ数(BoXfile番号ごと)の取得(参照)を行う
        /// </summary>
        public int GetCount(int backupId, int boxId, int fileNumber)
        {
            string sql = @"
SELECT
  count(*)
FROM
  Backup_file
WHERE
  BackupId   = @BackupId
  AND
  BoxId      = @BoxId
  AND
  FileNumber = @FileNumber
";

            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("BackupId", backupId);
            executor.AddParameter("BoxId", boxId);
            executor.AddParameter("FileNumber", fileNumber);

            // Counts how many PartNumber rows are stored for one file of one box in a backup.
            return executor.ExecuteScaler<int>();
        }

        /// <summary>
        /// 挿入を行う
        /// </summary>
        public int Insert(Catseye2BackupFileData data)
        {
            // VALUES names no columns, so the parameters must stay in the table's column order:
            // BackupId, BoxId, FileNumber, PartNumber, FileData. Inserting a key that already
            // exists violates the primary key, and the insert fails.
            string sql = @"
INSERT INTO
  Backup_file
VALUES (
  @BackupId,
  @BoxId,
  @FileNumber,
  @PartNumber,
  @FileData
);
";

            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("BackupId", data.BackupId);
            executor.AddParameter("BoxId", data.BoxId);
            executor.AddParameter("FileNumber", data.FileNumber);
            executor.AddParameter("PartNumber", data.PartNumber);
            executor.AddParameter("FileData", data.FileData);

            return executor.ExecuteNonQuery();
        }

        #endregion
    }
}
