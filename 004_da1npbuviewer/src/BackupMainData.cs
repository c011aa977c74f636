/*
 * Holds the header fields of one backup file as a plain mutable record, and each property reads or
 * writes its backing field with no checks.
 */
using System;

namespace LansaNo.Briterel.NpbuViewer {
	//バックアップファイルのヘッダー部を使った待避ファイル情報を格納するクラス
	public class BackupMainData {

		//バックアップID
		int backupId;
		public int BackupId {
			get { return backupId; }
			set { backupId = value; }
		}

		//設定(1)か記録(0)（パスワードの有無）
		int passwordMark;
		/// <summary>
		/// Nothing ties this mark to Password, so setting one leaves the other unchanged.
		/// </summary>
		public int PasswordMark {
			get { return passwordMark; }
			set { passwordMark = value; }
		}

		//パスワード(暗号化はしない)
		string password;
		public string Password {
			get { return password; }
			set { password = value; }
		}

		//自動(0)か手動(1)か
		int backupType;
		public int BackupType {
			get { return backupType; }
			set { backupType = value; }
		}

		//ファイル名
		string backupName;
		public string BackupName {
			get { return backupName; }
			set { backupName = value; }
		}

		//待避日時
		string backupDate;
		/// <summary>
		/// The date is kept as text exactly as assigned.
		/// </summary>
		public string BackupDate {
			get { return backupDate; }
			set { backupDate = value; }
		}

		//待避サイズ
		long byteSize;
		public long ByteSize {
			get { return byteSize; }
			set { byteSize = value; }
		}

		//待避個数
		int cardCount;
		public int CardCount {
			get { return cardCount; }
			set { cardCount = value; }
		}

		//コンストラクタ
		public BackupMainData() {
			// Numbers start at zero and strings at String.Empty, so string properties return null
			// only after a caller assigns null.
			backupId = 0;
			passwordMark = 0;
			password = String.Empty;
			backupType = 0;
			backupName = String.Empty;
			backupDate = String.Empty;
			byteSize = 0;
			cardCount = 0;
		}

	}

}
