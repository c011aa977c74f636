/*
 * Holds one my-list entry: display order, name, selection flag and a reference count, plus the id
 * and deleted flag inherited from CatseyeEditBaseData. It mirrors the bookmark entry. CompareTo
 * compares names only. Equals also checks the deleted flag and id. Clone is a shallow memberwise
 * copy. CopyFrom overwrites the persisted fields from another my-list entry.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイマイリストデータクラス
	/// </summary>
	public class CatseyeMyListData : CatseyeEditBaseData
	{
		#region private定数

		/// <summary>
		/// カードアイマイリスト管理ﾃｰﾌﾞﾙ.表示順(準ﾌﾟﾗｲﾏﾘ)
		/// </summary>
		private int displayOrder;

		/// <summary>
		/// カードアイマイリスト管理ﾃｰﾌﾞﾙ.名称
		/// </summary>
		private string name;

		/// <summary>
		/// 選択中
		/// </summary>
		private bool checked_;

		/// <summary>
		/// マイリスト管理テーブルで追加・削除する際の参照カウント
		/// </summary>
		private int referenceCount;

		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// カードアイマイリスト管理ﾃｰﾌﾞﾙ.表示順(準ﾌﾟﾗｲﾏﾘ)
		/// </summary>
		public int DisplayOrder
		{
			get { return this.displayOrder; }
			set { this.displayOrder = value; }
		}

		/// <summary>
		/// カードアイマイリスト管理ﾃｰﾌﾞﾙ.名称
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// 選択中
		/// </summary>
		public bool Checked
		{
			get { return this.checked_; }
			set { this.checked_ = value; }
		}

		/// <summary>
		/// マイリスト管理テーブルで追加・削除する際の参照カウント
		/// </summary>
		public int ReferenceCount
		{
			get { return this.referenceCount; }
			set { this.referenceCount = value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeMyListData()
			: base()
		{
			this.name = string.Empty;
			this.displayOrder = 0;
			this.checked_ = false;
			// The reference count starts at zero; nothing in this class changes it apart from its
			// setter.
			this.referenceCount = 0;
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		public override int CompareTo(object obj)
		{
			CatseyeMyListData d = obj as CatseyeMyListData;

			// A null or non-my-list argument yields -1 instead of an exception.
			if (d == null)
			{
				return -1;
			}

			// 名称で比較
			int rc = this.Name.CompareTo(d.Name);
			if (rc != 0)
			{
				return rc;
			}

			return 0;
		}
		#endregion

		#region メソッド

		/// <summary>
		/// ReferenceCount, DisplayOrder and Checked play no part in equality; only the name,
		/// deleted flag and internal id do.
		/// </summary>
		public bool Equals(CatseyeMyListData obj)
		{
			if (obj == null) return false;
			if (this.CompareTo(obj) != 0) return false;
			if (this.IsDeleted != obj.IsDeleted) return false;
			if (this.InternalId != obj.InternalId) return false;

			return true;
		}
		
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>クローン返却</returns>
		public override object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion

		#region メソッド
		
		/// <summary>
		/// Copies the deleted flag, display order, id and name; Checked and ReferenceCount keep
		/// their current values. Any other entry type throws ArgumentException.
		/// </summary>
		public override void CopyFrom(CatseyeEditBaseData data)
		{
			CatseyeMyListData myList = data as CatseyeMyListData;
			if (myList == null)
			{
				throw new ArgumentException();
			}
			
			this.IsDeleted = myList.IsDeleted;
			this.DisplayOrder = myList.DisplayOrder;
			this.InternalId = myList.InternalId;
			this.Name = myList.Name;
		}
		#endregion
	}
}
