/*
 * Links cards to bookmarks through the Bookmark table, where BookmarkID holds a BookmarkMaster
 * ROWID. GetListByCardId joins the two tables to fill in each bookmark's name and display number,
 * so BookmarkMaster must exist in the same database. The two delete methods clear links from
 * either side, by card or by bookmark.
 */
using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    public class Catseye2BookmarkDao : BaseCatseye2Dao
    {
        public Catseye2BookmarkDao(string path) : base(path)
        {
        }

        public Catseye2BookmarkDao(IDbConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// The table has no key or unique constraint. Inserting a pair that already exists adds a
        /// duplicate, and the card then lists that bookmark twice.
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Bookmark
(
  CardID INTEGER,
  BookmarkID INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// BookmarkID leads this index, so it serves lookups by BookmarkID such as
        /// DeleteByBookmarkId. The statement has no IF NOT EXISTS, so a second call fails once the
        /// index exists.
        /// </summary>
        public override void CreateIndex()
        {
            string sql = "CREATE INDEX idx_bmcard ON Bookmark (BookmarkID, CardID);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// The inner join drops any link whose BookmarkID has no matching BookmarkMaster row, for
        /// example after that master row was deleted. Results come in ascending BookmarkID order.
        /// </summary>
        public List<Catseye2BookmarkData> GetListByCardId(int cardId)
        {
            string sql = @"
SELECT
  Bookmark.CardID,
  Bookmark.BookmarkID,
  BookmarkMaster.Name,
  BookmarkMaster.DisplayNo
FROM
  Bookmark
    INNER JOIN BookmarkMaster ON
      Bookmark.BookmarkID = BookmarkMaster.ROWID
WHERE
  Bookmark.CardID = @cardId
ORDER BY
  Bookmark.BookmarkID;
";

            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddReadColumn("CardID", "NameCardId");
            exe.AddReadColumn("BookmarkID", "BookmarkId");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("DisplayNo", "DisplayOrder");

            return exe.ExecuteReadAll<Catseye2BookmarkData>();
        }

        public int Insert(int cardId, int bookmarkId)
        {
            string sql = @"
INSERT INTO Bookmark 
(
    CardID,
    BookmarkID
)
VALUES (
    @cardId,
    @bookmarkId
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddParameter("@bookmarkId", bookmarkId);

            return exe.ExecuteNonQuery();
        }

        public int DeleteByNameCardId(int nameCardId)
        {
            string sql = @"
DELETE FROM Bookmark
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", nameCardId);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every card's link to one bookmark. BookmarkMaster's Delete does not touch this
        /// table, so both calls are needed to remove a bookmark fully.
        /// </summary>
        public int DeleteByBookmarkId(int bookmarkId)
        {
            string sql = @"
DELETE FROM Bookmark
WHERE
  BookmarkID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", bookmarkId);

            return exe.ExecuteNonQuery();
        }
    }   
}
