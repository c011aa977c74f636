// Catseye3のバックアップ情報 子要素クラスファイル
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
	/// <summary>
	/// Catseye3バックアップサブ情報クラス
	/// </summary>
	public class Catseye3BackupSubData : Catseye3DataBase
	{
		/// <summary>バックアップID</summary>
		private int backupId;

		/// <summary>ボックスID</summary>
		private int boxId;

		/// <summary>ボックス名</summary>
		private string boxName;

		/// <summary>バイトサイズ</summary>
		/// <remarks>
		/// ファイルのバイト数をlong型に保存して表示の際に
		/// KbやMbに変換する
		/// </remarks>
		private long byteSize;

		/// <summary>マイリストリスト</summary>
		private List<GroupMasterData> myListList;

		/// <summary>ブックマークリスト</summary>
		private List<GroupMasterData> bookmarkList;

		/// <summary>カード枚数</summary>
		private int cardCount;

		#region プロパティ

		// バックアップID
		public int BackupId
		{
			get { return this.backupId; }
			set { this.backupId = value; }
		}

		// ボックスID
		public int BoxId
		{
			get { return this.boxId; }
			set { this.boxId = value; }
		}

		// ボックス名
		public string BoxName
		{
			get { return this.boxName; }
			set { this.boxName = value; }
		}

		/// <summary>
		/// バイトサイズ
		/// </summary>
		/// <remarks>
		/// ファイルのバイト数をlong型に保存して表示の際に
		/// KbやMbに変換する
		/// </remarks>
		public long ByteSize
		{
			get { return this.byteSize; }
			set { this.byteSize = value; }
		}

		// カード枚数
		public int CardCount
		{
			get { return this.cardCount; }
			set { this.cardCount = value; }
		}

		// マイリストリスト
		public List<GroupMasterData> MyListList
		{
			get { return this.myListList; }
			set { this.myListList = value; }
		}

		// ブックマークリスト
		public List<GroupMasterData> BookmarkList
		{
			get { return this.bookmarkList; }
			set { this.bookmarkList = value; }
		}
		
		/// <summary>
		/// 最新登録日(子要素内で作成したカードの最新登録日)
		/// </summary>
		public string NewestRegDate { get; set; }

		#endregion
		
		#region コンストラクタ
		// コンストラクタ(初期化)
		public Catseye3BackupSubData()
		{
			this.backupId = 0;
			this.boxId = 0;
			this.boxName = string.Empty;
			this.byteSize = 0;
			this.cardCount = 0;
			this.myListList = new List<GroupMasterData>();
			this.bookmarkList = new List<GroupMasterData>();
			// Starts as a fixed run of # characters rather than null or empty, so CompareTo and
			// display both have a string before a real value is set.
			this.NewestRegDate = "####/##/## ##:##:##";
		}
		#endregion

		#region メソッド
		
		/// <summary>
		/// Unlike the parent's date key, all six keys here sort ascending; objects equal on all six
		/// return 0 even if their MyListList or BookmarkList differ.
		/// </summary>
		public override int CompareTo(System.Object obj)
		{
			// objがnullか、型が違うときには、
			// このインスタンスは他方より後に来ると判断します。
			Catseye3BackupSubData comparingData = obj as Catseye3BackupSubData;
			if (comparingData == null)
			{
				return 1;
			}
			
			// 判定基準 バックアップID、ボックスID、ボックス名、
			// 			バイトサイズ、カード枚数、最新登録日の順

			int dx = 0;
			dx = this.BackupId.CompareTo(comparingData.BackupId);
			if (dx != 0)
			{
				return dx;
			}
			dx = this.BoxId.CompareTo(comparingData.BoxId);
			if (dx != 0)
			{
				return dx;
			}
			// String.CompareTo uses the current culture's ordering, so box names can sort
			// differently under other culture settings.
			dx = this.BoxName.CompareTo(comparingData.BoxName);
			if (dx != 0)
			{
				return dx;
			}
			// ByteSize is a long, so full 64-bit sizes are compared, e.g. 2048 sorts before 4096.
			dx = this.ByteSize.CompareTo(comparingData.ByteSize);
			if (dx != 0)
			{
				return dx;
			}
			dx = this.CardCount.CompareTo(comparingData.CardCount);
			if (dx != 0)
			{
				return dx;
			}
			dx = this.NewestRegDate.CompareTo(comparingData.NewestRegDate);
			if (dx != 0)
			{
				return dx;
			}

			return 0;
		}
		
		public override System.Object Clone()
		{
			// MemberwiseClone copies the IDs, sizes, counts, box name and NewestRegDate; both
			// lists are then rebuilt so the copy owns separate list objects.
			Catseye3BackupSubData ret = this.MemberwiseClone() as Catseye3BackupSubData;
			
			// リスト作成
			ret.MyListList = new List<GroupMasterData>();
			foreach (GroupMasterData element in this.MyListList)
			{
				ret.MyListList.Add(element.Clone() as GroupMasterData);
			}
			ret.bookmarkList = new List<GroupMasterData>();
			foreach (GroupMasterData element in this.BookmarkList)
			{
				// Each GroupMasterData is added as its own Clone result rather than the original
				// reference.
				ret.BookmarkList.Add(element.Clone() as GroupMasterData);
			}
			
			return ret;
		}

		#endregion
	}
}
