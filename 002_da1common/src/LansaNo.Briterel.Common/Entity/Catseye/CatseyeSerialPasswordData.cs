using System;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイ初期登録データクラス
	/// </summary>
	public class CatseyeSerialPasswordData : CatseyeBaseData
	{
		#region private定数

		/// <summary>
		/// シリアルナンバー
		/// </summary>
		private string serialNumber;

		/// <summary>
		/// パスワード
		/// </summary>
		private string password;

		/// <summary>
		/// パスワードマーク
		/// </summary>
		private int passwordMark;

		/// <summary>
		/// 選択中
		/// </summary>
		private bool isSelected;

		#endregion

		#region publicプロパティ

		/// <summary>
		/// シリアル№
		/// </summary>
		public string SerialNumber
		{
			get { return this.serialNumber; }
			set { this.serialNumber = value; }
		}

		/// <summary>
		/// パスワード
		/// </summary>
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		/// <summary>
		/// 暗証番号マーク
		/// </summary>
		public int PasswordMark
		{
			get { return this.passwordMark; }
			set { this.passwordMark = value; }
		}

		/// <summary>
		/// 選択中
		/// </summary>
		public bool IsSelected
		{
			get { return this.isSelected; }
			set { this.isSelected = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeSerialPasswordData()
			: base()
		{
			// Strings start empty rather than null so CompareTo can call into serialNumber without
			// a null check.
			this.serialNumber = string.Empty;
			this.password = string.Empty;
			this.passwordMark = 0;
			this.isSelected = false;
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		public override int CompareTo(object obj)
		{
			// Orders by serial number only; it reads the field directly, so a SerialNumber set to
			// null throws here. A null argument or another type returns -1.
			CatseyeSerialPasswordData d = obj as CatseyeSerialPasswordData;

			if (d == null)
			{
				return -1;
			}

			// ｼﾘｱﾙ№で比較
			int rc = this.serialNumber.CompareTo(d.SerialNumber);
			if (rc != 0)
			{
				return rc;
			}

			return 0;
		}
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>クローン返却</returns>
		public override object Clone()
		{
			// Every field is a string, int or bool, so the clone shares nothing mutable except the
			// DataChanged handlers.
			return this.MemberwiseClone();
		}
		#endregion
	}
}
