/*
 * Stores the per-folder rows of a backup in Backup_sub, keyed by the id column that holds the
 * backup's BackupId, so one backup can own many rows. Rows are added one at a time with Insert,
 * then read back or removed as a group per backup.
 */
using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    public class Catseye2BackupSubDao : BaseCatseye2Dao
    {
        public Catseye2BackupSubDao(IDbConnection conection) : base(conection)
        {
        }

        /// <summary>
        /// No column is unique, so inserting the same folder twice for one backup leaves two rows.
        /// Folder_name NOT NULL makes an insert with a null BoxName fail.
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Backup_sub
(
  id INTEGER,
  Folder_id INTEGER,
  Folder_name TEXT NOT NULL,
  ByteSize INTEGER,
  CardNum INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
        }

        /// <summary>
        /// Ordering by rowid returns a backup's folders in the order they were inserted, since
        /// SQLite normally assigns increasing rowids.
        /// </summary>
        public List<Catseye2BackupSubData> GetListByBackupId(int backupId)
        {
            string sql = @"
SELECT
  id,
  Folder_id,
  Folder_name,
  ByteSize,
  CardNum
FROM
  Backup_sub
WHERE
  id = @id
ORDER BY
  rowid;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("id", backupId);
            exe.AddReadColumn("id", "BackupId");
            exe.AddReadColumn("Folder_id", "BoxId");
            exe.AddReadColumn("Folder_name", "BoxName");
            exe.AddReadColumn("ByteSize", "ByteSize");
            exe.AddReadColumn("CardNum", "CardCount");

            return exe.ExecuteReadAll<Catseye2BackupSubData>();
        }

        public int Insert(Catseye2BackupSubData data)
        {
            // VALUES has no column list, so the parameters bind by position and must follow the
            // table's column order: id, Folder_id, Folder_name, ByteSize, CardNum. Adding or
            // reordering a column in CreateTable breaks this statement.
            string sql = @"
INSERT INTO
  Backup_sub
VALUES (
  @BackupId,
  @BoxId,
  @BoxName,
  @ByteSize,
  @CardCount
);
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("BackupId", data.BackupId);
            exe.AddParameter("BoxId", data.BoxId);
            exe.AddParameter("BoxName", data.BoxName);
            exe.AddParameter("ByteSize", data.ByteSize);
            exe.AddParameter("CardCount", data.CardCount);

            return exe.ExecuteNonQuery();
        }

        public int DeleteByBackupId(int backupId)
        {
            string sql = @"
DELETE FROM
  Backup_sub
WHERE
  id = @BackupId;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("BackupId", backupId);

            return exe.ExecuteNonQuery();
        }
    }
}
