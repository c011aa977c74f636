using System;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのサムネイル1のデータアクセスクラスです。
    /// </summary>
    public class Catseye2Thumb1Dao : BaseCatseye2Dao
    {
        /// <summary>
        /// Catseye2Thumb1Dao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        public Catseye2Thumb1Dao(string path) : base(path) { }

        /// <summary>
        /// Catseye2Thumb1Dao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public Catseye2Thumb1Dao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS Thumb1
(
  CardID INTEGER PRIMARY KEY,
  Thumb1 BLOB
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
        /// カードIDとサムネイル1の画像を登録します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        /// <param name="img">画像(BLOB)</param>
        public int Insert(int cardId, byte[] img)
        {
            string sql = @"
INSERT INTO Thumb1 
(
    CardID,
    Thumb1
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
        /// 指定したカードIDのサムネイル1の画像を削除します。
        /// </summary>
        /// <param name="cardId">カードID</param>
        public int Delete(int cardId)
        {
            string sql = @"
DELETE FROM Thumb1
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", cardId);
            return exe.ExecuteNonQuery();
        }
    }
}
