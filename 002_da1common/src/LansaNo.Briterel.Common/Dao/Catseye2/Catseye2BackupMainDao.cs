/*
 * Stores backup records in the SQLite table Backup_main and maps each row to
 * Catseye2BackupMainData, with the table's ROWID read back as BackupId. CreateTable must run
 * before any other call, and CreateIndex after it. The readers, Update and DeleteByBackupId all
 * identify a backup by that ROWID, and Backup_sub keeps a backup's folder rows under the same id
 * value.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    public class Catseye2BackupMainDao : BaseCatseye2Dao
    {
        public Catseye2BackupMainDao(string path) : base(path)
        {
        }

        /// <summary>
        /// IF NOT EXISTS lets this run again on a database that already has the table without
        /// raising an error. The table declares no key, so SQLite's implicit ROWID is the only row
        /// identifier.
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Backup_main
(
  PWON INTEGER,
  Password TEXT,
  BackupType INTEGER,
  BackupName TEXT,
  BackupDate TEXT,
  ByteSize INTEGER,
  CardNum INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// This statement has no IF NOT EXISTS, so SQLite rejects it when idx_bkupname already
        /// exists. Call it once per database, after CreateTable.
        /// </summary>
        public override void CreateIndex()
        {
            string sql = "CREATE INDEX idx_bkupname ON Backup_main (BackupName);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// ORDER BY ROWID with LIMIT 1 returns only the row with the lowest ROWID. For example,
        /// with rows 3, 5 and 9 present, it reads row 3.
        /// </summary>
        public Catseye2BackupMainData GetData()
        {
            string sqllBackup_main = @"
SELECT
  Backup_main.ROWID,
  Backup_main.PWON,
  Backup_main.Password,
  Backup_main.BackupType,
  Backup_main.BackupName,
  Backup_main.BackupDate,
  Backup_main.ByteSize,
  Backup_main.CardNum
FROM
  Backup_main
ORDER BY
  Backup_main.ROWID
LIMIT
  1
";
            SqlExecutor exeBackup_main = new SqlExecutor(sqllBackup_main, connection);
            // Each pair maps a result column to an entity property: ROWID becomes BackupId, PWON
            // becomes PasswordMark and CardNum becomes CardCount. GetList repeats the same
            // mapping, so a column change has to be made in both places.
            exeBackup_main.AddReadColumn("ROWID", "BackupId");
            exeBackup_main.AddReadColumn("PWON", "PasswordMark");
            exeBackup_main.AddReadColumn("Password", "Password");
            exeBackup_main.AddReadColumn("BackupType", "BackupType");
            exeBackup_main.AddReadColumn("BackupName", "BackupName");
            exeBackup_main.AddReadColumn("BackupDate", "BackupDate");
            exeBackup_main.AddReadColumn("ByteSize", "ByteSize");
            exeBackup_main.AddReadColumn("CardNum", "CardCount");

            return exeBackup_main.ExecuteReadOne<Catseye2BackupMainData>();
        }

        /// <summary>
        /// Reads every row in ascending ROWID order, with no limit.
        /// </summary>
        public List<Catseye2BackupMainData> GetList()
        {
            string sql = @"
SELECT
  Backup_main.ROWID,
  Backup_main.PWON,
  Backup_main.Password,
  Backup_main.BackupType,
  Backup_main.BackupName,
  Backup_main.BackupDate,
  Backup_main.ByteSize,
  Backup_main.CardNum
FROM
  Backup_main
ORDER BY
  Backup_main.ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "BackupId");
            exe.AddReadColumn("PWON", "PasswordMark");
            exe.AddReadColumn("Password", "Password");
            exe.AddReadColumn("BackupType", "BackupType");
            exe.AddReadColumn("BackupName", "BackupName");
            exe.AddReadColumn("BackupDate", "BackupDate");
            exe.AddReadColumn("ByteSize", "ByteSize");
            exe.AddReadColumn("CardNum", "CardCount");

            return exe.ExecuteReadAll<Catseye2BackupMainData>();
        }

        /// <summary>
        /// ROWID is left out of the column list, so SQLite assigns it and data.BackupId is not used
        /// here.
        /// </summary>
        public int Insert(Catseye2BackupMainData data)
        {
            string sql = @"
INSERT INTO Backup_main (
  PWON,
  Password,
  BackupType,
  BackupName,
  BackupDate,
  ByteSize,
  CardNum
)
VALUES (
  @PasswordMark,
  @Password,
  @BackupType,
  @BackupName,
  @BackupDate,
  @ByteSize,
  @CardCount
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("PasswordMark", data.PasswordMark);
            exe.AddParameter("Password", data.Password);
            exe.AddParameter("BackupType", data.BackupType);
            exe.AddParameter("BackupName", data.BackupName);
            exe.AddParameter("BackupDate", data.BackupDate);
            exe.AddParameter("ByteSize", data.ByteSize);
            exe.AddParameter("CardCount", data.CardCount);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites every column of the row whose ROWID equals data.BackupId. If no row has that
        /// id, nothing changes.
        /// </summary>
        public int Update(Catseye2BackupMainData data)
        {
            string sql = @"
UPDATE Backup_main SET
  PWON       = @PasswordMark,
  Password   = @Password,
  BackupType = @BackupType,
  BackupName = @BackupName,
  BackupDate = @BackupDate,
  ByteSize   = @ByteSize,
  CardNum    = @CardCount
WHERE
  ROWID = @ROWID
;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("PasswordMark", data.PasswordMark);
            exe.AddParameter("Password", data.Password);
            exe.AddParameter("BackupType", data.BackupType);
            exe.AddParameter("BackupName", data.BackupName);
            exe.AddParameter("BackupDate", data.BackupDate);
            exe.AddParameter("ByteSize", data.ByteSize);
            exe.AddParameter("CardCount", data.CardCount);
            exe.AddParameter("ROWID", data.BackupId);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes only the Backup_main row. Backup_sub rows with the same id stay until
        /// Catseye2BackupSubDao.DeleteByBackupId removes them.
        /// </summary>
        public int DeleteByBackupId(int backupId)
        {
            string sql = @"
DELETE FROM
  Backup_main
WHERE
  ROWID = @BackupId;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("BackupId", backupId);

            return exe.ExecuteNonQuery();
        }
    }
}
