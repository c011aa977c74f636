/*
 * Holds one row of a cleanup list: a selection flag, a display name, the file names involved, the
 * kind of file, the reason it is listed and its total size in bytes. Two read-only properties turn
 * the kind and reason enums into fixed Japanese labels, and a third turns the byte count into
 * megabytes. The constructor gives every field a non-null starting value, so a new instance can be
 * shown before anything is filled in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	/// <summary>
	/// クリーンアップ対象ファイル情報クラス
	/// </summary>
	public class CleanupFileData
	{
		#region  フィールド

		/// <summary>選択状態かどうか</summary>
		private bool _checked;

		/// <summary>表示名</summary>
		private String displayName;

		/// <summary>ファイル名リスト</summary>
		private List<String> fileNames;

		/// <summary>ファイル種別</summary>
		private CleanupFileKind fileKind;

		/// <summary>理由種別</summary>
		private CleanupReasonKind reasonKind;

		/// <summary>ファイルサイズ</summary>
		/// <remarks>
		/// ファイルのバイト数をlong型に保存して表示の際に
		/// KbやMbに変換する
		/// </remarks>
		private long fileSize;

		#endregion

		#region プロパティ

		/// <summary>
		/// 選択状態かを取得/設定する(フィールド：_checked)
		/// </summary>
		public bool Checked
		{
			get { return this._checked; }
			set { this._checked = value; }
		}

		/// <summary>
		/// 表示名を取得/設定する(フィールド：displayName)
		/// </summary>
		public String DisplayName
		{
			get { return this.displayName; }
			set { this.displayName = value; }
		}

		/// <summary>
		/// ファイル名リストを取得/設定する(フィールド：fileNames)
		/// </summary>
		public List<String> FileNames
		{
			get { return this.fileNames; }
			set { this.fileNames = value; }
		}

		/// <summary>
		/// ファイル種別を取得/設定する(フィールド：fileKind)
		/// </summary>
		public CleanupFileKind FileKind
		{
			get { return this.fileKind; }
			set { this.fileKind = value; }
		}

		/// <summary>
		/// ファイル種別名を取得する
		/// </summary>
		public String FileKindName
		{
			get
			{
				// Only three kinds have labels; Unknown, which the constructor sets, and any other
				// value fall through to 不明.
				switch (this.fileKind)
				{
					case CleanupFileKind.NameCardData:
						{
							return "名刺データ";
						}
					case CleanupFileKind.ContinuePictureData:
						{
							return "連続撮影データ";
						}
					case CleanupFileKind.BackupData:
						{
							return "バックアップデータ";
						}
				}
				return "不明";
			}
		}

		/// <summary>
		/// 理由種別を取得/設定する(フィールド：reasonKind)
		/// </summary>
		public CleanupReasonKind ReasonKind
		{
			get { return this.reasonKind; }
			set { this.reasonKind = value; }
		}

		/// <summary>
		/// 理由種別名を取得する
		/// </summary>
		public String ReasonKindName
		{
			get
			{
				// Five reasons have labels; Unknown and any value without a case return 不明, the
				// same fallback FileKindName uses.
				switch (this.reasonKind)
				{
					case CleanupReasonKind.FileMissing:
						{
							return "ファイルが欠落しています。";
						}
					case CleanupReasonKind.MalformedData:
						{
							return "データが破損しています。";
						}
					case CleanupReasonKind.UnknownBoxID:
						{
							return "ボックスIDが登録されていません。";
						}
					case CleanupReasonKind.UnknownBackupID:
						{
							return "バックアップIDが登録されていません。";
						}
					case CleanupReasonKind.InvalidFileName:
						{
							return "ファイル名が不正です。";
						}
				}
				return "不明";
			}
		}

		/// <summary>
		/// ファイルサイズ(byte)を取得/設定する(フィールド：fileSize)
		/// </summary>
		public Int64 FileSize
		{
			get { return this.fileSize; }
			set { this.fileSize = value; }
		}

		/// <summary>
		/// ファイルサイズ(MB)を取得する
		/// </summary>
		public Decimal FileSizeMB
		{
			get
			{
				// Divides by 1048576 (1024 × 1024) as a decimal with no rounding, e.g. 1572864
				// bytes gives exactly 1.5, whereas Catseye3BackupMainData.ByteSizeMB rounds to one
				// place.
				return this.FileSize / 1048576M;
			}
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CleanupFileData()
		{
			this._checked = false;
			this.displayName = string.Empty;
			// A fresh empty list, so callers can Add to FileNames without a null check; the setter
			// can still replace it with any list.
			this.fileNames = new List<string>();
			this.fileKind = CleanupFileKind.Unknown;
			this.reasonKind = CleanupReasonKind.Unknown;
			this.fileSize = 0;
		}

		#endregion
	}
}
