/*
 * Holds the settings of one stock: its IDs and names, owning library, device ID, path, version,
 * serial numbers and card count. The device ID is kept as an int; IconImage maps it to an icon
 * resource, and LibraryAndDeviceData also reads it to derive display names and device IDs.
 * IsDefaultSerial checks whether SerialNumber is one of a fixed set of values. The constructor
 * starts every string it sets at empty, and sets Version to 1.
 */
using System;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// The attribute allows serializers that require it to copy instances of this class.
    /// </summary>
    [Serializable]
    public class StockManagementData : BaseData
    {
        #region メンバ
        /// <summary>
        /// ストックIDを保持します。
        /// </summary>
        private string stockId;
        /// <summary>
        /// ストック名を保持します。
        /// </summary>
        private string stockName;
        /// <summary>
        /// ライブラリIDを保持します。
        /// </summary>
        private string libraryId;
        /// <summary>
        /// ライブラリ名を保持します。
        /// </summary>
        private string libraryName;
        /// <summary>
        /// デバイスIDを保持します。
        /// </summary>
        private int deviceId;
        /// <summary>
        /// 表示順を保持します。
        /// </summary>
        private int displayOrder;
        /// <summary>
        /// パスを保持します。
        /// </summary>
        private string path;
        /// <summary>
        /// バージョンを返します。
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// オリジナルシリアルNoを保持します。
        /// </summary>
        private string orgSerialNumber;
        /// <summary>
        /// シリアルNoを保持します。
        /// </summary>
        private string serialNumber;
        /// <summary>
        /// カラカル用のシリアルNoを保持。
        /// </summary>
        private string serialNumberForCaracal;
        /// <summary>
        /// 枚数を保持します。
        /// </summary>
        private int nameCardCount;
        #endregion メンバ

        #region プロパティ
        /// <summary>
        /// ストックIDを取得または設定します。
        /// </summary>
        public string StockId
        {
            get
            {
                return stockId;
            }
            set
            {
                stockId = value;
            }
        }

        /// <summary>
        /// ストック名を取得または設定します。
        /// </summary>
        public string StockName
        {
            get
            {
                return stockName;
            }
            set
            {
                stockName = value;
            }
        }

        /// <summary>
        /// ライブラリIDを取得または設定します。
        /// </summary>
        public string LibraryId
        {
            get
            {
                return libraryId;
            }
            set
            {
                libraryId = value;
            }
        }

        /// <summary>
        /// ライブラリ名を取得または設定します。
        /// </summary>
        public string LibraryName
        {
            get
            {
                return libraryName;
            }
            set
            {
                libraryName = value;
            }
        }

        /// <summary>
        /// デバイスIDを取得または設定します。
        /// </summary>
        public int DeviceId
        {
            get
            {
                return deviceId;
            }
            // Any int is accepted here; values that match no DeviceIds member simply get no icon.
            set
            {
                deviceId = value;
            }
        }

        /// <summary>
        /// 表示順を取得または設定します。
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                return displayOrder;
            }
            set
            {
                displayOrder = value;
            }
        }

        /// <summary>
        /// パスを取得または設定します。
        /// </summary>
        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }

        /// <summary>
        /// 本体設定されているオリジナルシリアルNoを取得または設定します。
        /// </summary>
        public string OrgSerialNumber
        {
            get
            {
                return orgSerialNumber;
            }
            set
            {
                orgSerialNumber = value;
            }
        }

        /// <summary>
        /// シリアルNoを取得または設定します。
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        /// <summary>
        /// カラカル用のシリアルNoを取得または設定します。
        /// </summary>
        public string SerialNumberForCaracal
        {
            get
            {
                return serialNumberForCaracal;
            }
            set
            {
                serialNumberForCaracal = value;
            }
        }

        /// <summary>
        /// 枚数を取得または設定します。
        /// </summary>
        public int NameCardCount
        {
            get
            {
                return nameCardCount;
            }
            set
            {
                nameCardCount = value;
            }
        }

        /// <summary>
        /// アイコンのイメージを返します。
        /// </summary>
        public System.Drawing.Image IconImage
        {
            get
            {
                // Catseye and Catseye2 share one icon; every other device gets its own resource,
                // and unknown IDs, including the default 0 unless it is a listed member, give
                // null.
                switch ((DeviceIds)deviceId)
                {
                    case DeviceIds.Catseye:
                    case DeviceIds.Catseye2:
                        return Resources.icon_stock_catseye2;
                    case DeviceIds.Catseye3:
                        return Resources.icon_stock_catseye3;
                    case DeviceIds.Coyote:
                        return Resources.icon_stock_coyote;
                    case DeviceIds.Caracal:
                        return Resources.icon_stock_caracal;
                    case DeviceIds.Ocelot:
                        return Resources.icon_stock_ocelot;
                }
                return null;
            }
        }

        /// <summary>
        /// デフォルトのスタックのシリアルかどうか返します。
        /// trueはデフォルトのシリアル
        /// falseは通常のシリアル
        /// </summary>
        public bool IsDefaultSerial
        {
            get
            {
                // SerialNumber must equal one of these literals exactly; the empty string set by
                // the constructor and null both give false.
                if ((SerialNumber == "N10A9999999")
                    || (SerialNumber == "N11A9999999")
                    || (SerialNumber == "N20A9999999")
                    || (SerialNumber == "Z0123456789")
                    || (SerialNumber == "Z9999999999")
                    )
                {
                    return true;
                }
                return false;
            }
        }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// 初期化します。
        /// </summary>
        public StockManagementData()
        {
            // The IDs, names, path and serial number start empty rather than null, so string
            // comparisons on them need no null checks.
            stockId = string.Empty;
            stockName = string.Empty;
            libraryId = string.Empty;
            // Device ID and display order start at 0; LibraryName, OrgSerialNumber,
            // SerialNumberForCaracal and NameCardCount are not assigned here and keep their
            // defaults, null or 0.
            deviceId = 0;
            displayOrder = 0;
            path = string.Empty;
            serialNumber = string.Empty;
            // A new instance starts at version 1; nothing here changes it later.
            Version = 1;
        }

        #endregion コンストラクタ
    }
}
