/*
 * Holds one bookmark entry: a display order, a name and a selection flag, plus the id and deleted
 * flag inherited from CatseyeEditBaseData. CompareTo orders by name only. Equals adds the deleted
 * flag and internal id to that test. Clone is a shallow memberwise copy. CopyFrom overwrites the
 * persisted fields from another bookmark.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイブックマークデータクラス
	/// </summary>
	public class CatseyeBookmarkData : CatseyeEditBaseData
	{
		#region private定数

		/// <summary>
		/// カードアイブックマーク管理ﾃｰﾌﾞﾙ.表示順(準ﾌﾟﾗｲﾏﾘ)
		/// </summary>
		private int displayOrder;

		/// <summary>
		/// カードアイブックマーク管理ﾃｰﾌﾞﾙ.名称
		/// </summary>
		private string name;

		/// <summary>
		/// 選択中
		/// </summary>
		private bool checked_;

		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// カードアイブックマーク管理ﾃｰﾌﾞﾙ.表示順(準ﾌﾟﾗｲﾏﾘ)
		/// </summary>
		public int DisplayOrder
		{
			get { return this.displayOrder; }
			set { this.displayOrder = value; }
		}

		/// <summary>
		/// カードアイブックマーク管理ﾃｰﾌﾞﾙ.名称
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
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeBookmarkData()
			: base()
		{
			this.name = string.Empty;
			this.displayOrder = 0;
			this.checked_ = false;
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		public override int CompareTo(object obj)
		{
			CatseyeBookmarkData d = obj as CatseyeBookmarkData;

			// A null or non-bookmark argument returns -1, so this instance sorts before it instead
			// of an exception being thrown.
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
		/// Two bookmarks are equal only when their names, deleted flags and internal ids all match;
		/// DisplayOrder and Checked are ignored.
		/// </summary>
		public bool Equals(CatseyeBookmarkData obj)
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
		/// Copies name, deleted flag, display order and id but leaves Checked unchanged; any
		/// argument that is not a CatseyeBookmarkData throws ArgumentException.
		/// </summary>
		public override void CopyFrom(CatseyeEditBaseData data)
		{
			CatseyeBookmarkData bookmark = data as CatseyeBookmarkData;
			if (bookmark == null)
			{
				throw new ArgumentException();
			}
			this.Name = bookmark.Name;
			this.IsDeleted = bookmark.IsDeleted;
			this.DisplayOrder = bookmark.DisplayOrder;
			this.InternalId = bookmark.InternalId;
		}
		#endregion
	}
}
