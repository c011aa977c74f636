/*
 * Abstract root for the card data entities. It exposes a DataChanged event through explicit add
 * and remove accessors over a private delegate field, and it leaves CompareTo and Clone to each
 * subclass.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイ情報基幹クラス
	/// </summary>
	public abstract class CatseyeBaseData : IComparable, ICloneable
	{
		#region public event
		/// <summary>
		/// DataChangedイベント(任意)
		/// DataChangedは、フィールド型とイベント型が干渉して警告がでるので…
		/// </summary>
		private event EventHandler dataChanged;

		/// <summary>
		/// DataChangedイベント(公開用)
		/// </summary>
		public event EventHandler DataChanged
		{
			add
			{
				this.dataChanged += value;
			}
			remove
			{
				this.dataChanged -= value;
			}
		}
		#endregion
		
		#region protected

		/// <summary>
		/// DataChangedイベントを呼出
		/// </summary>
		protected void OnDataChanged()
		{
			// The event is raised only when at least one handler is attached; with no subscribers
			// the call does nothing.
			if (this.dataChanged != null)
			{
				EventArgs e = new EventArgs();
				this.dataChanged(this, e);
			}
		}
		#endregion
		
		#region IComparable メンバ
		public abstract int CompareTo(object obj);
		#endregion

		#region ICloneable メンバ
		public abstract object Clone();
		#endregion
	}
}
