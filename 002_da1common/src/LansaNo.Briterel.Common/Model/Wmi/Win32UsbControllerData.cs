/*
 * Holds the DeviceId of one Win32_USBController row, which Win32PnPEntityTable uses to find the
 * devices attached to that controller.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_USBController用データ
	/// </summary>
	public class Win32UsbControllerData : WmiDataBase
	{
		// フィールド
		#region プライベートフィールド

		private string deviceId;

		#endregion

		// プロパティ
		#region パブリックプロパティ

		public string DeviceId
		{
			get { return this.deviceId; }
			set { this.deviceId = value; }
		}
		#endregion

		// コンストラクタ
		#region パブリックメソッド

		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32UsbControllerData()
		{
			this.deviceId = null;
		}
		#endregion
	}
}
