/*
 * Holds the DeviceId, PnPDeviceId and Service of one Win32_PnPEntity row, filled by WmiExecutor
 * through these property names; UsbDriveInfo compares Service to "USBSTOR" and splits DeviceId to
 * read the vendor and product IDs.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_PnPEntity用データ
	/// </summary>
	public class Win32PnPEntityData : WmiDataBase
	{
		// フィールド
		#region プライベートフィールド

		private string deviceId;
		private string service;
        private string pnpDeviceId;

		#endregion

		// プロパティ
		#region パブリックプロパティ

		public string DeviceId
		{
			get { return this.deviceId; }
            set { this.deviceId = value; }
        }

        public string PnPDeviceId
        {
            get { return this.pnpDeviceId; }
            set { this.pnpDeviceId = value; }
        }

        public string Service
        {
            get { return this.service; }
            set { this.service = value; }
        }

        #endregion

        // コンストラクタ
        #region パブリックメソッド
        /// <summary>
        /// オブジェクトを初期化します
        /// </summary>
        public Win32PnPEntityData()
		{
			// The constructor sets deviceId and service to null explicitly; pnpDeviceId starts
			// null as a field default.
			this.deviceId = null;
			this.service = null;
		}
		#endregion
	}
}
