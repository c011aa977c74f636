/*
 * Holds the DeviceId of one Win32_DiskPartition row; WmiExecutor fills it by property name, and it
 * stays null if the column is absent.
 */
namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// Win32_DiskPartition用データ
	/// </summary>
	public class Win32DiskPartitionData : WmiDataBase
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
		#region パブリックコンストラクタ

		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		public Win32DiskPartitionData()
		{
			this.deviceId = null;
		}
		#endregion
	}
}
