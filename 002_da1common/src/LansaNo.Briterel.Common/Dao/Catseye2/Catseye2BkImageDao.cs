/*
 * Keeps one image blob per card in BkImage, keyed by CardID. GetImageData reads it back, and since
 * there is no update statement, replacing an image means calling Delete and then Insert.
 */
using System.Data;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    public class Catseye2BkImageDao : BaseCatseye2Dao
    {
        public Catseye2BkImageDao(string path) : base(path)
        {
        }

        public Catseye2BkImageDao(IDbConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// CardID INTEGER PRIMARY KEY makes CardID the table's rowid, so each card has at most one
        /// row and lookups by CardID use the primary key.
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS BkImage
(
  CardID INTEGER PRIMARY KEY,
  Image BLOB
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
        }

        public byte[] GetImageData(int cardId)
        {
            string sql = @"
SELECT
  Image
FROM
  BkImage
WHERE
  CardID = @cardId;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@cardId", cardId);

            return exe.ExecuteScaler<byte[]>();
        }

        /// <summary>
        /// Fails with a constraint error if the card already has an image, because CardID is the
        /// primary key.
        /// </summary>
        public int Insert(int cardId, byte[] img)
        {
            string sql = @"
INSERT INTO BkImage 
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

        public int Delete(int cardId)
        {
            string sql = @"
DELETE FROM BkImage
WHERE
  CardID = @id;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@id", cardId);

            return exe.ExecuteNonQuery();
        }
    }
}
