/*
 * Stores string settings as key/value rows in a SQLite `common_settings` table, over a connection
 * supplied by the caller. The table is created first through `CreateTable`, and `Select`,
 * `Insert`, `Update` and `Delete` then act on one key at a time. Each method builds a
 * parameterised statement and runs it through `SqlExecutor` on the shared `Connection`. Callers
 * choose between `Insert` and `Update` themselves, since neither falls back to the other.
 */
using LansaNo.Briterel.Common.Entity.Briterel;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Briterel
{
    /// <summary>
    /// 共通設定フォーマットDao
    /// </summary>
    public class CommonSettingsDao : BaseBriterelDao
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public CommonSettingsDao(IDbConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// 初回テーブル作成時の処理
        /// </summary>
        public override void CreateTable()
        {
            // `settings_key` is the primary key, so the table holds at most one row per key, and
            // `IF NOT EXISTS` lets this run on every start without failing on an existing table.
            string sql = @"
CREATE TABLE IF NOT EXISTS common_settings
(
    settings_key   TEXT,
    settings_value TEXT,
    PRIMARY KEY (settings_key)
);
";

            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成
        /// </summary>
        public override void CreateIndex()
        {
            // 何もしない
        }

        /// <summary>
        /// 共通設定取得
        /// </summary>
        /// <param name="key">共通設定列のkey列</param>
        /// <returns>value列の値</returns>
        public string Select(string key)
        {
            string sql = @"
SELECT 
    settings_value
FROM 
    common_settings
WHERE
    settings_key = @settings_key
";

            // The key is bound as a parameter rather than spliced into the SQL, so any key text is
            // matched literally.
            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.AddParameter("@settings_key", key);
            return executor.ExecuteScaler<string>();
        }

        /// <summary>
        /// 共通設定登録
        /// </summary>
        /// <param name="key">共通設定列のkey列</param>
        /// <param name="value">共通設定列のvalue列</param>
        public void Insert(string key, string value)
        {
            // Because `settings_key` is the primary key, inserting a key that already exists
            // breaks the constraint and the statement fails; use `Update` for existing keys.
            string sql = @"
INSERT INTO common_settings
(
    settings_key,
    settings_value
)
values
(
    @settings_key,
    @settings_value
);
";

            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.AddParameter("@settings_key", key);
            executor.AddParameter("@settings_value", value);
            executor.ExecuteNonQuery();
        }
        
        /// <summary>
        /// 共通設定更新
        /// </summary>
        /// <param name="key">共通設定列のkey列</param>
        /// <param name="value">共通設定列のvalue列</param>
         public void Update(string key, string value)
        {
            // If no row has this key, the UPDATE matches nothing and changes nothing, and no row
            // is created.
            string sql = @"
UPDATE common_settings SET
    settings_value = @settings_value
WHERE
    settings_key   = @settings_key
;";

            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.AddParameter("@settings_key", key);
            executor.AddParameter("@settings_value", value);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 共通設定削除
        /// </summary>
        /// <param name="key">共通設定列のkey列</param>
        public void Delete(string key)
        {
            // Deleting a key that is not present removes nothing and is not treated as an error.
            string sql = @"DELETE FROM common_settings WHERE settings_key = @settings_key;";

            SqlExecutor executor = new SqlExecutor(sql, Connection);
            executor.AddParameter("@settings_key", key);
            executor.ExecuteNonQuery();
        }
    }
}
