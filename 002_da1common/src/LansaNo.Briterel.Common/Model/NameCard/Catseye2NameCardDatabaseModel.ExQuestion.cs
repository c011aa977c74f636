/*
 * Creates a fresh data set on the removable media described by stockData. This covers the settings
 * database with its four tables and initial rows, the five database files of the first box, a
 * send/receive backup database, and the working folders and serial-number file under
 * path/stockName. CreateDatabase fills the settings database through the shared DAOs after Open,
 * then calls CreateBoxDatabase, which builds each box file with its own short-lived DAOs and
 * transaction. One hash derived from the serial number, box number and current time is written
 * into all five box files, so they all carry the same HashId. The initial password digest covers
 * the serial number alone, which the password checks read as no password set.
 */
using System;
using System.Text;
using System.IO;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// Catseye2名刺データベース管理クラスの拡張クラス
	/// データベース作成処理
	/// </summary>
	public partial class Catseye2NameCardDatabaseModel
	{
        /// <summary>
        /// データベースの新規作成
        /// </summary>
        public override void CreateDatabase()
        {
            // stockData supplies the stock name, serial number and media path, so nothing is
            // created without it.
            if (stockData == null)
            {
                throw new InvalidOperationException();
            }

            // 管理番号
            string stockName = stockData.StockName;
            // シリアル番号
            string serialNumber = stockData.SerialNumber;
            // リムーバブルメディアのパス
            string path = stockData.Path;
            //File name
            string strFileName = null;
            //File path
            string strPath = null;
            //File ディレクトリ
            StreamWriter fileStreamWriter = null;

            try
            {
                // ルートディレクトリを作成
                FileUtil.CreateDirectory(this.rootPath);

                // 設定データベースを作成
                strPath = this.SettingDatabasePath;
                // Open is required before the folSetDao, sysSetDao, comSetDao and dbSetDaoSets
                // calls below, which all work on the settings database. Each table is created and
                // indexed before its first row is inserted.
                Open();

                // フォルダ設定テーブルを作成
                folSetDao.CreateTable();
                // フォルダ設定テーブルインデックスを作成
                folSetDao.CreateIndex();
                // フォルダ設定テーブルにレコードを登録
                Catseye2BoxData folSetData = new Catseye2BoxData();
                // The single initial box row uses a full-width digit in its name; the files for
                // this box are created below under box id 1.
                folSetData.Name = "ボックス１";
                folSetDao.Insert(folSetData);

                // システム設定テーブルを作成
                sysSetDao.CreateTable();
                // システム設定テーブルインデックスを作成
                sysSetDao.CreateIndex();
                // システム設定テーブルにレコードを登録
                sysSetDao.Insert("0100");

                // 共通設定テーブルを作成
                comSetDao.CreateTable();
                //  共通設定テーブルインデックスを作成
                comSetDao.CreateIndex();
                // 共通設定テーブルにレコードを登録
                Catseye2ComSetData comSetData = new Catseye2ComSetData();
                // The digest of the serial number alone is the no-password value. Until
                // UpdatePassword is called with a password, PasswordCheck reports false and Auth
                // accepts an empty password.
                comSetData.Password = EncoderUtil.Md5Encorder(serialNumber);
                comSetDao.Insert(comSetData);

                // データベース設定テーブルを作成
                dbSetDaoSets.CreateTable();
                // データベース設定テーブルインデックスを作成
                dbSetDaoSets.CreateIndex();
                // データベース設定テーブルにレコードを登録
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                // The current time string is appended, so the HashId depends on when the database
                // was created as well as on the serial number.
                dbSetData.HashId = EncoderUtil.Md5Encorder(serialNumber + DateUtil.NowString);
                dbSetDaoSets.Insert(dbSetData);

                // デフォルトボックスデータベースを作成
                CreateBoxDatabase(this.rootPath, serialNumber, 1);

                // 送受信バックアップデータベース作成
                strFileName = "budb.db";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, "budb");
                FileUtil.CreateDirectory(strPath);
                strPath = Path.Combine(strPath, strFileName);
                // The backup database sits in its own budb folder, which is created before the
                // file path is used. Begin and Commit wrap its creation, and the using block
                // disposes the model afterwards.
                using (BudbBackupDatabaseModel budbDBModel = new BudbBackupDatabaseModel(strPath))
                {
                    budbDBModel.Begin();
                    budbDBModel.CreateDatabase(serialNumber);
                    budbDBModel.Commit();
                }
                
                strFileName = "PcContiPictData";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, strFileName);
                FileUtil.CreateDirectory(strPath);

                //辞書フォルダを作成
                strFileName = "dic";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, strFileName);
                FileUtil.CreateDirectory(strPath);

                //シリアル番号ファイルを作成
                strFileName = "CurSerialNo.txt";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, strFileName);
                // Passing false overwrites any existing file. The serial number is written in
                // Shift_JIS, and the writer stays open until the finally block closes it, after
                // the remaining folders are made.
                fileStreamWriter = new StreamWriter(strPath, false, Encoding.GetEncoding("shift_jis"));
                fileStreamWriter.Write(serialNumber);

                //tfdtフォルダを作成
                strFileName = "tfdt";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, strFileName);
                //データ交換用ファイル格納フォルダ
                FileUtil.CreateDirectory(strPath);

                //inbxフォルダを作成
                strFileName = "inbx";
                strPath = Path.Combine(path, stockName);
                // inbx and outbx are nested under tfdt, which is created just before them.
                strPath = Path.Combine(strPath, "tfdt");
                strPath = Path.Combine(strPath, strFileName);
                //受信データフォルダ
                FileUtil.CreateDirectory(strPath);

                //outbxフォルダを作成
                strFileName = "outbx";
                strPath = Path.Combine(path, stockName);
                strPath = Path.Combine(strPath, "tfdt");
                strPath = Path.Combine(strPath, strFileName);
                //送信データフォルダ
                FileUtil.CreateDirectory(strPath);

            }
            finally
            {
                // The finally block closes the serial-number writer even when a later step throws,
                // so its content is flushed and the file released.
                if (fileStreamWriter != null)
                {
                    fileStreamWriter.Close();
                    fileStreamWriter = null;
                }
            }
        }

        // 生成処理
        /// <param name="path"></param>
        /// <param name="serialNumber"></param>
        /// <param name="boxId"></param>
        protected void CreateBoxDatabase(string path, string serialNumber, int boxId)
        {
            //フォルダデータベースファイル
            string boxIdFullWidth = StringUtility.ConvertToFullWidth(boxId.ToString());
            //フォルダID        
            string hashId = EncoderUtil.Md5Encorder(serialNumber + "ボックス" + boxIdFullWidth + DateUtil.NowString);

            {
                // The hash above is built from the serial number, the word ボックス, the box id in
                // full-width digits and the current time; for box 1 the id part is １. Each of the
                // five files gets a DBSet row with this same serial number and HashId. Each file
                // is first created empty at path/serial_boxId_DBn.db and then given its tables
                // inside one transaction.
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                dbSetData.HashId = hashId;
                string strFileName = serialNumber + "_" + boxId.ToString() + "_DB1.db";
                string dbFileName = path;
                dbFileName = Path.Combine(dbFileName, strFileName);
                // データベースファイルの生成
                FileUtil.CreateFile(dbFileName);
                // All six DAOs share nameCardDaoLocal's connection, so the name-card, bookmark,
                // my-list and DBSet tables land in the same DB1 file under one transaction. Nested
                // usings dispose in reverse order, so the DAOs that borrow the connection are
                // disposed before nameCardDaoLocal.
                using (Catseye2NameCardDao nameCardDaoLocal = new Catseye2NameCardDao(dbFileName))
                using (Catseye2BookmarkMasterDao bookmarkMasterDaoLocal = new Catseye2BookmarkMasterDao(nameCardDaoLocal.Connection))
                using (Catseye2MyListMasterDao mylistMasterDaoLocal = new Catseye2MyListMasterDao(nameCardDaoLocal.Connection))
                using (Catseye2BookmarkDao bookmarkDaoLocal = new Catseye2BookmarkDao(nameCardDaoLocal.Connection))
                using (Catseye2MyListDao mylistDaoLocal = new Catseye2MyListDao(nameCardDaoLocal.Connection))
                using (Catseye2DBSetDao dbSetDaoLocal = new Catseye2DBSetDao(nameCardDaoLocal.Connection, "main"))
                {
                    // The connection is opened and the transaction begun before any table is
                    // created. Commit is the last step, so leaving the block through an exception
                    // skips it.
                    nameCardDaoLocal.Open();
                    nameCardDaoLocal.BeginTransaction();
                    // 名刺情報テーブルの作成
                    nameCardDaoLocal.CreateTable();
                    nameCardDaoLocal.CreateIndex();
                    //しおりタイトルテーブル
                    bookmarkMasterDaoLocal.CreateTable();
                    bookmarkMasterDaoLocal.CreateIndex();
                    //マイリストタイトルテーブル
                    mylistMasterDaoLocal.CreateTable();
                    mylistMasterDaoLocal.CreateIndex();
                    //しおり構成テーブル
                    bookmarkDaoLocal.CreateTable();
                    bookmarkDaoLocal.CreateIndex();
                    //マイリスト構成テーブル
                    mylistDaoLocal.CreateTable();
                    mylistDaoLocal.CreateIndex();
                    //参照整合性テーブルの作成
                    dbSetDaoLocal.CreateTable();
                    dbSetDaoLocal.CreateIndex();
                    //参照整合性テーブルにデータベースの参照整合性情報を登録
                    dbSetDaoLocal.Insert(dbSetData);
                    nameCardDaoLocal.Commit();
                }
            }

            {
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                dbSetData.HashId = hashId;
                // DB2 holds the Thumb1 table plus its own copy of the DBSet row.
                string strFileName = serialNumber + "_" + boxId.ToString() + "_DB2.db";
                string dbFileName = path;
                dbFileName = Path.Combine(dbFileName, strFileName);
                // データベースファイルの生成
                FileUtil.CreateFile(dbFileName);
                using (Catseye2Thumb1Dao thumb1DaoLocal = new Catseye2Thumb1Dao(dbFileName))
                using (Catseye2DBSetDao dbSetDaoLocal = new Catseye2DBSetDao(thumb1DaoLocal.Connection, "main"))
                {
                    thumb1DaoLocal.Open();
                    thumb1DaoLocal.BeginTransaction();
                    // サムネイルテーブルの作成
                    thumb1DaoLocal.CreateTable();
                    thumb1DaoLocal.CreateIndex();
                    //参照整合性テーブルの作成
                    dbSetDaoLocal.CreateTable();
                    dbSetDaoLocal.CreateIndex();
                    //参照整合性テーブルにデータベースの参照整合性情報を登録
                    dbSetDaoLocal.Insert(dbSetData);
                    thumb1DaoLocal.Commit();
                }
            }

            {
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                dbSetData.HashId = hashId;
                // DB3 repeats the same pattern with the Thumb6 table.
                string strFileName = serialNumber + "_" + boxId.ToString() + "_DB3.db";
                string dbFileName = path;
                dbFileName = Path.Combine(dbFileName, strFileName);
                // データベースファイルの生成
                FileUtil.CreateFile(dbFileName);
                using (Catseye2Thumb6Dao thumb6DaoLocal = new Catseye2Thumb6Dao(dbFileName))
                using (Catseye2DBSetDao dbSetDaoLocal = new Catseye2DBSetDao(thumb6DaoLocal.Connection, "main"))
                {
                    thumb6DaoLocal.Open();
                    thumb6DaoLocal.BeginTransaction();
                    // サムネイルテーブルの作成
                    thumb6DaoLocal.CreateTable();
                    thumb6DaoLocal.CreateIndex();
                    //参照整合性テーブルの作成
                    dbSetDaoLocal.CreateTable();
                    dbSetDaoLocal.CreateIndex();
                    //参照整合性テーブルにデータベースの参照整合性情報を登録
                    dbSetDaoLocal.Insert(dbSetData);
                    thumb6DaoLocal.Commit();
                }
            }

            {
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                dbSetData.HashId = hashId;
                // DB4 holds the card image table with its DBSet row.
                string strFileName = serialNumber + "_" + boxId.ToString() + "_DB4.db";
                string dbFileName = path;
                dbFileName = Path.Combine(dbFileName, strFileName);
                // データベースファイルの生成
                FileUtil.CreateFile(dbFileName);
                using (Catseye2ImageDao imageDaoLocal = new Catseye2ImageDao(dbFileName))
                using (Catseye2DBSetDao dbSetDaoLocal = new Catseye2DBSetDao(imageDaoLocal.Connection, "main"))
                {
                    imageDaoLocal.Open();
                    imageDaoLocal.BeginTransaction();
                    // 名刺画像テーブルの作成
                    imageDaoLocal.CreateTable();
                    imageDaoLocal.CreateIndex();
                    //参照整合性テーブルの作成
                    dbSetDaoLocal.CreateTable();
                    dbSetDaoLocal.CreateIndex();
                    //参照整合性テーブルにデータベースの参照整合性情報を登録
                    dbSetDaoLocal.Insert(dbSetData);
                    imageDaoLocal.Commit();
                }
            }

            {
                Catseye2DBSetData dbSetData = new Catseye2DBSetData();
                dbSetData.SerialNumber = serialNumber;
                dbSetData.HashId = hashId;
                // DB5 holds the back-side image table. Once this block finishes, all five files
                // that RemoveNameCardDatabase deletes exist.
                string strFileName = serialNumber + "_" + boxId.ToString() + "_DB5.db";
                string dbFileName = path;
                dbFileName = Path.Combine(dbFileName, strFileName);
                // データベースファイルの生成
                FileUtil.CreateFile(dbFileName);
                using (Catseye2BkImageDao bkImageDaoLocal = new Catseye2BkImageDao(dbFileName))
                using (Catseye2DBSetDao dbSetDaoLocal = new Catseye2DBSetDao(bkImageDaoLocal.Connection, "main"))
                {
                    bkImageDaoLocal.Open();
                    bkImageDaoLocal.BeginTransaction();
                    // 裏面画像テーブルの作成
                    bkImageDaoLocal.CreateTable();
                    bkImageDaoLocal.CreateIndex();
                    //参照整合性テーブルの作成
                    dbSetDaoLocal.CreateTable();
                    dbSetDaoLocal.CreateIndex();
                    //参照整合性テーブルにデータベースの参照整合性情報を登録
                    dbSetDaoLocal.Insert(dbSetData);
                    bkImageDaoLocal.Commit();
                }
            }
        }
		
	}
}
