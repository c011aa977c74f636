// ビジネスカード連携 シリアル番号クラスファイル
// ビジネスカード連携では、シリアル番号のみ設定ファイルとして保持するため、
// クラスも分割
namespace LansaNo.Briterel.Common.Entity.Catseye3
{
	/// <summary>
	/// Catseye3シリアル番号情報クラス
	/// </summary>
	public class Catseye3DBSetData
	{
		/// <summary>シリアル番号</summary>
		private string serialNum;

		/// <summary>HashID</summary>
		private string hashId;

		#region プロパティ

		// シリアル番号
		public string SerialNumber
		{
			get { return this.serialNum; }
			set { this.serialNum = value; }
		}

		// HashID
		public string HashId
		{
			// Stored independently; nothing here derives HashId from SerialNumber.
			get { return this.hashId; }
			set { this.hashId = value; }
		}

		#endregion
		
		// 初期化
		public Catseye3DBSetData()
		{
			// Both start as empty strings rather than null, so a new instance can be compared or
			// written out before either value is set.
			this.serialNum = string.Empty;
			this.hashId = string.Empty;
		}
	}
}
