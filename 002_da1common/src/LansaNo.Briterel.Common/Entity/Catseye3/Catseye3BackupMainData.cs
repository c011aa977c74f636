// Catseye3のバックアップ情報 親要素クラスファイル
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
	/// <summary>
	/// Catseye3バックアップメイン情報クラス
	/// </summary>
	public class Catseye3BackupMainData : Catseye3DataBase
	{
		/// <summary>バックアップID</summary>
		private int backupId;

		/// <summary>パスワードマーク表示フラグ 0：非表示、1：表示</summary>
		private int passwordMark;

		/// <summary>パスワード</summary>
		private string password;

		/// <summary>バックアップタイプ 0：全データ、1：管理のみ</summary>
		private int backupType;

		/// <summary>バックアップ名</summary>
		private string backupName;

		/// <summary>バックアップ登録日</summary>
		private string backupDate;

		/// <summary>バイトサイズ</summary>
		/// <remarks>
		/// ファイルのバイト数をlong型に保存して、
		/// 表示の際にKbやMbに変換する<br />
		/// Mbの場合はDecimalで小数点第2位を四捨五入
		/// </remarks>
		private long byteSize;

		/// <summary>カード枚数</summary>
		private int cardCount;

		/// <summary>Catseye3のバックアップ情報 子要素クラスのリスト</summary>
		private List<Catseye3BackupSubData> subList;

		#region プロパティ

		// バックアップID
		public int BackupId
		{
			get { return this.backupId; }
			set { this.backupId = value; }
		}

		// パスワードマーク表示フラグ
		// 0：非表示、1：表示
		public int PasswordMark
		{
			// Stored as given; nothing here limits it to the 0 and 1 values named in its comment.
			get { return this.passwordMark; }
			set { this.passwordMark = value; }
		}

		// パスワード
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		// バックアップタイプ
		// 0は全データ、1は管理のみ
		public int BackupType
		{
			get { return this.backupType; }
			set { this.backupType = value; }
		}

		// バックアップ名
		public string BackupName
		{
			get { return this.backupName; }
			set { this.backupName = value; }
		}

		// バックアップ登録日
		public string BackupDate
		{
			get { return this.backupDate; }
			set { this.backupDate = value; }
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
			// Raw byte count; ByteSizeMB derives the shown megabyte value from it on every read.
			get { return this.byteSize; }
			set { this.byteSize = value; }
		}

		// カード枚数
		public int CardCount
		{
			get { return this.cardCount; }
			set { this.cardCount = value; }
		}

		// Catseye3のバックアップ情報 子要素クラスのリスト
		public List<Catseye3BackupSubData> SubList
		{
			get { return this.subList; }
			set { this.subList = value; }
		}

		/// <summary>
		/// バックアップのアイコン画像のプロパティ
		/// </summary>
		public Image Icon
		{
			get
			{
				// Not stored per instance; every backup returns the same named entry from
				// Properties.Resources.
				return Properties.Resources.backup_icon;
			}
		}

		/// <summary>
		/// バイトサイズMB 表示用プロパティ
		/// </summary>
		public decimal ByteSizeMB
		{
			get
			{
				// Rounds to one decimal place with Math.Round's default to-even rule, e.g. 1310720
				// bytes is 1.25 MB and gives 1.2, while 1415577.6 bytes would give 1.4.
				Decimal tmp = this.ByteSize / 1048576M;
				return Math.Round(tmp, 1);
			}
		}

		#endregion

		#region メソッド

		// 初期化
		public Catseye3BackupMainData()
		{
			this.backupId = 0;
			this.passwordMark = 0;
			this.password = string.Empty;
			this.backupType = 0;
			this.backupName = string.Empty;
			this.backupDate = string.Empty;
			this.byteSize = 0;
			this.cardCount = 0;
			// Starts with an empty list so Clone and callers can enumerate SubList on a new
			// instance.
			this.subList = new List<Catseye3BackupSubData>();
		}

		/// <summary>
		/// Sorts by BackupDate descending, then BackupName and BackupId ascending. Dates are
		/// compared as plain strings, so the order is chronological only while every date uses the
		/// same fixed-width text format.
		/// </summary>
		public override int CompareTo(System.Object obj)
		{
			// objがnullか、型が違うときには、
			// このインスタンスは他方より後に来ると判断します。
			Catseye3BackupMainData comparingData = obj as Catseye3BackupMainData;
			if (comparingData == null)
			{
				return 1;
			}
			
			// 判定基準 日付(降順)、名称、IDの順
			int dx = 0;
			dx = this.BackupDate.CompareTo(comparingData.BackupDate);
			if (dx != 0)
			{
				// Negating flips the order: if this date string sorts after the other, CompareTo
				// is positive and this returns a negative value, so the later string comes first.
				return -1 * dx;
			}
			dx = this.BackupName.CompareTo(comparingData.BackupName);
			if (dx != 0)
			{
				return dx;
			}
			// Last tiebreak; entries with equal date, name and ID compare as 0 even if size, card
			// count or SubList differ.
			dx = this.BackupId.CompareTo(comparingData.BackupId);
			if (dx != 0)
			{
				return dx;
			}
			
			return 0;
		}

		public override System.Object Clone()
		{
			// MemberwiseClone copies the scalar and string fields but would leave both objects
			// sharing one list, hence the new list below.
			Catseye3BackupMainData ret = this.MemberwiseClone() as Catseye3BackupMainData;
			
			// リスト作成
			ret.subList = new List<Catseye3BackupSubData>();
			foreach (Catseye3BackupSubData element in this.SubList)
			{
				// Each child is copied with its own Clone, which also rebuilds its MyListList and
				// BookmarkList, so adding, removing or replacing children on the copy does not
				// affect the original.
				ret.SubList.Add(element.Clone() as Catseye3BackupSubData);
			}
			
			return ret;
		}

		#endregion
	}
}
