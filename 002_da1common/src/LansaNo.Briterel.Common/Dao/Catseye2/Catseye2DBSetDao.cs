using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイの参照整合性テーブル(DBSet)のデータアクセスクラスです。
    /// 同じコネクションにアタッチしたデータベースはエイリアスで指定します。
    /// </summary>
    public class Catseye2DBSetDao : BaseCatseye2Dao
    {
        /// <summary>
        /// データベースのエイリアス（main, DB2 ...）
        /// </summary>
        private string alias;

        /// <summary>
        /// Catseye2DBSetDao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        /// <param name="alias">データベースのエイリアス</param>
        public Catseye2DBSetDao(string path, string alias) : base(path)
        {
            this.alias = alias;
        }

        /// <summary>
        /// Catseye2DBSetDao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        /// <param name="alias">データベースのエイリアス</param>
        public Catseye2DBSetDao(IDbConnection connection, string alias) : base(connection)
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
        public Catseye2DBSetData GetData()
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
            return exe.ExecuteReadOne<Catseye2DBSetData>();
        }

        /// <summary>
        /// 参照整合性情報を登録します。
        /// </summary>
        /// <param name="data">参照整合性情報</param>
        public int Insert(Catseye2DBSetData data)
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
    }
}
