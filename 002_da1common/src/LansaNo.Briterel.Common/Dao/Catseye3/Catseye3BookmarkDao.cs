/*
 * Keeps the many-to-many links between cards and bookmark groups as (CardID, BookmarkID) rows,
 * where BookmarkID holds the ROWID of a BookmarkMaster row. Links are added one pair at a time and
 * removed in bulk, either for one card or for one bookmark. Reading joins BookmarkMaster so that a
 * card's groups come back in display order. CreateTable must run before CreateIndex, because the
 * index needs the table.
 */
using System.Collections.Generic;
using System.Data;

using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// catseye3 しおり情報テーブルDAO
    /// </summary>
    public class Catseye3BookmarkDao : BaseCatseye3Dao
    {
        /// <summary>コンストラクタ</summary>
        public Catseye3BookmarkDao(string path) : base(path) { }

        /// <summary>コンストラクタ</summary>
        public Catseye3BookmarkDao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// テーブル生成
        /// </summary>
        public override void CreateTable()
        {
            // The table has no key or unique constraint, so inserting the same pair twice stores
            // two rows, and GetListByCardId then returns that group twice.
            string sql = @"
CREATE TABLE IF NOT EXISTS Bookmark
(
  CardID INTEGER,
  BookmarkID INTEGER
);
";
            var exec = new SqlExecutor(sql, this.Connection);
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成
        /// </summary>
        public override void CreateIndex()
        {
            // Without IF NOT EXISTS this fails if the index already exists, so it runs once per
            // database; the leading CardID column serves the CardID filters in GetListByCardId and
            // DeleteByNameCardId.
            string sql = "CREATE INDEX idx_bmcard ON Bookmark (CardID, BookmarkID);";
            var exec = new SqlExecutor(sql, this.Connection);
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺IDからグループの一覧を取得する <br/>
        /// </summary>
        public List<GroupMasterData> GetListByCardId(string cardId)
        {
            // The inner join drops links whose BookmarkID has no BookmarkMaster row, and the
            // groups are ordered by their master DisplayNo, not by link order.
            string sql = @"
SELECT
  Bookmark.BookmarkID
FROM
  Bookmark
    INNER JOIN BookmarkMaster ON
      BookmarkMaster.ROWID = Bookmark.BookmarkID
WHERE
  Bookmark.CardID = @cardId
ORDER BY
  BookmarkMaster.DisplayNo;
";
            var exec = new SqlExecutor(sql, this.connection);
            exec.AddParameter("@cardId", cardId);
            // BookmarkID is the only column read, so GroupId is the only field the query supplies
            // to each result.
            exec.AddReadColumn("BookmarkID", "GroupId");
            return exec.ExecuteReadAll<GroupMasterData>();
        }

        /// <summary>
        /// グループへの登録を行います。
        /// </summary>
        /// <param name="cardId">名刺ID</param>
        /// <param name="bookmarkId">登録グループID</param>
        public int Insert(string cardId, string bookmarkId)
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
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@cardId", cardId);
            exec.AddParameter("@bookmarkId", bookmarkId);

            return exec.ExecuteNonQuery();
        }
        
        /// <summary>
        /// 名刺一括削除に備え、指定した名刺IDのしおりテーブルデータを全削除する。
        /// </summary>
        /// <param name="nameCardId"></param>
        public int DeleteByNameCardId(string nameCardId)
        {
            string sql = @"
DELETE FROM Bookmark
WHERE
  CardID = @id;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", nameCardId);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// しおり削除に備え、指定したしおりIDのしおりテーブルデータを全削除する。
        /// </summary>
        /// <param name="bookmarkId"></param>
        public int DeleteByBookmarkId(string bookmarkId)
        {
            // Catseye3BookmarkMasterDao.Delete removes only the master row, so this call is what
            // clears the links pointing at that bookmark.
            string sql = @"
DELETE FROM Bookmark
WHERE
  BookmarkID = @id;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", bookmarkId);
            return exec.ExecuteNonQuery();
        }

    }
}
