using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのフォルダ(ボックス)設定テーブル(FolSet)のデータアクセスクラスです。
    /// </summary>
    public class Catseye2FolSetDao : BaseCatseye2Dao
    {
        public Catseye2FolSetDao(string path) : base(path)
        {
        }

        public Catseye2FolSetDao(IDbConnection connection) : base(connection)
        {
        }

        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS FolSet
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER,
  CardCount INTEGER,
  Current INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
        }

        public List<Catseye2BoxData> GetList()
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  CardCount,
  Current
FROM
  FolSet
ORDER BY
  DisplayNo
LIMIT
  120
;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "BoxId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");
            exe.AddReadColumn("CardCount", "CardCount");
            exe.AddReadColumn("Current", "Current");

            return exe.ExecuteReadAll<Catseye2BoxData>();
        }

        public Catseye2BoxData SelectByBoxId(int boxId)
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  CardCount,
  Current
FROM
  FolSet
WHERE
  ROWID = @boxId
;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@boxId", boxId);
            exe.AddReadColumn("ROWID", "BoxId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");
            exe.AddReadColumn("CardCount", "CardCount");
            exe.AddReadColumn("Current", "Current");

            return exe.ExecuteReadOne<Catseye2BoxData>();
        }

        public int SelectNameCardCount()
        {
            string sql = "SELECT sum(CardCount) FROM FolSet;";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteScaler<int>();
        }

        public int SelectNameCardCountByBoxId(int boxId)
        {
            string sql = "SELECT sum(CardCount) FROM FolSet WHERE ROWID = @boxId;";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@boxId", boxId);

            return exe.ExecuteScaler<int>();
        }

        public int Insert(Catseye2BoxData data)
        {
            string sql = @"
INSERT INTO FolSet 
(
    Name,
    DisplayNo,
    CardCount,
    Current
)
VALUES (
    @name,
    @order,
    @cardCount,
    @current
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);
            exe.AddParameter("@cardCount", data.CardCount);
            exe.AddParameter("@current", data.Current);

            return exe.ExecuteNonQuery();
        }

        public int Update(Catseye2BoxData data)
        {
            string sql = @"
UPDATE FolSet SET
  Name      = @name,
  DisplayNo = @order,
  CardCount = @cardCount,
  Current   = @current
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);
            exe.AddParameter("@cardCount", data.CardCount);
            exe.AddParameter("@current", data.Current);
            exe.AddParameter("@ROWID", data.BoxId);

            return exe.ExecuteNonQuery();
        }

        public int UpdateCardCount(int boxId, int cardCount)
        {
            string sql = @"
UPDATE FolSet SET
  CardCount = @cardCount
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardCount", cardCount);
            exe.AddParameter("@ROWID", boxId);

            return exe.ExecuteNonQuery();
        }

        public int Delete(int boxId)
        {
            string sql = @"
DELETE FROM FolSet
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@ROWID", boxId);

            return exe.ExecuteNonQuery();
        }
    }
}
