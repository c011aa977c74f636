using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのマイリストタイトルテーブルのデータアクセスクラスです。
    /// </summary>
    public class Catseye2MyListMasterDao : BaseCatseye2Dao
    {
        public Catseye2MyListMasterDao(string path) : base(path)
        {
        }

        public Catseye2MyListMasterDao(IDbConnection connection) : base(connection)
        {
        }

        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS MyListMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
            string sql = "CREATE INDEX idx_mlname ON MyListMaster (Name);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public Catseye2MyListData GetDataByName(string name)
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo
FROM
  MyListMaster
WHERE
  Name = @Name
;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "MyListId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");
            exe.AddParameter("@Name", name);

            return exe.ExecuteReadOne<Catseye2MyListData>();
        }

        public List<Catseye2MyListData> GetList()
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo
FROM
  MyListMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "MyListId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");

            return exe.ExecuteReadAll<Catseye2MyListData>();
        }

        public int Insert(Catseye2MyListData data)
        {
            string sql = @"
INSERT INTO MyListMaster 
(
    Name,
    DisplayNo
)
VALUES (
    @name,
    @order
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);

            return exe.ExecuteNonQuery();
        }

        public int Insert(Catseye2MyListData data, int rowid)
        {
            string sql = @"
INSERT INTO MyListMaster 
(
    ROWID,
    Name,
    DisplayNo
)
VALUES (
    @ROWID,
    @name,
    @order
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@ROWID", rowid);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);

            return exe.ExecuteNonQuery();
        }

        public int Delete(int bookmarkId)
        {
            string sql = @"
DELETE FROM MyListMaster 
WHERE
  ROWID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", bookmarkId);

            return exe.ExecuteNonQuery();
        }

        public int DeleteAll()
        {
            string sql = @"
DELETE FROM MyListMaster;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteNonQuery();
        }
    }
}
