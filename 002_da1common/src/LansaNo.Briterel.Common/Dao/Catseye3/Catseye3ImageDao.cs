/*
 * Keeps one blob per card in the Image table of a SQLite database, built from a database path or
 * from an existing connection. Each method runs a single statement through a new SqlExecutor on
 * the inherited connection, so CreateTable has to run before the others touch the table.
 */
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
	/// <summary>
	/// WAL→Catseye3 コンバート用DAO
	/// "Image"テーブル用です
    /// </summary>
	public class Catseye3ImageDao : BaseCatseye3Dao
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">データベースのフルパス</param>
        public Catseye3ImageDao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">打ち出し元コネクション</param>
        public Catseye3ImageDao(IDbConnection connection)
            : base(connection)
        {
        }

        #region BaseDaoの実装

        /// <summary>
        /// テーブル作成メソッド
        /// </summary>
        public override void CreateTable()
        {
            // CardID is INTEGER PRIMARY KEY and so the SQLite ROWID; each card holds at most one
            // image, and no extra index is created.
            string sql = @"
CREATE TABLE IF NOT EXISTS Image
(
  CardID INTEGER PRIMARY KEY,
  Image BLOB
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
        /// カードIDで検索して画像データを取得します
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>byte[]データ</returns>
        public byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Image
FROM
  Image
WHERE
  CardID = @cardId;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            executor.AddParameter("@cardId", cardId);
           // Since CardID is unique, at most one row matches, and its Image column is returned as
           // a byte array.
           return executor.ExecuteScaler<byte[]>();
        }
        /// <summary>
        /// レコードを作成します
        /// </summary>
        /// <param name="cardId">カードID 200字</param>
        /// <param name="img">画像ﾃﾞｰﾀ</param>
        /// <returns>影響を受けた行数</returns>
        public int Insert(string cardId, byte[] img)
        {
            string sql = @"
INSERT INTO Image 
(
    CardID,
    Image
)
VALUES (
    @cardId,
    @image
);
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            // The string id relies on SQLite converting numeric text, for example "7" to 7, into
            // the integer key; non-numeric text is rejected, and inserting a card that already has
            // an image fails on the key.
            executor.AddParameter("@cardId", cardId);
            executor.AddParameter("@image", img);
            return executor.ExecuteNonQuery();
        }

        /// <summary>
        /// カードIDで削除します
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>影響を受けた行数</returns>
        public int Delete(string cardId)
        {
            string sql = @"
DELETE FROM Image
WHERE
  CardID = @id;
";
            SqlExecutor executor = new SqlExecutor(sql, connection);
            // Returns the number of rows removed, 1 or 0 given the unique key.
            executor.AddParameter("@id", cardId);
            return executor.ExecuteNonQuery();
        }
    }
}
