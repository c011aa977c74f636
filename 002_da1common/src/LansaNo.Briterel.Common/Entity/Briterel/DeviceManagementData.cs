/*
 * Describes one managed device as a serializable record: its identity, credentials, firmware,
 * connection and registration flags, and network settings. Most members are plain get/set pairs
 * over private fields. The derived read-only members DeviceIdName, StatusName, IconImage and
 * FormattedIpAddress compute display text or an icon each time they are read, from deviceId,
 * status and ipAddress. DEVICE_ID_NONE (-1) marks a device that is not managed.
 */
using System;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 管理下デバイス情報
    /// </summary>
    [Serializable]
    public class DeviceManagementData : BaseData
    {
        /// <summary>
        /// 管理対象外機器の機器IDです。
        /// </summary>
        public const int DEVICE_ID_NONE = -1;

        /// <summary>
        /// カラカルの機器IDです。
        /// </summary>
        public const int DEVICE_ID_CARACAL = (int)DeviceIds.Caracal;

        /// <summary>
        /// デバイスID
        /// </summary>
        private int deviceId;

        /// <summary>
        /// シリアル番号
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// デバイス名
        /// </summary>
        private string deviceName;

        /// <summary>
        /// パスワード
        /// </summary>
        private String password;

        /// <summary>
        /// ファームウェアバージョン（必ず「VERSION」も一緒に取得する事）
        /// </summary>
        private String firmwareVersion;

        /// <summary>
        /// 管理下メンテの画面で操作対象となっているか
        /// </summary>
        private Boolean _checked;

        /// <summary>
        /// デバイス登録時の状態。常に0で登録するので使用しない。ステータスはデバイスに直接確認するため、SSでは使用しない。
        /// </summary>
        private int status;

        /// <summary>
        /// ネームカードの枚数
        /// </summary>
        private int nameCardCount;

        /// <summary>
        /// デバイスのルートディレクトリ
        /// </summary>
        private string rootDir;

        /// <summary>
        /// 登録済みかどうか
        /// </summary>
        private Boolean registerd;

        /// <summary>
        /// 取り込みデータがあるかどうか
        /// </summary>
        private Boolean hasImportData;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// 認証が成功しているか
        /// </summary>
        private Boolean authenticated;

        /// <summary>
        /// 接続可能か
        /// </summary>
        private Boolean connected;

        /// <summary>
        /// 静的IPアドレス
        /// </summary>
        public string StaticIp { get; set; }

        /// <summary>
        /// 静的ポート番号
        /// </summary>
        public int StaticPortNumber { get; set; }


        // **************************************************************************************
        // プロパティ
        // **************************************************************************************

        /// <summary>
        /// デバイスID
        /// </summary>
        public int DeviceId
        {
            // deviceId starts at 0 and is stored without checks; DeviceIdName and IconImage cast
            // it to DeviceIds when they are read.
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// ファームウェアバージョン
        /// </summary>
        public String FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        /// <summary>
        /// 管理下メンテの画面で操作対象となっているか
        /// </summary>
        public Boolean Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// デバイスIDに対応する名を返す（読み取り専用）
        /// </summary>
        public string DeviceIdName
        {
            // Casts deviceId to DeviceIds without checking that the value is a defined member, so
            // -1 or any unlisted ID goes straight to DeviceIdName.ToString, and that method
            // decides how it is handled.
            get { return global::LansaNo.Briterel.Common.Constants.DeviceIdName.ToString((DeviceIds)deviceId); }
        }

        /// <summary>
        /// デバイスの接続ステータス
        /// </summary>
        public int Status
        {
            // The constructor leaves status at 0, and StatusName casts whatever is stored here to
            // DeviceStatus.
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// ステータスIDに対応する名を返す
        /// </summary>
        public string StatusName
        {
            get { return DeviceStatusName.ToString((DeviceStatus)status); }
        }

        /// <summary>
        /// デバイスの名刺枚数
        /// </summary>
        public int NameCardCount
        {
            get { return nameCardCount; }
            set { nameCardCount = value; }
        }

        /// <summary>
        /// デバイスのルートパス
        /// </summary>
        public string RootPath
        {
            // Backed by rootDir, which the constructor does not set, so RootPath is null until it
            // is assigned.
            get { return this.rootDir; }
            set { this.rootDir = value; }
        }

        /// <summary>
        /// 登録済みかどうか
        /// </summary>
        public Boolean Registerd
        {
            get { return this.registerd; }
            set { this.registerd = value; }
        }

        /// <summary>
        /// デバイスのアイコンを返す
        /// </summary>
        /// <returns></returns>
        public Image IconImage
        {
            get
            {
                // Catseye and Catseye2 share one icon. Every ID not listed here, including
                // DEVICE_ID_NONE, returns null, so callers must handle a missing image.
                switch ((DeviceIds)this.deviceId)
                {
                    case DeviceIds.Catseye:
                    case DeviceIds.Catseye2:
                        return Resources.icon_dnh11;
                    case DeviceIds.Catseye3:
                        return Resources.icon_dnh20;
                    case DeviceIds.Coyote:
                        return Resources.icon_coyote;
                    case DeviceIds.Caracal:
                        return Resources.icon_dnx100;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 取り込みデータが含まれているかどうか
        /// </summary>
        public Boolean HasImportData
        {
            get { return hasImportData; }
            set { hasImportData = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        /// <summary>
        /// IPアドレスの表示フォーマット
        /// </summary>
        public string FormattedIpAddress
        {
            get
            {
                // IPアドレスがnullまたは空文字の場合
                string ret = "---:---:---:---";
                // A fresh instance has a null ipAddress, so it shows this placeholder until an
                // address is set.
                if (string.IsNullOrEmpty(this.ipAddress))
                {
                    return ret;
                }

                // .で分割
                string[] array = this.ipAddress.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // .区切りが4つじゃなかった場合
                if (array.Length != 4)
                {
                    return ret;
                }

                // 数値に変換
                int[] data = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    // One part that does not parse, as in "1.2.x.4", returns the placeholder.
                    // TryParse accepts any Int32 with surrounding whitespace, so parts are not
                    // limited to 0–255.
                    bool parseOk = Int32.TryParse(array[i], out data[i]);
                    if (!parseOk)
                    {
                        return ret;
                    }
                }

                // フォーマットして返す
                return string.Format("{0:D3}:{1:D3}:{2:D3}:{3:D3}"
                        , data[0]
                        , data[1]
                        , data[2]
                        , data[3]
                );
            }
        }

        /// <summary>
        /// 認証が成功しているか
        /// </summary>
        public Boolean Authenticated { get { return this.authenticated; } set { this.authenticated = value; } }

        /// <summary>
        /// 接続可能か
        /// </summary>
        public Boolean Connected { get { return this.connected; } set { this.connected = value; } }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceManagementData()
        {
            // Only these fields are set. The Boolean flags (Checked, Registerd, HasImportData,
            // Authenticated, Connected) stay false, status and nameCardCount stay 0, and rootDir
            // and ipAddress stay null.
            this.deviceId = 0;
            this.serialNumber = string.Empty;
            this.deviceName = string.Empty;
            this.password = string.Empty;
            this.firmwareVersion = string.Empty;
            this.StaticIp = string.Empty;
            this.StaticPortNumber = 0;
        }


    }
}
