// BBNCのバックアップリストで一時ファイルのパスとサイズを保持する
using System;
using System.IO;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	/// <summary>
	/// BBNCバックアップエントリ情報クラス
	/// </summary>
	public class BbncBackupEntryData : IDisposable
	{
		#region フィールド

		/// <summary>BBNCエントリパス</summary>
		private string entryPath;

		/// <summary>BBNCエントリサイズ</summary>
		private int entrySize;

		/// <summary>テンポラリバイナリリーダー</summary>
		private BinaryReader inputStream;
		#endregion

		#region プロパティ

		public string EntryPath
		{
			get { return this.entryPath; }
			set { this.entryPath = value; }
		}

		/// <summary>
		/// Held as an int, so a size above Int32.MaxValue bytes (about 2 GB) cannot be stored here,
		/// unlike the long sizes used by CleanupFileData and the Catseye3 backup classes.
		/// </summary>
		public int EntrySize
		{
			get { return this.entrySize; }
			set { this.entrySize = value; }
		}

		/// <summary>
		/// The reader is only stored and handed back; this class neither opens it nor reads from
		/// it.
		/// </summary>
		public BinaryReader InputStream
		{
			get { return this.inputStream; }
			set { this.inputStream = value; }
		}

		#endregion

		#region コンストラクタ

		public BbncBackupEntryData()
		{
		}

		#endregion

		#region メソッド
		public void Dispose()
		{
		}
		#endregion
	}
}
