using System;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのサムネイル6のデータアクセスクラスです。
    /// </summary>
    public class Catseye2Thumb6Dao : BaseCatseye2Dao
    {
        /// <summary>
        /// Catseye2Thumb6Dao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        public Catseye2Thumb6Dao(string path) : base(path) { }

        /// <summary>
        /// Catseye2Thumb6Dao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public Catseye2Thumb6Dao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public override void CreateTable()
        {
            // CardID is the primary key, so a card has at most one thumbnail and inserting an
            // existing CardID fails. IF NOT EXISTS makes repeated calls harmless but leaves an
            // existing table as it is.
            string sql = @"
CREATE TABLE IF NOT EXISTS Thumb6
(
  CardID INTEGER PRIMARY KEY,
  Thumb6 BLOB
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスを作成します。
        /// </summary>
        public override void CreateIndex()
        {
        }
        /// <summary>
        /// 指定したカードIDのサムネイル6の画像(BLOB)を返します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>サムネイル6の画像(BLOB)</returns>
        public Byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Thumb6
FROM
  Thumb6
WHERE
  CardID = @cardId;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            return exe.ExecuteScaler<Byte[]>();
        }

        /// <summary>
        /// カードIDとサムネイル6の画像を登録します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <param name="img">画像(BLOB)</param>
        public int Insert(int cardId, byte[] img)
        {
            // This is a plain INSERT, so replacing a card's thumbnail needs Delete first.
            string sql = @"
INSERT INTO Thumb6 
(
    CardID,
    Thumb6
)
VALUES (
    @cardId,
    @image
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddParameter("@image", img);
            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定したカードIDのサムネイル6の画像を削除します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        public int Delete(int cardId)
        {
            string sql = @"
DELETE FROM Thumb6
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", cardId);
            // A CardID with no row matches nothing, and nothing is deleted.
            return exe.ExecuteNonQuery();
        }
    }
}
