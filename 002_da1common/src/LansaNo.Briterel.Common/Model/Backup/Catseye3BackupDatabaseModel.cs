/*
 * Wraps a backup database file whose main, sub and settings tables are reached through three DAOs
 * sharing the main DAO's connection, so one Open, transaction, commit or rollback covers all
 * three. Construction opens the file, creates the tables and indexes, seeds a settings row when
 * none is present, and loads the main backup record with its sub rows. The serial number used for
 * password checks is read from a separate per-box database beside the file, named from the first
 * sub row's box id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Catseye3;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Remoting;

namespace LansaNo.Briterel.Common.Model.Backup {
    public class Catseye3BackupDatabaseModel : BackupDatabaseModel {

        private string filePath;

        public string FilePath {
            get { return filePath; }
        }

        private Catseye3BackupMainData backupMainData;

        public Catseye3BackupMainData BackupMainData {
            get { return backupMainData; }
            set { backupMainData = value; }
        }

        public string HashId {
            get {
                return dbSetDao.GetData().HashId;
            }
        }

        protected Catseye3BackupMainDao backupMainDao;

        protected Catseye3BackupSubDao backupSubDao;

        protected Catseye3DBSetDao dbSetDao;

        public Catseye3BackupDatabaseModel(string serialNumber,string path) {
            filePath = path;
            backupMainDao = new Catseye3BackupMainDao(filePath);
            backupSubDao = new Catseye3BackupSubDao(backupMainDao.Connection);
            dbSetDao = new Catseye3DBSetDao(backupMainDao.Connection, @"main");
            Open();
            backupMainDao.CreateTable();
            backupMainDao.CreateIndex();
            backupSubDao.CreateTable();
            backupSubDao.CreateIndex();
            dbSetDao.CreateTable();
            dbSetDao.CreateIndex();

            if (dbSetDao.GetData() == null) {
                // 情報がなかったら
                Catseye3DBSetData data = new Catseye3DBSetData();
                data.SerialNumber = serialNumber;
                // This HashId is derived from the serial number alone, unlike CreateDatabase,
                // which mixes in the current time.
                data.HashId = EncoderUtil.Md5Encorder(serialNumber + @"budb");
                dbSetDao.Insert(data);
            }
            backupMainData = backupMainDao.GetData();
            if (backupMainData != null) {
                // Sub rows are fetched with backup id 0 here, not with the loaded record's
                // BackupId as ReadOne does.
                backupMainData.SubList = backupSubDao.GetListByBackupId(0);
            }
        }

        public override void Dispose() {
            // Rolling back first discards any transaction left open by Begin before the
            // connection-sharing DAOs are disposed.
            Rollback();
            if (backupMainDao != null) {
                backupMainDao.Dispose();
                backupMainDao = null;
            }
            if (backupSubDao != null) {
                backupSubDao.Dispose();
                backupSubDao = null;
            }
            if (dbSetDao != null) {
                dbSetDao.Dispose();
                dbSetDao = null;
            }
        }

        protected void Open() {
            backupMainDao.Open();
        }

        public void Begin() {
            // Open precedes BeginTransaction because the transaction lives on the shared
            // connection; finish with Commit or Rollback.
            backupMainDao.Open();
            backupMainDao.BeginTransaction();
        }

        public void Commit() {
            backupMainDao.Commit();
        }

        public void Rollback() {
            backupMainDao.Rollback();
        }

        public string GetSerialNumber(string path) {
            using (Catseye3DBSetDao dbSetDao = new Catseye3DBSetDao(path, "main")) {
                return dbSetDao.GetData().SerialNumber;
            }
        }

        public virtual void CreateDatabase(string serialNumber) {
            Open();
            backupMainDao.CreateTable();
            backupMainDao.CreateIndex();
            backupSubDao.CreateTable();
            backupSubDao.CreateIndex();
            dbSetDao.CreateTable();
            dbSetDao.CreateIndex();

            Catseye3DBSetData data = new Catseye3DBSetData();
            data.SerialNumber = serialNumber;
            data.HashId = EncoderUtil.Md5Encorder(serialNumber + DateUtil.NowString);
            dbSetDao.Insert(data);
        }

        public void DeleteBackup() {
            Open();
            backupMainDao.DeleteAll();
            backupSubDao.DeleteAll();

            // GetFiles returns full paths and Path.Combine keeps a rooted second argument as is,
            // so each found file is the one deleted. The pattern also matches per-box files such
            // as budb_0_3_DB1.db that SerialNumber reads. A file that cannot be deleted is skipped
            // silently.
            string dirName = Path.GetDirectoryName(filePath);
            foreach (string fileName in Directory.GetFiles(dirName, @"budb_0_*"
            , SearchOption.TopDirectoryOnly)) {
                try {
                    File.Delete(Path.Combine(dirName, fileName));
                } catch {}
            }
        }

        public void InsertBackupMain(Catseye3BackupMainData data) {
            Open();
            backupMainDao.Insert(data);
            // The new row id is written back to data.BackupId, the key that ReadAll and ReadOne
            // use to fetch sub rows.
            data.BackupId = backupMainDao.LastInsertRowId();
        }

        public void InsertBackupSub(Catseye3BackupSubData data) {
            Open();
            backupSubDao.Insert(data);
        }

        public List<Catseye3BackupMainData> ReadAll() {
            Open();
            List<Catseye3BackupMainData> backupMainDataList = backupMainDao.GetList();
            foreach (Catseye3BackupMainData backupMainData in backupMainDataList) {
                backupMainData.SubList = backupSubDao.GetListByBackupId(backupMainData.BackupId);
            }

            return backupMainDataList;
        }

        public Catseye3BackupMainData ReadOne() {
            Open();

            // Returns the main row GetData yields, or null when there is none; the backupMainData
            // field is left unchanged.
            Catseye3BackupMainData backupMainData = backupMainDao.GetData();
            if (backupMainData == null) {
                return null;
            }
            backupMainData.SubList = backupSubDao.GetListByBackupId(backupMainData.BackupId);

            return backupMainData;
        }

        public virtual string SerialNumber {
            get {
                // Example: a first sub row with BoxId 3 gives budb_0_3_DB1.db in FilePath's
                // folder, whose settings table holds the serial number. This needs backupMainData
                // set with at least one sub row, and the file is opened again on every read.
                string databaseName = string.Format(@"budb_0_{0}_DB1.db", backupMainData.SubList[0].BoxId);
                string filePath = Path.Combine(Path.GetDirectoryName(this.filePath), databaseName);

                using (Catseye3DBSetDao dbSetDao = new Catseye3DBSetDao(filePath, @"main")) {
                    dbSetDao.Open();
                    return dbSetDao.GetData().SerialNumber;
                }
            }
        }

        public override DeviceIds DeviceId {
            get { return DeviceIds.Catseye3; }
        }

        public override bool PasswordCheck {
            get {
                if (backupMainData == null) {
                    throw new InvalidOperationException(@"バックアップメイン情報が指定されていない");
                }
                // True when the stored password hash differs from the MD5 of the serial number
                // alone; each call reads SerialNumber, so the per-box file must exist.
                if (backupMainData.Password != EncoderUtil.Md5Encorder(SerialNumber)) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        public override bool Auth(string password) {
            if (backupMainData == null) {
                throw new InvalidOperationException(@"バックアップメイン情報が指定されていない");
            }
            // The serial number is prefixed to the password before hashing, so the stored hash
            // matches only when combined with the serial read from the box file.
            string md5 = EncoderUtil.Md5Encorder(SerialNumber + password);
            if (md5 == backupMainData.Password) {
                return true;
            } else {
                return false;
            }
        }

        public override int BackupType {
            // Type, date and size are fixed for this model: 0, an empty string and 0 bytes.
            get { return 0; }
        }

        public override string RootPath {
            get {
                return filePath;
            }
        }

        public override string BackupDate {
            get {
                return string.Empty;
            }
        }

        public override long ByteSize {
            get {
                return 0;
            }
        }

    }
}
