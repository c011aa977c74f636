/*
 * Extends the single-file backup database with a table of file data stored in numbered parts under
 * backup, box and file numbers. Unlike its base, it finds the serial by reassembling part data of
 * file 1 of the first box into a temporary database and reading that database's settings row. The
 * result is cached for later password checks. Password, type, date and size properties each query
 * the first main row through ReadOne instead of using BackupMainData.
 */
using System;
using System.IO;

using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Dao.Catseye2.SQL.Table;


namespace LansaNo.Briterel.Common.Model.Backup
{
    /// <summary>
    /// キャッツアイⅡバックアップファイルをデータベースとして扱うクラス
    /// </summary>
    public class NpbuBackupDatabaseModel : BudbBackupDatabaseModel
    {
        /// <summary>
        /// Built on the base main DAO's connection, so file rows live in the same database and
        /// share its transactions.
        /// </summary>
        private Catseye2BackupFileDao backupFileDao;

        /// <summary>
        /// データベースファイルで初期化
        /// </summary>
        /// <param name="path"></param>
        public NpbuBackupDatabaseModel(string path)
            : base(path)
        {
            backupFileDao = new Catseye2BackupFileDao(backupMainDao.Connection);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public override void Dispose()
        {
            // The base releases the shared-connection DAOs first, including its rollback; this DAO
            // is released afterwards.
            base.Dispose();
            if (backupFileDao != null)
            {
                backupFileDao.Dispose();
                backupFileDao = null;
            }
        }

        /// <summary>
        /// データベース新規作成
        /// </summary>
        /// <param name="serialNumber"></param>
        public override void CreateDatabase(string serialNumber)
        {
            // The base creates the main, sub and settings tables and the settings row first; the
            // file-data table is added last.
            base.CreateDatabase(serialNumber);

            backupFileDao.CreateTable();
            backupFileDao.CreateIndex();
        }

        /// <summary>
        /// バックアップファイル情報登録
        /// </summary>
        /// <param name="data"></param>
        public void InsertBackupFile(Catseye2BackupFileData data)
        {
            Open();
            backupFileDao.Insert(data);
        }

        /// <summary>
        /// バックアップファイル情報読み込み
        /// </summary>
        /// <param name="backupId"></param>
        /// <param name="boxId"></param>
        /// <param name="fileNumber"></param>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public Catseye2BackupFileData ReadFileData(int backupId, int boxId, int fileNumber, int partNumber)
        {
            Open();
            // Returns the single stored part identified by all four keys; the SerialNumber loop
            // treats a null result as the end of the parts.
            return backupFileDao.GetData(backupId, boxId, fileNumber, partNumber);
        }

        /// <summary>
        /// バックアップファイル情報読み込み
        /// </summary>
        /// <param name="backupId"></param>
        /// <param name="boxId"></param>
        /// <param name="fileNumber"></param>
        /// <returns></returns>
        public int CountPartNumber(int backupId, int boxId, int fileNumber)
        {
            Open();
            // Counts through the DAO for the given backup, box and file number; the
            // single-argument overload below counts for the whole backup.
            return backupFileDao.GetCount(backupId, boxId, fileNumber);
        }

        /// <summary>
        /// バックアップファイル情報読み込み
        /// </summary>
        /// <param name="backupId"></param>
        /// <returns></returns>
        public int CountPartNumber(int backupId)
        {
            Open();
            return backupFileDao.GetCount(backupId);
        }

        #region インスタンス変数

        /// <summary>
        /// Cache of the serial; stays null until the first successful read, so a failed read is
        /// retried on the next access.
        /// </summary>
        private string serialNumber;
        public override string SerialNumber
        {
            get
            {
                if (serialNumber == null)
                {
                    // Requires at least one main row with at least one sub entry, otherwise this
                    // throws.
                    Catseye2BackupMainData mainData = this.ReadOne();
                    String tempNpbPath = System.IO.Path.GetTempPath();
                    // A fresh GUID-named directory under the system temp path keeps concurrent
                    // reads from sharing tmp.db.
                    tempNpbPath = System.IO.Path.Combine(tempNpbPath, GuidFactory.CreateNewId());
                    LansaNo.Briterel.Common.Util.FileUtil.CreateDirectory(tempNpbPath);
                    try
                    {
                        string tempBackDbPath = System.IO.Path.Combine(tempNpbPath, "tmp.db");
                        using (BinaryWriter backupDbWriter = new BinaryWriter(new FileStream(tempBackDbPath, FileMode.Create, FileAccess.Write)))
                        {
                            // Appends parts 1, 2, 3 and so on of file 1 in order, stopping at the
                            // first missing part or after part 9998, so the written bytes rebuild
                            // one database file.
                            for (int i = 1; i < 9999; i++)
                            {
                                Catseye2BackupFileData npbPartData = this.ReadFileData(mainData.BackupId, mainData.SubList[0].BoxId, 1, i);
                                if (npbPartData == null) break;
                                backupDbWriter.Write(npbPartData.FileData);
                            }
                        }
                        // The writer is closed by its using block before the rebuilt file is
                        // opened as a database.
                        using (Catseye2DBSetDao backupSetDao = new Catseye2DBSetDao(tempBackDbPath, "main"))
                        {
                            backupSetDao.Open();
                            serialNumber = backupSetDao.GetData().SerialNumber;
                        }
                    }
                    finally
                    {
                        // The temp directory is removed whether or not reading succeeded, and any
                        // error from removing it is swallowed.
                        try { System.IO.Directory.Delete(tempNpbPath, true); }
                        catch { }
                    }
                }
                return serialNumber;
            }
        }
        #endregion

        #region バックアップファイルとしての処理/プロパティ

        /// <summary>
        /// Same fixed device id as the base format.
        /// </summary>
        public override Constants.DeviceIds DeviceId
        {
            get { return Constants.DeviceIds.Catseye2; }
        }

        public override bool PasswordCheck
        {
            get
            {
                // Reads the first main row on every access; a database with no main rows makes
                // this throw.
                Catseye2BackupMainData mainData = this.ReadOne();

                // チェック
                if (mainData.Password != EncoderUtil.Md5Encorder(this.SerialNumber)) return true;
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
            Catseye2BackupMainData mainData = this.ReadOne();

            // チェック
            string md5 = EncoderUtil.Md5Encorder(SerialNumber + password);
            if (md5 == mainData.Password) return true;
            return false;
        }

        /// <summary>
        /// バックアップタイプ
        /// </summary>
        public override int BackupType
        {
            get
            {
                Catseye2BackupMainData mainData = this.ReadOne();
                // Unlike the base, type, date and size come from the stored main row.
                return mainData.BackupType;
            }
        }

        /// <summary>
        /// バックアップ対象ファイルルートパス
        /// </summary>
        public override string RootPath
        {
            // Same path as the base RootPath, read through the FilePath property.
            get { return this.FilePath; }
        }

        /// <summary>
        /// バックアップ取得日時
        /// </summary>
        public override string BackupDate
        {
            get
            {
                Catseye2BackupMainData mainData = this.ReadOne();
                return mainData.BackupDate;
            }

        }

        /// <summary>
        /// バックアップファイルサイズ
        /// </summary>
        public override long ByteSize
        {
            get
            {
                Catseye2BackupMainData mainData = this.ReadOne();
                return mainData.ByteSize;
            }

        }
        #endregion

    }

}
