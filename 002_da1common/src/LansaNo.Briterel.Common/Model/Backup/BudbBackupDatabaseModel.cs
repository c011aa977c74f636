/*
 * Treats a device backup as a single database file: a main table of backups, a sub table of boxes
 * per backup, and a one-row settings table that holds a serial number. Three DAOs share one
 * connection, opened by the main DAO, so writes and reads through any of them go to the same file.
 * Each public operation calls Open first, and Begin/Commit/Rollback bracket a transaction on that
 * connection. The serial number is not read from this file but from a companion
 * budb_<backup>_<box>_DB1.db file next to it. That serial is the salt for the MD5 password checks.
 */
using System;
using System.Collections.Generic;

using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Backup
{
    /// <summary>
    /// キャッツアイⅡバックアップファイルをデータベースとして扱うクラス
    /// </summary>
    public class BudbBackupDatabaseModel : BackupDatabaseModel
    {
        /// <summary>
        /// Path of the main database; its directory also holds the per-box budb_*.db files that
        /// SerialNumber reads and DeleteBackup removes.
        /// </summary>
        string filePath;
        public string FilePath
        {
            get { return filePath; }
        }

        /// <summary>
        /// Must be assigned before SerialNumber, PasswordCheck or Auth is read, since they take
        /// BackupId, SubList[0] and Password from it; PasswordCheck and Auth throw
        /// InvalidOperationException while it is null.
        /// </summary>
        private Catseye2BackupMainData backupMainData;
        public Catseye2BackupMainData BackupMainData
        {
            get { return backupMainData; }
            set { this.backupMainData = value; }
        }

        /// <summary>
        /// The sub and settings DAOs are built on the main DAO's Connection, so all three work on
        /// one file.
        /// </summary>
        protected Catseye2BackupMainDao backupMainDao;
        protected Catseye2BackupSubDao backupSubDao;
        protected Catseye2DBSetDao dbSetDao;

        /// <summary>
        /// データベースファイルで初期化
        /// </summary>
        /// <param name="path"></param>
        public BudbBackupDatabaseModel(string path)
        {
            this.filePath = path;
            // The main DAO must be created first because the other two take its Connection;
            // dbSetDao is bound to the "main" schema of that connection.
            backupMainDao = new Catseye2BackupMainDao(filePath);
            backupSubDao = new Catseye2BackupSubDao(backupMainDao.Connection);
            dbSetDao = new Catseye2DBSetDao(backupMainDao.Connection, "main");
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public override void Dispose()
        {
            // Rollback goes through backupMainDao, so it has to run before that DAO is disposed
            // and set to null.
            Rollback();
            if (backupMainDao != null)
            {
                backupMainDao.Dispose();
                backupMainDao = null;
            }
            if (backupSubDao != null)
            {
                backupSubDao.Dispose();
                backupSubDao = null;
            }
            if (dbSetDao != null)
            {
                dbSetDao.Dispose();
                dbSetDao = null;
            }
        }

        /// <summary>
        /// 開く
        /// </summary>
        protected void Open()
        {
            // Has no guard against being called repeatedly; every data operation below calls it
            // before touching a DAO.
            backupMainDao.Open();
        }

        /// <summary>
        /// トランザクションを開始します。
        /// </summary>
        public void Begin()
        {
            // Opens before beginning so Begin also works as the first call on a fresh instance.
            backupMainDao.Open();
            backupMainDao.BeginTransaction();
        }

        /// <summary>
        /// コミットします。
        /// </summary>
        public void Commit()
        {
            backupMainDao.Commit();
        }

        /// <summary>
        /// ロールバックします。
        /// </summary>
        public void Rollback()
        {
            backupMainDao.Rollback();
        }

        /// <summary>
        /// シリアルナンバーを取得する
        /// </summary>
        /// <param name="path">backup.db ファイルパス</param>
        /// <returns></returns>
        public string GetSerialNumber(string path)
        {
            // Uses a temporary settings DAO on the given path rather than this instance's
            // connection, and disposes it before the value is returned.
            using (Catseye2DBSetDao dao = new Catseye2DBSetDao(path, "main"))
            {
                return dao.GetData().SerialNumber;
            }
        }

        /// <summary>
        /// データベース新規作成
        /// </summary>
        /// <param name="serialNumber"></param>
        public virtual void CreateDatabase(string serialNumber)
        {
            // Tables and indexes are created main, then sub, then settings, and the settings table
            // gets exactly one row from this call.
            Open();

            backupMainDao.CreateTable();
            backupMainDao.CreateIndex();

            backupSubDao.CreateTable();
            backupSubDao.CreateIndex();

            dbSetDao.CreateTable();
            dbSetDao.CreateIndex();
            Catseye2DBSetData setData = new Catseye2DBSetData();
            setData.SerialNumber = serialNumber;
            // HashId is the MD5 of the serial followed by the current time string, so two
            // databases made for the same serial get different ids.
            setData.HashId = EncoderUtil.Md5Encorder(serialNumber + DateUtil.NowString);
            dbSetDao.Insert(setData);
        }

        /// <summary>
        /// バックアップを削除する
        /// </summary>
        /// <param name="mainData"></param>
        public void DeleteBackup(Catseye2BackupMainData mainData)
        {
            Open();

            // Rows are removed by BackupId before the files, so a failed file delete still leaves
            // the rows gone.
            backupMainDao.DeleteByBackupId(mainData.BackupId);
            backupSubDao.DeleteByBackupId(mainData.BackupId);
            string parentPath = System.IO.Path.GetDirectoryName(filePath);
            // SubList must already be filled (for example by ReadAll or ReadOne); for each box,
            // five files DB1 to DB5 are removed, e.g. BackupId 3, BoxId 7 gives budb_3_7_DB1.db to
            // budb_3_7_DB5.db.
            foreach (var subData in mainData.SubList)
            {
                string boxName1 = string.Format("budb_{0}_{1}_{2}.db", mainData.BackupId, subData.BoxId, "DB1");
                string boxName2 = string.Format("budb_{0}_{1}_{2}.db", mainData.BackupId, subData.BoxId, "DB2");
                string boxName3 = string.Format("budb_{0}_{1}_{2}.db", mainData.BackupId, subData.BoxId, "DB3");
                string boxName4 = string.Format("budb_{0}_{1}_{2}.db", mainData.BackupId, subData.BoxId, "DB4");
                string boxName5 = string.Format("budb_{0}_{1}_{2}.db", mainData.BackupId, subData.BoxId, "DB5");
                // File.Delete does nothing for a file that does not exist, so a box with fewer
                // than five files is not an error.
                System.IO.File.Delete(System.IO.Path.Combine(parentPath, boxName1));
                System.IO.File.Delete(System.IO.Path.Combine(parentPath, boxName2));
                System.IO.File.Delete(System.IO.Path.Combine(parentPath, boxName3));
                System.IO.File.Delete(System.IO.Path.Combine(parentPath, boxName4));
                System.IO.File.Delete(System.IO.Path.Combine(parentPath, boxName5));
            }
        }

        /// <summary>
        /// バックアップメイン情報登録
        /// </summary>
        /// <param name="data"></param>
        public void InsertBackupMain(Catseye2BackupMainData data)
        {
            Open();
            backupMainDao.Insert(data);
            // Writes the generated row id back into the caller's object so sub rows inserted next
            // can use data.BackupId.
            data.BackupId = backupMainDao.LastInsertRowId();
        }

        /// <summary>
        /// バックアップメイン情報更新
        /// </summary>
        /// <param name="data"></param>
        public void UpdateBackupMain(Catseye2BackupMainData data)
        {
            Open();
            backupMainDao.Update(data);
        }

        /// <summary>
        /// バックアップサブ情報登録
        /// </summary>
        /// <param name="data"></param>
        public void InsertBackupSub(Catseye2BackupSubData data)
        {
            Open();
            backupSubDao.Insert(data);
        }

        /// <summary>
        /// メインサブ情報をすべて読み込む
        /// </summary>
        /// <returns></returns>
        public List<Catseye2BackupMainData> ReadAll()
        {
            Open();
            // Issues one sub-table query per main row to fill each SubList.
            List<Catseye2BackupMainData> mainList = backupMainDao.GetList();
            foreach (Catseye2BackupMainData mainData in mainList)
            {
                mainData.SubList = backupSubDao.GetListByBackupId(mainData.BackupId);
            }
            return mainList;
        }

        /// <summary>
        /// メインサブ情報を一件読み込む
        /// </summary>
        /// <returns></returns>
        public Catseye2BackupMainData ReadOne()
        {
            Open();
            Catseye2BackupMainData mainData = backupMainDao.GetData();
            // An empty main table yields null rather than an object with an empty SubList.
            if (mainData == null) return null;
            mainData.SubList = backupSubDao.GetListByBackupId(mainData.BackupId);
            return mainData;
        }

        public virtual string SerialNumber
        {
            get
            {
                // Requires backupMainData with at least one sub entry; with BackupId 3 and first
                // BoxId 7 it opens budb_3_7_DB1.db in the main file's directory and returns the
                // serial from that file's settings row.
                string tmpFile = string.Format("budb_{0}_{1}_DB1.db", backupMainData.BackupId, backupMainData.SubList[0].BoxId);
                tmpFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), tmpFile);
                using (Catseye2DBSetDao backupSetDao = new Catseye2DBSetDao(tmpFile, "main"))
                {
                    backupSetDao.Open();
                    return backupSetDao.GetData().SerialNumber;
                }
            }
        }

        /// <summary>
        /// ファイル名を指定してその名前が被らない名前に変換する
        /// </summary>
        /// <param name="baseName"></param>
        /// <returns></returns>
        public string GetUniqueBackupName(string baseName)
        {
            Open();
            List<Catseye2BackupMainData> list = backupMainDao.GetList();

            // ファイル名生成時はファイル名を62バイトに切り詰められる。
            // ファイル名を切り詰めた後に連番の文字を付与するため、
            // 切り詰めた後でファイル名が重複する場合は、連番を付与した後で
            // ファイル名の文字数が62バイト以内に収まるようにする

            // ファイル名に入り禁止文字があった場置き換える
            baseName = StringUtility.ConvertToFullWidth(baseName);
            // After conversion to full width, disallowed characters become '？' so stored names and
            // candidates are compared in the same form.
            baseName = StringUtility.ReplaceAcceptTextOnly(baseName, '？');

            string fileName = null;
            int i = 1;
            string tryName;
            // Tries baseName unchanged first (i = 1), then baseName with "(2)", "(3)" and so on,
            // returning the first candidate that matches no BackupName exactly.
            while (fileName == null)
            {
                // 試行中のファイル名を生成
                tryName = baseName;
                if (i > 1)
                {
                    string sufix = "(" + i.ToString() + ")";
                    // 安全マージンも込めて62バイト超えていないかチェック
                    int rest = 62 - tryName.Length - sufix.Length;
                    if (rest < 0)
                    {
                        tryName = tryName.Substring(0, 62 - sufix.Length);
                    }
                    tryName += sufix;
                    // The whole candidate, suffix included, goes through full-width conversion
                    // again before it is compared.
                    tryName = StringUtility.ConvertToFullWidth(tryName);
                }
                // 試行中ファイル名がすべて重複していないかチェック
                bool collisionFlag = false;
                // The main list is read once before the loop, so names are checked against that
                // snapshot only.
                foreach (Catseye2BackupMainData mainData in list)
                {
                    if (mainData.BackupName == tryName)
                    {
                        collisionFlag = true;
                        break;
                    }
                }
                // fileNameが存在していなかった場合
                if (!collisionFlag)
                {
                    fileName = tryName;
                }
                i++;
            }
            return fileName;

        }

        #region インスタンス変数
        /// <summary>
        /// Fixed device id for this format regardless of file contents.
        /// </summary>
        public override Constants.DeviceIds DeviceId
        {
            get { return Constants.DeviceIds.Catseye2; }
        }
        #endregion

        #region バックアップファイルとしての処理/プロパティ

        /// <summary>
        /// Returns true when the stored Password differs from MD5 of the serial alone, which is
        /// what Auth would compute for an empty password; so false means an empty-password backup.
        /// </summary>
        public override bool PasswordCheck
        {
            get
            {
                // プロパティ取得
                if (backupMainData == null) throw new InvalidOperationException("バックアップメイン情報が指定されていない");

                // チェック
                if (backupMainData.Password != EncoderUtil.Md5Encorder(this.SerialNumber)) return true;
                return false;
            }
        }

        /// <summary>
        /// パスワードチェック
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public override bool Auth(string password)
        {
            // プロパティ取得
            if (backupMainData == null) throw new InvalidOperationException("バックアップメイン情報が指定されていない");

            // チェック
            string md5 = EncoderUtil.Md5Encorder(this.SerialNumber + password);
            // The stored Password is expected to be MD5 of serial plus password, so a correct
            // password on a different device's serial does not match.
            if (md5 == backupMainData.Password) return true;
            return false;
        }

        /// <summary>
        /// バックアップタイプ
        /// </summary>
        public override int BackupType
        {
            // This format reports fixed placeholder values for type, date and size rather than
            // reading them from the file.
            get { return 0; }
        }

        /// <summary>
        /// バックアップ対象ファイルルートパス
        /// </summary>
        public override string RootPath
        {
            // The root path is the database file itself.
            get { return filePath; }
        }

        /// <summary>
        /// バックアップ取得日時
        /// </summary>
        public override string BackupDate
        {
            get { return string.Empty; }

        }

        /// <summary>
        /// バックアップファイルサイズ
        /// </summary>
        public override long ByteSize
        {
            get { return 0; }

        }
        #endregion

    }

}
