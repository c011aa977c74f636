/*
 * Keeps a small system_settings table holding a user_id and user_name pair. Unlike the other DAOs,
 * it is built from a path passed to BaseBriterelDao instead of an open connection. The table has
 * no key, and UpdateSystemSettings has no WHERE clause, so an update rewrites every row. On an
 * empty table an update changes nothing, so the first values must come through Insert. Select
 * reads a single row, and DeleteSystemSettings empties the table.
 */
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel
{
   public class SystemSettingsDao:BaseBriterelDao
    {
        public SystemSettingsDao(string path) : base(path){
        }

        public override void CreateTable()
        {
            // There is no primary key or unique column, so each Insert adds another row, even with
            // the same values.
            string sql = @"
CREATE TABLE IF NOT EXISTS system_settings
(
    user_id         TEXT,
    user_name       TEXT
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        public SystemSettingsData Select()
        {
            // There is no WHERE or ORDER BY. If the table ever holds several rows, which one
            // ExecuteReadOne returns depends on the order the database returns them.
            string sql = @"
SELECT 
    * 
FROM 
    system_settings
";

            SqlExecutor executor = new SqlExecutor( sql , this.Connection);

            executor.AddReadColumn("user_id", "UserId");
            executor.AddReadColumn("user_name", "UserName");
            return executor.ExecuteReadOne<SystemSettingsData>();
        }


        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="data">データ</param>
        public void UpdateSystemSettings(SystemSettingsData data)
        {

            // Without a WHERE clause, every row gets the same user_id and user_name. Zero rows
            // means nothing is stored.
            string sql = @"
UPDATE 
    system_settings
SET
    user_id   = @user_id,
    user_name = @user_name
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@user_id", data.UserId);
            executor.AddParameter("@user_name", data.UserName);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }


        /// <summary>
        /// インデックスの作成を行います
        /// </summary>
        public override void CreateIndex()
        {

        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(SystemSettingsData data)
        {

            string sql = @"
INSERT INTO system_settings
(
    user_id,
    user_name
)
values
(
    @user_id,
    @user_name
);
";


            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            executor.AddParameter("@user_id", data.UserId);
            executor.AddParameter("@user_name", data.UserName);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }
        /// <summary>
        /// 全削除
        /// </summary>
        public void DeleteSystemSettings()
        {

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor("DELETE FROM system_settings;", this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }


    }
}
