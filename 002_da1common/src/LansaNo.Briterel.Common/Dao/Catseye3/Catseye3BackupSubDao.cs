using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye3;


namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// キャッツアイ3のバックアップボックス情報テーブル(Backup_sub)のデータアクセスクラスです。
    /// </summary>
    public class Catseye3BackupSubDao : BaseCatseye3Dao
    {
        public Catseye3BackupSubDao(IDbConnection conection) : base(conection)
        {
        }

        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Backup_sub
(
  id INTEGER,
  Folder_id INTEGER,
  Folder_name TEXT NOT NULL,
  ByteSize INTEGER,
  CardNum INTEGER,
  NewestRegDate TEXT
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
        }

        public List<Catseye3BackupSubData> GetListByBackupId(int backupId)
        {
            string sql = @"
SELECT
  id,
  Folder_id,
  Folder_name,
  ByteSize,
  CardNum,
  NewestRegDate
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
            exe.AddReadColumn("NewestRegDate", "NewestRegDate");

            return exe.ExecuteReadAll<Catseye3BackupSubData>();
        }

        public int Insert(Catseye3BackupSubData data)
        {
            string sql = @"
INSERT INTO
  Backup_sub
VALUES (
  @BackupId,
  @BoxId,
  @BoxName,
  @ByteSize,
  @CardCount,
  @NewestRegDate
);
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("BackupId", data.BackupId);
            exe.AddParameter("BoxId", data.BoxId);
            exe.AddParameter("BoxName", data.BoxName);
            exe.AddParameter("ByteSize", data.ByteSize);
            exe.AddParameter("CardCount", data.CardCount);
            exe.AddParameter("NewestRegDate", data.NewestRegDate);

            return exe.ExecuteNonQuery();
        }

        public int DeleteAll()
        {
            string sql = @"
DELETE FROM
  Backup_sub;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteNonQuery();
        }
    }
}
