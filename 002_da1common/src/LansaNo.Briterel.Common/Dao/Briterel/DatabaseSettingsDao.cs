using System.Data;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// 名刺データベースの設定を管理するテーブル(database_settings)に対するDaoクラスです。
    /// </summary>
    public class DatabaseSettingsDao : BaseBriterelDao {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">データベースファイルのパス</param>
        public DatabaseSettingsDao(string path)
            : base(path) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            string sql = @"
CREATE TABLE IF NOT EXISTS database_settings
(
    serial_number   TEXT,
    password        TEXT
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスの作成を行います
        /// </summary>
        public override void CreateIndex() {
        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="password">パスワード（暗号化済み）</param>
        public void Insert(string serialNumber, string password) {

            string sql = @"
INSERT INTO database_settings
(
    serial_number,
    password
)
values
(
    @serial_number,
    @password
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@serial_number", serialNumber);
            executor.AddParameter("@password", password);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="password">パスワード（暗号化済み）</param>
        public void Update(string serialNumber, string password) {

            string sql = @"
UPDATE
    database_settings
SET
    serial_number = @serial_number,
    password = @password
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@serial_number", serialNumber);
            executor.AddParameter("@password", password);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 設定を取得する
        /// </summary>
        /// <returns>データベース設定</returns>
        private DatabaseSettingsData Select() {

            string sql = @"
SELECT
    serial_number,
    password
FROM
    database_settings
LIMIT 1
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // 取得カラムの設定
            executor.AddReadColumn("serial_number", "SerialNumber");
            executor.AddReadColumn("password", "Password");

            // Sqlを実行
            DatabaseSettingsData data = executor.ExecuteReadOne<DatabaseSettingsData>();
            return data ?? new DatabaseSettingsData();
        }

        /// <summary>
        /// シリアル番号を取得する
        /// </summary>
        /// <returns>シリアル番号</returns>
        public string SelectSerialNumber() {
            return this.Select().SerialNumber;
        }

        /// <summary>
        /// パスワード（暗号化済み）を取得する
        /// </summary>
        /// <returns>パスワード</returns>
        public string SelectPassword() {
            return this.Select().Password;
        }
    }
}
