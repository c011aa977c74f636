using System;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイの名刺画像のデータアクセスクラスです。
    /// </summary>
    public class Catseye2ImageDao : BaseCatseye2Dao
    {
        /// <summary>
        /// Catseye2ImageDao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        public Catseye2ImageDao(string path) : base(path) { }

        /// <summary>
        /// Catseye2ImageDao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public Catseye2ImageDao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Image
(
  CardID INTEGER PRIMARY KEY,
  Image BLOB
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
        /// 指定したカードIDの名刺画像(BLOB)を返します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <returns>名刺画像(BLOB)</returns>
        public Byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Image
FROM
  Image
WHERE
  CardID = @cardId;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            return exe.ExecuteScaler<Byte[]>();
        }

        /// <summary>
        /// カードIDと名刺画像を登録します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <param name="img">画像(BLOB)</param>
        public int Insert(int cardId, byte[] img)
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
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);
            exe.AddParameter("@image", img);
            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定したカードIDの名刺画像を削除します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        public int Delete(int cardId)
        {
            string sql = @"
DELETE FROM Image
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", cardId);
            return exe.ExecuteNonQuery();
        }
    }
}
