/*
 * Keeps the MyList table that links cards to lists: each row pairs a CardID with a MyListID, which
 * is the ROWID of a MyListMaster row, plus a DispNo. The table has no key, so the same pair can be
 * stored more than once, and links are deleted either by card or by list. GetListByCardId joins to
 * MyListMaster, so that table must exist on the same connection before it is called.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
	/// <summary>
	/// WAL→Catseye3 コンバート用DAO
	/// "MyList"テーブル用です
    /// </summary>
	public class Catseye3MyListDao : BaseCatseye3Dao
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">データベースのフルパス</param>
        public Catseye3MyListDao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">打ち出し元コネクション</param>
        public Catseye3MyListDao(IDbConnection connection)
            : base(connection)
        {
        }
        #region BaseCatseye3Daoの実装

        /// <summary>
        /// テーブル作成メソッド
        /// </summary>
        public override void CreateTable()
        {
            // No column is a key or UNIQUE, so nothing stops duplicate card and list pairs.
            string sql = @"
CREATE TABLE IF NOT EXISTS MyList
(
  CardID INTEGER,
  MyListID INTEGER,
  DispNo INTEGER
);
";
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成メソッド
        /// </summary>
        public override void CreateIndex()
        {
            // The statement has no IF NOT EXISTS, so a second call on the same database fails
            // because idx_mlcard already exists; CreateTable must run first.
            string sql = @"CREATE INDEX idx_mlcard ON MyList (CardID,MyListID,DispNo);";
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.ExecuteNonQuery();
        }

        #endregion

        /// <summary>
        /// カードIDで検索して所属しているリストを取得します
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>リストマスタデータ</returns>
        public List<GroupMasterData> GetListByCardId(string cardId)
        {
            // The inner join drops links whose MyListID has no MyListMaster row, and the lists
            // come out in the master's DisplayNo order.
            string sql = @"
SELECT
  MyList.MyListID
FROM
  MyList
    INNER JOIN MyListMaster ON
        MyListMaster.ROWID = MyList.MyListID
WHERE
  MyList.CardID = @cardId
ORDER BY
  MyListMaster.DisplayNo;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);

            // Only GroupId is filled in each GroupMasterData; name, order and colour are not read
            // here.
            executor.AddReadColumn("MyListID", "GroupId");

            return executor.ExecuteReadAll<GroupMasterData>();
        }
        /// <summary>
        /// レコードを作成します
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <param name="myListId">マイリストID</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(string cardId, string myListId)
        {
            // DispNo is always written as 0.
            string sql = @"
INSERT INTO MyList 
(
    CardID,
    MyListID,
    DispNo
)
VALUES (
    @cardId,
    @myListId,
    0
);
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@cardId", cardId);
            executor.AddParameter("@myListId", myListId);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// カードIDで削除します
        /// </summary>
        /// <param name="nameCardId">カードID</param>
        /// <returns>影響を受けた行数</returns>
        public int DeleteByNameCardId(string nameCardId)
        {
            string sql = @"
DELETE FROM MyList
WHERE
  CardID = @id;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@id", nameCardId);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// マイリストIDで削除します
        /// </summary>
        /// <param name="myListId">マイリストID</param>
        /// <returns>影響を受けた行数</returns>
        public int DeleteByMyListId(string myListId)
        {
            // Deleting a list from MyListMaster does not touch its links here; this removes every
            // link to the given list.
            string sql = @"
DELETE FROM MyList
WHERE
  MyListID = @id;
";
            SqlExecutor executor = new SqlExecutor(sql, this.connection);
            executor.AddParameter("@id", myListId);
            return executor.ExecuteNonQuery();
        }
    }
}
