/*
 * Maintains the FolSet table of a SQLite database, where each box is a row identified by its
 * implicit ROWID and a unique name, and maps rows to and from Catseye2BoxData with BoxId standing
 * for ROWID and DisplayOrder for DisplayNo. Reads pair SQL columns with entity properties through
 * AddReadColumn, writes bind entity properties as parameters, and every statement runs through a
 * new SqlExecutor on the inherited connection. Insert leaves the ROWID to SQLite and returns only
 * a row count, so a caller that needs the new BoxId has to read it back, for example through
 * GetList.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
	/// <summary>
	/// WAL→Catseye3 コンバート用DAO
	/// "FolSet"テーブル用です
    /// </summary>
	public class Catseye3FolSetDao : BaseCatseye3Dao
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">データベースのフルパス</param>
        public Catseye3FolSetDao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">打ち出し元コネクション</param>
        public Catseye3FolSetDao(IDbConnection connection)
            : base(connection)
        {
        }

        #region BaseDaoの実装

        /// <summary>
        /// テーブル作成メソッド
        /// </summary>
        public override void CreateTable()
        {
            // No INTEGER PRIMARY KEY column is declared, so rows are addressed by SQLite's
            // implicit ROWID; Name is UNIQUE NOT NULL, so inserting or renaming to an existing
            // name, or to null, fails.
            string sql = @"
CREATE TABLE IF NOT EXISTS FolSet
(
  Name TEXT UNIQUE NOT NULL,
  ThemeColor INTEGER,
  DisplayNo INTEGER,
  CardCount INTEGER,
  Current INTEGER,
  NewestRegDate TEXT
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
        /// レコードの全件検索を取得します
        /// </summary>
        /// <returns>リストマスタデータ</returns>
        public List<Catseye2BoxData> GetList()
        {
            // Rows come back in DisplayNo order and at most 120 are returned, so any box beyond
            // the 120th is not listed.
            string sql = @"
SELECT
  ROWID,
  Name,
  DisplayNo,
  CardCount,
  Current,
  ThemeColor,
  NewestRegDate
FROM
  FolSet
ORDER BY
  DisplayNo
LIMIT
  120
;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            // Each call pairs a result column with the Catseye2BoxData property it fills; ROWID
            // becomes BoxId, which Update, Delete and the other ID-based methods take back as
            // their key.
            executor.AddReadColumn("ROWID", "BoxId");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("CardCount", "CardCount");
            executor.AddReadColumn("Current", "Current");
            executor.AddReadColumn("ThemeColor", "ThemeColor");
            executor.AddReadColumn("NewestRegDate", "NewestRegDate");
            return executor.ExecuteReadAll<Catseye2BoxData>();
        }
        /// <summary>
        /// レコードの新規作成を行います
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int Insert(Catseye2BoxData data)
        {
            // ThemeColor is written as the literal 0 rather than taken from data, so a new box
            // starts with ThemeColor 0 until Update sets it.
            string sql = @"
INSERT INTO FolSet 
(
    Name,
    ThemeColor,
    DisplayNo,
    CardCount,
    Current,
    NewestRegDate
)
VALUES (
    @Name,
    0,
    @DisplayNo,
    @CardCount,
    @Current,
    @NewestRegDate
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@Name", data.Name);
            executor.AddParameter("@DisplayNo", data.DisplayOrder);
            executor.AddParameter("@CardCount", data.CardCount);
            executor.AddParameter("@Current", data.Current);
            executor.AddParameter("@NewestRegDate", data.NewestRegDate);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// レコードの更新を行います
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int Update(Catseye2BoxData data)
        {
            string sql = @"
UPDATE FolSet 
SET
  Name      = @Name,
  DisplayNo = @DisplayNo,
  CardCount = @CardCount,
  Current   = @Current,
  ThemeColor= @ThemeColor,
  NewestRegDate= @NewestRegDate
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            // Every column except ROWID is overwritten, so data must carry all current values; a
            // BoxId that matches no row updates nothing and returns 0.
            executor.AddParameter("@ROWID", data.BoxId);
            executor.AddParameter("@Name", data.Name);
            executor.AddParameter("@DisplayNo", data.DisplayOrder);
            executor.AddParameter("@CardCount", data.CardCount);
            executor.AddParameter("@Current", data.Current);
            executor.AddParameter("@ThemeColor", data.ThemeColor);
            executor.AddParameter("@NewestRegDate", data.NewestRegDate);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// ボックス名刺枚数を更新します
        /// </summary>
        /// <param name="boxId">フォルダID</param>
        /// <param name="cardCount">名刺枚数</param>
        /// <returns>影響を受けた行数</returns>
        public int UpdateCardCount(int boxId, int cardCount)
        {
            // Only CardCount changes; the other columns keep their stored values.
            string sql = @"
UPDATE FolSet 
SET
  CardCount = @CardCount
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@ROWID", boxId);
            executor.AddParameter("@CardCount", cardCount);
            return executor.ExecuteNonQuery();
        }
        /// <summary>
        /// 新規名刺日時を更新します
        /// </summary>
        /// <param name="boxId">ボックスID</param>
        /// <param name="newestRegDate">名刺日時</param>
        /// <returns>影響を受けた行数</returns>
        public int UpdateNewestRegDate(int boxId, string newestRegDate)
        {
            // Only NewestRegDate changes, and the string is stored as given in a TEXT column.
            string sql = @"
UPDATE FolSet 
SET
  NewestRegDate = @NewestRegDate
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@ROWID", boxId);
            executor.AddParameter("@NewestRegDate", newestRegDate);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// IDで削除します
        /// </summary>
        /// <param name="boxId">ボックスID</param>
        /// <returns>影響を受けた行数</returns>
        public int Delete(int boxId)
        {
            string sql = @"
DELETE FROM FolSet
WHERE
  ROWID = @ROWID;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@ROWID", boxId);
            return executor.ExecuteNonQuery();
        }

        public int SelectNameCardCount()
        {
            // Adds CardCount over every box; in SQL, SUM over an empty table yields NULL rather
            // than 0.
            string sql = "SELECT sum(CardCount) from FolSet;";
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            return executor.ExecuteScaler<int>();
        }

        public int SelectNameCardCountByBoxId(int boxId)
        {
            // ROWID is unique, so at most one row matches and the sum equals that box's CardCount;
            // when no row matches, SUM yields NULL.
            string sql = "SELECT sum(CardCount) from FolSet where rowid = @boxId;";
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.AddParameter("@boxId", boxId);
            return executor.ExecuteScaler<int>();
        }

        public Catseye2BoxData SelectByBoxId(int boxId)
        {
            // Unlike GetList, ThemeColor is neither selected nor mapped here, so the returned
            // object carries no stored ThemeColor.
            string sql = @"
SELECT
    rowid,Name,DisplayNo,CardCount,Current,NewestRegDate
FROM
    FolSet
WHERE
    rowid = @boxId
;
";
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.AddParameter("@boxId", boxId);
            executor.AddReadColumn("rowid", "BoxId");
            executor.AddReadColumn("Name", "Name");
            executor.AddReadColumn("DisplayNo", "DisplayOrder");
            executor.AddReadColumn("CardCount", "CardCount");
            executor.AddReadColumn("Current", "Current");
            executor.AddReadColumn("NewestRegDate", "NewestRegDate");
            return executor.ExecuteReadOne<Catseye2BoxData>();
        }
    }
}
