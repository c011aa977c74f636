using System;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
	/// <summary>
	/// カードアイ初期登録データクラス
	/// </summary>
	public class Catseye2SerialPasswordData : Catseye2DataBase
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

		/// <summary>
		/// カードアイ選択時のファームウェアバージョン
		/// </summary>
		private string firmwareVersion;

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

		/// <summary>
		/// ファームウェアバージョン
		/// </summary>
		public string FirmwareVersion
		{
			get { return this.firmwareVersion; }
			set { this.firmwareVersion = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Catseye2SerialPasswordData()
			: base()
		{
			// Strings, including FirmwareVersion, start empty rather than null so CompareTo can
			// call into serialNumber without a null check.
			this.serialNumber = string.Empty;
			this.password = string.Empty;
			this.passwordMark = 0;
			this.isSelected = false;
			this.firmwareVersion = string.Empty;
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		public override int CompareTo(object obj)
		{
			// Orders by serial number only, ignoring FirmwareVersion; it reads the field directly,
			// so a SerialNumber set to null throws here. A null argument or another type returns
			// -1.
			Catseye2SerialPasswordData d = obj as Catseye2SerialPasswordData;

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
			// The fields declared here are strings, ints and bools, so the clone shares no mutable
			// state from them.
			return this.MemberwiseClone();
		}
		#endregion
	}
}
