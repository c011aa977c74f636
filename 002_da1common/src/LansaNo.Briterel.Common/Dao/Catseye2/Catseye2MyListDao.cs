using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのマイリスト構成テーブルのデータアクセスクラスです。
    /// </summary>
    public class Catseye2MyListDao : BaseCatseye2Dao
    {
        public Catseye2MyListDao(string path) : base(path)
        {
        }

        public Catseye2MyListDao(IDbConnection connection) : base(connection)
        {
        }

        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS MyList
(
  CardID INTEGER,
  MyListID INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
            string sql = "CREATE INDEX idx_mlcard ON MyList (MyListID, CardID);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public List<Catseye2MyListData> GetListByCardId(int cardId)
        {
            string sql = @"
SELECT
  MyList.MyListID,
  MyListMaster.Name,
  MyListMaster.DisplayNo
FROM
  MyList
    INNER JOIN MyListMaster ON
      MyList.MyListID = MyListMaster.ROWID
WHERE
  MyList.CardID = @cardId
ORDER BY
  MyListMaster.DisplayNo;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddReadColumn("MyListID", "MyListId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");

            return exe.ExecuteReadAll<Catseye2MyListData>();
        }

        public int Insert(int cardId, int myListId)
        {
            string sql = @"
INSERT INTO MyList 
(
    CardID,
    MyListID
)
VALUES (
    @cardId,
    @myListId
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddParameter("@myListId", myListId);

            return exe.ExecuteNonQuery();
        }

        public int DeleteByNameCardId(int nameCardId)
        {
            string sql = @"
DELETE FROM MyList
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", nameCardId);

            return exe.ExecuteNonQuery();
        }

        public int DeleteByMyListId(int myListId)
        {
            string sql = @"
DELETE FROM MyList
WHERE
  MyListID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", myListId);

            return exe.ExecuteNonQuery();
        }
    }
}
