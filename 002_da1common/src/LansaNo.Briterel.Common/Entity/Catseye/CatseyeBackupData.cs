using System;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイバックデータクラス
	/// </summary>
	public class CatseyeBackupData : CatseyeBaseData
	{
		#region private定数

		/// <summary>
		/// バックアップファイルパスワード
		/// </summary>
		private string password;

		/// <summary>
		/// 種類
		/// </summary>
		private string type;

		/// <summary>
		/// nrmファイル容量
		/// </summary>
		private int normalFileSize;

		/// <summary>
		/// nicファイル容量
		/// </summary>
		private int backupFileSize;

		/// <summary>
		/// コンテナ内総枚数
		/// </summary>
		private int totalNameCardCount;

		/// <summary>
		/// データ容量リスト
		/// </summary>
		private List<int> sizeList;

		/// <summary>
		/// ブックマーク
		/// </summary>
		private List<CatseyeBookmarkData> bookmark;
		
		/// <summary>
		///　マイリスト
		/// </summary>
		private List<CatseyeMyListData> myList;

		#endregion

		#region public定数

		/// <summary>
		/// バックアップファイルパスワード
		/// </summary>
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		/// <summary>
		/// 種類
		/// </summary>
		public string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// nrmファイル容量
		/// </summary>
		public int OriginalFileSize
		{
			// OriginalFileSize reads and writes the nrm size held in normalFileSize; the property
			// and field names differ.
			get { return this.normalFileSize; }
			set { this.normalFileSize = value; }
		}

		/// <summary>
		/// nicファイル容量
		/// </summary>
		public int CompressedFileSize
		{
			// CompressedFileSize reads and writes the nic size held in backupFileSize.
			get { return this.backupFileSize; }
			set { this.backupFileSize = value; }
		}

		/// <summary>
		/// ｺﾝﾃﾅ内総枚数
		/// </summary>
		public int TotalNameCardCount
		{
			get { return this.totalNameCardCount; }
			set { this.totalNameCardCount = value; }
		}

		/// <summary>
		/// データ容量リスト
		/// </summary>
		public List<int> SizeList
		{
			get { return this.sizeList; }
			set { this.sizeList = value; }
		}

		/// <summary>
		/// ブックマーク
		/// </summary>
		public List<CatseyeBookmarkData> Bookmark
		{
			get { return this.bookmark; }
			set { this.bookmark = value; }
		}

		/// <summary>
		///　マイリスト
		/// </summary>
		public List<CatseyeMyListData> MyList
		{
			get { return this.myList; }
			set { this.myList = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeBackupData()
			: base()
		{
			// Password and Type start as null, unlike the other Catseye classes, which start their
			// strings as empty; callers must check for null before using them.
			this.password = null;
			this.type = null;
			this.normalFileSize = 0;
			this.backupFileSize = 0;
			this.totalNameCardCount = 0;
			// The three lists start empty, so they are null only if a caller assigns null through
			// a setter.
			this.sizeList = new List<int>();
			this.bookmark = new List<CatseyeBookmarkData>();
			this.myList = new List<CatseyeMyListData>();
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		public override int CompareTo(object obj)
		{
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
			// Shallow copy: the clone shares SizeList, Bookmark and MyList with this instance, so
			// adding to a list through one shows in both.
			return this.MemberwiseClone();
		}
		#endregion
	}
}
