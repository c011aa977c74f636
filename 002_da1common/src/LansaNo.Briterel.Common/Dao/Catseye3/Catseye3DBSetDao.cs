using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye3;


namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// キャッツアイ3の参照整合性テーブル(DBSet)のデータアクセスクラスです。
    /// 同じコネクションにアタッチしたデータベースはエイリアスで指定します。
    /// </summary>
    public class Catseye3DBSetDao : BaseCatseye3Dao
    {
        /// <summary>
        /// データベースのエイリアス（main, DB2 ...）
        /// </summary>
        private string alias;

        /// <summary>
        /// Catseye3DBSetDao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        /// <param name="alias">データベースのエイリアス</param>
        public Catseye3DBSetDao(string path, string alias) : base(path)
        {
            this.alias = alias;
        }

        /// <summary>
        /// Catseye3DBSetDao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        /// <param name="alias">データベースのエイリアス</param>
        public Catseye3DBSetDao(IDbConnection connection, string alias) : base(connection)
        {
            this.alias = alias;
        }

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS " + alias + @".DBSet
(
  SerialNo TEXT,
  HashID TEXT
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
        /// 参照整合性情報を返します。
        /// </summary>
        /// <returns>参照整合性情報（未登録の場合はnull）</returns>
        public Catseye3DBSetData GetData()
        {
            string sql = @"
SELECT
  SerialNo,
  HashID
FROM
  " + alias + @".DBSet
LIMIT
  1;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddReadColumn("SerialNo", "SerialNumber");
            exe.AddReadColumn("HashID", "HashId");
            return exe.ExecuteReadOne<Catseye3DBSetData>();
        }

        /// <summary>
        /// 参照整合性情報を登録します。
        /// </summary>
        /// <param name="data">参照整合性情報</param>
        public int Insert(Catseye3DBSetData data)
        {
            string sql = @"
INSERT INTO " + alias + @".DBSet
(
    SerialNo,
    HashID
)
VALUES (
    @serialNo,
    @hashId
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@serialNo", data.SerialNumber);
            exe.AddParameter("@hashId", data.HashId);
            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// デジタルハッシュＩＤを更新します。
        /// </summary>
        /// <param name="hashId">デジタルハッシュＩＤ</param>
        public int UpdateHashID(string hashId)
        {
            string sql = @"
UPDATE " + alias + @".DBSet SET
  HashID = @hashId;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@hashId", hashId);
            return exe.ExecuteNonQuery();
        }
    }
}
