using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// 登録済み機器を管理するテーブル(device_management)に対するDaoクラスです。
    /// </summary>
    public class DeviceManagementDao : BaseBriterelDao {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        public DeviceManagementDao(IDbConnection connection)
            : base(connection) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            string sql = @"
CREATE TABLE IF NOT EXISTS device_management
(
    serial_number       TEXT,
    device_id           INTEGER,
    device_name         TEXT,
    password            TEXT,
    firmware_version    TEXT,
    static_ip           TEXT,
    static_port_number  INTEGER,
    PRIMARY KEY (serial_number)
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
        /// <param name="data">データ</param>
        public void Insert(DeviceManagementData data) {

            string sql = @"
INSERT INTO device_management
(
    serial_number,
    device_id,
    device_name,
    password,
    firmware_version,
    static_ip,
    static_port_number
)
values
(
    @serial_number,
    @device_id,
    @device_name,
    @password,
    @firmware_version,
    @static_ip,
    @static_port_number
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            this.AddParameter(executor, data);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Update(DeviceManagementData data) {

            string sql = @"
UPDATE
    device_management
SET
    device_id = @device_id,
    device_name = @device_name,
    password = @password,
    firmware_version = @firmware_version,
    static_ip = @static_ip,
    static_port_number = @static_port_number
WHERE
    serial_number = @serial_number
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            this.AddParameter(executor, data);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Delete(DeviceManagementData data) {

            string sql = @"
DELETE FROM
    device_management
WHERE
    serial_number = @serial_number
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@serial_number", data.SerialNumber);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <returns>該当データ（該当なしの場合はnull）</returns>
        public DeviceManagementData SelectBySerialNumber(string serialNumber) {

            string sql = @"
SELECT
    *
FROM
    device_management
WHERE
    serial_number = @serial_number
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@serial_number", serialNumber);

            // 読み込み要素定義
            this.AddReadColumn(executor);

            // Sqlを実行
            return executor.ExecuteReadOne<DeviceManagementData>();
        }

        /// <summary>
        /// 全件取得する
        /// </summary>
        /// <returns>データ</returns>
        public List<DeviceManagementData> SelectAll() {

            string sql = @"
SELECT
    *
FROM
    device_management
ORDER BY
    device_id,
    serial_number
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // 読み込み要素定義
            this.AddReadColumn(executor);

            // Sqlを実行
            return executor.ExecuteReadAll<DeviceManagementData>();
        }

        /// <summary>
        /// パラメータを設定する
        /// </summary>
        private void AddParameter(SqlExecutor executor, DeviceManagementData data) {
            executor.AddParameter("@serial_number", data.SerialNumber);
            executor.AddParameter("@device_id", data.DeviceId);
            executor.AddParameter("@device_name", data.DeviceName);
            executor.AddParameter("@password", data.Password);
            executor.AddParameter("@firmware_version", data.FirmwareVersion);
            executor.AddParameter("@static_ip", data.StaticIp);
            executor.AddParameter("@static_port_number", data.StaticPortNumber);
        }

        /// <summary>
        /// 読み込み要素を定義する
        /// </summary>
        private void AddReadColumn(SqlExecutor executor) {
            executor.AddReadColumn("serial_number", "SerialNumber");
            executor.AddReadColumn("device_id", "DeviceId");
            executor.AddReadColumn("device_name", "DeviceName");
            executor.AddReadColumn("password", "Password");
            executor.AddReadColumn("firmware_version", "FirmwareVersion");
            executor.AddReadColumn("static_ip", "StaticIp");
            executor.AddReadColumn("static_port_number", "StaticPortNumber");
        }
    }
}
