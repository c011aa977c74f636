/*
 * Holds one registered device's management record as a mutable set of properties, each backed by a
 * private field that starts at a non-null default. The Equals and GetHashCode overloads below read
 * only the serial number and device ID, so those two fields together decide whether two records
 * count as the same device. None of the setters validate input.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 登録済み機器の管理情報を表すクラスです。
    /// </summary>
    public class DeviceManagementData
    {
        /// <summary>
        /// 管理対象外機器の機器IDです。
        /// </summary>
        public const int DEVICE_ID_NONE = -1;

        /// <summary>
        /// カラカルの機器IDです。
        /// </summary>
        public const int DEVICE_ID_CARACAL = 3;

        private String id = "";
        private String serialNumber = "";
        private String deviceName = "";
        /// <summary>
        /// Starts at 0, which is neither DEVICE_ID_NONE (-1) nor DEVICE_ID_CARACAL (3), so a fresh
        /// object matches neither constant until DeviceId is set.
        /// </summary>
        private int deviceId = 0;
        private String password = "";
        private String firmwareVersion = "";
        private String smartDocVersion = "";
        private String driverVersion = "";
        /// <summary>
        /// Set to the local clock when the object is constructed, not when a device actually
        /// connects, until DeviceConnectTime is assigned.
        /// </summary>
        private DateTime deviceConnectTime = DateTime.Now;
        private bool hasImportData = false;
        private String registrantEmail = "";
        private bool registerd = false;
        private bool authenticated = false;
        private String ipAddress = "";

        /// <summary>
        /// IDを取得または設定します。
        /// </summary>
        public String Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 機器シリアル番号を取得または設定します。
        /// </summary>
        public String SerialNumber
        {
            get { return serialNumber; }
            // Stores the value as given; assigning null here makes the hash and equality methods
            // below throw a NullReferenceException.
            set { serialNumber = value; }
        }

        /// <summary>
        /// 機器名を取得または設定します。
        /// </summary>
        public String DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// 機器IDを取得または設定します。
        /// </summary>
        public int DeviceId
        {
            get { return deviceId; }
            // Takes part in equality and hashing, so changing it after the object is used as a key
            // changes its identity.
            set { deviceId = value; }
        }

        /// <summary>
        /// 機器パスワードを取得または設定します。
        /// </summary>
        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// ファームウェアバージョンを取得または設定します。
        /// </summary>
        public String FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        /// <summary>
        /// SmartDocバージョンを取得または設定します。
        /// </summary>
        public String SmartdocVersion
        {
            get { return smartDocVersion; }
            set { smartDocVersion = value; }
        }

        /// <summary>
        /// ドライバーバージョンを取得または設定します。
        /// </summary>
        public String DriverVersion
        {
            get { return driverVersion; }
            set { driverVersion = value; }
        }

        /// <summary>
        /// 機器接続時刻を取得または設定します。
        /// </summary>
        public DateTime DeviceConnectTime
        {
            get { return deviceConnectTime; }
            set { deviceConnectTime = value; }
        }

        /// <summary>
        /// 取込みデータ有無を取得または設定します。
        /// </summary>
        public bool HasImportData
        {
            get { return hasImportData; }
            set { hasImportData = value; }
        }

        /// <summary>
        /// 登録者ＥＭＡＩＬを取得または設定します。
        /// </summary>
        public String RegistrantEmail
        {
            get { return registrantEmail; }
            set { registrantEmail = value; }
        }

        /// <summary>
        /// カラカルのIPアドレスを取得または設定します。
        /// </summary>
        public String IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        /// <summary>
        /// 登録済みかを取得または設定します。
        /// </summary>
        public bool Registerd
        {
            get { return registerd; }
            set { registerd = value; }
        }

        /// <summary>
        /// 認証済みかを取得または設定します。
        /// </summary>
        public bool Authenticated
        {
            get { return authenticated; }
            set { authenticated = value; }
        }

        /// <summary>
        /// このオブジェクトのインスタンスのハッシュコードを返します。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public Int32 GetHashCode(DeviceManagementData obj)
        {
            // Hashes the argument, not this instance: the serial number's string hash plus the
            // device ID, e.g. a serial with hash 1000 and device ID 3 gives 1003. Two records that
            // are equal under Equals get the same value here.
            return obj.serialNumber.GetHashCode() + obj.deviceId;
        }

        /// <summary>
        /// 指定したオブジェクトがこのインスタンスと等価かどうかを返します。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Boolean Equals(DeviceManagementData obj)
        {
            // String.CompareTo uses current-culture comparison, so the serial numbers must be
            // equal under those rules and the device IDs must match exactly. For example, serial
            // "S1" with ID 3 is not equal to serial "S1" with ID -1. A null obj throws a
            // NullReferenceException.
            return (obj.serialNumber.CompareTo(this.serialNumber) == 0) && (obj.deviceId == this.deviceId);
        }
    }
}
