/*
 * Receives one Win32_DiskDrive row from WMI: WmiExecutor creates it through the parameterless
 * constructor and fills each property whose name appears in Win32DiskDriveTable's column list.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_DiskDrive用データ
	/// </summary>
	public class Win32DiskDriveData : WmiDataBase
	{
		// フィールド
		#region プライベートフィールド

		private string deviceId;
		private string pnpDeviceId;
		private string model;
		private string interfaceType;

		#endregion

		// プロパティ
		#region パブリックプロパティ
		public string PNPDeviceId
		{
			get { return this.pnpDeviceId; }
			set { this.pnpDeviceId = value; }
		}

		public string DeviceId
		{
			get { return this.deviceId; }
			set { this.deviceId = value; }
		}

		public string InterfaceType
		{
			get { return this.interfaceType; }
			set { this.interfaceType = value; }
		}

		public string Model
		{
			get { return this.model; }
			set { this.model = value; }
		}
		#endregion

		// コンストラクタ
		#region パブリックコンストラクタ

		/// <summary>
		/// インスタンスを初期化します
		/// </summary>
		public Win32DiskDriveData()
		{
			// All fields start null, and any column not returned or not mapped stays null.
			this.deviceId = null;
			this.pnpDeviceId = null;
			this.model = null;
			this.interfaceType = null;
		}
		#endregion
	}
}
