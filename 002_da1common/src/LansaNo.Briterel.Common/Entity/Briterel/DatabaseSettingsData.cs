/*
 * Holds a password and a serial number as two plain get/set string properties with no validation.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel {
    public class DatabaseSettingsData {
        private string password;  // パスワード
        private string serialNumber;  // シリアル番号

        public string Password {
            get {
                return password;
            }
            set {
                password = value;
            }
        }

        public string SerialNumber {
            get {
                return serialNumber;
            }
            set {
                serialNumber = value;
            }
        }

        /// <summary>
        /// Both fields start as empty strings, not null, so callers can read either property
        /// without a null check until something assigns null.
        /// </summary>
        public DatabaseSettingsData() {
            password = string.Empty;
            serialNumber = string.Empty;
        }
    }
}
