/*
 * Holds the outcome of an update check for one product model: its current version, the check
 * result, the latest version's code, name, download location and time, a response code, and
 * attached device data. Each value is kept as a string exactly as assigned. The properties pass
 * values straight to and from their backing fields with no parsing, trimming or validation, so
 * callers must interpret the formats themselves.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// アップデート情報
    /// </summary>
    public class VersionCheckData
    {

        /// <summary>
        /// 製品名称
        /// </summary>
        private string productName;
        /// <summary>
        /// The constructor does not set this one, so it reads null until assigned, unlike the other
        /// string properties.
        /// </summary>
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

        /// <summary>
        /// 機種型番
        /// </summary>
        private string partNumber;
        public string PartNumber
        {
            get
            {
                return partNumber;
            }
            set
            {
                partNumber = value;
            }
        }

        /// <summary>
        /// 現在バージョン
        /// </summary>
        private string currentVersion;
        public string CurrentVersion
        {
            get
            {
                return currentVersion;
            }
            set
            {
                currentVersion = value;
            }
        }

        /// <summary>
        /// バージョンチェック結果
        /// </summary>
        private string result;
        /// <summary>
        /// Stored as free text with no set of allowed values enforced here, so an empty string
        /// means no result has been assigned yet.
        /// </summary>
        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        /// <summary>
        /// 最新バージョンコード
        /// </summary>
        private string versionCode;
        public string VersionCode
        {
            get
            {
                return versionCode;
            }
            set
            {
                versionCode = value;
            }
        }

        /// <summary>
        /// 最新バージョン名
        /// </summary>
        private string versionName;
        public string VersionName
        {
            get
            {
                return versionName;
            }
            set
            {
                versionName = value;
            }
        }

        /// <summary>
        /// ダウンロード先URL
        /// </summary>
        private string url;
        /// <summary>
        /// Kept as a plain string; nothing here checks that it holds a well-formed address.
        /// </summary>
        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        /// <summary>
        /// 最新バージョンの日時
        /// </summary>
        private string updateTime;
        /// <summary>
        /// Held as text rather than a date type, so any ordering or comparison needs parsing by the
        /// caller.
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return updateTime;
            }
            set
            {
                updateTime = value;
            }
        }

        /// <summary>
        /// 応答コード
        /// </summary>
        private string responseCode;
        public string ResponseCode
        {
            get
            {
                return responseCode;
            }
            set
            {
                responseCode = value;
            }
        }

        /// <summary>
        /// デバイスデータ
        /// </summary>
        public DeviceManagementData DeviceData { get; set; }

        /// <summary>
        /// Starts every string field except productName as empty, so callers can read most
        /// properties without null checks; DeviceData also stays null until it is set.
        /// </summary>
        public VersionCheckData()
        {
            partNumber = string.Empty;
            currentVersion = string.Empty;
            result = string.Empty;
            versionCode = string.Empty;
            versionName = string.Empty;
            url = string.Empty;
            updateTime = string.Empty;
            responseCode = string.Empty;
        }
    }
}
