/*
 * Manages the BookmarkMaster table of named bookmark groups, with display order, a filter value
 * and a colour. Each group is identified by SQLite's implicit ROWID, and Bookmark.BookmarkID
 * refers to that ROWID. Reads expose the columns under GroupMasterData names (GroupId, GroupName,
 * DisplayOrder, Attribute1, ColorCode), and writes take the same object. One insert lets SQLite
 * choose the ROWID; the other copies a given ROWID so that existing link rows keep matching their
 * group.
 */
using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// catseye3 しおりマスタテーブルDAO
    /// </summary>
    public class Catseye3BookmarkMasterDao : BaseCatseye3Dao
    {
        /// <summary>コンストラクタ</summary>
        public Catseye3BookmarkMasterDao(string path) : base(path) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye3BookmarkMasterDao(IDbConnection connection)
            : base(connection) { }

        /// <summary>
        /// catseye3しおりマスタテーブルを生成
        /// </summary>
        public override void CreateTable()
        {
            // Name is UNIQUE NOT NULL, so inserting a duplicate or null name fails with a
            // constraint error; SQLite backs UNIQUE with an automatic index, which serves the
            // lookup in GetDataByName.
            string sql = @"
CREATE TABLE IF NOT EXISTS BookmarkMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER,
  Filter INTEGER,
  BookmarkColor INTEGER
);
";
            var exec = new SqlExecutor(sql, this.Connection);
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成（作成しない）
        /// </summary>
        public override void CreateIndex()
        {
        }

        #region 独自メソッド
        /// <remarks>
        /// 用途：エクスポート<br/>
		/// 必要と思われるカラムのみを抽出し取得を行う<br/>
		/// 他メソッドと結果カラム名をそろえているので、流用時は注意すること<br/>
        /// </remarks>
        public GroupMasterData GetDataByName(string name)
        {
            // Because Name is unique, this query matches at most one row.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  Filter,
  BookmarkColor
FROM
  BookmarkMaster
WHERE
  Name = @Name
;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddReadColumn("ROWID", "GroupId");
            exec.AddReadColumn("Name", "GroupName");
            exec.AddReadColumn("DisplayNo", "DisplayOrder");
            exec.AddReadColumn("Filter", "Attribute1");
            exec.AddReadColumn("BookmarkColor", "ColorCode");
            exec.AddParameter("@Name", name);

            return exec.ExecuteReadOne<GroupMasterData>();
        }

        /// <remarks>
		/// 用途：エクスポート<br/>
        /// しおりマスタテーブルを取得する<br/>
        /// 他メソッドと結果カラム名をそろえているので、流用時は注意すること<br/>
        /// </remarks>
        public List<GroupMasterData> GetList()
        {
            // DisplayNo sets the order and Name breaks ties, so two groups both at DisplayNo 1
            // come out alphabetically; LIMIT stops the result at 120 rows, and any groups beyond
            // that are not returned.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  Filter,
  BookmarkColor
FROM
  BookmarkMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddReadColumn("ROWID", "GroupId");
            exec.AddReadColumn("Name", "GroupName");
            exec.AddReadColumn("DisplayNo", "DisplayOrder");
            exec.AddReadColumn("Filter", "Attribute1");
            exec.AddReadColumn("BookmarkColor", "ColorCode");

            return exec.ExecuteReadAll<GroupMasterData>();
        }

        /// <summary>
        /// しおりマスタテーブルを登録する。
        /// </summary>
        public int Insert(GroupMasterData data)
        {
            // Filter is always stored as 0 here, whatever data.Attribute1 holds, and SQLite
            // assigns the ROWID; LastInsertRowId on the same connection gives the new id.
            string sql = @"
INSERT INTO BookmarkMaster 
(
    Name,
    DisplayNo,
    Filter,
    BookmarkColor
)
VALUES (
    @name,
    @order,
    0,
    @colorCode
);
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@name", data.GroupName);
            exec.AddParameter("@order", data.DisplayOrder);
            exec.AddParameter("@colorCode", data.ColorCode);

            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// しおりマスタテーブルを登録する。（ROWIDを同じにする場合）
        /// </summary>
        public int Insert(GroupMasterData data, string rowid)
        {
            // Supplying ROWID keeps the group's id, so Bookmark rows carrying that id still join
            // to it; an id that is already in use makes the insert fail.
            string sql = @"
INSERT INTO BookmarkMaster 
(
    ROWID,
    Name,
    DisplayNo,
    Filter,
    BookmarkColor
)
VALUES (
    @ROWID,
    @name,
    @order,
    @filter,
    @colorCode
);
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@ROWID", rowid);
            exec.AddParameter("@name", data.GroupName);
            exec.AddParameter("@order", data.DisplayOrder);
            // A null Attribute1 is stored as filter "0", the same value the other Insert always
            // writes.
            exec.AddParameter("@filter", data.Attribute1 ?? "0");
            exec.AddParameter("@colorCode", data.ColorCode);

            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// しおりマスタテーブルからデータを削除する。
        /// </summary>
        public int Delete(string bookmarkId)
        {
            // Only the master row is removed; Catseye3BookmarkDao.DeleteByBookmarkId is what
            // removes the links to it.
            string sql = @"
DELETE FROM BookmarkMaster 
WHERE
  ROWID = @id;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", bookmarkId);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// しおりマスタテーブルをすべて削除する。
        /// </summary>
        public int DeleteAll()
        {
            // With every row gone, the explicit-ROWID Insert can then write any ids without
            // running into existing rows.
            string sql = @"
DELETE FROM BookmarkMaster;
";
            var exec = new SqlExecutor(sql, connection);
            return exec.ExecuteNonQuery();
        }

        #endregion
    }
}
