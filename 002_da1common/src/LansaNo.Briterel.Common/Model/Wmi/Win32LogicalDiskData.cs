/*
 * Holds the DeviceId, DriveType and MediaType of one Win32_LogicalDisk row; all three are strings
 * here, so WmiExecutor converts the numeric WMI values with Convert.ChangeType.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_LogicalDisk用データ
	/// </summary>
	public class Win32LogicalDiskData : WmiDataBase
	{
		// フィールド
		#region プライベートフィールド

		private string driveType;
		private string mediaType;
		private string deviceId;

		#endregion

		// プロパティ
		#region パブリックプロパティ

		public string DeviceId
		{
			get { return this.deviceId; }
			set { this.deviceId = value; }
		}

		public string MediaType
		{
			get { return this.mediaType; }
			set { this.mediaType = value; }
		}

		public string DriveType
		{
			get { return this.driveType; }
			set { this.driveType = value; }
		}
		#endregion

		// コンストラクタ
		#region パブリックコンストラクタ

		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32LogicalDiskData()
		{
			// Every field starts null until filled.
			this.driveType = null;
			this.mediaType = null;
			this.deviceId = null;
		}
		#endregion
	}
}
