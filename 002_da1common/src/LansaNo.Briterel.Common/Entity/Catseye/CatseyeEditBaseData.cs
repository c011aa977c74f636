/*
 * Adds an internal id and a deleted flag to the base data class. Each editable subclass must
 * implement CopyFrom, which the bookmark, my-list and name card types use to overwrite their
 * fields from another instance of the same type.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイ編集情報基本クラス
	/// </summary>
	public abstract class CatseyeEditBaseData : CatseyeBaseData
	{
		#region フィールド
		long internalId;
		bool isDeleted;
		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// カードアイブックマーク管理ﾃｰﾌﾞﾙ.INTERNAL_ID(ﾌﾟﾗｲﾏﾘ)
		/// </summary>
		public long InternalId
		{
			get { return this.internalId; }
			set { this.internalId = value; }
		}

		/// <summary>
		/// 削除
		/// </summary>
		public bool IsDeleted
		{
			get { return this.isDeleted; }
			set { this.isDeleted = value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeEditBaseData()
			: base()
		{
			this.internalId = 0;
			this.isDeleted = false;
		}

		#region 抽象メソッド

		public abstract void CopyFrom(CatseyeEditBaseData data);

		#endregion
	}
}
