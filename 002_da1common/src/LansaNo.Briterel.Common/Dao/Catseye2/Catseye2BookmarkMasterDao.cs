/*
 * Holds named bookmark definitions in BookmarkMaster, whose ROWID is the BookmarkId that Bookmark
 * rows refer to. Names are unique, and each entry carries a display number and a filter value.
 * Entries are read by name or as a sorted list. Deleting here leaves Bookmark links in place, but
 * they stop appearing in joined reads.
 */
using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    public class Catseye2BookmarkMasterDao : BaseCatseye2Dao
    {
        public Catseye2BookmarkMasterDao(string path) : base(path)
        {
        }

        public Catseye2BookmarkMasterDao(IDbConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Name UNIQUE NOT NULL makes Insert fail when the name is already stored or is null.
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS BookmarkMaster
(
  Name TEXT UNIQUE NOT NULL,
  DisplayNo INTEGER,
  Filter INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
            string sql = "CREATE INDEX idx_bmname ON BookmarkMaster (Name);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Matches the name exactly using SQLite's default binary comparison, so case and spacing
        /// must agree. The UNIQUE constraint means at most one row can match.
        /// </summary>
        public Catseye2BookmarkData GetDataByName(string name)
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  Filter
FROM
  BookmarkMaster
WHERE
  Name = @Name
;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "BookmarkId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");
            exe.AddReadColumn("Filter", "Filter");
            exe.AddParameter("@Name", name);

            return exe.ExecuteReadOne<Catseye2BookmarkData>();
        }

        /// <summary>
        /// Sorts by DisplayNo, then by Name for ties, and returns at most 120 rows. For example,
        /// entries (1, B), (1, A) and (0, C) come back as C, A, B, and any entry after the 120th in
        /// that order is left out.
        /// </summary>
        public List<Catseye2BookmarkData> GetList()
        {
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  Filter
FROM
  BookmarkMaster
ORDER BY
  DisplayNo,
  Name
LIMIT
  120
;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("ROWID", "BookmarkId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");
            exe.AddReadColumn("Filter", "Filter");

            return exe.ExecuteReadAll<Catseye2BookmarkData>();
        }

        /// <summary>
        /// SQLite assigns the ROWID, and with it the BookmarkId, of the new entry.
        /// </summary>
        public int Insert(Catseye2BookmarkData data)
        {
            string sql = @"
INSERT INTO BookmarkMaster 
(
    Name,
    DisplayNo,
    Filter
)
VALUES (
    @name,
    @order,
    @filter
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);
            exe.AddParameter("@filter", data.Filter);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the given ROWID as the BookmarkId, so existing Bookmark rows that hold that id
        /// join to this entry. The insert fails if another entry already uses that ROWID.
        /// </summary>
        public int Insert(Catseye2BookmarkData data, int rowid)
        {
            string sql = @"
INSERT INTO BookmarkMaster 
(
    ROWID,
    Name,
    DisplayNo,
    Filter
)
VALUES (
    @ROWID,
    @name,
    @order,
    @filter
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@ROWID", rowid);
            exe.AddParameter("@name", data.Name);
            exe.AddParameter("@order", data.DisplayOrder);
            exe.AddParameter("@filter", data.Filter);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes only the master entry. Bookmark links to this id remain until DeleteByBookmarkId
        /// is called.
        /// </summary>
        public int Delete(int bookmarkId)
        {
            string sql = @"
DELETE FROM BookmarkMaster 
WHERE
  ROWID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", bookmarkId);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Empties BookmarkMaster without touching Bookmark. Those Bookmark rows then drop out of
        /// GetListByCardId, because the inner join finds no master row.
        /// </summary>
        public int DeleteAll()
        {
            string sql = @"
DELETE FROM BookmarkMaster;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteNonQuery();
        }
    }
}
