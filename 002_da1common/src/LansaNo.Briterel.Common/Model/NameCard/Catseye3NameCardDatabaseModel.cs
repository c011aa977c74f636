/*
 * Reads and writes a name-card store laid out as a root folder holding a one-line serial-number
 * file, a setting folder with one settings database per serial number, and a folder directory with
 * six database files per box. The settings DAOs share one connection opened on the settings file.
 * All card-side DAOs share the connection of the selected box's DB1 file, onto which DB2 to DB6
 * are attached, and Open builds both lazily, skipping whatever is already open. Changing BoxId
 * closes the box connection and drops the card cache, so the next Open attaches the new box's
 * files. Card fields, images and memos pass through a DBCipher keyed by the serial number stored
 * in DB1. Work runs between OnBegin and Commit or Rollback, and OnDispose rolls back before
 * closing everything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Data;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;
using LansaNo.Briterel.Common.Dao.Catseye3;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// Catseye3の名刺データベースへのアクセスを行うクラスです。
	/// </summary>
	public class Catseye3NameCardDatabaseModel : NameCardDatabaseModel
	{
		/// <summary>
		/// Cards loaded by GetNameCardList for the selected box, or null when not loaded yet. Add,
		/// edit and delete keep it in step with the table, and ClearCache empties it on rollback
		/// and on a box change.
		/// </summary>
		private List<NameCardData> cachedNameCardList;
		/// <summary>
		/// Built in OpenNameCardDatabase from the serial number stored in DB1, then used for every
		/// card field, image, thumbnail and memo, so any card access needs the box database opened
		/// first; closing the box does not reset it, and the next open replaces it.
		/// </summary>
		private DBCipher cipher;

		#region フィールド
		/// <summary>
		/// From here through teMemoDao, every DAO wraps the one connection of the selected box's
		/// DB1 file. They are created together in OpenNameCardDatabase and disposed and nulled
		/// together in CloseNameCardDatabase.
		/// </summary>
		private Catseye3NameCardDao nameCardDao;
		private Catseye3BookmarkDao bookmarkDao;
		private Catseye3BookmarkMasterDao bookmarkMasterDao;
		private Catseye3MyListDao mylistDao;
		private Catseye3MyListMasterDao mylistMasterDao;
		private Catseye3Thumb1Dao thumb1Dao;
		private Catseye3Thumb6Dao thumb6Dao;
		private Catseye3ImageDao imageDao;
		private Catseye3BkImageDao bkImageDao;
		private Catseye3TeMemoDao teMemoDao;
		/// <summary>
		/// sysSetDao opens the settings file; comSetDao, folSetDao and dbSetDaoSets reuse its
		/// connection, so sysSetDao has to exist before any of them is built.
		/// </summary>
		private Catseye3ComSetDao comSetDao;
		private Catseye3SysSetDao sysSetDao;
		private Catseye3FolSetDao folSetDao;
		/// <summary>
		/// Reads and writes the DBSet table in the settings file's own "main" schema.
		/// </summary>
		private Catseye3DBSetDao dbSetDaoSets;
		/// <summary>
		/// dbSetDaoDB1 owns the box connection; dbSetDaoDB2 to dbSetDaoDB6 read the DBSet table of
		/// the attached schemas of the same names, and CheckDBSetData compares all six rows.
		/// </summary>
		private Catseye3DBSetDao dbSetDaoDB1;
		private Catseye3DBSetDao dbSetDaoDB2;
		private Catseye3DBSetDao dbSetDaoDB3;
		private Catseye3DBSetDao dbSetDaoDB4;
		private Catseye3DBSetDao dbSetDaoDB5;
		private Catseye3DBSetDao dbSetDaoDB6;
		#endregion

		#region フィールド
		/// <summary>
		/// Set only by the stock and device constructors; the root-path constructor leaves both
		/// paths null, so SerialNumberList returns an empty list in that form.
		/// </summary>
		private string serialNumberFilePath;
		private string dbDirectoryPath;
		#endregion

		#region フィールド
		/// <summary>
		/// driveInfo is assigned only by the device constructor. A boxId of 0 or less means no box
		/// is selected: NameCardDatabasePath throws, GetNameCardList returns an empty list, and
		/// OpenNameCardDatabase does nothing.
		/// </summary>
		private string rootPath;
		private System.IO.DriveInfo driveInfo;
		private int boxId;
		#endregion

		#region プロパティ
		/// <summary>
		/// Gives the base class the same list instance as the field, which may be null.
		/// </summary>
		protected override List<NameCardData> CachedNameCardList
		{
			get{ return cachedNameCardList; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// スタックで使用するコンストラクタ
		/// </summary>
		/// <param name="stockData"></param>
		internal Catseye3NameCardDatabaseModel(StockManagementData stockData)
			: base(stockData)
		{
            // Stock layout: with a stock Path of D:\stocks and a StockName of A, rootPath is
            // D:\stocks\A, the serial file is D:\stocks\A\serialNo.dat and the settings databases
            // sit in D:\stocks\A\setting.
            rootPath = Path.Combine(stockData.Path, stockData.StockName);
            serialNumberFilePath = Path.Combine(rootPath, "serialNo.dat");
            dbDirectoryPath = Path.Combine(rootPath, "setting");
		}
		/// <summary>
		/// デバイスで使用するコンストラクタ
		/// </summary>
		/// <param name="deviceData"></param>
        internal Catseye3NameCardDatabaseModel(DeviceManagementData deviceData)
            : base(deviceData)
        {
            // デバイスの場合は、接続先ドライブのRootPath直下に PITREC3 が名刺データベース
            rootPath = Path.Combine(deviceData.RootPath, "PITREC3");
            // Same file names as the stock form, placed under the device's fixed subfolder.
            serialNumberFilePath = Path.Combine(rootPath, "serialNo.dat");
            dbDirectoryPath = Path.Combine(rootPath, "setting");

            // Only this constructor captures drive information; DriveInfo returns null for the
            // other two forms.
            driveInfo = GetDriveInfo();
        }
        /// <summary>
        /// スタックも、デバイスでなく、直接ルートパスの直下の、PCとか、P2Lで使用するコンストラクタ
        /// </summary>
        /// <param name="rootPath"></param>
        internal Catseye3NameCardDatabaseModel(string rootPath)
        {
            // Only the root is set here; the serial-number file path and setting folder path stay
            // null.
            this.rootPath = rootPath;
        }
		#endregion

		
		#region 手描きメモ
        
		/// <summary>
		/// 手描きメモに対応しているかどうかを取得する
		/// </summary>
		public override bool IsSupportFreeHandMemo
		{
			// Memo data for this store is written and read through the DB6 DAO.
			get{ return true;}
		}

        #endregion

        # region ハードウェア関係

        /// <summary>
		/// 機種通知番号を取得する
		/// </summary>
		public override string SerialNumber
		{
			// Resolution order: an explicit CurrentSerialNumber wins and is copied into the stock
			// or device record; otherwise the record's stored value is returned, filled from
			// serialNo.dat the first time it is empty; with neither record the result is null.
			get
			{
				// 機種通知番号が指定されていれば、その機種通知番号を返し、
				// 機種通知番号が指定されていないなら
				// ハードウェアから取得した機種通知番号を返すようにする。
				if (!string.IsNullOrEmpty(CurrentSerialNumber))
				{
					string serialNumber = CurrentSerialNumber;

					// スタック登録情報も、現在の機種通知番号でUPDATEしておく
					if (stockData != null)
					{
						// Writing the override back means later reads of the record return it even
						// after CurrentSerialNumber is cleared.
						stockData.SerialNumber = serialNumber;
					}
					else if (deviceData != null)
					{
						deviceData.SerialNumber = serialNumber;
					}

					return serialNumber;
				}
				else
				{
					// スタックの場合、オリジナルの機種通知番号から基本情報を取得済みなら、
					// その情報を使用する。
					// スタック以外の場合も、すでに取得済みの情報を基本情報の使用する。
					if (stockData != null)
					{
						// The file is read only while the stored value is null or empty, so a
						// value read once is reused on every later call.
						if (string.IsNullOrEmpty(stockData.SerialNumber))
						{
							stockData.SerialNumber = this.GetSerialNumber();
						}
						return stockData.SerialNumber;
					}
					if (deviceData != null)
					{
						if (string.IsNullOrEmpty(deviceData.SerialNumber))
						{
							deviceData.SerialNumber = this.GetSerialNumber();
						}
						return deviceData.SerialNumber;
					}

                    // 念のため、ここにはこない。

					return null;
				}
			}
		}
        /// <summary>
        /// 機種通知番号を取得する
        /// </summary>
        /// <returns></returns>
		protected override string GetSerialNumber()
		{
			// serialNo.datには機種通知番号だけが記載されたテキストファイル
			using (StreamReader sr = new StreamReader(serialNumberFilePath))
			{
				// ヌル文字の除去、半角スペース、全角スペースの除去を行う
				string serialNumber = sr.ReadLine();
				// Only the first line of the file counts; null characters, ASCII spaces and
				// ideographic spaces are removed from anywhere in it, so "AB 12\0" becomes "AB12".
				serialNumber = serialNumber.Replace("\0", "");
				serialNumber = serialNumber.Replace(" ", "");
				serialNumber = serialNumber.Replace("　", "");

				return serialNumber;
			}
		}

        /// <summary>
        /// ハードウェアに設定されている機種通知番号の一覧を取得する
        /// </summary>
        public override List<string> SerialNumberList
		{
			get
			{
				// A missing setting folder yields an empty list instead of an exception.
				if (!Directory.Exists(dbDirectoryPath))
				{
					return new List<string>();
				}

				// 機種通知番号の一覧は*_Sets.dbのファイル名から取得する。
				string[] files = Directory.GetFiles(dbDirectoryPath, "*_Sets.db");
				List<string> serialNoList = new List<string>();

				foreach (string file in files)
				{
					string fileName = Path.GetFileName(file);
					// The serial number is the file name without the "_Sets.db" suffix;
					// ABC123_Sets.db gives ABC123.
					string serialNo = fileName.Substring(0, fileName.Length - "_Sets.db".Length);
					serialNoList.Add(serialNo);
				}
					
				return serialNoList;
			}
		}
        /// <summary>
        /// 現在の機種通知番号を取得する
        /// </summary>
		public override string CurrentSerialNumber
        {
			// Changing this value changes which settings and box files the path properties resolve
			// to, but connections already open stay on the old files until closed.
			get { return currentSerialNumber; }
			set { currentSerialNumber = value; }
		}
        /// <summary>
        /// オリジナルの機種通知番号を取得する
        /// </summary>
		public override string OrgSerialNumber
		{
			// Reads the file on every call and ignores both CurrentSerialNumber and the value
			// stored in the stock or device record.
			get{ return GetSerialNumber(); }
		}
       
        #endregion

        #region ファイルパス
        /// <summary>
        /// Resolves to rootPath\setting\&lt;serial&gt;_Sets.db, so serial S1 gives
        /// rootPath\setting\S1_Sets.db. Reading SerialNumber here can also write that value into
        /// the stock or device record.
        /// </summary>
        private string SettingDatabasePath
		{
			get
			{
				string tmp = SerialNumber + "_Sets.db";
				tmp = Path.Combine(rootPath, "setting", tmp);

				return tmp;
			}
		}
        protected virtual string NameCardDatabasePath
		{
			get
			{
				// Throws InvalidOperationException when no box is selected. OpenNameCardDatabase
				// builds the DB2 to DB6 names by replacing the trailing "_DB1.db" of this path, so
				// the utility's file name has to end with that suffix and match the name
				// CreateBoxDatabase writes.
				if (boxId <= 0)
				{
					throw new InvalidOperationException("ボックスIDが指定されていない");
				}

				// DB1ファイルのみでパスを取得する
				return Path.Combine(rootPath, "folder", Catseye3FileNameUtility.GetNameCardFileName(SerialNumber, boxId));
			}
		}
        #endregion

		#region ハードウェアのルートパスとドライブ情報
		/// <summary>
        /// ハードウェアのルートパスを取得する
        /// </summary>
        public override string RootPath
        {
            get{return rootPath;}
        }
		/// <summary>
		/// ハードウェアのドライブ情報を取得する
		/// </summary>
		public override DriveInfo DriveInfo
		{
			// Null unless the instance was built with the device constructor.
			get{ return driveInfo; }
		} 
		#endregion

		#region DB操作

		/// <summary>
		/// ハードウェア用の名刺項目タイトルの一覧を取得する
		/// </summary>
        public override string[] ItemNames
        {
            get
            {
                // A new array of 34 titles is built on every read, so a caller that changes its
                // copy does not affect anyone else.
                return new string[]{"No.", "スター", "会社名", "会社名読み",
				"氏名", "氏名読み", "部署", "肩書き", "郵便番号", "住所", 
				"郵便番号２", "住所２", "電話番号", "電話番号２", "電話番号３", 
				"FAX番号", "FAX番号２", "FAX番号３", "URL", "URL２", 
				"Eメール", "Eメール２", "登録日", "メモ", "しおり", 
				"倉庫設定", "マイリスト", "閲覧日", "会った日", "表面縦横", "裏面縦横",
						"名刺画像ファイル名（表面）", "名刺画像ファイル名（裏面）", "手描きメモデータファイル名"};
            }
        }

		/// <summary>
		/// DB接続を開始する
		/// </summary>
		private void Open()
		{
			// Each step skips work that is already done, so callers can run Open before every
			// operation without reopening files; the box step does nothing while BoxId is 0 or
			// less.
			OpenSettingDatabase();
			OpenNameCardDatabase();
		}
		/// <summary>
		/// 設定系DBに接続する
		/// 元となるデータベースをブランクデータベースから参照していた時の対応
		/// </summary>
		protected virtual void OpenSettingDatabase()
		{
            // The null checks keep a single settings connection: only sysSetDao opens a file, and
            // each of the other three is created only when its own field is empty.
            if (sysSetDao == null)
            {
				sysSetDao = new Catseye3SysSetDao(SettingDatabasePath);
				sysSetDao.Open();
            }
            if (comSetDao == null)
            {
				comSetDao = new Catseye3ComSetDao(sysSetDao.Connection);
            }
            if (folSetDao == null)
            {
				folSetDao = new Catseye3FolSetDao(sysSetDao.Connection);
            }
			if (dbSetDaoSets == null)
			{
				// "main" selects the schema of the settings file itself, not an attached one.
				dbSetDaoSets = new Catseye3DBSetDao(sysSetDao.Connection, "main");
			}
		}
		/// <summary>
		/// BOXを指定して名刺DBに接続する
		/// </summary>
		/// <exception cref="BriterelException">参照整合性データ不一致</exception>
		private void OpenNameCardDatabase()
		{
			// Runs only when a box is selected and its connection is not already open; a rebuild
			// after CloseNameCardDatabase starts here.
			if (this.BoxId > 0 && dbSetDaoDB1 == null)
			{
				string dbFileName = NameCardDatabasePath;

				// BOXは指定されている
				// Daoを辻褄合わせで構成する

				dbSetDaoDB1 = new Catseye3DBSetDao(dbFileName, "main");
				// Every DAO, including the thumbnail, image and memo ones whose tables
				// CreateBoxDatabase puts in the DB2 to DB6 files, is built on this one connection
				// before it opens, so they only work after the Attach calls below.
				this.nameCardDao = new Catseye3NameCardDao(dbSetDaoDB1.Connection);
				this.bookmarkDao = new Catseye3BookmarkDao(dbSetDaoDB1.Connection);
				this.bookmarkMasterDao = new Catseye3BookmarkMasterDao(dbSetDaoDB1.Connection);
				this.mylistDao = new Catseye3MyListDao(dbSetDaoDB1.Connection);
				this.mylistMasterDao = new Catseye3MyListMasterDao(dbSetDaoDB1.Connection);
				this.thumb1Dao = new Catseye3Thumb1Dao(dbSetDaoDB1.Connection);
				dbSetDaoDB2 = new Catseye3DBSetDao(dbSetDaoDB1.Connection, "DB2");
				this.thumb6Dao = new Catseye3Thumb6Dao(dbSetDaoDB1.Connection);
				dbSetDaoDB3 = new Catseye3DBSetDao(dbSetDaoDB1.Connection, "DB3");
				this.imageDao = new Catseye3ImageDao(dbSetDaoDB1.Connection);
				dbSetDaoDB4 = new Catseye3DBSetDao(dbSetDaoDB1.Connection, "DB4");
				this.bkImageDao = new Catseye3BkImageDao(dbSetDaoDB1.Connection);
				dbSetDaoDB5 = new Catseye3DBSetDao(dbSetDaoDB1.Connection, "DB5");
				this.teMemoDao = new Catseye3TeMemoDao(dbSetDaoDB1.Connection);
				dbSetDaoDB6 = new Catseye3DBSetDao(dbSetDaoDB1.Connection, "DB6");

				// DB1を開く
				dbSetDaoDB1.Open();

				// DB2を開く
				dbFileName = dbFileName.Substring(0, dbFileName.Length - "_DB1.db".Length) + "_DB2.db";
				// Each step cuts the previous seven-character suffix and appends the next one, so
				// S1_2_DB1.db becomes S1_2_DB2.db and is attached as DB2, then S1_2_DB3.db as DB3,
				// and so on up to DB6.
				dbSetDaoDB1.Attach(dbFileName, "DB2");
				// DB3を開く
				dbFileName = dbFileName.Substring(0, dbFileName.Length - "_DB2.db".Length) + "_DB3.db";
				dbSetDaoDB1.Attach(dbFileName, "DB3");
				// DB4を開く
				dbFileName = dbFileName.Substring(0, dbFileName.Length - "_DB3.db".Length) + "_DB4.db";
				dbSetDaoDB1.Attach(dbFileName, "DB4");
				// DB5を開く
				dbFileName = dbFileName.Substring(0, dbFileName.Length - "_DB4.db".Length) + "_DB5.db";
				dbSetDaoDB1.Attach(dbFileName, "DB5");
				// DB6を開く
				dbFileName = dbFileName.Substring(0, dbFileName.Length - "_DB5.db".Length) + "_DB6.db";
				dbSetDaoDB1.Attach(dbFileName, "DB6");

				// 参照整合性が取れているかチェックする。
				if (!CheckDBSetData())
				{
					// On a mismatch every box DAO is disposed before the exception, so dbSetDaoDB1
					// is null again and the next Open rebuilds the whole attachment.
					CloseNameCardDatabase();
					throw new BriterelException(BriterelErrorCode.DatabaseError, "参照整合性情報　不一致");
				}

				// 暗号ハンドラを準備する
				string serialNumber = dbSetDaoDB1.GetData().SerialNumber;
				// The key comes from the serial number stored in DB1's DBSet row, not from the
				// SerialNumber property.
				this.cipher = new DBCipher(serialNumber);
				this.cipher.ImageEncryptLength = int.MaxValue;
			}
		}
		/// <summary>
		/// 各DBのSerialNumberとHashIDが一致しているかを確認し、一致しない場合はfalseを返す。
		/// </summary>
		/// <returns></returns>
		protected bool CheckDBSetData()
		{
			// Collects the DBSet row of all six schemas and compares each later one with DB1's;
			// any difference in SerialNumber or HashId returns false. CreateBoxDatabase inserts
			// the same row object into all six files, so a freshly created box passes.
			List<Catseye3DBSetData> list = new List<Catseye3DBSetData>();
			list.Add(dbSetDaoDB1.GetData());
			list.Add(dbSetDaoDB2.GetData());
			list.Add(dbSetDaoDB3.GetData());
			list.Add(dbSetDaoDB4.GetData());
			list.Add(dbSetDaoDB5.GetData());
			list.Add(dbSetDaoDB6.GetData());

			// With six rows the loop compares entries 1 to 5 against entry 0.
			Catseye3DBSetData first = list[0];
			for (int i = 1; i < list.Count; i++)
			{
				if (first.SerialNumber != list[i].SerialNumber)
				{
					return false;
				}
				if (first.HashId != list[i].HashId)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// DB接続を終了する
		/// </summary>
		private void Close()
		{
			// Each close step nulls its fields, so a later Open rebuilds both connections from
			// scratch.
			CloseSettingDatabase();
			CloseNameCardDatabase();
		}
		/// <summary>
		/// 設定系DBを閉じる
		/// </summary>
		protected virtual void CloseSettingDatabase()
		{
			// Every field is nulled after disposal so that OpenSettingDatabase's null checks
			// create it again.
			if (sysSetDao != null)
			{
				sysSetDao.Dispose();
				sysSetDao = null;
			}
			if (comSetDao != null)
			{
				comSetDao.Dispose();
				comSetDao = null;
			}
			if (dbSetDaoSets != null)
			{
				dbSetDaoSets.Dispose();
				dbSetDaoSets = null;
			}
			if (folSetDao != null)
			{
				folSetDao.Dispose();
				folSetDao = null;
			}
		}
		/// <summary>
		/// 名刺DBを閉じる
		/// </summary>
		private void CloseNameCardDatabase()
		{
			// dbSetDaoDB1 goes first; once it is null, OpenNameCardDatabase rebuilds every box DAO
			// on the next Open.
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.Dispose();
				dbSetDaoDB1 = null;
			}
			if (nameCardDao != null)
			{
				nameCardDao.Dispose();
				nameCardDao = null;
			}
			if (bookmarkDao != null)
			{
				bookmarkDao.Dispose();
				bookmarkDao = null;
			}
			if (bookmarkMasterDao != null)
			{
				bookmarkMasterDao.Dispose();
				bookmarkMasterDao = null;
			}
			if (mylistDao != null)
			{
				mylistDao.Dispose();
				mylistDao = null;
			}
			if (mylistMasterDao != null)
			{
				mylistMasterDao.Dispose();
				mylistMasterDao = null;
			}
			if (thumb1Dao != null)
			{
				thumb1Dao.Dispose();
				thumb1Dao = null;
			}
			if (dbSetDaoDB2 != null)
			{
				dbSetDaoDB2.Dispose();
				dbSetDaoDB2 = null;
			}
			if (thumb6Dao != null)
			{
				thumb6Dao.Dispose();
				thumb6Dao = null;
			}
			if (dbSetDaoDB3 != null)
			{
				dbSetDaoDB3.Dispose();
				dbSetDaoDB3 = null;
			}
			if (imageDao != null)
			{
				imageDao.Dispose();
				imageDao = null;
			}
			if (dbSetDaoDB4 != null)
			{
				dbSetDaoDB4.Dispose();
				dbSetDaoDB4 = null;
			}
			if (bkImageDao != null)
			{
				bkImageDao.Dispose();
				bkImageDao = null;
			}
			if (dbSetDaoDB5 != null)
			{
				dbSetDaoDB5.Dispose();
				dbSetDaoDB5 = null;
			}
			if (teMemoDao != null)
			{
				teMemoDao.Dispose();
				teMemoDao = null;
			}
			if (dbSetDaoDB6 != null)
			{
				dbSetDaoDB6.Dispose();
				dbSetDaoDB6 = null;
			}
		}

		/// <summary>
		/// トランザクションの開始時の処理
		/// </summary>
		protected override void OnBegin()
		{
			// Opens what it can, then starts one transaction per open connection; with no box
			// selected only the settings transaction starts.
			this.Open();
            if (sysSetDao != null)
            {
				sysSetDao.BeginTransaction();
            }
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.BeginTransaction();
			}
		}
		/// <summary>
		/// トランザクションのコミット時の処理
		/// </summary>
		public override void Commit()
		{
            // The settings and box connections commit separately, settings first.
            if (sysSetDao != null)
            {
				sysSetDao.Commit();
            }
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.Commit();
			}
		}
		/// <summary>
		/// トランザクションのロールバック時の処理
		/// </summary>
		public override void Rollback()
		{
            if (sysSetDao != null)
            {
            	sysSetDao.Rollback();
            }
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.Rollback();
			}

			// The cache is dropped because OnAddNameCardData, OnEditNameCardData and
			// OnDeleteNameCardData change it inside the transaction that was just rolled back.
			ClearCache();
		}
		/// <summary>
		/// 破棄時の処理
		/// </summary>
		protected override void OnDispose()
		{
			// Anything not committed is rolled back before the connections are disposed.
			this.Rollback();
			this.Close();
		}

		/// <summary>
		/// Catseye3形式のデータベースファイルを作成する
		/// </summary>
		public override void CreateDatabase()
		{
			// Only the stock constructor sets stockData, so this works only for stock instances;
			// the stock record's serial number names the files and seeds the password hash and
			// DBSet rows.
			if (this.stockData == null)
			{
				// 機種通知番号がわからないのでムリ
				throw new InvalidOperationException();
			}

			string stockName = stockData.StockName;
			string serialNumber = stockData.SerialNumber;
			string parentPath = stockData.Path;


			// The writer is declared outside the try so the finally block can close it; the
			// connections that Open creates stay in the fields until dispose.
			StreamWriter sw = null;
			string dirName = null, dirPath = null;
			try
			{
				// マスタを保存するディレクトリを作ります
				FileUtil.CreateDirectory(rootPath);
				// 設定系DBを保存するディレクトリを作ります
				FileUtil.CreateDirectory(Path.GetDirectoryName(this.SettingDatabasePath));

				// DBを開く
				Open();

				//
				// 設定系DBファイルを作ります
				//
				// Catseye3FolSet

				// テーブルの作成とインデックスの作成
				folSetDao.CreateTable();
				folSetDao.CreateIndex();
				// 初期データを登録
				Catseye2BoxData folData = new Catseye2BoxData();
				// Seeds the box table with one box at display order 1 marked current; the files
				// below are created for box ID 1 without reading the ID this insert receives.
				folData.Name = "ボックス1";
				folData.ThemeColor = 0;
				folData.DisplayOrder = 1;
				folData.CardCount = 0;
				folData.Current = 1;	// 初期状態はメインBOXとする
				folData.NewestRegDate = "####/##/## ##:##:##";
				folSetDao.Insert(folData);

				// Catseye3SysSet

				// テーブルの作成とインデックスの作成
				sysSetDao.CreateTable();
				sysSetDao.CreateIndex();
				// 初期データを登録
				sysSetDao.Insert("0100");

				// Catseye3ComSet

				// テーブルの作成とインデックスの作成
				comSetDao.CreateTable();
				comSetDao.CreateIndex();
				// 初期データを登録
				Catseye3ComSetData comData = new Catseye3ComSetData();
				// The initial hash is MD5 of the serial number alone, the same value
				// UpdatePassword stores for an empty password and PasswordCheck compares against.
				comData.Password = EncoderUtil.Md5Encorder(serialNumber);
				comSetDao.Insert(comData);

				// Catseye3DBSet

				// テーブルの作成とインデックスの作成
				dbSetDaoSets.CreateTable();
				dbSetDaoSets.CreateIndex();
				// 初期データを登録
				Catseye3DBSetData dbSetData = new Catseye3DBSetData();
				dbSetData.SerialNumber = serialNumber;
				// The settings file's HashId mixes the serial number with the current time string,
				// so it varies with creation time.
				dbSetData.HashId = EncoderUtil.Md5Encorder(serialNumber + DateUtil.NowString);
				dbSetDaoSets.Insert(dbSetData);

				//
				// 名刺系DBファイルを作ります
				//
				// ボックス１は管理データベースを含む
				CreateBoxDatabase(Path.Combine(rootPath, "folder"), serialNumber, 1);

				//
				// PCフォルダを作ります
				//
				dirName = "pc";
				// Parent path plus stock name is how the stock constructor built rootPath, so the
				// pc folder ends up at rootPath\pc.
				dirPath = Path.Combine(parentPath, stockName);
				dirPath = Path.Combine(dirPath, dirName);
				FileUtil.CreateDirectory(dirPath);

				//
				// 機種通知番号のファイルを作ります
				//
				dirName = "serialNo.dat";
				// The serial file goes to the same place serialNumberFilePath points to, written
				// in Shift_JIS without a line break, so GetSerialNumber reads it back as its only
				// line.
				dirPath = Path.Combine(parentPath, stockName);
				dirPath = Path.Combine(dirPath, dirName);
				sw = new StreamWriter(dirPath, false, Encoding.GetEncoding("shift_jis"));
				sw.Write(serialNumber);
			}
			finally
			{
				if (sw != null)
				{
					sw.Close();
					sw = null;
				}
			}
		}

		/// <summary>
		/// 名刺データベースファイルを作ります
		/// </summary>
		/// <param name="path"></param>
		protected void CreateBoxDatabase(string path, string serialNumber, int boxId)
		{
			// Builds six files for one box; each holds its own tables plus a DBSet table with the
			// same serial number and hash row, which is what CheckDBSetData later compares.
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			// The box hash mixes the serial number, a fixed label, the box ID after
			// StringUtility.ConvertToFullWidth and the current time.
			string boxIdStr = StringUtility.ConvertToFullWidth(boxId.ToString());
			string hashId = EncoderUtil.Md5Encorder(serialNumber + "ボックス" + boxIdStr + DateUtil.NowString);
			Catseye3DBSetData dbSetData = new Catseye3DBSetData();
			dbSetData.SerialNumber = serialNumber;
			dbSetData.HashId = hashId;

			string fileName, filePath;

			// 名刺DB1ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB1.db";
			// File names follow <serial>_<box>_DB<n>.db, so serial S1 and box 2 give S1_2_DB1.db;
			// NameCardDatabasePath and RemoveNameCardDatabase have to produce the same names.
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// The six DB1 DAOs share nameCardDao's connection; nameCardDao opens it and owns the
			// one transaction in which all card, bookmark, my-list and DBSet tables and the DBSet
			// row are created.
			using (var nameCardDao = new Catseye3NameCardDao(filePath))
			{
				using (var bookmarkMasterDao = new Catseye3BookmarkMasterDao(nameCardDao.Connection))
				{
					using (var mylistMasterDao = new Catseye3MyListMasterDao(nameCardDao.Connection))
					{
						using (var bookmarkDao = new Catseye3BookmarkDao(nameCardDao.Connection))
						{
							using (var mylistDao = new Catseye3MyListDao(nameCardDao.Connection))
							{
								using (var dbSetDao = new Catseye3DBSetDao(nameCardDao.Connection, "main"))
								{
									nameCardDao.Open();
									nameCardDao.BeginTransaction();

									// テーブルとインデックスを作成する
									nameCardDao.CreateTable();
									nameCardDao.CreateIndex();
									bookmarkMasterDao.CreateTable();
									bookmarkMasterDao.CreateIndex();
									mylistMasterDao.CreateTable();
									mylistMasterDao.CreateIndex();
									bookmarkDao.CreateTable();
									bookmarkDao.CreateIndex();
									mylistDao.CreateTable();
									mylistDao.CreateIndex();
									dbSetDao.CreateTable();
									dbSetDao.CreateIndex();

									// 初期データを登録する
									dbSetDao.Insert(dbSetData);

									nameCardDao.Commit();
								}
							}
						}
					}
				}
			}

			// 名刺DB2ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB2.db";
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// DB2 holds the Thumb1 table, which OnAddNameCardData and OnChangeFrontImage fill with
			// the 126 by 76 thumbnail.
			using (var thumb1Dao = new Catseye3Thumb1Dao(filePath))
			{
				using (var dbSetDao = new Catseye3DBSetDao(thumb1Dao.Connection, "main"))
				{
					thumb1Dao.Open();
					thumb1Dao.BeginTransaction();

					// テーブルとインデックスを作成する
					thumb1Dao.CreateTable();
					thumb1Dao.CreateIndex();
					dbSetDao.CreateTable();
					dbSetDao.CreateIndex();

					// 初期データを登録する
					dbSetDao.Insert(dbSetData);

					thumb1Dao.Commit();
				}
			}

			// 名刺DB3ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB3.db";
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// DB3 holds the Thumb6 table, which receives the 74 by 44 thumbnail.
			using (var thumb6Dao = new Catseye3Thumb6Dao(filePath))
			{
				using (var dbSetDao = new Catseye3DBSetDao(thumb6Dao.Connection, "main"))
				{
					thumb6Dao.Open();
					thumb6Dao.BeginTransaction();

					// テーブルとインデックスを作成する
					thumb6Dao.CreateTable();
					thumb6Dao.CreateIndex();
					dbSetDao.CreateTable();
					dbSetDao.CreateIndex();

					// 初期データを登録する
					dbSetDao.Insert(dbSetData);

					thumb6Dao.Commit();
				}
			}

			// 名刺DB4ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB4.db";
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// DB4 holds the front image, stored after scaling to 960 by 580.
			using (var imageDao = new Catseye3ImageDao(filePath))
			{
				using (var dbSetDao = new Catseye3DBSetDao(imageDao.Connection, "main"))
				{
					imageDao.Open();
					imageDao.BeginTransaction();

					// テーブルとインデックスを作成する
					imageDao.CreateTable();
					imageDao.CreateIndex();
					dbSetDao.CreateTable();
					dbSetDao.CreateIndex();

					// 初期データを登録する
					dbSetDao.Insert(dbSetData);

					imageDao.Commit();
				}
			}

			// 名刺DB5ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB5.db";
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// DB5 holds the back image written by WriteBackImage.
			using (var bkImageDao = new Catseye3BkImageDao(filePath))
			{
				using (var dbSetDao = new Catseye3DBSetDao(bkImageDao.Connection, "main"))
				{
					bkImageDao.Open();
					bkImageDao.BeginTransaction();

					// テーブルとインデックスを作成する
					bkImageDao.CreateTable();
					bkImageDao.CreateIndex();
					dbSetDao.CreateTable();
					dbSetDao.CreateIndex();

					// 初期データを登録する
					dbSetDao.Insert(dbSetData);

					bkImageDao.Commit();
				}
			}

			// 名刺DB6ファイルを作ります
			fileName = serialNumber + "_" + boxId + "_DB6.db";
			filePath = path;
			filePath = Path.Combine(filePath, fileName);
			FileUtil.CreateFile(filePath);
			// DB6 holds the freehand memo bytes.
			using (var teMemoDao = new Catseye3TeMemoDao(filePath))
			{
				using (var dbSetDao = new Catseye3DBSetDao(teMemoDao.Connection, "main"))
				{
					teMemoDao.Open();
					teMemoDao.BeginTransaction();

					// テーブルとインデックスを作成する
					teMemoDao.CreateTable();
					teMemoDao.CreateIndex();
					dbSetDao.CreateTable();
					dbSetDao.CreateIndex();

					// 初期データを登録する
					dbSetDao.Insert(dbSetData);

					teMemoDao.Commit();
				}
			}
		}
		/// <summary>
		/// 名刺データベースファイルを削除する
		/// </summary>
		/// <param name="serialNumber"></param>
		/// <param name="boxId"></param>
		private void RemoveNameCardDatabase(string serialNumber, int boxId)
		{
			// Deletes DB1 to DB6 of one box and skips files that do not exist; serial S1 and box 3
			// remove S1_3_DB1.db through S1_3_DB6.db under RootPath\folder.
			for (int i = 1; i <= 6; i++)
			{
				string fileName = string.Format("{0}_{1}_DB{2}.db", serialNumber, boxId, i);
				string filePath = Path.Combine(this.RootPath, "folder", fileName);

				if (System.IO.File.Exists(filePath))
				{
					System.IO.File.Delete(filePath);
				}
			}
		}



		#endregion

        
        #region セキュリティ関係
        
        /// <summary>
		/// パスワードを照合する
		/// </summary>
		/// <returns>
		/// true  スキップ<br />
		/// false　要認証<br />
		/// </returns>
		public override bool PasswordCheck
		{
			get
			{
				// Returns false when the stored hash equals MD5 of the serial number alone, the
				// value written when no password is set, and true for any other stored hash.
				String registedHash = ReadPassword();
				string serialnumber = SerialNumber;

				String calcHash = EncoderUtil.Md5Encorder(serialnumber);
				if (calcHash == registedHash)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		/// <summary>
		/// 設定されたパスワードのハッシュ情報を読み込む
		/// </summary>
		public string ReadPassword()
		{
			//ファイルInfo生成
			Open();
			// Opens the settings connection if needed; a missing ComSet record raises
			// BriterelException instead of returning null.
			Catseye3SerialPasswordData data = comSetDao.GetSerialPasswardData();
			if (data == null)
			{
				throw new BriterelException(BriterelErrorCode.DatabaseError, "ComSet レコード未登録");
			}
			else
			{
				return data.Password;
			}
		}
		/// <summary>
		/// 入力されたパスワードが正しいか確認します
		/// </summary>
		/// <param name="password"></param>
		/// <returns>true：認証OK</returns>
		public override bool Auth(string password)
		{
			String serialnumber = SerialNumber;
			// The input hash is MD5 of serial number plus password, so an empty or null password
			// hashes to the no-password value and succeeds exactly when no password is set.
			String input = EncoderUtil.Md5Encorder(serialnumber + password);

			String registe = ReadPassword();

			if (input == registe)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 指定されたパスワードでパスワードを更新します。
		/// </summary>
		/// <param name="password"></param>
		public override void UpdatePassword(string password)
		{
			// An empty or null password stores flag 0 with the no-password hash; any other
			// password stores flag 1 with MD5 of serial plus password. Both use the SerialNumber
			// in effect at this moment.
			int passFlag = 0;
			string passHash = null;

			if (String.IsNullOrEmpty(password))
			{
				passFlag = 0;
				passHash = EncoderUtil.Md5Encorder(SerialNumber);
			}
			else
			{
				passFlag = 1;
				passHash = EncoderUtil.Md5Encorder(SerialNumber + password);
			}

			Open();
			comSetDao.UpdatePassword(passFlag, passHash);
		}

		#endregion
        
        #region キャッシュ
		protected override void ClearCache()
		{
			// Only the list is dropped; the next GetNameCardList reads the table again.
			cachedNameCardList = null;
		}
        #endregion
        
        #region 名刺データ取得
        
        /// <summary>
		/// 名刺登録件数を取得する
		/// </summary>
        public override int NameCardCount
        {
			get
			{
				// This checks CurrentSerialNumber, not the SerialNumber property, so a store known
				// only through its file or record reports 0; an empty string is not treated as
				// missing.
				if (this.CurrentSerialNumber == null)
				{
					return 0;
				}

				Open();

				if (this.boxId>0)
				{
					return folSetDao.SelectNameCardCountByBoxId(this.boxId);
				}
				else
				{
					return folSetDao.SelectNameCardCount();
				}
			}
        }
		/// <summary>
		/// 名刺登録件数を取得する（全ての機種通知番号のボックスの合計）
		/// </summary>
		public override int TotalNameCardCount
		{
			get
			{
				Open();

				// Unlike NameCardCount, there is no serial-number check and no box filter.
				return folSetDao.SelectNameCardCount();
			}
		}
        /// <summary>
        /// 自分名刺の登録件数を取得する
        /// </summary>
        public override int MyCardCount
        {
            get
            {
                return 0;
            }
        }


		/// <summary>
		/// 指定された名刺IDの名刺データを取得する
		/// </summary>
		/// <param name="nameCardId"></param>
		/// <returns></returns>
        public override NameCardData GetNameCardData(string nameCardId)
		{
			Open();

			// The ID must parse as an int, and a box must be selected, since nameCardDao and
			// cipher exist only while a box database is open.
			NameCardData data = nameCardDao.GetData(int.Parse(nameCardId));
			List<GroupMasterData> bookmarkMasterList = GetGroupMasterList(GroupKind.Bookmark);
			List<GroupMasterData> mylistMasterList = GetGroupMasterList(GroupKind.MyList);

			// After decryption the card gets the current box ID and the same fixed device ID that
			// GetNameCardList sets.
			data = cipher.DecryptNameCardData(data);
			data.BoxId = this.boxId;
			data.DeviceId = 5;

			List<GroupMasterData> linkMyList = mylistDao.GetListByCardId(data.NameCardId);
			List<GroupMasterData> linkBookmark = bookmarkDao.GetListByCardId(data.NameCardId);

			// Link rows are turned into master entries by matching GroupId; a link whose master is
			// missing adds nothing, and each link adds at most one master.
			foreach (var bookmark in linkBookmark)
			{
				foreach (var master in bookmarkMasterList)
				{
					if (bookmark.GroupId == master.GroupId)
					{
						data.BookmarkList.Add(master);
						break;
					}
				}
			}
			foreach (var mylist in linkMyList)
			{
				foreach (var master in mylistMasterList)
				{
					if (mylist.GroupId == master.GroupId)
					{
						data.MylistList.Add(master);
						break;
					}
				}
			}

			return data;
		}
		/// <summary>
		/// 名刺データのコレクションを取得する
		/// </summary>
		/// <returns></returns>
		public override List<NameCardData> GetNameCardList()
		{
			// With no box an empty list is returned and nothing is cached. A cached list is
			// returned as the same instance, so every caller shares it.
			if (boxId <= 0)
			{
				return new List<NameCardData>();
			}
			
			if (cachedNameCardList != null)
			{
				return cachedNameCardList;
			}

			cachedNameCardList = new List<NameCardData>();

			Open();
			string fileName = NameCardDatabasePath;
			int count = NameCardCount;

			// The DAO streams rows through a query that the finally block always closes, including
			// on the cancel return and on exceptions.
			nameCardDao.OpenQuery();

			try
			{
				List<NameCardData> tmpList = new List<NameCardData>();

				// 名刺データを取得する
				while (true)
				{
					// Cancelling discards the partial cache and returns a new empty list, so the
					// next call starts over.
					if (CancellationPending)
					{
						this.cachedNameCardList = null;

						return new List<NameCardData>();
					}

					NameCardData data = nameCardDao.Next();
					if (data == null)
					{
						break;
					}

					data = cipher.DecryptNameCardData(data);
					data.BoxId = this.boxId;
					data.DeviceId = 5;

					// 名刺情報（1件）をメモリ上に保持する
					tmpList.Add(data);

					// 100件ごとに、ブックマークやマイリストを取得する
					if (tmpList.Count >= 100)
					{
						// Group links are loaded in batches of 100. With count 250, progress
						// reports 100*100/250 = 40 after the first batch and 80 after the second;
						// the last 50 cards are added after the loop without a report.
						ReloadGroupRelation(tmpList);

						cachedNameCardList.AddRange(tmpList);
						tmpList.Clear();

						// A count of zero skips the report and avoids dividing by zero.
						if (count > 0)
						{
							ReportProgress( cachedNameCardList.Count * 100 / count);
						}
					}
				}

				// Adds the last batch of fewer than 100 cards, if any.
				if (tmpList.Count > 0)
				{
					ReloadGroupRelation(tmpList);

					cachedNameCardList.AddRange(tmpList);
				}
			}
			finally
			{
				nameCardDao.CloseQuery();
			}

			return cachedNameCardList;
		}

        

        #endregion

        #region 名刺データ更新
        /// <summary>
        /// 名刺データを登録する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="frontImage"></param>
        /// <param name="backImage"></param>
        protected override void OnAddNameCardData(NameCardData data, System.Drawing.Image frontImage, System.Drawing.Image backImage)
		{
			// Reading the path throws when no box is selected. This method never calls Open, so
			// the box DAOs and cipher must already be open.
			string fileName = NameCardDatabasePath;

			if (frontImage != null)
			{
				// An angle of 180 or more is reduced by 180 and the caller's image is turned half
				// a turn, so 270 becomes 90 with the image upside down.
				if (data.FrontImageAngle >= 180)
				{
					data.FrontImageAngle -= 180;
					frontImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
				}
			}
			if (backImage != null)
			{
				if (data.BackImageAngle >= 180)
				{
					data.BackImageAngle -= 180;
					backImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
				}
			}

			// Normalises the caller's object in place before encryption, so the caller sees the
			// trimmed and replaced values.
			AdjustNameCardData(data, false);

			// 名刺基本B 登録 or 更新
			nameCardDao.Insert(cipher.EncryptNameCardData(data));
			// The new row ID becomes the card's ID and the key for the link, image and memo rows
			// written next.
			data.NameCardId = nameCardDao.LastInsertRowId().ToString();

			// リンク BOOK マーク登録 or 更新
			UpdateGroupRelation(GroupKind.Bookmark, data);
			// リンク マイリスト登録 or 更新
			UpdateGroupRelation(GroupKind.MyList, data);

			// The front image is scaled to 960 by 580 whatever its aspect ratio; delete then
			// insert turns each write into an upsert. The thumbnails come from the unscaled image.
			if (frontImage != null)
			{
				// 表面画像 登録 or 更新
				using (Bitmap tmp = new Bitmap(frontImage, 960, 580))
				{
					byte[] binary = ImageUtility.ToBinary(tmp);

					imageDao.Delete(data.NameCardId);
					imageDao.Insert(data.NameCardId, cipher.EncryptImage(binary));
				}
				// 名刺サムネイル（小）　登録 or 更新
				byte[] thumb1 = CatseyeNameCardImageConverter.ToRGB565ByteArray(frontImage, new Size(74, 44), false);
				// The 74 by 44 RGB565 thumbnail goes to thumb6Dao in DB3.
				thumb6Dao.Delete(data.NameCardId);
				thumb6Dao.Insert(data.NameCardId, cipher.EncryptImage(thumb1));
				// 名刺サムネイル（大）　登録 or 更新
				byte[] thumb2 = CatseyeNameCardImageConverter.ToRGB565ByteArray(frontImage, new Size(126, 76), false);
				// The 126 by 76 thumbnail goes to thumb1Dao in DB2.
				thumb1Dao.Delete(data.NameCardId);
				thumb1Dao.Insert(data.NameCardId, cipher.EncryptImage(thumb2));
            }

			// 裏面領域
			if (data.HasBackImage)
			{
				// A back image is stored only when the card flags one and an image is given.
				if (backImage != null)
				{
					// 裏面画像 登録 or 更新
					WriteBackImage(data.NameCardId, backImage);
				}
			}

			// 手書きメモ
			if (data.HasFreeHandMemo)
			{
				// Because the memo is cleared after storing, the card kept in the cache holds no
				// memo bytes; GetFreeHandMemoData reads them back from DB6.
				if (data.FreeHandMemoData != null)
				{
					// 手書きメモ情報 登録 or 更新
					teMemoDao.Delete(data.NameCardId);
					teMemoDao.Insert(data.NameCardId, cipher.EncryptImage(data.FreeHandMemoData.BinaryData));
					// 手描きメモは複合型なので、assignされていると、
					// 元データへ影響が及んでしまう。
					// 必ずここでdataを破棄する。
					data.FreeHandMemoData = null;
				}
			}

			// The card is added only to a loaded cache; otherwise the next load reads it from the
			// table.
			if (this.cachedNameCardList != null)
			{
				this.cachedNameCardList.Add(data);
			}

			// Both values are recalculated from the current box's table and written to its box
			// row.
			UpdateNameCardCount(this.BoxId);
			UpdateNewestRegDate(this.BoxId);
		}
        /// <summary>
        /// 名刺データを更新をする
        /// </summary>
        /// <param name="data"></param>
		protected override void OnEditNameCardData(NameCardData data)
		{
			// Images and memos are left untouched here. The card count does not change, so only
			// the newest date is refreshed.
			AdjustNameCardData(data, true);

			nameCardDao.Update(cipher.EncryptNameCardData(data));

			// リンク ブックマーク登録 or 更新
			this.UpdateGroupRelation(GroupKind.Bookmark, data);
			// リンク マイリスト登録 or 更新
			this.UpdateGroupRelation(GroupKind.MyList, data);

			UpdateNewestRegDate(this.BoxId);

			// The matching cache entry is replaced by the caller's object itself.
			if (cachedNameCardList != null)
			{
				for (int i = 0; i < cachedNameCardList.Count; i++)
				{
					if (cachedNameCardList[i].NameCardId == data.NameCardId)
					{
						cachedNameCardList[i] = data;
						break;
					}
				}
			}
		}
        /// <summary>
        /// 名刺データを削除する
        /// </summary>
        /// <param name="data"></param>
		protected override void OnDeleteNameCardData(NameCardData data)
		{
			// Removes the card, its bookmark and my-list links and its rows in DB2 to DB6, all
			// through the shared box connection.
			nameCardDao.Delete(data.NameCardId);
			bookmarkDao.DeleteByNameCardId(data.NameCardId);
			mylistDao.DeleteByNameCardId(data.NameCardId);
			thumb1Dao.Delete(data.NameCardId);
			thumb6Dao.Delete(data.NameCardId);
			imageDao.Delete(data.NameCardId);
			bkImageDao.Delete(data.NameCardId);
			teMemoDao.Delete(data.NameCardId);

			UpdateNameCardCount(BoxId);
			UpdateNewestRegDate(BoxId);

			if (cachedNameCardList != null)
			{
				for (int i = 0; i < cachedNameCardList.Count; i++)
				{
					if (cachedNameCardList[i].NameCardId == data.NameCardId)
					{
						cachedNameCardList.RemoveAt(i);
						break;
					}
				}
			}
		}
        /// <summary>
        /// 表面画像を更新をする
        /// </summary>
        /// <param name="data"></param>
        /// <param name="image"></param>
		protected override void OnChangeFrontImage(NameCardData data, Image image)
		{
			// A null image removes the front image and both thumbnails and leaves the card row as
			// it is.
			if (image == null)
			{
				imageDao.Delete(data.NameCardId);
				thumb6Dao.Delete(data.NameCardId);
				thumb1Dao.Delete(data.NameCardId);
				return;
			}

			// 表面領域
			// 表面画像 登録 or 更新
			using (Bitmap tmpFrontImage = new Bitmap(image, 960, 580))
			{
				byte[] frontBinary = ImageUtility.ToBinary(tmpFrontImage);

				imageDao.Delete(data.NameCardId);
				imageDao.Insert(data.NameCardId, cipher.EncryptImage(frontBinary));
			}
			
			// 名刺サムネイル（小）　登録 or 更新
			byte[] thumb1 = CatseyeNameCardImageConverter.ToRGB565ByteArray(image, new Size(74, 44), false);
			// Same sizes and destinations as in OnAddNameCardData: small thumbnail to DB3, large
			// to DB2.
			thumb6Dao.Delete(data.NameCardId);
			thumb6Dao.Insert(data.NameCardId, cipher.EncryptImage(thumb1));

			// 名刺サムネイル（大）　登録 or 更新
			byte[] thumb2 = CatseyeNameCardImageConverter.ToRGB565ByteArray(image, new Size(126, 76), false);
			thumb1Dao.Delete(data.NameCardId);
			thumb1Dao.Insert(data.NameCardId, cipher.EncryptImage(thumb2));
		}
        /// <summary>
        /// 裏面画像を更新をする
        /// </summary>
        /// <param name="data"></param>
        /// <param name="image"></param>
		protected override void OnChangeBackImage(NameCardData data, Image image)
		{
			// The flag is set only on the passed object; this method writes just the DB5 image
			// row.
			data.HasBackImage = true;

			WriteBackImage(data.NameCardId, image);
		}
        /// <summary>
        /// 手書きメモを更新をする
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bin"></param>
		protected override void OnChangeFreeHandMemo(NameCardData data, byte[] bin)
		{
			// As with the back image, the flag is set only on the passed object and only the DB6
			// row is written.
			data.HasFreeHandMemo = true;

			// 名刺のデータベースを明示的に開く場合は、
			// NameCardDatabasePathが参照する、BoxIdのプロパティ値が、
			// INSERT時まで保存できないので、明示的にデータベースを開く処理が必要。
			Open();

			// 手書きメモ情報 登録 or 更新
			teMemoDao.Delete(data.NameCardId);
			teMemoDao.Insert(data.NameCardId, cipher.EncryptImage(bin));
		}

		// 裏面画像を書き込む
		private void WriteBackImage(string nameCardId, Image backImage)
		{
			// Opens the connections itself so it also works when called outside the add path.
			Open();

			// 裏面画像 登録 or 更新
			using (Bitmap tmp = new Bitmap(backImage, 960, 580))
			{
				byte[] backBinary = ImageUtility.ToBinary(tmp);

				bkImageDao.Delete(nameCardId);
				bkImageDao.Insert(nameCardId, cipher.EncryptImage(backBinary));
			}
		}

		/// <summary>
		/// 裏面画像を削除する
		/// </summary>
		/// <param name="data"></param>
		protected override void OnDeleteBackImage(NameCardData data)
		{
			// Clears the flag on the passed object after the DB5 row is deleted.
			Open();

			bkImageDao.Delete(data.NameCardId);

			data.HasBackImage = false;
		}
		/// <summary>
		/// 手書きメモを削除する
		/// </summary>
		/// <param name="data"></param>
		protected override void OnDeleteFreeHandMemo(NameCardData data)
		{
			// Clears the flag on the passed object after the DB6 row is deleted.
			Open();

			// 手書きメモ情報 削除
			teMemoDao.Delete(data.NameCardId);
			
			data.HasFreeHandMemo = false;
		}

		/// <summary>
		/// セーブの前に必要な調整（値の丸めとか）を行う
		/// </summary>
		private void AdjustNameCardData(NameCardData data, bool isUpdate)
		{
			// 名刺データを正規化する
			ConvertNameCardData(data);
		}
        /// <summary>
        /// 名刺ブックマークID又は名刺マイリストIDを更新をする
        /// </summary>
        /// <param name="groupKind"></param>
        /// <param name="data"></param>
		public override void UpdateGroupRelation(GroupKind groupKind, NameCardData data)
		{
			// Replaces all links of one kind for the card: existing links are deleted, duplicate
			// names are dropped, and each remaining name is linked to the master with the same
			// name.
			List<GroupMasterData> masterList = GetGroupMasterList(groupKind);
			List<GroupMasterData> selectedList = data.GetGroupMasterList(groupKind);

			if (groupKind == GroupKind.MyList)
			{
				mylistDao.DeleteByNameCardId(data.NameCardId);
			}
			else
			{
				bookmarkDao.DeleteByNameCardId(data.NameCardId);
			}
			
			// 選択一覧から重複を除く
			for (int i = 0; i < selectedList.Count; i++)
			{
				// Each pass of the outer loop removes at most one later entry with the same name;
				// names A, B, A become A, B.
				GroupMasterData lv1 = selectedList[i];
				for (int j = i + 1; j < selectedList.Count; j++)
				{
					GroupMasterData lv2 = selectedList[j];
					if (lv1.GroupName == lv2.GroupName)
					{
						selectedList.RemoveAt(j);
						break;
					}
				}
			}

			// 選択一覧に残っている名前のリスト項目は
			// マスタと同名のものだけ、リンクテーブルに登録する。
			foreach (GroupMasterData selectedData in selectedList)
			{
				// Resetting GroupId to "-1" keeps this entry out of the check below and leaves
				// "-1" on names that match no master.
				ConvertGroupMasterData(selectedData);
				selectedData.GroupId = "-1";

				foreach (GroupMasterData masterData in masterList)
				{
					if (masterData.GroupName == selectedData.GroupName)
					{
						// A master is linked only if no selected entry already holds its GroupId,
						// which keeps two link rows for the same master from being inserted.
						bool has = false;

						// リンクを作る前にすでに選択一覧に載っているかどうかをしらべる
						foreach (GroupMasterData tmp in selectedList)
						{
							if (tmp.GroupId == masterData.GroupId)
							{
								has = true;
								break;
							}
						}

						// 選択一覧に載っていなかったので、これから作るリンクが無いことは保障されている。
						if (!has)
						{
							// リンク項目を作成する
							if (groupKind == GroupKind.MyList)
							{
								mylistDao.Insert(data.NameCardId, masterData.GroupId);
							}
							else
							{
								bookmarkDao.Insert(data.NameCardId, masterData.GroupId);
							}

							// The master's ID is written back to the selected entry, so the
							// caller's list shows the stored link.
							selectedData.GroupId = masterData.GroupId;
						}
					}
				}
			}
		}
		/// <summary>
		/// オリジナル名刺画像を取得する
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
        public override System.Drawing.Image GetFrontImageOrg(NameCardData data)
		{
			// No separate original is kept, so this returns the same image as GetFrontImage.
			return GetFrontImage(data);
        }
		/// <summary>
		/// 名刺画像を取得する
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public override System.Drawing.Image GetFrontImage(NameCardData data)
		{
			Open();

			// A missing or empty blob returns null; decryption or decoding failures are logged and
			// also return null, so callers cannot tell a missing image from an unreadable one.
			int nameCardId = int.Parse(data.NameCardId);
			byte[] binary = imageDao.GetImageData(nameCardId);

			if (binary == null || binary.Length == 0)
			{
				return null;
			}

			try
			{
				binary = cipher.DecryptImage(binary);
				return ImageUtility.ToImage(binary);
			}
			catch (Exception e)
			{
				Logger.Error("表面画像読み込み失敗", e);

				return null;
			}
		}
		/// <summary>
		/// オリジナル裏面画像を取得する
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
        public override System.Drawing.Image GetBackImageOrg(NameCardData data)
		{
			// No separate original is kept, so this returns the same image as GetBackImage.
			return GetBackImage(data);
        }
		/// <summary>
		/// 裏面画像を取得する
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
        public override System.Drawing.Image GetBackImage(NameCardData data)
		{
			Open();

			int nameCardId = int.Parse(data.NameCardId);
			byte[] binary = bkImageDao.GetImageData(nameCardId);

			if (binary == null || binary.Length == 0)
			{
				return null;
			}

			try
			{
				binary = cipher.DecryptImage(binary);
				return ImageUtility.ToImage(binary);
			}
			catch (Exception e)
			{
				Logger.Error("裏面画像読み込み失敗", e);

				return null;
			}
		}
		/// <summary>
		/// 手描きメモデータを取得する
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
        public override FreeHandMemoData GetFreeHandMemoData(NameCardData data)
		{
			// 手描きメモを保存されていない
			if (!data.HasFreeHandMemo)
			{
				return null;
			}

			Open();

			// The flag is checked before any database access, so a card without a memo never opens
			// the box.
			int nameCardId = int.Parse(data.NameCardId);
			byte[] binary = teMemoDao.GetImageData(nameCardId);

			if (binary == null || binary.Length == 0)
			{
				return null;
			}

			try
			{
				binary = cipher.DecryptImage(binary);
				return new FreeHandMemoData(binary);
			}
			catch (Exception e)
			{
				Logger.Error("手描きメモデータ解析失敗", e);
				return null;
			}
		}

		/// <summary>
		/// 保存できる名刺枚数の上限を取得する
		/// </summary>
		public override int NameCardSaveMaxCount
		{
			get{ return 9999; }
		}
		/// <summary>
		/// 他人が作成した名刺枚数の上限を取得する
		/// </summary>
		public override int OtherCardSaveMaxCount
		{
			get{ return 9999; }
		}
		/// <summary>
		/// 自分名刺の保存できる上限を取得する
		/// </summary>
		public override int MyCardSaveMaxCount
		{
			get{ return 9999; }
		}

		/// <summary>
		/// 名刺の枚数をDBに反映する
		/// </summary>
		/// <param name="boxId"></param>
		public void UpdateNameCardCount(int boxId)
		{
			// The count comes from the open box's card table but is written to the row for the
			// given boxId, so the two only match when boxId is the open box; every call in this
			// class passes BoxId.
			Open();

			// 正しい件数。
			int recCnt = nameCardDao.GetCount();

			// BOXマスタの件数へ正しい件数を反映する
			folSetDao.UpdateCardCount(boxId, recCnt);
		}
		/// <summary>
		/// 表示順序の最新登録日時をDBに反映する
		/// </summary>
		/// <param name="boxId"></param>
		public void UpdateNewestRegDate(int boxId)
		{
			Open();

			// Same pairing as UpdateNameCardCount: the date is read from the open box's table and
			// written to the given box row.
			string recRegDate = nameCardDao.GetNewestRegDate();

			// BOXマスタの件数へ正しい日時を反映する
			folSetDao.UpdateNewestRegDate(boxId, recRegDate);
		}
		/// <summary>
		/// 郵便番号の文字列長超えがあるかどうかを確認する
		/// </summary>
		/// <returns></returns>
		public override bool IsZipCodeLengthOver
		{
			get
			{
				Open();

				// Any count above zero reports an overflow.
				int cnt = nameCardDao.CountZipCodeLengthOver();

				if (cnt > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// 郵便番号の文字列長超え対応をする
		/// </summary>
		/// <returns></returns>
		public override void UpdateForZipCodeLengthOver()
		{
			Open();

			// The rewrite runs in the open box's card table only.
			nameCardDao.UpdateForZipCodeLengthOver();
		}

        #endregion

		#region グループ
		public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
		{
			// The master tables live in the selected box's DB1 file, so groups are per box and a
			// box must be open.
			Open();

			List<GroupMasterData> list;
			if (groupKind == GroupKind.Bookmark)
			{
				list = bookmarkMasterDao.GetList();

				// 色は、ブックマークの場合もマイリストの場合も表示できるようにする
				// DAO内では見分けが付かないので、「戻り値のタイプをGroupKind」にしている。
				foreach (GroupMasterData data in list)
				{
					// The kind is stamped onto each entry because the DAO rows do not carry it.
					// Each call returns new lists.
					data.GroupKind = (int)groupKind;
				}

				return list;
			}
			else if (groupKind == GroupKind.MyList)
			{
				list = mylistMasterDao.GetList();

				// 同上
				foreach (GroupMasterData data in list)
				{
					data.GroupKind = (int)groupKind;
				}

				return list;
			}

			// Any other kind returns an empty list.
			return new List<GroupMasterData>();
		}
		/// <summary>
		/// グループ（ブックマークかマイリスト）を追加する
		/// </summary>
		/// <param name="groupKind"></param>
		/// <param name="addList"></param>
		public override void AddGroup(GroupKind groupKind, List<GroupMasterData> addList)
		{
			// Calls no Open itself. Names are normalised first, and a master is inserted only when
			// no master with that name exists; existing names leave the entry's GroupId unchanged.
			if (groupKind == GroupKind.Bookmark)
			{
				foreach (GroupMasterData addData in addList)
				{
					ConvertGroupMasterData(addData);

					GroupMasterData first = bookmarkMasterDao.GetDataByName(addData.GroupName);

					// 同じデータが存在しなかった場合
					if (first == null)
					{
						// インサート文生成用に取得する色を決定します　
						if (String.IsNullOrEmpty(addData.ColorCode))
						{
							// An empty color takes the next color code for this kind, and the
							// counter is advanced; a counter of 4 gives color 4 and leaves 5.
							addData.ColorCode = GlobalArea.GetNextColorCode(groupKind).ToString();
							GlobalArea.SetNextColorCode(groupKind, GlobalArea.GetNextColorCode(groupKind) + 1);
						}
						bookmarkMasterDao.Insert(addData);
						// オートインクリメントが取得できたことを
						// 選択一覧の値へ反映させる
						addData.GroupId = bookmarkMasterDao.LastInsertRowId().ToString();
					}
				}
			}
			else if (groupKind == GroupKind.MyList)
			{
				foreach (GroupMasterData addData in addList)
				{
					ConvertGroupMasterData(addData);

					GroupMasterData first = mylistMasterDao.GetDataByName(addData.GroupName);

					// 同じデータが存在しなかった場合
					if (first == null)
					{
						// インサート文生成用に取得する色を決定します　
						if (String.IsNullOrEmpty(addData.ColorCode))
						{
							addData.ColorCode = GlobalArea.GetNextColorCode(groupKind).ToString();
							GlobalArea.SetNextColorCode(groupKind, GlobalArea.GetNextColorCode(groupKind) + 1);
						}
						mylistMasterDao.Insert(addData);
						// オートインクリメントが取得できたことを
						// 選択一覧の値へ反映させる
						addData.GroupId = mylistMasterDao.LastInsertRowId().ToString();
					}
				}
			}
		}
		/// <summary>
		/// グループ（ブックマークかマイリスト）を編集する
		/// </summary>
		/// <param name="groupKind"></param>
		/// <param name="editList"></param>
		/// <remarks>
		/// 指定されたリストの内容で、機種通知番号の全ボックスのデータ削除して、上書きする
		/// </remarks>
		public override void EditGroup(GroupKind groupKind, List<GroupMasterData> editList)
		{
			// Reading the path throws when no box is selected; no Open call is made. Link rows are
			// not touched.
			string fileName = NameCardDatabasePath;

			//ブックマーク・マイリストマスター削除
			foreach (GroupMasterData editData in editList)
			{
				// Every iteration deletes all masters and reinserts the whole list with its given
				// IDs, so the end state is the list as passed; an empty list never enters the loop
				// and leaves the masters as they were.
				if (groupKind == GroupKind.Bookmark)
				{
					bookmarkMasterDao.DeleteAll();

					// マスタが完全にリセットされたので、新しく登録する
					foreach (GroupMasterData data2 in editList)
					{
						bookmarkMasterDao.Insert(data2, data2.GroupId);
					}
				}
				else if (groupKind == GroupKind.MyList)
				{
					mylistMasterDao.DeleteAll();

					// マスタが完全にリセットされたので、新しく登録する
					foreach (GroupMasterData data2 in editList)
					{
						mylistMasterDao.Insert(data2, data2.GroupId);
					}
				}
			}
		}
		/// <summary>
		/// グループ（ブックマーク又はマイリスト）を削除する
		/// </summary>
		/// <param name="groupKind"></param>
		/// <param name="deleteList"></param>
		public override void DeleteGroup(GroupKind groupKind, List<GroupMasterData> deleteList)
		{
			// Each entry removes its master row and every link row that points to it.
			Open();

			if (groupKind == GroupKind.Bookmark)
			{
				//ブックマークリンク削除
				foreach (GroupMasterData deleteData in deleteList)
				{
					bookmarkMasterDao.Delete(deleteData.GroupId);
					bookmarkDao.DeleteByBookmarkId(deleteData.GroupId);
				}
			}
			else if (groupKind == GroupKind.MyList)
			{
				//マイリストリンク削除
				foreach (GroupMasterData deleteData in deleteList)
				{
					mylistMasterDao.Delete(deleteData.GroupId);
					mylistDao.DeleteByMyListId(deleteData.GroupId);
				}
			}
		}
		public override int GroupSaveMaxCount(GroupKind groupKind)
		{
			return 120;
		}


		/// <summary>
		/// 渡されたリストで、ブックマークやマイリストを再登録する
		/// </summary>
		/// <param name="tmpList"></param>
		public override void ReloadGroupRelation(List<NameCardData> tmpList)
		{

			// 参照型コレクションのためCloneしてから使用
			List<NameCardData> clonedList = new List<NameCardData>();
			// Copying the list only separates the loop from the caller's list; the card objects
			// are shared, so clearing and refilling their lists changes the caller's cards.
			clonedList.AddRange(tmpList);

			List<GroupMasterData> bookmarkMasterList = GetGroupMasterList(GroupKind.Bookmark);
			List<GroupMasterData> mylistMasterList = GetGroupMasterList(GroupKind.MyList);

			foreach (NameCardData tmp in clonedList)
			{
				// Clearing first makes this a replacement rather than an append.
				tmp.BookmarkList.Clear();
				tmp.MylistList.Clear();

				List<GroupMasterData> linkMyList = mylistDao.GetListByCardId(tmp.NameCardId);
				List<GroupMasterData> linkBookmark = bookmarkDao.GetListByCardId(tmp.NameCardId);

				foreach (var bookmark in linkBookmark)
				{
					foreach (var master in bookmarkMasterList)
					{
						if (bookmark.GroupId == master.GroupId)
						{
							tmp.BookmarkList.Add(master);
							break;
						}
					}
				}
				foreach (var mylist in linkMyList)
				{
					foreach (var master in mylistMasterList)
					{
						if (mylist.GroupId == master.GroupId)
						{
							tmp.MylistList.Add(master);
							break;
						}
					}
				}
			}
		}

		#endregion

        #region BOX( = 名刺屏風倉庫フォルダ情報)
		/// <summary>
		/// ボックスを取得する
		/// </summary>
		public override int BoxId
		{
			get{ return boxId; }
			set
			{
				// Setting the same value does nothing. A new value closes the box connection and
				// clears the cache before it is stored, and the next Open attaches the new box's
				// files; the settings connection stays open.
				if (this.boxId != value)
				{
					CloseNameCardDatabase();
					ClearCache();

					boxId = value;
				}
			}
		}
        /// <summary>
        /// ボックス上の名称を取得する
        /// </summary>
        public override String BoxName
        {
            get
            {
				// Returns an empty string when no box is selected or no row has the ID; each read
				// queries the box table again through BoxList.
				if (boxId <= 0)
				{
					return string.Empty;
				}

				foreach(Catseye2BoxData boxData in this.BoxList)
				{
					if (boxData.BoxId == boxId)
					{
						return boxData.Name;
					}
				}
				return string.Empty;
            }
        }
		/// <summary>
		/// ボックスのリストを取得する
		/// </summary>
        public override List<Catseye2BoxData> BoxList
        {
			get
			{
				// Each read returns new objects, and changing them does nothing until they are
				// passed to folSetDao.Update.
				Open();
				return folSetDao.GetList();
			}
        }
		/// <summary>
		/// 指定したIDのボックス情報を取得する
		/// </summary>
		/// <param name="boxId"></param>
		/// <returns></returns>
        public override Entity.Catseye2.Catseye2BoxData BoxData(int boxId)
        {
			Open();
			return folSetDao.SelectByBoxId(boxId);
        }

        public override int OnAddBox(string boxName)
        {
			// Calls no Open; folSetDao must already be open. The row is inserted with Current 0
			// and DisplayOrder set to BoxSaveMaxCount, 120, until UpdateBoxDisplayOrder renumbers
			// the list.
			Catseye2BoxData boxData = new Catseye2BoxData();
			boxData.Name = boxName;
			boxData.DisplayOrder = 1;
			boxData.CardCount = 0;
			// データベースの制約へ反するデータになるので、一時的な値を設定する。
			boxData.Current = 0;
			boxData.DisplayOrder = this.BoxSaveMaxCount;

			folSetDao.Insert(boxData);
			// After the insert, the current flag and the display order are fixed across all boxes.
			int newBoxId = folSetDao.LastInsertRowId();

			this.UpdateBoxPrimarySetting();
			this.UpdateBoxDisplayOrder();
			// Switching to the new box closes the old box connection; its six files are created
			// right after, and they are opened by the next Open.
			this.BoxId = newBoxId;

			// ルートパスから名刺データベースの置き場を登録用意する
			this.CreateBoxDatabase(Path.Combine(this.RootPath, "folder"), this.SerialNumber, newBoxId);

			// 登録したボックスIDを返却する。
			return newBoxId;
        }

        public override void UpdateBox(Catseye2BoxData boxData)
        {
			Open();

			folSetDao.Update(boxData);

			// The newest date is refreshed only for the open box, because UpdateNewestRegDate
			// reads the open box's card table.
			if (BoxId > 0 && BoxId == boxData.BoxId)
			{
				UpdateNewestRegDate(boxData.BoxId);
			}
        }

        public override void DeleteBox(Catseye2BoxData boxData)
        {
			// メインのボックスや、現在使用中のボックスかどうかに関わらず削除する
			folSetDao.Delete(boxData.BoxId);

			// Calls no Open. After the row is gone, another box may become current and the display
			// order closes the gap.
			this.UpdateBoxPrimarySetting();
			this.UpdateBoxDisplayOrder();

			// The open box is closed and deselected before its files are deleted, so they are no
			// longer attached to the box connection.
			if (this.BoxId == boxData.BoxId)
			{
				// 今使っているボックスを消したら、ボックス無しにする
				this.CloseNameCardDatabase();
				this.BoxId = -1;
			}

			// The files are removed for the SerialNumber in effect now.
			this.RemoveNameCardDatabase(this.SerialNumber, boxData.BoxId);
		}
		/// <summary>
		/// カレントボックスが見つからなければ先頭のボックスをカレントにする
		/// </summary>
		private void UpdateBoxPrimarySetting()
		{
			// Keeps the first box with Current 1 in list order and clears the flag on later ones;
			// with none, the first box is marked. Flags 0,1,1 become 0,1,0; flags 0,0 become 1,0;
			// an empty list changes nothing.
			bool hasCurrent = false;

			List<Catseye2BoxData> boxList = this.BoxList;
			foreach (Catseye2BoxData boxData in boxList)
			{
				if (hasCurrent == false)
				{
					if (boxData.Current == 1)
					{
						hasCurrent = true;
					}
				}
				else
				{
					if (boxData.Current == 1)
					{
						boxData.Current = 0;
						folSetDao.Update(boxData);
					}
				}
			}

			if (hasCurrent == false)
			{
				if (boxList.Count > 0)
				{
					Catseye2BoxData firstBoxData = boxList[0];
					firstBoxData.Current = 1;
					folSetDao.Update(firstBoxData);
				}
			}
		}
		/// <summary>
		/// DisplayOrderを詰める
		/// </summary>
		private void UpdateBoxDisplayOrder()
		{
			// Renumbers boxes 1 to n in list order and writes only rows whose value changes;
			// orders 1,3,120 become 1,2,3 with two updates.
			int count = 1;
			List<Catseye2BoxData> boxList = this.BoxList;
			foreach (Catseye2BoxData boxData in boxList)
			{
				if (boxData.DisplayOrder != count)
				{
					boxData.DisplayOrder = count;
					folSetDao.Update(boxData);
				}

				count++;
			}
		}
		public override int BoxSaveMaxCount
		{
			get
			{
				return 120;
			}
		}
        #endregion

        #region 制約確認関連
		/// <summary>
		/// 名刺データのレイアウトや文字数の正規化を行う
		/// </summary>
		/// <returns></returns>
		private NameCardData ConvertNameCardData(NameCardData data)
		{
			// Half-width conversion runs before the length cuts, so converted characters are
			// counted at their new form; a zip code of 10 full-width digits becomes 10 half-width
			// digits and is then cut to 9.
			data.ZipCode1 = StringUtility.ConvertToHalfWidth(data.ZipCode1);
			data.ZipCode2 = StringUtility.ConvertToHalfWidth(data.ZipCode2);
			data.Tel1 = StringUtility.ConvertToHalfWidth(data.Tel1);
			data.Tel2 = StringUtility.ConvertToHalfWidth(data.Tel2);
			data.Tel3 = StringUtility.ConvertToHalfWidth(data.Tel3);
			data.Fax1 = StringUtility.ConvertToHalfWidth(data.Fax1);
			data.Fax2 = StringUtility.ConvertToHalfWidth(data.Fax2);
			data.Fax3 = StringUtility.ConvertToHalfWidth(data.Fax3);
			data.Mail1 = StringUtility.ConvertToHalfWidth(data.Mail1);
			data.Mail2 = StringUtility.ConvertToHalfWidth(data.Mail2);
			data.Url1 = StringUtility.ConvertToHalfWidth(data.Url1);
			data.Url2 = StringUtility.ConvertToHalfWidth(data.Url2);

			// These byte limits are the same ones CheckConstraintsStringLength tests.
			data.CompanyName = StringUtility.SubstringByBytes(data.CompanyName, 48);
			data.CompanyNameKana = StringUtility.SubstringByBytes(data.CompanyNameKana, 48);
			data.Name = StringUtility.SubstringByBytes(data.Name, 48);
			data.NameKana = StringUtility.SubstringByBytes(data.NameKana, 48);
			data.Department = StringUtility.SubstringByBytes(data.Department, 48);
			data.Title = StringUtility.SubstringByBytes(data.Title, 48);
			data.Address1 = StringUtility.SubstringByBytes(data.Address1, 200);
			data.Address2 = StringUtility.SubstringByBytes(data.Address2, 200);
			data.Memo = StringUtility.SubstringByBytes(data.Memo, 400);

			// These character limits match the Length checks in CheckConstraintsStringLength.
			data.ZipCode1 = StringUtility.Substring(data.ZipCode1, 0, 9);
			data.ZipCode2 = StringUtility.Substring(data.ZipCode2, 0, 9);
			data.Tel1 = StringUtility.Substring(data.Tel1, 0, 20);
			data.Tel2 = StringUtility.Substring(data.Tel2, 0, 20);
			data.Tel3 = StringUtility.Substring(data.Tel3, 0, 20);
			data.Fax1 = StringUtility.Substring(data.Fax1, 0, 20);
			data.Fax2 = StringUtility.Substring(data.Fax2, 0, 20);
			data.Fax3 = StringUtility.Substring(data.Fax3, 0, 20);
			data.Mail1 = StringUtility.Substring(data.Mail1, 0, 255);
			data.Mail2 = StringUtility.Substring(data.Mail2, 0, 255);
			data.Url1 = StringUtility.Substring(data.Url1, 0, 100);
			data.Url2 = StringUtility.Substring(data.Url2, 0, 100);

			// Characters the Shift_JIS check rejects become a full-width question mark.
			data.CompanyName = StringUtility.ReplaceShiftJISTextOnly(data.CompanyName, '？');
			data.Name = StringUtility.ReplaceShiftJISTextOnly(data.Name, '？');
			data.Department = StringUtility.ReplaceShiftJISTextOnly(data.Department, '？');
			data.Title = StringUtility.ReplaceShiftJISTextOnly(data.Title, '？');
			data.Address1 = StringUtility.ReplaceShiftJISTextOnly(data.Address1, '？');
			data.Address2 = StringUtility.ReplaceShiftJISTextOnly(data.Address2, '？');
			data.Memo = StringUtility.ReplaceShiftJISTextOnly(data.Memo, '？');

			// The two reading fields use the kana check instead, with the same full-width
			// replacement.
			data.CompanyNameKana = StringUtility.ReplaceAcceptTextAllKanaOnly(data.CompanyNameKana, '？');
			data.NameKana = StringUtility.ReplaceAcceptTextAllKanaOnly(data.NameKana, '？');

			// Contact fields keep only ASCII text, and rejected characters become an ASCII
			// question mark.
			data.ZipCode1 = StringUtility.ReplaceAsciiTextOnly(data.ZipCode1, '?');
			data.ZipCode2 = StringUtility.ReplaceAsciiTextOnly(data.ZipCode2, '?');
			data.Tel1 = StringUtility.ReplaceAsciiTextOnly(data.Tel1, '?');
			data.Tel2 = StringUtility.ReplaceAsciiTextOnly(data.Tel2, '?');
			data.Tel3 = StringUtility.ReplaceAsciiTextOnly(data.Tel3, '?');
			data.Fax1 = StringUtility.ReplaceAsciiTextOnly(data.Fax1, '?');
			data.Fax2 = StringUtility.ReplaceAsciiTextOnly(data.Fax2, '?');
			data.Fax3 = StringUtility.ReplaceAsciiTextOnly(data.Fax3, '?');
			data.Mail1 = StringUtility.ReplaceAsciiTextOnly(data.Mail1, '?');
			data.Mail2 = StringUtility.ReplaceAsciiTextOnly(data.Mail2, '?');
			data.Url1 = StringUtility.ReplaceAsciiTextOnly(data.Url1, '?');
			data.Url2 = StringUtility.ReplaceAsciiTextOnly(data.Url2, '?');

			// An empty creation time becomes the current time as yyyy/MM/dd HH:mm:ss.
			data.CreateTime = data.FormattedCreateTime;
			if (data.CreateTime.Length == 0)
			{
				data.CreateTime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			}

			// An empty update time becomes the same placeholder string that CreateDatabase writes
			// for a box's newest date; the contact time gets no default.
			data.UpdateTime = data.FormattedUpdateTime;
			if (data.UpdateTime.Length == 0)
			{
				data.UpdateTime = "####/##/## ##:##:##";
			}
			data.ContactTime = data.FormattedContactTime;

			return data;
		}
		/// <summary>
		/// ブックマーク・マイリストの共通調整
		/// </summary>
		/// <param name="data"></param>
		private void ConvertGroupMasterData(GroupMasterData data)
		{
			// Group names are only character-replaced, not shortened.
			data.GroupName = StringUtility.ReplaceShiftJISTextOnly(data.GroupName, '？');
		}

		/// <summary>
		/// Walks every box in the box table and opens a separate DAO on each box's DB1 file, so
		/// boxes that are not selected are changed too; each DAO is disposed in the finally block.
		/// </summary>
		public void ClearContactTime()
		{
			foreach (var boxData in this.BoxList)
			{
				string fileName = Path.Combine(rootPath, "folder", Catseye3FileNameUtility.GetNameCardFileName(SerialNumber, boxData.BoxId));
				// This connection is separate from the shared box connection and its transaction,
				// even for the box that is open.
				Catseye3NameCardDao nameCardDao = new Catseye3NameCardDao(fileName);

				try
				{
					nameCardDao.Open();
					nameCardDao.ClearContactTime();
				}
				finally
				{
					nameCardDao.Dispose();
				}
			}
		}

		/// <summary>
		/// Same walk over all boxes as ClearContactTime, clearing the update time instead.
		/// </summary>
		public void ClearUpdateTime()
		{
			foreach (var boxData in this.BoxList)
			{
				string fileName = Path.Combine(rootPath, "folder", Catseye3FileNameUtility.GetNameCardFileName(SerialNumber, boxData.BoxId));
				Catseye3NameCardDao nameCardDao = new Catseye3NameCardDao(fileName);

				try
				{
					nameCardDao.Open();
					nameCardDao.ClearUpdateTime();
				}
				finally
				{
					nameCardDao.Dispose();
				}
			}

		}
		
		/// <summary>
		/// Uses the same limits as ConvertNameCardData but only tests them, returning false at the
		/// first field of any card that is too long.
		/// </summary>
		public override bool CheckConstraintsStringLength(List<NameCardData> list)
		{
			foreach (NameCardData data in list)
			{
				// The clone takes the half-width conversion, so the caller's cards are not
				// changed.
				NameCardData testData = data.Clone() as NameCardData;

				// 半角に変換して、文字数確認
				testData.ZipCode1 = StringUtility.ConvertToHalfWidth(testData.ZipCode1);
				testData.ZipCode2 = StringUtility.ConvertToHalfWidth(testData.ZipCode2);
				testData.Tel1 = StringUtility.ConvertToHalfWidth(testData.Tel1);
				testData.Tel2 = StringUtility.ConvertToHalfWidth(testData.Tel2);
				testData.Tel3 = StringUtility.ConvertToHalfWidth(testData.Tel3);
				testData.Fax1 = StringUtility.ConvertToHalfWidth(testData.Fax1);
				testData.Fax2 = StringUtility.ConvertToHalfWidth(testData.Fax2);
				testData.Fax3 = StringUtility.ConvertToHalfWidth(testData.Fax3);
				testData.Mail1 = StringUtility.ConvertToHalfWidth(testData.Mail1);
				testData.Mail2 = StringUtility.ConvertToHalfWidth(testData.Mail2);
				testData.Url1 = StringUtility.ConvertToHalfWidth(testData.Url1);
				testData.Url2 = StringUtility.ConvertToHalfWidth(testData.Url2);

				// バイト数で確認
				if (StringUtility.ByteCount(testData.CompanyName) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.CompanyNameKana) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Name) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.NameKana) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Department) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Title) > 48)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Address1) > 200)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Address2) > 200)
				{
					return false;
				}
				if (StringUtility.ByteCount(testData.Memo) > 400)
				{
					return false;
				}

				// 文字数で確認
				if (StringUtility.Length(testData.ZipCode1) > 9)
				{
					return false;
				}
				if (StringUtility.Length(testData.ZipCode2) > 9)
				{
					return false;
				}
				if (StringUtility.Length(testData.Tel1) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Tel2) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Tel3) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Fax1) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Fax2) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Fax3) > 20)
				{
					return false;
				}
				if (StringUtility.Length(testData.Mail1) > 255)
				{
					return false;
				}
				if (StringUtility.Length(testData.Mail2) > 255)
				{
					return false;
				}
				if (StringUtility.Length(testData.Url1) > 100)
				{
					return false;
				}
				if (StringUtility.Length(testData.Url2) > 100)
				{
					return false;
				}
			}

			// When every card passes, the base class checks run; an empty list goes straight to
			// them.
			return base.CheckConstraintsStringLength(list);
		}
		/// <summary>
		/// Tests the same character rules that ConvertNameCardData applies by replacement, on a
		/// half-width clone of each card, and returns false at the first failing field.
		/// </summary>
		public override bool CheckConstraintsCharacterKind(List<NameCardData> list)
		{
			foreach (NameCardData data in list)
			{
				NameCardData testData = data.Clone() as NameCardData;

				// 半角に変換して、文字種確認
				testData.ZipCode1 = StringUtility.ConvertToHalfWidth(testData.ZipCode1);
				testData.ZipCode2 = StringUtility.ConvertToHalfWidth(testData.ZipCode2);
				testData.Tel1 = StringUtility.ConvertToHalfWidth(testData.Tel1);
				testData.Tel2 = StringUtility.ConvertToHalfWidth(testData.Tel2);
				testData.Tel3 = StringUtility.ConvertToHalfWidth(testData.Tel3);
				testData.Fax1 = StringUtility.ConvertToHalfWidth(testData.Fax1);
				testData.Fax2 = StringUtility.ConvertToHalfWidth(testData.Fax2);
				testData.Fax3 = StringUtility.ConvertToHalfWidth(testData.Fax3);
				testData.Mail1 = StringUtility.ConvertToHalfWidth(testData.Mail1);
				testData.Mail2 = StringUtility.ConvertToHalfWidth(testData.Mail2);
				testData.Url1 = StringUtility.ConvertToHalfWidth(testData.Url1);
				testData.Url2 = StringUtility.ConvertToHalfWidth(testData.Url2);

				// 文字種で確認
				if (!StringUtility.IsShiftJISText(testData.CompanyName))
				{
					return false;
				}
				if (!StringUtility.IsAcceptTextAllKana(testData.CompanyNameKana))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Name))
				{
					return false;
				}
				if (!StringUtility.IsAcceptTextAllKana(testData.NameKana))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Department))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Title))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Address1))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Address2))
				{
					return false;
				}
				if (!StringUtility.IsShiftJISText(testData.Memo))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.ZipCode1))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.ZipCode2))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Tel1))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Tel2))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Tel3))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Fax1))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Fax2))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Fax3))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Mail1))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Mail2))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Url1))
				{
					return false;
				}
				if (!StringUtility.IsAsciiText(testData.Url2))
				{
					return false;
				}
			}

			// The base checks run only after every card has passed the tests above.
			return base.CheckConstraintsCharacterKind(list);
        }
        #endregion
    }
}
