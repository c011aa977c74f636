using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Model
{
    /// <summary>
    /// システムデータベース（ライブラリ・ストック・機器・設定の一覧）のモデル（シングルトン）
    /// </summary>
    public class SystemDatabaseModel
    {
        #region メンバ変数

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly SystemDatabaseModel instance = new SystemDatabaseModel();

        /// <summary>
        /// システム設定（コネクションを持つ）
        /// </summary>
        private SystemSettingsDao systemSettingsDao;

        /// <summary>
        /// 共通設定
        /// </summary>
        private CommonSettingsDao commonSettingsDao;

        /// <summary>
        /// ライブラリ一覧
        /// </summary>
        private LibraryManagementDao libraryManagementDao;

        /// <summary>
        /// ストック一覧
        /// </summary>
        private StockManagementDao stockManagementDao;

        /// <summary>
        /// 機器一覧
        /// </summary>
        private DeviceManagementDao deviceManagementDao;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SystemDatabaseModel()
        {
        }

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static SystemDatabaseModel Instance
        {
            get { return instance; }
        }

        #endregion

        #region 初期化・終了

        /// <summary>
        /// システムデータベースを開きます（なければ作成します）。
        /// </summary>
        public void Initialize()
        {
            lock (this)
            {
                if (this.systemSettingsDao != null)
                {
                    return;
                }
                string path = FileNameConstants.SystemDatabaseFilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));

                this.systemSettingsDao = new SystemSettingsDao(path);
                this.systemSettingsDao.Open();
                this.commonSettingsDao = new CommonSettingsDao(this.systemSettingsDao.Connection);
                this.libraryManagementDao = new LibraryManagementDao(this.systemSettingsDao.Connection);
                this.stockManagementDao = new StockManagementDao(this.systemSettingsDao.Connection);
                this.deviceManagementDao = new DeviceManagementDao(this.systemSettingsDao.Connection);

                this.systemSettingsDao.CreateTable();
                this.commonSettingsDao.CreateTable();
                this.libraryManagementDao.CreateTable();
                this.libraryManagementDao.CreateIndex();
                this.stockManagementDao.CreateTable();
                this.stockManagementDao.CreateIndex();
                this.deviceManagementDao.CreateTable();
                if (this.systemSettingsDao.Select() == null)
                {
                    this.systemSettingsDao.Insert(new SystemSettingsData());
                }
            }
        }

        /// <summary>
        /// システムデータベースを閉じます。
        /// </summary>
        public void Terminate()
        {
            lock (this)
            {
                if (this.systemSettingsDao != null)
                {
                    this.systemSettingsDao.Dispose();
                }
                this.systemSettingsDao = null;
                this.commonSettingsDao = null;
                this.libraryManagementDao = null;
                this.stockManagementDao = null;
                this.deviceManagementDao = null;
            }
        }

        #endregion

        #region トランザクション

        /// <summary>
        /// トランザクションを開始します。
        /// </summary>
        public void Begin()
        {
            this.systemSettingsDao.BeginTransaction();
        }

        /// <summary>
        /// トランザクションをコミットします。
        /// </summary>
        public void Commit()
        {
            this.systemSettingsDao.Commit();
        }

        /// <summary>
        /// トランザクションをロールバックします。
        /// </summary>
        public void Rollback()
        {
            this.systemSettingsDao.Rollback();
        }

        #endregion

        #region 設定

        /// <summary>
        /// システム設定を取得します。
        /// </summary>
        public SystemSettingsData GetSystemSettings()
        {
            return this.systemSettingsDao.Select();
        }

        /// <summary>
        /// システム設定を更新します。
        /// </summary>
        public void UpdateSystemSettings(SystemSettingsData data)
        {
            this.systemSettingsDao.UpdateSystemSettings(data);
        }

        /// <summary>
        /// 共通設定の値を取得します（未設定の場合はnull）。
        /// </summary>
        /// <param name="key">キー</param>
        public string GetCommonSettingsValue(string key)
        {
            return this.commonSettingsDao.Select(key);
        }

        /// <summary>
        /// 共通設定の値を保存します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        public void SetCommonSettingsValue(string key, string value)
        {
            if (this.commonSettingsDao.Select(key) == null)
            {
                this.commonSettingsDao.Insert(key, value);
            }
            else
            {
                this.commonSettingsDao.Update(key, value);
            }
        }

        #endregion

        #region ライブラリ

        /// <summary>
        /// ライブラリの一覧を取得します。
        /// </summary>
        public List<LibraryManagementData> SelectAllLibrary()
        {
            return this.libraryManagementDao.SelectAll();
        }

        /// <summary>
        /// ライブラリIDを指定してライブラリを取得します。
        /// </summary>
        public LibraryManagementData SelectLibraryData(string libraryId)
        {
            return this.libraryManagementDao.SelectByLibraryId(libraryId);
        }

        /// <summary>
        /// ライブラリ名を指定してライブラリを取得します。
        /// </summary>
        public LibraryManagementData SelectByLibraryName(string libraryName)
        {
            return this.libraryManagementDao.SelectByLibraryName(libraryName);
        }

        /// <summary>
        /// フォルダパスを指定してライブラリを取得します。
        /// </summary>
        public LibraryManagementData SelectByLibraryPath(string libraryPath)
        {
            return this.libraryManagementDao.SelectByLibraryPath(libraryPath);
        }

        /// <summary>
        /// ライブラリの表示順の最大値を取得します。
        /// </summary>
        public int GetLibraryMaxDisplayOrder()
        {
            return this.libraryManagementDao.GetMaxDisplayOrder();
        }

        /// <summary>
        /// ライブラリを登録します。
        /// </summary>
        public void InsertLibraryManagementData(LibraryManagementData data)
        {
            this.libraryManagementDao.Insert(data);
        }

        /// <summary>
        /// ライブラリを更新します。
        /// </summary>
        public void UpdateLibraryManagementData(LibraryManagementData data)
        {
            this.libraryManagementDao.Update(data);
        }

        /// <summary>
        /// ライブラリを削除します。
        /// </summary>
        public void DeleteLibraryManagementData(LibraryManagementData data)
        {
            this.libraryManagementDao.Delete(data);
        }

        #endregion

        #region ストック

        /// <summary>
        /// ライブラリのストックの一覧を取得します。
        /// </summary>
        public List<StockManagementData> SelectAllStock(string libraryId)
        {
            return this.stockManagementDao.SelectByLibraryId(libraryId);
        }

        /// <summary>
        /// ストックIDを指定してストックを取得します。
        /// </summary>
        public StockManagementData SelectStockData(string stockId)
        {
            return this.stockManagementDao.SelectByStockId(stockId);
        }

        /// <summary>
        /// ストック名を指定してストックを取得します。
        /// </summary>
        public StockManagementData SelectByStockName(string stockName, string libraryId)
        {
            return this.stockManagementDao.SelectByStockName(stockName, libraryId);
        }

        /// <summary>
        /// ライブラリのストックの表示順の最大値を取得します。
        /// </summary>
        public int GetStockMaxDisplayOrder(string libraryId)
        {
            return this.stockManagementDao.GetMaxDisplayOrder(libraryId);
        }

        /// <summary>
        /// ストックを登録します。
        /// </summary>
        public void InsertStockManagementData(StockManagementData data)
        {
            this.stockManagementDao.Insert(data);
        }

        /// <summary>
        /// ストックを更新します。
        /// </summary>
        public void UpdateStockManagementData(StockManagementData data)
        {
            this.stockManagementDao.Update(data);
        }

        /// <summary>
        /// ストックを削除します。
        /// </summary>
        public void DeleteStockManagementData(StockManagementData data)
        {
            this.stockManagementDao.Delete(data);
        }

        /// <summary>
        /// ライブラリのストックをすべて削除します。
        /// </summary>
        public void DeleteStockDataByLibraryId(string libraryId)
        {
            this.stockManagementDao.DeleteStockByLibraryId(libraryId);
        }

        #endregion

        #region 機器

        /// <summary>
        /// 登録済み機器の一覧を取得します。
        /// </summary>
        public List<DeviceManagementData> GetDeviceManagementList()
        {
            return this.deviceManagementDao.SelectAll();
        }

        /// <summary>
        /// シリアル番号を指定して登録済み機器を取得します（未登録の場合はnull）。
        /// </summary>
        public DeviceManagementData GetDeviceManagement(string serialNumber)
        {
            return this.deviceManagementDao.SelectBySerialNumber(serialNumber);
        }

        /// <summary>
        /// 機器を登録します。
        /// </summary>
        public void InsertDeviceManagementData(DeviceManagementData data)
        {
            this.deviceManagementDao.Insert(data);
        }

        /// <summary>
        /// 登録済み機器を更新します。
        /// </summary>
        public void UpdateDeviceManagementData(DeviceManagementData data)
        {
            this.deviceManagementDao.Update(data);
        }

        /// <summary>
        /// 登録済み機器を削除します。
        /// </summary>
        public void DeleteDeviceData(DeviceManagementData data)
        {
            this.deviceManagementDao.Delete(data);
        }

        #endregion
    }
}
