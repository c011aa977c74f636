using System.Data;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイのシステム設定テーブル(SysSet)のデータアクセスクラスです。
    /// </summary>
    public class Catseye2SysSetDao : BaseCatseye2Dao
    {
        /// <summary>
        /// Catseye2SysSetDao初期化。
        /// </summary>
        /// <param name="path">DBファイルパス</param>
        public Catseye2SysSetDao(string path) : base(path) { }

        /// <summary>
        /// Catseye2SysSetDao初期化。
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public Catseye2SysSetDao(IDbConnection connection) : base(connection) { }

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
