/*
 * Keeps the MyListMaster table of a SQLite database, one row per list with a unique name, a
 * display number and a colour, and maps rows to GroupMasterData with ROWID as GroupId, Name as
 * GroupName, DisplayNo as DisplayOrder and MyListColor as ColorCode. The ROWID is the id that
 * MyList.MyListID refers to, so the two Insert overloads differ in whether SQLite picks it or the
 * caller supplies it. Deleting a list here leaves its MyList rows in place; Catseye3MyListDao
 * removes those.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
	/// <summary>
	/// WAL→Catseye3 コンバート用DAO
	/// "MyListMaster"テーブル用です
    /// </summary>
	public class Catseye3MyListMasterDao : BaseCatseye3Dao
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">データベースのフルパス</param>
        public Catseye3MyListMasterDao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">打ち出し元コネクション</param>
        public Catseye3MyListMasterDao(IDbConnection connection)
            : base(connection)
        {
        }

        #region BaseDaoの実装

        /// <summary>
        /// テーブル作成メソッド
        /// </summary>
        public override void CreateTable()
        {
            // Name is UNIQUE NOT NULL, so a second list with the same name, or one with a null
            // name, is rejected on insert.
            string sql = @"
CREATE TABLE IF NOT EXISTS MyListMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER,
  MyListColor INTEGER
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
        }
        #endregion

        /// <summary>
        /// 名前で検索してデータを取得します
        /// </summary>
        /// <param name="name">リスト名</param>
        /// <returns>リストマスタデータ</returns>
        public GroupMasterData GetDataByName(string name)
        {
            // Name is unique, so at most one row matches, and only an exact match of the stored
            // text counts.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  MyListColor
FROM
  MyListMaster
WHERE
  Name = @Name
;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@Name", name);
            executor.AddReadColumn("ROWID", "GroupId");
            executor.AddReadColumn("Name", "GroupName");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("MyListColor", "ColorCode");
            return executor.ExecuteReadOne<GroupMasterData>();
        }
        /// <summary>
        /// レコードの全件検索を取得します
        /// </summary>
        /// <returns>リストマスタデータ</returns>
        public List<GroupMasterData> GetList()
        {
            // Ties on DisplayNo are broken by Name, and no more than 120 lists are returned.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  MyListColor
FROM
  MyListMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddReadColumn("ROWID", "GroupId");
            executor.AddReadColumn("Name", "GroupName");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("MyListColor", "ColorCode");
            return executor.ExecuteReadAll<GroupMasterData>();
        }
        /// <summary>
        /// レコードを作成します
        /// 名刺枚数の更新は別途行います
        /// </summary>
        /// <param name="data">リストマスタデータ</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(GroupMasterData data)
        {
            // ROWID is left for SQLite to assign and only the affected row count is returned, so a
            // caller that needs the new GroupId can look it up with GetDataByName.
            string sql = @"
INSERT INTO MyListMaster 
(
    Name,
    DisplayNo,
    MyListColor
)
VALUES (
    @name,
    @order,
    @colorCode
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@name", data.GroupName);
            executor.AddParameter("@order", data.DisplayOrder);
            executor.AddParameter("@colorCode", data.ColorCode);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// レコードを作成します
        /// 名刺枚数の更新は別途行います
        /// </summary>
        /// <param name="data">リストマスタデータ</param>
        /// <param name="rowid">rowid</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(GroupMasterData data, string rowid)
        {
            // Supplying the ROWID keeps a known id, so MyList rows that already hold that value as
            // MyListID join to this list; an id already in use makes the insert fail.
            string sql = @"
INSERT INTO MyListMaster 
(
    ROWID,
    Name,
    DisplayNo,
    MyListColor
)
VALUES (
    @ROWID,
    @name,
    @order,
    @colorCode
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@ROWID", rowid);
            executor.AddParameter("@name", data.GroupName);
            executor.AddParameter("@order", data.DisplayOrder);
            executor.AddParameter("@colorCode", data.ColorCode);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// IDで削除します
        /// </summary>
        /// <param name="myListId">マイリストID</param>
        /// <returns>影響を受けた行数</returns>
        public int Delete(string myListId)
        {
            // The string id is compared with the integer ROWID; SQLite converts numeric text such
            // as "3" to a number before comparing.
            string sql = @"
DELETE FROM MyListMaster
WHERE
  ROWID = @id;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@id", myListId);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// 全リストを削除します
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int DeleteAll()
        {
            // Removes every list and returns how many were deleted.
            string sql = @"
DELETE FROM MyListMaster;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            return executor.ExecuteNonQuery();
        }

    }
}
