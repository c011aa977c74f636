using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	/// <summary>
	/// シリアル番号情報
	/// </summary>
	public class SerialNumberData
	{
		/// <summary>
		/// シリアル番号を取得/設定する
		/// </summary>
		public String SerialNumber { get; set; }
	}
}
