/*
 * Stores name cards for one serial number: a settings database holds the boxes and their card
 * counts, and each box has its own database whose main file has four companion files attached to
 * the same connection. Open lazily opens the settings side, then the box side only when BoxId is
 * positive; it refuses a box whose five set records disagree, then builds the cipher from the
 * box's serial number. Reads decrypt records and images and map them to NameCardData, while writes
 * normalize, truncate and encrypt them. The full card list is cached until BoxId changes, and
 * OnBegin, Commit and Rollback drive transactions on both connections.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// Catseye2 名刺データベース管理クラス
	/// </summary>
	
	public partial class Catseye2NameCardDatabaseModel : NameCardDatabaseModel
	{
		/// <summary>
		/// Every card of the open box, filled by GetNameCardList. Null means not loaded yet;
		/// ClearCache, a BoxId change and a cancelled load all reset it to null.
		/// </summary>
		private List<NameCardData> cachedNameCardList;

		/// <summary>
		/// Encrypts and decrypts card records and images. It is created from the box database's
		/// serial number in OpenNameCardDatabase, so it is only set once a box has been opened.
		/// </summary>
		private DBCipher cipher;

		// Catseye2 名刺データベースアクセス用インスタンス
		private Catseye2NameCardDao nameCardDao;

		/// <summary>
		/// This and the other card-side DAOs below are all built on the box database's connection,
		/// and are null whenever no box is open.
		/// </summary>
		private Catseye2BookmarkDao bookmarkDao;

		private Catseye2BookmarkMasterDao bookmarkMasterDao;

		private Catseye2MyListDao mylistDao;

		private Catseye2MyListMasterDao mylistMasterDao;

		private Catseye2Thumb1Dao thumb1Dao;

		private Catseye2Thumb6Dao thumb6Dao;

		private Catseye2ImageDao imageDao;

		private Catseye2BkImageDao bkImageDao;
		// Catseye2 設定データベースアクセス用インスタンス
		private Catseye2ComSetDao comSetDao;

		/// <summary>
		/// Owns the settings database connection; comSetDao, folSetDao and dbSetDaoSets are built
		/// on it, and its transaction is the settings half of OnBegin, Commit and Rollback.
		/// </summary>
		private Catseye2SysSetDao sysSetDao;

		private Catseye2FolSetDao folSetDao;

		/// <summary>
		/// Set record of the settings database, bound under the schema name main.
		/// </summary>
		private Catseye2DBSetDao dbSetDaoSets;

		/// <summary>
		/// Owns the box database connection and reads the main file's set record; DB2 to DB5 below
		/// share this connection under the attached schema names.
		/// </summary>
		private Catseye2DBSetDao dbSetDaoDB1;

		private Catseye2DBSetDao dbSetDaoDB2;

		private Catseye2DBSetDao dbSetDaoDB3;

		private Catseye2DBSetDao dbSetDaoDB4;

		private Catseye2DBSetDao dbSetDaoDB5;

		/// <summary>
		/// Only filled by the device constructor.
		/// </summary>
		private DriveInfo driveInfo;

		/// <summary>
		/// Folder holding CurSerialNo.txt, the *_Sets.db files and the box databases.
		/// </summary>
		private string rootPath;
		private string serialNumberFilePath;
		/// <summary>
		/// Selected box; zero or less means none, which keeps the box database closed.
		/// </summary>
		private int boxId;

		#region プロパティ

		/// <summary>
		/// Exposes the cached list to the base class; null until GetNameCardList has finished a
		/// full load.
		/// </summary>
		protected override List<NameCardData> CachedNameCardList
		{
			get { return cachedNameCardList; }
		}
		
		#endregion


		#region データベース管理処理

		/// <summary>
		/// Settings come first because both database paths are built from SerialNumber, and the box
		/// path also needs boxId. Both steps skip objects that are already open, so calling Open
		/// before every access reuses the existing connections.
		/// </summary>
		private void Open()
		{
			OpenSettingDatabase();
			OpenNameCardDatabase();
		}

		/// <summary>
		/// Opens the settings file once and hangs the other settings DAOs off its connection; each
		/// one is created only if null, so repeated calls reuse them.
		/// </summary>
		protected virtual void OpenSettingDatabase()
		{
			// 設定データベースアクセス用オブジェクトを生成する
			if (sysSetDao == null)
			{
				sysSetDao = new Catseye2SysSetDao(SettingDatabasePath);
				sysSetDao.Open();
			}
			if (comSetDao == null)
			{
				comSetDao = new Catseye2ComSetDao(sysSetDao.Connection);
			}
			if (folSetDao == null)
			{
				folSetDao = new Catseye2FolSetDao(sysSetDao.Connection);
			}
			if (dbSetDaoSets == null)
			{
				dbSetDaoSets = new Catseye2DBSetDao(sysSetDao.Connection, "main");
			}
		}

		/// <summary>
		/// Runs only when a box is selected and its database is not yet open. All card-side DAOs
		/// are built on the main file's connection before it is opened. The four companion files
		/// are then attached under the names DB2 to DB5, which the DB2 to DB5 set DAOs read.
		/// </summary>
		private void OpenNameCardDatabase()
		{
			// 名刺データベースアクセス用オブジェクトを生成する
			if (BoxId > 0 && dbSetDaoDB1 == null)
			{
                string dbFilePath = NameCardDatabasePath;
                dbSetDaoDB1 = new Catseye2DBSetDao(dbFilePath, "main");
				nameCardDao = new Catseye2NameCardDao(dbSetDaoDB1.Connection);
				bookmarkDao = new Catseye2BookmarkDao(dbSetDaoDB1.Connection);
				bookmarkMasterDao = new Catseye2BookmarkMasterDao(dbSetDaoDB1.Connection);
				mylistDao = new Catseye2MyListDao(dbSetDaoDB1.Connection);
				mylistMasterDao = new Catseye2MyListMasterDao(dbSetDaoDB1.Connection);
				thumb1Dao = new Catseye2Thumb1Dao(dbSetDaoDB1.Connection);
				dbSetDaoDB2 = new Catseye2DBSetDao(dbSetDaoDB1.Connection, "DB2");
				thumb6Dao = new Catseye2Thumb6Dao(dbSetDaoDB1.Connection);
				dbSetDaoDB3 = new Catseye2DBSetDao(dbSetDaoDB1.Connection, "DB3");
				imageDao = new Catseye2ImageDao(dbSetDaoDB1.Connection);
				dbSetDaoDB4 = new Catseye2DBSetDao(dbSetDaoDB1.Connection, "DB4");
				bkImageDao = new Catseye2BkImageDao(dbSetDaoDB1.Connection);
				dbSetDaoDB5 = new Catseye2DBSetDao(dbSetDaoDB1.Connection, "DB5");
				dbSetDaoDB1.Open();
                // Each step drops the last six characters of the previous path and appends a
                // six-character suffix. For a path P followed by six characters, the results are
                // P+DB2.db, P+DB3.db, P+DB4.db and P+DB5.db. This relies on the main file name
                // ending in exactly six replaceable characters.
                dbFilePath = dbFilePath.Substring(0, dbFilePath.Length - 6) + "DB2.db";
                dbSetDaoDB1.Attach(dbFilePath, "DB2");
                dbFilePath = dbFilePath.Substring(0, dbFilePath.Length - 6) + "DB3.db";
                dbSetDaoDB1.Attach(dbFilePath, "DB3");
                dbFilePath = dbFilePath.Substring(0, dbFilePath.Length - 6) + "DB4.db";
                dbSetDaoDB1.Attach(dbFilePath, "DB4");
                dbFilePath = dbFilePath.Substring(0, dbFilePath.Length - 6) + "DB5.db";
                dbSetDaoDB1.Attach(dbFilePath, "DB5");
				// On a mismatch, everything just opened is closed before the exception is thrown,
				// so the next Open retries from scratch instead of finding a half-opened box.
				if (!CheckDBSetData())
				{
					CloseNameCardDatabase();
					throw new BriterelException(BriterelErrorCode.DatabaseError, "参照整合性情報　不一致");
				}
                // SerialNumber を設定して、暗号・複合化処理クラスを作成する
                string serial = dbSetDaoDB1.GetData().SerialNumber;
                // The cipher is built from the main file's serial number, which CheckDBSetData has
                // just shown to be equal in all five files.
                cipher = new DBCipher(serial);
			}
		}

        /// <summary>
        /// Called from OnDispose; closes the settings side first, then the box side.
        /// </summary>
        private void Close()
		{
			CloseSettingDatabase();
			CloseNameCardDatabase();
		}

		/// <summary>
		/// Disposes each settings DAO that is open and sets it to null, so a later
		/// OpenSettingDatabase recreates it; calling this again does nothing.
		/// </summary>
		protected virtual void CloseSettingDatabase()
		{
			// 設定データベースアクセス用オブジェクトを解放する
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
		/// Disposes every box-side object and sets it to null. Nulling dbSetDaoDB1 is what lets
		/// OpenNameCardDatabase run again, for example after BoxId changes. The cipher is left as
		/// it is and is replaced on the next open.
		/// </summary>
		private void CloseNameCardDatabase()
		{
			// 名刺データベースアクセス用オブジェクトを解放する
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
		}

		/// <summary>
		/// Reads the set record from the main file and from each attached file, then compares
		/// records two to five against the first; any difference in SerialNumber or HashId returns
		/// false. For example, serials A, A, A, B, A fail at the fourth record. The box database
		/// must already be opened and attached.
		/// </summary>
		protected bool CheckDBSetData()
		{
			List<Catseye2DBSetData> list = new List<Catseye2DBSetData>();
			list.Add(dbSetDaoDB1.GetData());
			list.Add(dbSetDaoDB2.GetData());
			list.Add(dbSetDaoDB3.GetData());
			list.Add(dbSetDaoDB4.GetData());
			list.Add(dbSetDaoDB5.GetData());
			Catseye2DBSetData current = list[0];
			for (int i = 1; i < list.Count; i++)
			{
				if (current.SerialNumber != list[i].SerialNumber)
				{
					return false;
				}
				if (current.HashId != list[i].HashId)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		/// <summary>
		/// For a stock folder, the root is the stock's path joined with its name.
		/// </summary>
		internal Catseye2NameCardDatabaseModel(StockManagementData stockData)
			: base(stockData)
		{
			this.rootPath = Path.Combine(stockData.Path, stockData.StockName);
			this.serialNumberFilePath = Path.Combine(rootPath, "CurSerialNo.txt");
		}

		/// <summary>
		/// For a device, the root is the PITREC2 folder under the device root, and the drive info
		/// is taken at construction.
		/// </summary>
		internal Catseye2NameCardDatabaseModel(DeviceManagementData deviceData)
			: base(deviceData)
		{
			this.rootPath = Path.Combine(deviceData.RootPath, "PITREC2");
			this.serialNumberFilePath = Path.Combine(rootPath, "CurSerialNo.txt");
			this.driveInfo = GetDriveInfo();
		}

		/// <summary>
		/// Only sets the root. serialNumberFilePath and driveInfo stay null, so reading
		/// CurSerialNo.txt is not set up by this constructor.
		/// </summary>
		internal Catseye2NameCardDatabaseModel(string rootPath)
		{
			this.rootPath = rootPath;
		}

		/// <summary>
		/// Builds a new array of 35 column headers on every read.
		/// </summary>
		public override string[] ItemNames
		{
			get 
			{
				return new string[]
				{
					"No.",
					"スター",
					"会社名",
					"会社名読み",
					"氏名",
					"氏名読み",
					"部署",
					"肩書き",
					"郵便番号",
					"住所",
					"郵便番号２",
					"住所２",
					"電話番号",
					"電話番号２",
					"電話番号３",
					"FAX番号",
					"FAX番号２",
					"FAX番号３",
					"URL",
					"URL２",
					"Eメール",
					"Eメール２",
					"登録日",
					"メモ",
					"しおり",
					"倉庫設定",
					"マイリスト",
					"閲覧履歴",
					"マイ名刺設定",
					"マイ名刺番号",
					"送信対象",
					"表面縦横",
					"裏面縦横",
					"名刺画像ファイル名（表面）",
					"名刺画像ファイル名（裏面）"
				};
			}
		}


		public override DriveInfo DriveInfo
		{
			get { return driveInfo; }
		}

		public override string RootPath
		{
			get
			{
				return this.rootPath;
			}
		}
		/// <summary>
		/// 設定データベースファイルパス
		/// </summary>
		private string SettingDatabasePath
		{
			get
			{
                // Example: serial 1234 gives 1234_Sets.db under rootPath. SerialNumberList
                // reverses this by stripping the _Sets.db suffix.
                string nameCardDatabaseName = SerialNumber + "_Sets.db";
                string settingDatabasePath = Path.Combine(this.rootPath, nameCardDatabaseName);
				return settingDatabasePath;
			}
		}

		/// <summary>
		/// 名刺データベースファイルパス
		/// </summary>
		protected virtual string NameCardDatabasePath
		{
			get
			{
				// Guards every caller that reads this path before using the box DAOs: with no box
				// selected it throws InvalidOperationException instead of returning a path.
				if (boxId <= 0)
				{
					throw new InvalidOperationException("ボックスIDが指定されていない");
				}
                string boxDatabaseName = Catseye2FileNameUtility.GetNameCardFileName(SerialNumber, boxId);
                string boxDatabasePath = Path.Combine(this.rootPath, boxDatabaseName);
				return boxDatabasePath;
			}
		}

		/// <summary>
		/// リムーバブルメディアのシリアル番号を取得する
		/// </summary>
		/// <returns></returns>
		public override string SerialNumber
		{
			get 
			{
				// An explicitly chosen CurrentSerialNumber wins and is copied into whichever of
				// stockData or deviceData is set. Otherwise the stored serial is used, and the
				// first line of CurSerialNo.txt is read only when that serial is empty. With
				// neither data object set, the result is null.
				if (!string.IsNullOrEmpty(CurrentSerialNumber))
				{
					string sn = CurrentSerialNumber;
					if (stockData != null)
					{
						stockData.SerialNumber = sn;
					}
					else if (deviceData != null)
					{
						deviceData.SerialNumber = sn;
					}
					return sn;
				}
				if (stockData != null)
				{
					if(string.IsNullOrEmpty(stockData.SerialNumber))
					{
						stockData.SerialNumber = GetSerialNumber();
					}
					return stockData.SerialNumber;
				}
				else if (deviceData != null)
				{
					if (string.IsNullOrEmpty(deviceData.SerialNumber))
					{
						deviceData.SerialNumber = GetSerialNumber();
					}
					return deviceData.SerialNumber;
				}
				return null;
			}
		}

		protected override string GetSerialNumber()
		{
			// Returns only the first line; an empty file gives null from ReadLine.
			using (StreamReader sr = new StreamReader(serialNumberFilePath))
			{
				return sr.ReadLine();
			}
		}

		public override List<string> SerialNumberList
		{
			get
			{
				// A missing folder yields an empty list rather than an exception from GetFiles.
				if (!Directory.Exists(rootPath))
				{
					return new List<string>();
				}
                
                // Sets パターン
				string[] fileArray = Directory.GetFiles(rootPath, "*_Sets.db");
                List<string> serialNumberList = new List<string>();
				foreach (string file in fileArray)
				{
					string fileName = Path.GetFileName(file);
					// Cuts the eight-character suffix, so 1234_Sets.db yields 1234.
					serialNumberList.Add(fileName.Substring(0, fileName.Length - "_Sets.db".Length));
				}
				return serialNumberList;
			}
		}

		public override string CurrentSerialNumber
		{
			get
			{
				return currentSerialNumber;
			}
			set
			{
				currentSerialNumber = value;
			}
		}

		public override string OrgSerialNumber
		{
			get
			{
				// Always rereads CurSerialNo.txt, ignoring both CurrentSerialNumber and the stored
				// serial.
				return GetSerialNumber();
			}
		}

		public override int NameCardSaveMaxCount
		{
			// 9999 + 6 = 10005.
			get { return OtherCardSaveMaxCount + MyCardSaveMaxCount; }
		}

		public override int OtherCardSaveMaxCount
		{
			get { return 9999; }
		}

		public override int MyCardSaveMaxCount
		{
			get { return 6; }
		}

		protected override void ClearCache()
		{
			cachedNameCardList = null;
		}

		/// <summary>
		/// Rolls back uncommitted work on both connections before closing, so only committed
		/// changes survive disposal.
		/// </summary>
		protected override void OnDispose()
		{
			Rollback();
			Close();
		}

		/// <summary>
		/// Opens first so the transactions start on live connections. The box transaction starts
		/// only if a box is selected and its database was opened.
		/// </summary>
		protected override void OnBegin()
		{
			//データベースのオープン
			Open();

			// トランザクションの開始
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
		/// The two connections commit one after the other, settings first.
		/// </summary>
		public override void Commit()
		{
			// トランザクションのコミット
			if (sysSetDao != null)
			{
				sysSetDao.Commit();
			}
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.Commit();
			}
		}

		public override void Rollback()
		{
			// トランザクションのロールバック
			if (sysSetDao != null)
			{
				sysSetDao.Rollback();
			}
			if (dbSetDaoDB1 != null)
			{
				dbSetDaoDB1.Rollback();
			}
		}

		public override int BoxId
		{
			get
			{
				return boxId;
			}
			set
			{
				// A new value closes the box database and drops the cache, so the next Open
				// attaches the new box's files. Setting the same value keeps both.
				if (boxId != value)
				{
					CloseNameCardDatabase();
					ClearCache();
					boxId = value;
				}
			}
		}

		public override string BoxName
		{
			get
			{
				// Looks the name up in the settings box list. The result is empty when no box is
				// selected or when the id is not in the list.
				if (boxId <= 0)
				{
					return string.Empty;
				}
				foreach(Catseye2BoxData data in BoxList)
				{
					if (data.BoxId == boxId)
					{
						return data.Name;
					}
				}
				return string.Empty;
			}
		}

		public override List<Catseye2BoxData> BoxList
		{
			get 
			{
				// Only the settings side is needed here, but Open also opens the box database when
				// a box is selected.
				Open();
				return folSetDao.GetList();
			}
		}

		public override Catseye2BoxData BoxData(int boxId)
		{
			Open();
			return folSetDao.SelectByBoxId(boxId);
		}

		public override int BoxSaveMaxCount
		{
			get
			{
				return 120;
			}
		}

		/// <summary>
		/// Inserts the box row, fixes the current-box flag and display orders across all boxes,
		/// switches to the new box and creates its database files. DisplayOrder is set to
		/// BoxSaveMaxCount, which is 120, until UpdateBoxDisplayOrder renumbers all rows.
		/// </summary>
		public override int OnAddBox(string boxName)
		{
			Catseye2BoxData data = new Catseye2BoxData();
			data.Name = boxName;
			data.DisplayOrder = 1;
			data.CardCount = 0;
			data.Current = 0;
			data.DisplayOrder = this.BoxSaveMaxCount;
			
			folSetDao.Insert(data);
			// The new row's id becomes the box id, read right after the insert.
			int boxId = folSetDao.LastInsertRowId();
			UpdateBoxPrimarySetting();
			UpdateBoxDisplayOrder();
			// Setting BoxId closes any previously open box database and clears the cache before
			// the new box's files are created.
			this.BoxId = boxId;
			CreateBoxDatabase(this.RootPath, SerialNumber, boxId);
			return boxId;
		}

		/// <summary>
		/// Leaves at most one box with Current set, and exactly one when boxes exist. The first one
		/// found in BoxList order stays, later ones are cleared, and if none is set the first box
		/// gets it. Example: flags 0,1,1 become 0,1,0, and flags 0,0 become 1,0.
		/// </summary>
		private void UpdateBoxPrimarySetting()
		{
			bool found = false;
			List<Catseye2BoxData> list = this.BoxList;
			foreach (Catseye2BoxData data in list)
			{
				if (!found)
				{
					if (data.Current == 1)
					{
						found = true;
					}
				}
				else
				{
					if (data.Current == 1)
					{
						data.Current = 0;
						folSetDao.Update(data);
					}
				}
			}
			if (!found && list.Count > 0)
			{
				Catseye2BoxData data = list[0];
				data.Current = 1;
				folSetDao.Update(data);
			}
		}

		/// <summary>
		/// Renumbers boxes 1, 2, 3 and so on in BoxList order, writing only rows whose order
		/// changes; orders 1,120 become 1,2.
		/// </summary>
		private void UpdateBoxDisplayOrder()
		{
			int displayOrder = 1;
			List<Catseye2BoxData> list = this.BoxList;
			foreach (Catseye2BoxData data in list)
			{
				if (data.DisplayOrder != displayOrder)
				{
					data.DisplayOrder = displayOrder;
					folSetDao.Update(data);
				}
				displayOrder++;
			}
		}

		/// <summary>
		/// Requires a selected box, because the DAOs and cipher used here are only created when one
		/// is open. int.Parse throws FormatException for a non-numeric id.
		/// </summary>
		public override NameCardData GetNameCardData(string nameCardId)
		{
			Open();

			// 名刺データベースからデータを取得する
			Catseye2NameCardData data = nameCardDao.GetData(int.Parse(nameCardId));
			List<GroupMasterData> bookmarkMasterList = new List<GroupMasterData>();
			List<GroupMasterData> mylistMasterList = new List<GroupMasterData>();
			// Group masters are read once and matched by id below. Link rows whose id has no
			// master entry are dropped from the result.
			bookmarkMasterList.AddRange(GetGroupMasterList(GroupKind.Bookmark));
			mylistMasterList.AddRange(GetGroupMasterList(GroupKind.MyList));
			data = cipher.DecryptNameCardData(data);
			data.BoxId = boxId;
			data.MyList = mylistDao.GetListByCardId(data.MemoNumber);
			foreach (Catseye2MyListData mylistData in data.MyList)
			{
				mylistData.BoxId = boxId;
			}
			data.Bookmark = bookmarkDao.GetListByCardId(data.MemoNumber);
			foreach (Catseye2BookmarkData bookmarkData in data.Bookmark)
			{
				bookmarkData.BoxId = boxId;
			}
			// Mapped before the group lists are filled, since Catseye2ToBriterel does not copy
			// bookmarks or my lists.
			NameCardData ret = Catseye2ToBriterel(data);
			foreach (Catseye2BookmarkData bookmarkData in data.Bookmark)
			{
				foreach(GroupMasterData groupData in bookmarkMasterList)
				{
					if (BookmarkToGroupMaster(bookmarkData).GroupId == groupData.GroupId)
					{
						ret.BookmarkList.Add(groupData);
						break;
					}
				}
			}
			foreach(Catseye2MyListData mylistData in data.MyList)
			{
				foreach(GroupMasterData groupData in mylistMasterList)
				{
					if (MyListToGroupMaster(mylistData).GroupId == groupData.GroupId)
					{
						ret.MylistList.Add(groupData);
						break;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Without a box, returns a new empty list that is not cached. Otherwise returns the shared
		/// cached list, or streams cards with OpenQuery and Next, decrypting and converting each
		/// one and loading group links in batches of 100.
		/// </summary>
		public override List<NameCardData> GetNameCardList()
		{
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
			string dbFilePath = NameCardDatabasePath;
			int total = this.NameCardCount;

			nameCardDao.OpenQuery();
			try
			{
				List<NameCardData> subList = new List<NameCardData>();
				while (true)
				{
					// Cancelling drops the partial cache, so the next call reloads from the start.
					if (CancellationPending)
					{
						cachedNameCardList = null;
						return new List<NameCardData>();
					}

					// 名刺情報を取得する
					Catseye2NameCardData data = nameCardDao.Next();
					if (data == null)
					{
						break;
					}
					data = cipher.DecryptNameCardData(data);
					data.BoxId = boxId;
					NameCardData dest = Catseye2ToBriterel(data);
					subList.Add(dest);
					// Batching limits ReloadGroupRelation's master reads to one pair per 100
					// cards. With total 250, progress reports 40 and 80; the last 50 cards are
					// added after the loop without a report.
					if (subList.Count >= 100)
					{
						ReloadGroupRelation(subList);
						cachedNameCardList.AddRange(subList);
						subList.Clear();
						if (total > 0)
						{
							// Multiplying first keeps integer division from rounding to 0: 100 of
							// 250 cards gives 10000 / 250 = 40.
							ReportProgress(cachedNameCardList.Count * 100 / total);
						}
					}
				}
				if (subList.Count > 0)
				{
					ReloadGroupRelation(subList);
					cachedNameCardList.AddRange(subList);
				}
			}
			finally
			{
				// Closes the query on every exit, including cancellation and exceptions.
				nameCardDao.CloseQuery();
			}
			return cachedNameCardList;
		}

		/// <summary>
		/// マイ名刺の一覧を取得する
		/// </summary>
		protected List<NameCardData> GetMyCardList()
		{
			if (boxId <= 0)
			{
				return new List<NameCardData>();
			}

			// Filters the full list, so this loads and caches every card of the box when the cache
			// is empty.
			List<NameCardData> myCardList = new List<NameCardData>();
			foreach (NameCardData data in GetNameCardList())
			{
				if (data.MyCard)
				{
					myCardList.Add(data);
				}
			}
			return myCardList;
		}

		/// <summary>
		/// Catseye2 名刺情報を共通の名刺情報へ変換する
		/// </summary>
		private NameCardData Catseye2ToBriterel(Catseye2NameCardData data)
		{
			// DeviceId is fixed at 2 for every card built here. A flag counts as set only when its
			// mark equals 1, except Enabled, which is true only when WarehouseMark is 0.
			NameCardData dest = new NameCardData();
			dest.BoxId = data.BoxId;
			dest.NameCardId = data.MemoNumber.ToString();
			dest.DeviceId = 2;
			dest.CompanyName = data.CompanyName;
			dest.CompanyNameKana = data.CompanyNameKana;
			dest.Name = data.Name;
			dest.NameKana = data.NameKana;
			dest.Department = data.Department;
			dest.DisplayOrder = data.MyCardDisplayNumber;
			dest.Title = data.Title;
			dest.Address1 = data.Address1;
			dest.Address2 = data.Address2;
			dest.ZipCode1 = data.PostalCode1;
			dest.ZipCode2 = data.PostalCode2;
			dest.Tel1 = data.Phone1;
			dest.Tel2 = data.Phone2;
			dest.Tel3 = data.Phone3;
			dest.Fax1 = data.Fax1;
			dest.Fax2 = data.Fax2;
			dest.Fax3 = data.Fax3;
			dest.Mail1 = data.Mail1;
			dest.Mail2 = data.Mail2;
			dest.Url1 = data.Url1;
			dest.Url2 = data.Url2;
			dest.Memo = data.Memo;
			// Creation time comes from the booking date and update time from the view history
			// date; BriterelToCatseye2 maps them back the same way.
			dest.CreateTime = data.BookingDateString;
			dest.UpdateTime = data.ViewHistoryDateString;

			// 各種マークの変換
			dest.Star = (data.StarMark == 1);
			dest.Enabled = (data.WarehouseMark == 0);
			dest.MyCard = (data.MyCardMark == 1);
			dest.HasBackImage = (data.BackImageMark == 1);
			dest.SendTarget = (data.MarkerMark == 1);
			dest.FrontImageAngle = data.FrontImageAngle;
			dest.BackImageAngle = data.BackImageAngle;
			return dest;
		}

		public override Image GetFrontImageOrg(NameCardData data)
		{
			return GetFrontImage(data);
		}

		/// <summary>
		/// Reads the 800x480 front image written by OnAddNameCardData and OnChangeFrontImage. A
		/// missing row gives the placeholder image; a decryption or conversion failure is logged
		/// and also gives the placeholder.
		/// </summary>
		public override Image GetFrontImage(NameCardData data)
		{
			Open();
			int memoNumber = int.Parse(data.NameCardId);
			byte[] imageData = imageDao.GetImageData(memoNumber);

			// データ変換
			if (imageData == null)
			{
				// 画像が存在しない
				return Resources.thumbnail_noimage;
			}
			try
			{
				imageData = cipher.DecryptImage(imageData);
			
				// 名刺画像を作成する
				return ImageUtility.ToImage(imageData);
			}
			catch (Exception ex)
			{
				Logger.Error("画像読み込み失敗", ex);
			}
			return Resources.thumbnail_noimage;
		}

		public override Image GetBackImageOrg(NameCardData data)
		{
			return GetBackImage(data);
		}

		/// <summary>
		/// Unlike the front image, a missing or empty row returns null rather than a placeholder,
		/// and failures in decryption or conversion are not caught here.
		/// </summary>
		public override Image GetBackImage(NameCardData data)
		{
			Open();
			int memoNumber = int.Parse(data.NameCardId);
			byte[] imageData = bkImageDao.GetImageData(memoNumber);

			// データ変換
			if (imageData == null || imageData.Length == 0)
			{
				// 画像が存在しない
				return null;
			}
			else
			{
				imageData = cipher.DecryptImage(imageData);
				return ImageUtility.ToImage(imageData);
			}
		}

		public override int NameCardCount
		{
			get 
			{
				// Checks CurrentSerialNumber, not SerialNumber, so the count is 0 until a serial
				// has been chosen explicitly. With a box selected it counts that box from the
				// settings database; otherwise it counts all boxes.
				if (CurrentSerialNumber == null)
				{
					return 0;
				}
				Open();
				if (boxId > 0)
				{
					return folSetDao.SelectNameCardCountByBoxId(boxId);
				}
                return folSetDao.SelectNameCardCount();
			}
		}
		public override int TotalNameCardCount
		{
			get
			{
				Open();
                return folSetDao.SelectNameCardCount();
			}
		}

		public override int MyCardCount 
		{
			get 
			{
				// Needs an open box; nameCardDao is null otherwise.
				Open();
				return nameCardDao.GetMyCardCount();
			}
		}

		/// <summary>
		/// Converts the card, then turns its bookmark and my-list groups into Catseye2 records;
		/// group ids that are not numeric become -1.
		/// </summary>
		private Catseye2NameCardData DataSettings(NameCardData data)
		{
			Catseye2NameCardData dest = BriterelToCatseye2(data);
			List<Catseye2BookmarkData> bookmarkList = new List<Catseye2BookmarkData>();
			List<Catseye2MyListData> mylistList = new List<Catseye2MyListData>();
			foreach (GroupMasterData groupData in data.BookmarkList)
			{
				bookmarkList.Add(GroupMasterToBookmark(groupData));
			}
			foreach (GroupMasterData groupData in data.MylistList)
			{
				mylistList.Add(GroupMasterToMyList(groupData));
			}
			dest.Bookmark = bookmarkList;
			dest.MyList = mylistList;
			return dest;
		}

		/// <summary>
		/// 共通の名刺情報を Catseye2 名刺情報へ変換する
		/// </summary>
		protected Catseye2NameCardData BriterelToCatseye2(NameCardData data)
		{
			// 全角・半角への変換
			data.CompanyName = StringUtility.ConvertToFullWidth(data.CompanyName);
			// The steps run in order on the caller's object: width conversion first, then
			// truncation, then replacement of unaccepted characters, so the length limits apply to
			// the converted text. The input NameCardData is changed in place, not just the
			// returned record.
			data.CompanyNameKana = StringUtility.ConvertToFullWidth(data.CompanyNameKana);
			data.Name = StringUtility.ConvertToFullWidth(data.Name);
			data.NameKana = StringUtility.ConvertToFullWidth(data.NameKana);
			data.Department = StringUtility.ConvertToFullWidth(data.Department);
			data.Title = StringUtility.ConvertToFullWidth(data.Title);
			data.Address1 = StringUtility.ConvertToFullWidth(data.Address1);
			data.Address2 = StringUtility.ConvertToFullWidth(data.Address2);
			data.Memo = StringUtility.ConvertToFullWidth(data.Memo);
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

			// 日時・マークの補正
			data.CreateTime = data.FormattedCreateTime;
			// An empty formatted creation time is replaced by the current local time, so a stored
			// card always gets a booking date.
			if (data.CreateTime.Length == 0)
			{
				data.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			}
			data.UpdateTime = data.FormattedUpdateTime;
			data.ContactTime = "";
			// Stars and display orders are kept only where they apply: my cards lose the star, and
			// other cards get display order 0.
			data.Star = data.Star && !data.MyCard;
			data.DisplayOrder = data.MyCard ? data.DisplayOrder : 0;

			// 文字数の制限
			data.CompanyName = StringUtility.Substring(data.CompanyName, 0, 24);
			data.CompanyNameKana = StringUtility.Substring(data.CompanyNameKana, 0, 24);
			data.Name = StringUtility.Substring(data.Name, 0, 24);
			data.NameKana = StringUtility.Substring(data.NameKana, 0, 24);
			data.Department = StringUtility.Substring(data.Department, 0, 24);
			data.Title = StringUtility.Substring(data.Title, 0, 24);
			data.Address1 = StringUtility.Substring(data.Address1, 0, 100);
			data.Address2 = StringUtility.Substring(data.Address2, 0, 100);
			data.Memo = StringUtility.Substring(data.Memo, 0, 200);
			data.ZipCode1 = StringUtility.Substring(data.ZipCode1, 0, 20);
			data.ZipCode2 = StringUtility.Substring(data.ZipCode2, 0, 20);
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

			// 使用できない文字の置換
			data.CompanyName = StringUtility.ReplaceAcceptTextOnly(data.CompanyName, '？');
			data.CompanyNameKana = StringUtility.ReplaceAcceptTextKanaOnly(data.CompanyNameKana, '？');
			data.Name = StringUtility.ReplaceAcceptTextOnly(data.Name, '？');
			data.NameKana = StringUtility.ReplaceAcceptTextKanaOnly(data.NameKana, '？');
			data.Department = StringUtility.ReplaceAcceptTextOnly(data.Department, '？');
			data.Title = StringUtility.ReplaceAcceptTextOnly(data.Title, '？');
			data.Address1 = StringUtility.ReplaceAcceptTextOnly(data.Address1, '？');
			data.Address2 = StringUtility.ReplaceAcceptTextOnly(data.Address2, '？');
			data.Memo = StringUtility.ReplaceAcceptTextOnly(data.Memo, '？');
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

			// Catseye2 名刺情報の作成
			Catseye2NameCardData dest = new Catseye2NameCardData();
			// An empty or non-numeric id leaves MemoNumber at 0.
			int memoNumber = 0;
			if (!string.IsNullOrEmpty(data.NameCardId))
			{
				int.TryParse(data.NameCardId, out memoNumber);
			}
			dest.MemoNumber = memoNumber;
			dest.BoxId = data.BoxId;
			dest.CompanyName = data.CompanyName;
			dest.CompanyNameKana = data.CompanyNameKana;
			dest.Name = data.Name;
			dest.NameKana = data.NameKana;
			dest.Department = data.Department;
			dest.Title = data.Title;
			dest.Address1 = data.Address1;
			dest.Address2 = data.Address2;
			dest.Memo = data.Memo;
			dest.PostalCode1 = data.ZipCode1;
			dest.PostalCode2 = data.ZipCode2;
			dest.Phone1 = data.Tel1;
			dest.Phone2 = data.Tel2;
			dest.Phone3 = data.Tel3;
			dest.Fax1 = data.Fax1;
			dest.Fax2 = data.Fax2;
			dest.Fax3 = data.Fax3;
			dest.Mail1 = data.Mail1;
			dest.Mail2 = data.Mail2;
			dest.Url1 = data.Url1;
			dest.Url2 = data.Url2;
			dest.ViewHistoryDate = DateUtil.ToDate(data.UpdateTime);
			dest.BookingDate = DateUtil.ToDate(data.CreateTime);
			dest.BackImageMark = data.HasBackImage ? 1 : 0;
			dest.StarMark = (data.Star && !data.MyCard) ? 1 : 0;
			dest.WarehouseMark = data.Enabled ? 0 : 1;
			dest.MyCardMark = data.MyCard ? 1 : 0;
			// The send-target flag is stored only for my cards.
			dest.MarkerMark = (data.MyCard && data.SendTarget) ? 1 : 0;
			dest.MyCardDisplayNumber = data.MyCard ? data.DisplayOrder : 0;
			dest.FrontImageAngle = data.FrontImageAngle;
			dest.BackImageAngle = data.BackImageAngle;
			return dest;
		}

		/// <summary>
		/// Replaces the card's links for one group kind: all existing links are deleted, then each
		/// group in the card's list is linked again. A group with a positive id is linked directly.
		/// A group without one is looked up by its normalized name in the master, linked only if
		/// the found id is not already in the card's list, and then gets that id written back.
		/// </summary>
		public override void UpdateGroupRelation(GroupKind groupKind, NameCardData data)
		{
			if (groupKind == GroupKind.MyList)
			{
				mylistDao.DeleteByNameCardId(int.Parse(data.NameCardId));
			}
			else
			{
				// しおり更新
				bookmarkDao.DeleteByNameCardId(int.Parse(data.NameCardId));
			}
			foreach(GroupMasterData groupData in data.GetGroupMasterList(groupKind))
			{
				if (groupKind == GroupKind.MyList)
				{
					Catseye2MyListData mylistData = GroupMasterToMyList(groupData);
					if (mylistData.MyListId > 0)
					{
						mylistDao.Insert(int.Parse(data.NameCardId), mylistData.MyListId);
					}
					else
					{
						// 追加直後の固有IDを検索
						Catseye2MyListData addData = mylistMasterDao.GetDataByName(mylistData.Name);
						if (addData != null)
						{
							bool addFlag = false;
							// Prevents a second link when the same group is present both by id and
							// by name. Example: with a group of id 5 and a new one named A whose
							// master id is 5, the id-5 entry is linked and the A entry is skipped.
							foreach (GroupMasterData gmd in data.GetGroupMasterList(groupKind))
							{
								if (gmd.GroupId == addData.MyListId.ToString())
								{
									addFlag = true;
									break;
								}
							}
							if (!addFlag)
							{
								mylistDao.Insert(int.Parse(data.NameCardId), addData.MyListId);
								groupData.GroupId = addData.MyListId.ToString();
							}
						}
					}

				}
				else
				{
					// しおり更新
					Catseye2BookmarkData bookmarkData = GroupMasterToBookmark(groupData);
					if (bookmarkData.BookmarkId > 0)
					{
						bookmarkDao.Insert(int.Parse(data.NameCardId), bookmarkData.BookmarkId);
					}
					else
					{
						// 追加直後の固有IDを検索
						Catseye2BookmarkData addData = bookmarkMasterDao.GetDataByName(bookmarkData.Name);
						if (addData != null)
						{
							bool addFlag = false;
							foreach (GroupMasterData gmd in data.GetGroupMasterList(groupKind))
							{
								if (gmd.GroupId == addData.BookmarkId.ToString())
								{
									addFlag = true;
									break;
								}
							}
							if (!addFlag)
							{
								bookmarkDao.Insert(int.Parse(data.NameCardId), addData.BookmarkId);
								groupData.GroupId = addData.BookmarkId.ToString();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes three encrypted sizes of the front image, each by deleting and then inserting the
		/// row: 800x480 through imageDao, which GetFrontImage reads, 240x144 through thumb6Dao, and
		/// 480x288 through thumb1Dao. The image is stretched to each size whatever its aspect
		/// ratio.
		/// </summary>
		protected override void OnChangeFrontImage(NameCardData data, Image image)
		{
			// 名刺画像（複数解像度）を作成する
			using (Bitmap thumb1Bmp = new Bitmap(image, 800, 480))
			{
                byte[] thumb1Image = ImageUtility.ToBinary(thumb1Bmp);
				imageDao.Delete(int.Parse(data.NameCardId));
				imageDao.Insert(int.Parse(data.NameCardId), cipher.EncryptImage(thumb1Image));
			}
			using (Bitmap thumb6Bmp = new Bitmap(image, 240, 144))
			{
                byte[] thumb6Image = ImageUtility.ToBinary(thumb6Bmp);
				thumb6Dao.Delete(int.Parse(data.NameCardId));
				thumb6Dao.Insert(int.Parse(data.NameCardId), cipher.EncryptImage(thumb6Image));
			}
			using (Bitmap orgBmp = new Bitmap(image, 480, 288))
			{
                byte[] orgImage = ImageUtility.ToBinary(orgBmp);
				thumb1Dao.Delete(int.Parse(data.NameCardId));
				thumb1Dao.Insert(int.Parse(data.NameCardId), cipher.EncryptImage(orgImage));
			}
		}

		protected override void OnChangeBackImage(NameCardData data, Image image)
		{
			// Sets the flag on the caller's object and writes the back image; the card record
			// itself is not updated here.
			data.HasBackImage = true;
			WriteBackImage(int.Parse(data.NameCardId), image);
		}

		protected override void OnDeleteBackImage(NameCardData data)
		{
			// Only clears the flag and passes the card to EditNameCardData. OnEditNameCardData in
			// this class deletes the back image row when the flag is false.
			data.HasBackImage = false;
			EditNameCardData(data);
		}

		/// <summary>
		/// Adds a card: normalizes its flags, stores the encrypted record to get its id, links
		/// groups, writes the three front sizes and optionally the back image, then updates the
		/// cache, the box card count and, for my cards, the my-card ordering.
		/// </summary>
		protected override void OnAddNameCardData(NameCardData data, Image frontImage, Image backImage)
		{
			// A missing front image is replaced by the placeholder, so every card gets front image
			// rows.
			if (frontImage == null)
			{
				frontImage = Resources.thumbnail_noimage;
			}
			// Reading the path throws when no box is selected, before any DAO or the cipher is
			// used, since they only exist once a box is open.
			string dbFilePath = NameCardDatabasePath;

			// 名刺情報の編集
			if (data.MyCard)
			{
				// My cards carry no star or groups, are always enabled, and get order 0 so that
				// UpdateMyCard assigns them a free slot. Other cards cannot be send targets.
				data.Star = false;
				data.BookmarkList.Clear();
				data.MylistList.Clear();
				data.Enabled = true;
				data.DisplayOrder = 0;
			}
			else
			{
				data.SendTarget = false;
				data.DisplayOrder = 0;
			}
			// Angles of 180 or more are folded by turning the image itself by 180 degrees, so 270
			// becomes 90 with the pixels rotated. RotateFlip changes the caller's image object.
			if (data.FrontImageAngle >= 180)
			{
				data.FrontImageAngle -= 180;
				frontImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
			}
			if (backImage != null && data.BackImageAngle >= 180)
			{
				data.BackImageAngle -= 180;
				backImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
			}
			data.HasFreeHandMemo = false;

			Catseye2NameCardData cn = DataSettings(data);

			// 名刺データベースに名刺情報を登録する
			nameCardDao.Insert(cipher.EncryptNameCardData(cn));
			// The id assigned by the insert becomes the card id. NameCardId must be set before
			// UpdateGroupRelation, which parses it.
			cn.MemoNumber = nameCardDao.LastInsertRowId();
			data.NameCardId = cn.MemoNumber.ToString();

			UpdateGroupRelation(GroupKind.Bookmark, data);
			UpdateGroupRelation(GroupKind.MyList, data);

			// 名刺画像（複数解像度）を作成する
			using (Bitmap thumb1Bmp = new Bitmap(frontImage, 800, 480))
			{
				byte[] thumb1Image;
				thumb1Image = ImageUtility.ToBinary(thumb1Bmp);
				imageDao.Delete(cn.MemoNumber);
				imageDao.Insert(cn.MemoNumber, cipher.EncryptImage(thumb1Image));
			}
			using (Bitmap thumb6Bmp = new Bitmap(frontImage, 240, 144))
			{
				byte[] thumb6Image;
				thumb6Image = ImageUtility.ToBinary(thumb6Bmp);
				thumb6Dao.Delete(cn.MemoNumber);
				thumb6Dao.Insert(cn.MemoNumber, cipher.EncryptImage(thumb6Image));
			}
			using (Bitmap orgBmp = new Bitmap(frontImage, 480, 288))
			{
				byte[] orgImage;
				orgImage = ImageUtility.ToBinary(orgBmp);
				thumb1Dao.Delete(cn.MemoNumber);
				thumb1Dao.Insert(cn.MemoNumber, cipher.EncryptImage(orgImage));
			}

			// 裏画像を書き込みする
			if (data.HasBackImage && backImage != null)
			{
				// The back image is written only when both the flag and an image are present.
				WriteBackImage(cn.MemoNumber, backImage);
			}

			data.NameCardId = cn.MemoNumber.ToString();
			// A card added while the cache is loaded is appended to it, so the cached list stays
			// in step with the database.
			if (cachedNameCardList != null)
			{
				cachedNameCardList.Add(data);
			}
			UpdateNameCardCount(BoxId);
			if (data.MyCard)
			{
				UpdateMyCard();
			}
		}

		private void WriteBackImage(int nameCardId, Image backImage)
		{
			Open();
			// 名刺画像を書き込みする
			using (Bitmap orgBmp = new Bitmap(backImage, 800, 480))
			{
				byte[] orgImage;
				orgImage = ImageUtility.ToBinary(orgBmp);
				bkImageDao.Delete(nameCardId);
				bkImageDao.Insert(nameCardId, cipher.EncryptImage(orgImage));
			}
		}

		/// <summary>
		/// Counts rows through nameCardDao, that is, in the currently open box database, and stores
		/// that count under the given box id; callers pass the current box.
		/// </summary>
		public void UpdateNameCardCount(int boxId)
		{
			Open();
			 int count = nameCardDao.GetCount();
			 folSetDao.UpdateCardCount(boxId, count);
		}

		/// <summary>
		/// Unlike adding, a my card keeps its display order here, and UpdateMyCard always runs
		/// afterwards to settle slots and the single send target.
		/// </summary>
		protected override void OnEditNameCardData(NameCardData data)
		{
			string dbFilePath = NameCardDatabasePath;

			// 名刺情報の編集
			if (data.MyCard)
			{
				data.Star = false;
				data.BookmarkList.Clear();
				data.MylistList.Clear();
				data.Enabled = true;
			}
			else
			{
				data.SendTarget = false;
				data.DisplayOrder = 0;
			}

			Catseye2NameCardData cn = DataSettings(data);

			// 名刺データベースから該当名刺情報を削除する
			mylistDao.DeleteByNameCardId(cn.MemoNumber);
			bookmarkDao.DeleteByNameCardId(cn.MemoNumber);

			// 名刺データベースから該当名刺情報を更新する
			nameCardDao.Update(cipher.EncryptNameCardData(cn));
			// Dropping the back image flag also removes the stored back image.
			if (!data.HasBackImage)
			{
				//裏面
				bkImageDao.Delete(cn.MemoNumber);
			}

			//しおりの更新
			UpdateGroupRelation(GroupKind.Bookmark, data);

			// マイリストの更新
			UpdateGroupRelation(GroupKind.MyList, data);

			// Only one my card may be the send target: every other my card with the flag loses it,
			// both in the database and in the list returned by GetMyCardList.
			if (data.SendTarget)
			{
				// 他の名刺の送信対象を無効にする
				foreach (NameCardData tmpData in this.GetMyCardList())
				{
					if (tmpData.NameCardId != data.NameCardId)
					{
						if (tmpData.SendTarget == true)
						{
							// 送信対象無効
							nameCardDao.UpdateSendTarget(tmpData.NameCardId, false);
							tmpData.SendTarget = false;
						}
					}
				}
			}

			// cachedNameCardListに変更されたNameCardData情報を差し込む
			if (cachedNameCardList != null)
			{
				// The edited object replaces the cached entry with the same id, so later reads
				// from the cache see the edit.
				for (int i = 0; i < cachedNameCardList.Count; i++)
				{
					if (cachedNameCardList[i].NameCardId == data.NameCardId)
					{
						cachedNameCardList[i] = data;
						break;
					}
				}
			}

			// マイ名刺の表示順序の更新
			this.UpdateMyCard();
		}

		/// <summary>
		/// Deletes the card and every row keyed by its id, then refreshes the box count and the
		/// cache. UpdateMyCard runs only when the deleted card was the send-target my card, so that
		/// another my card can take the flag.
		/// </summary>
		protected override void OnDeleteNameCardData(NameCardData data)
		{
            string dbFilePath = NameCardDatabasePath;
			bool delMyCard = false;
			if (!delMyCard)
			{
				delMyCard = data.MyCard && data.SendTarget;
			}
			// Converted only to get the numeric id; an unparsable id gives 0.
			Catseye2NameCardData cn = DataSettings(data);

			// 名刺データベースから該当名刺情報を削除する
			nameCardDao.Delete(cn.MemoNumber);
			bookmarkDao.DeleteByNameCardId(cn.MemoNumber);
			mylistDao.DeleteByNameCardId(cn.MemoNumber);

            thumb1Dao.Delete(cn.MemoNumber);

            thumb6Dao.Delete(cn.MemoNumber);

            imageDao.Delete(cn.MemoNumber);

            bkImageDao.Delete(cn.MemoNumber);

			UpdateNameCardCount(this.boxId);

			// cachedNameCardListから変更された名刺情報を削除する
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
			if (delMyCard)
			{
				this.UpdateMyCard();
			}
		}

		/// <summary>
		/// Gives my cards unique slots 1 to 6, leaves one send target among the slotted cards, then
		/// writes every my card back. Cards with a valid, unclaimed order keep it. Duplicates and
		/// out-of-range orders go to 0, then take the first free slot in list order. Example:
		/// orders 2, 2, 0 end as 2, 1, 3.
		/// </summary>
		private void UpdateMyCard()
		{
			List<NameCardData> list = GetMyCardList();
			if (list.Count == 0)
			{
				return;
			}

			// マイ名刺表示順保管用
			NameCardData[] arrayMyCard = new NameCardData[6] { null, null, null, null, null, null };

			// マイ名刺表示順
			foreach (NameCardData data in list)
			{
				if (data.DisplayOrder > 0 && data.DisplayOrder <= 6
					&& arrayMyCard[data.DisplayOrder - 1] == null)
				{
					arrayMyCard[data.DisplayOrder - 1] = data;
				}
				else
				{
					data.DisplayOrder = 0;
				}
			}

			foreach (NameCardData data in list)
			{
				if (data.DisplayOrder == 0)
				{
					for (int j = 0; j < 6; j++)
					{
						if (arrayMyCard[j] == null)
						{
							data.DisplayOrder = j + 1;
							arrayMyCard[j] = data;
							break;
						}
					}
				}
			}

			// The first send target in slot order stays and later ones are cleared. If none is
			// found, the card in the lowest occupied slot becomes the send target.
			bool find_sendTarget = false;
			// 送信対象が複数付いていないかチェック
			for (int i = 0; i < 6; i++)
			{
				NameCardData data = arrayMyCard[i];
				if (data != null)
				{
					if (!find_sendTarget && data.SendTarget)
					{
						find_sendTarget = true;
					}
					else if (find_sendTarget && data.SendTarget)
					{
						data.SendTarget = false;
					}
				}
			}

			if (!find_sendTarget)
			{
				for (int i = 0; i < 6; i++)
				{
					NameCardData data = arrayMyCard[i];
					if (data != null)
					{
						data.SendTarget = true;
						break;
					}
				}
			}
            
            // すべてのMyCardを、DBに更新する
            foreach (NameCardData data in list)
            {
                // BriterelToCatseye2 also normalizes the object in the list, which may be the
                // cached one.
                Catseye2NameCardData ws = this.BriterelToCatseye2(data);
                ws = cipher.EncryptNameCardData(ws);
                nameCardDao.Update(ws);
            }
		}

		/// <summary>
		/// Reading NameCardDatabasePath throws when no box is selected, before the master DAOs,
		/// which exist only for an open box, are used. Each record gets the current box id before
		/// conversion. Any other kind returns an empty list.
		/// </summary>
		public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
		{
			Open();

			List<GroupMasterData> retList = new List<GroupMasterData>();
			string dbFilePath = NameCardDatabasePath;
			if (groupKind == GroupKind.Bookmark)
			{
				List<Catseye2BookmarkData> dataList = bookmarkMasterDao.GetList();
				foreach (Catseye2BookmarkData data in dataList)
				{
					data.BoxId = boxId;
				}
				foreach (Catseye2BookmarkData data in dataList)
				{
					retList.Add(BookmarkToGroupMaster(data));
				}
			}
			else if (groupKind == GroupKind.MyList)
			{
				List<Catseye2MyListData> dataList = mylistMasterDao.GetList();
				foreach (Catseye2MyListData data in dataList)
				{
					data.BoxId = boxId;
				}
				foreach (Catseye2MyListData data in dataList)
				{
					retList.Add(MyListToGroupMaster(data));
				}
			}
			return retList;
		}

		private GroupMasterData MyListToGroupMaster(Catseye2MyListData data)
		{
			return new GroupMasterData()
			{
				GroupId = data.MyListId.ToString(),
				GroupKind = (int)GroupKind.MyList,
				GroupName = data.Name,
				DisplayOrder = data.DisplayOrder
			};
		}

		/// <summary>
		/// A null or non-numeric group id becomes -1, which UpdateGroupRelation treats as a group
		/// to find by name. The name is converted to full width, has unaccepted characters
		/// replaced, and is then cut to 24 characters.
		/// </summary>
		private Catseye2MyListData GroupMasterToMyList(GroupMasterData data)
		{
			Catseye2MyListData mylistData = new Catseye2MyListData();
			mylistData.BoxId = boxId;
			mylistData.DisplayOrder = data.DisplayOrder;
			int id = -1;
			if (data.GroupId != null)
			{
				if (!int.TryParse(data.GroupId, out id))
				{
					id = -1;
				}
			}
			mylistData.MyListId = id;
			mylistData.Name = StringUtility.ConvertToFullWidth(data.GroupName);
			mylistData.Name = StringUtility.ReplaceAcceptTextOnly(mylistData.Name, '？');
			mylistData.Name = StringUtility.Substring(mylistData.Name, 0, 24);
			return mylistData;
		}

		private GroupMasterData BookmarkToGroupMaster(Catseye2BookmarkData data)
		{
			return new GroupMasterData()
			{
				GroupId = data.BookmarkId.ToString(),
				GroupKind = (int)GroupKind.Bookmark,
				GroupName = data.Name,
				DisplayOrder = data.DisplayOrder
			};
		}

		/// <summary>
		/// Follows the same rules as GroupMasterToMyList: -1 for a missing or non-numeric id, and a
		/// name normalized and cut to 24 characters.
		/// </summary>
		private Catseye2BookmarkData GroupMasterToBookmark(GroupMasterData data)
		{
			Catseye2BookmarkData bookmarkData = new Catseye2BookmarkData();
			int id = -1;
			if (data.GroupId != null)
			{
				if (!int.TryParse(data.GroupId, out id))
				{
					id = -1;
				}
			}
			bookmarkData.BookmarkId = id;
			bookmarkData.Name = StringUtility.ConvertToFullWidth(data.GroupName);
			bookmarkData.Name = StringUtility.ReplaceAcceptTextOnly(bookmarkData.Name, '？');
			bookmarkData.Name = StringUtility.Substring(bookmarkData.Name, 0, 24);
			bookmarkData.DisplayOrder = data.DisplayOrder;
			bookmarkData.BoxId = boxId;
			return bookmarkData;
		}

		/// <summary>
		/// Removes each group's master row and every card link to it using the parsed id; a group
		/// without a numeric id uses -1.
		/// </summary>
		public override void DeleteGroup(GroupKind groupKind, List<GroupMasterData> deleteList)
		{
			Open();
			if (groupKind == GroupKind.Bookmark)
			{

				foreach (GroupMasterData groupData in deleteList)
				{
					// マスタから削除
					bookmarkMasterDao.Delete(GroupMasterToBookmark(groupData).BookmarkId);

					// しおり番号を削除
					bookmarkDao.DeleteByBookmarkId(GroupMasterToBookmark(groupData).BookmarkId);
				}
			}
			else if (groupKind == GroupKind.MyList)
			{
				foreach (GroupMasterData groupData in deleteList)
				{
					// マスタから削除
					mylistMasterDao.Delete(GroupMasterToMyList(groupData).MyListId);

					// マイリスト番号を削除
					mylistDao.DeleteByMyListId(GroupMasterToMyList(groupData).MyListId);
				}
			}
		}

		/// <summary>
		/// Inserts a master row only when no group with the same normalized name exists, and writes
		/// the new id back into the caller's GroupMasterData. An existing name leaves the caller's
		/// id unchanged, so UpdateGroupRelation later finds that group by name.
		/// </summary>
		public override void AddGroup(GroupKind groupKind, List<GroupMasterData> addList)
		{
			string dbFilePath = NameCardDatabasePath;

			if (groupKind == GroupKind.Bookmark)
			{
				foreach (GroupMasterData groupData in addList)
				{
					// しおり部分
					Catseye2BookmarkData bookmarkData = GroupMasterToBookmark(groupData);
					Catseye2BookmarkData aData = bookmarkMasterDao.GetDataByName(bookmarkData.Name);

					if (aData == null)
					{
						// マスタに登録する
						bookmarkMasterDao.Insert(bookmarkData);
						bookmarkData.BookmarkId = bookmarkMasterDao.LastInsertRowId();
						groupData.GroupId = bookmarkData.BookmarkId.ToString();
					}
				}
			}
			else if (groupKind == GroupKind.MyList)
			{
				foreach (GroupMasterData groupData in addList)
				{
					// マイリスト部分
					Catseye2MyListData mylistData = GroupMasterToMyList(groupData);
					Catseye2MyListData aData = mylistMasterDao.GetDataByName(mylistData.Name);

					if (aData == null)
					{
						// マスタに登録する
						mylistMasterDao.Insert(mylistData);
						mylistData.MyListId = mylistMasterDao.LastInsertRowId();
						groupData.GroupId = mylistData.MyListId.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the master table of the given kind from editList, inserting each group with its
		/// own id. An empty editList leaves the table untouched, because the rebuild only runs
		/// inside the loop over that list.
		/// </summary>
		public override void EditGroup(GroupKind groupKind, List<GroupMasterData> editList)
		{
			string dbFilePath = NameCardDatabasePath;

			foreach (GroupMasterData groupData in editList)
			{
				if (groupKind == GroupKind.Bookmark)
				{
					// しおりマスタを登録し直す
					bookmarkMasterDao.DeleteAll();
					foreach (GroupMasterData groupData2 in editList)
					{
						Catseye2BookmarkData bookmarkData = GroupMasterToBookmark(groupData2);
						bookmarkMasterDao.Insert(bookmarkData, bookmarkData.BookmarkId);
					}
				}
				else if (groupKind == GroupKind.MyList)
				{
					// マイリストマスタを登録し直す
					mylistMasterDao.DeleteAll();
					foreach (GroupMasterData groupData2 in editList)
					{
						Catseye2MyListData mylistData = GroupMasterToMyList(groupData2);
						mylistMasterDao.Insert(mylistData, mylistData.MyListId);
					}
				}
			}
		}

		public override int GroupSaveMaxCount(GroupKind groupKind)
		{
			// Same limit for bookmarks and my lists, and equal to BoxSaveMaxCount.
			return 120;
		}

		/// <summary>
		/// Rebuilds both group lists of each card from the link tables, reading the two master
		/// lists once per call; links to ids missing from the masters are dropped. The cards are
		/// changed in place, so the caller's list sees the result.
		/// </summary>
		public override void ReloadGroupRelation(List<NameCardData> tmpList)
		{
			List<NameCardData> nameCardList = new List<NameCardData>();
			nameCardList.AddRange(tmpList);
			List<GroupMasterData> bookmarkMasterList = this.GetGroupMasterList(GroupKind.Bookmark);
			List<GroupMasterData> mylistMasterList = this.GetGroupMasterList(GroupKind.MyList);
			foreach (NameCardData data in nameCardList)
			{
				data.BookmarkList.Clear();
				data.MylistList.Clear();
				
				// 名刺データベースからしおり・マイリストの関連を取得する
				List<Catseye2MyListData> mylistList = mylistDao.GetListByCardId(int.Parse(data.NameCardId));
				List<Catseye2BookmarkData> bookmarkList = bookmarkDao.GetListByCardId(int.Parse(data.NameCardId));
				foreach (Catseye2BookmarkData bookmarkData in bookmarkList)
				{
					foreach (GroupMasterData groupData in bookmarkMasterList)
					{
						if (this.BookmarkToGroupMaster(bookmarkData).GroupId == groupData.GroupId)
						{
							data.BookmarkList.Add(groupData);
							break;
						}
					}
				}
				foreach (Catseye2MyListData mylistData in mylistList)
				{
					foreach (GroupMasterData groupData in mylistMasterList)
					{
						if (this.MyListToGroupMaster(mylistData).GroupId == groupData.GroupId)
						{
							data.MylistList.Add(groupData);
							break;
						}
					}
				}
			}
		}
	}
}
