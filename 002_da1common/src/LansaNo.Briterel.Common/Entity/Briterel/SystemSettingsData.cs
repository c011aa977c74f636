/*
 * Holds a user ID and a user name as a plain data object derived from BaseData, with get/set
 * properties over two private string fields; nothing here validates or formats them.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	//------------------------------------------------------------
	/// <summary>
	/// システム設定データ
	/// </summary>
	//------------------------------------------------------------
	public class SystemSettingsData : BaseData
	{
		//--------------------------------------------------
		// フィールド
		//--------------------------------------------------
#region field

		private string userId;							//!< ユーザID
		private string userName;						//!< ユーザ名

#endregion

		//--------------------------------------------------
		// プロパティ
		//--------------------------------------------------
#region property
		/// <summary>
		/// ユーザIDプロパティ
		/// </summary>
		public string UserId
		{
			get { return this.userId; }
			set { this.userId = value; }
		}

		/// <summary>
		/// ユーザ名プロパティ
		/// </summary>
		public string UserName
		{
			get { return this.userName; }
			set { this.userName = value; }
		}
#endregion

		//--------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------
#region constructor

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public SystemSettingsData()
		{
			// Both fields start as empty strings rather than null, so a freshly built object can
			// be read and compared without null checks; only an explicit set to null changes that.
			this.userId = String.Empty;
			this.userName = String.Empty;
		}
#endregion

	}
}
