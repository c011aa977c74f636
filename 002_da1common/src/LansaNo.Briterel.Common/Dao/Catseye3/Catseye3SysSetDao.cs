using System.Data;


namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// キャッツアイ3のシステム設定テーブル(SysSet)のデータアクセスクラスです。
    /// </summary>
    public class Catseye3SysSetDao : BaseCatseye3Dao
    {
        /// <summary>
        /// Catseye3SysSetDao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        public Catseye3SysSetDao(string path) : base(path) { }

        /// <summary>
        /// Catseye3SysSetDao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public Catseye3SysSetDao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public override void CreateTable()
        {
            string sql = @"
CREATE TABLE IF NOT EXISTS SysSet
(
  Version TEXT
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
        /// バージョン番号を返します。
        /// </summary>
        /// <returns>バージョン番号</returns>
        public string GetVersionData()
        {
            string sql = @"
SELECT
  Version
FROM
  SysSet
LIMIT
  1;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            return exe.ExecuteScaler<string>();
        }

        /// <summary>
        /// バージョン番号を登録します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        public int Insert(string version)
        {
            string sql = @"
INSERT INTO SysSet 
(
    Version
)
VALUES (
    @version
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@version", version);
            return exe.ExecuteNonQuery();
        }
    }
}
