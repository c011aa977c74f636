/*
 * Shared base for name-card database models over a stored stock or a connected device, with
 * subclasses supplying storage through abstract members and protected On* hooks. The static
 * Initialize methods choose the subclass by device id and share one reference-counted instance per
 * stock id or device serial, except for Catseye2 and Catseye3. For stocks they also take a
 * lock-file lock, which Dispose releases when the count reaches zero. Edit methods refresh the
 * lock deadline, call their hook and record undo actions. BeginRead preloads on a BackgroundWorker
 * and queues deletions until loading ends, and the GetCategoryList methods sort the filtered list
 * into labelled CategoryData groups.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Threading;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Briterel.Comparer;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// 名刺データベースのモデル
    /// </summary>
    public abstract class NameCardDatabaseModel : IDisposable
    {
        /// <summary>
        /// 一度に読み込むデータの件数
        /// </summary>
        protected const int ReadLimit = 100;

        /// <summary>
        /// インスタンスマップ
        /// </summary>
        private static Dictionary<string, NameCardDatabaseModel> instanceMap = new Dictionary<string, NameCardDatabaseModel>();

        /// <summary>
        /// アプリケーション間でロックを使用する場合の接続変数
        /// （ロックを使用しない場合はnull）
        /// </summary>
        protected IDbConnection lockConnection;

        /// <summary>
        /// 自己参照カウント
        /// </summary>
        private int referenceCount = 1;

        /// <summary>
        /// ストック管理マスター
        /// </summary>
        protected StockManagementData stockData;

        /// <summary>
        /// デバイス管理データ
        /// </summary>
        protected DeviceManagementData deviceData;

        /// <summary>
        /// デバイスのシリアル番号
        /// </summary>
        protected string currentSerialNumber;

        /// <summary>
        /// 退避する前のCaracalのシリアル番号
        /// </summary>
        protected string orgSerialNumber;

        /// <summary>
        /// バックグラウンドワーカー
        /// </summary>
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// 読み込み進行状況
        /// </summary>
        protected ProgressChangedEventHandler progressChangedAction;

        /// <summary>
        /// 読み込み完了
        /// </summary>
        protected RunWorkerCompletedEventHandler runWorkerCompletedAction;

        /// <summary>
        /// 削除を保留している名刺のリスト
        /// </summary>
        private List<NameCardData> deletePendingList = new List<NameCardData>();

        /// <summary>
        /// 読み込みが開始済みかどうか
        /// </summary>
        protected bool readStarted;

        /// <summary>
        /// 親クラスのコンストラクタ
        /// </summary>
        /// <param name="stockData">ストック管理データ</param>
        internal NameCardDatabaseModel(StockManagementData stockData)
        {
            // InitializeComponent runs first in all three constructors, so a BackgroundWorker with
            // its DoWork, ProgressChanged and RunWorkerCompleted handlers exists before BeginRead,
            // CancellationPending, ReportProgress or Dispose can touch it.
            this.InitializeComponent();

            // Only stockData is set here, so the model is a stock: IsDevice is false, UniqueId and
            // the instanceMap key are the StockId, and Lock works on a lock file beside RootPath.
            this.stockData = stockData;
            this.deviceData = null;

            // 自由手書きの移動モードを初期化
            this.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;
        }

        /// <summary>
        /// 親クラスのコンストラクタ
        /// </summary>
        /// <param name="deviceData">デバイス管理データ</param>
        internal NameCardDatabaseModel(DeviceManagementData deviceData)
        {
            this.InitializeComponent();

            // With deviceData set, IsDevice is true, so Lock and Unlock return at once, IsLocked
            // always reports true and the instance is keyed by the device serial number.
            this.stockData = null;
            this.deviceData = deviceData;

            // 自由手書きの移動モードを初期化
            this.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;
        }

        /// <summary>
        /// 親クラスのコンストラクタ
        /// </summary>
        internal NameCardDatabaseModel()
        {
            this.InitializeComponent();

            // With neither data object set, UniqueId and DisplayName are empty, DeviceId is
            // Unknown and SerialNumber is null; IsDevice is false, so Lock still uses the subclass
            // RootPath.
            this.stockData = null;
            this.deviceData = null;

            // 自由手書きの移動モードを初期化
            this.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;
        }

        /// <summary>
        /// 本インスタンスを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            // バックグラウンドワーカー
            #region backgroundworker
            if (this.backgroundWorker != null)
            {
                this.backgroundWorker.Dispose();
            }
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            #endregion
        }

        /// <summary>
        /// 指定したストック管理データから適切な名刺データベースのモデルを初期化して取得します。
        /// </summary>
        /// <param name="stockData">ストック管理データ</param>
        /// <returns>名刺データベースのモデル</returns>
        public static NameCardDatabaseModel Initialize(StockManagementData stockData)
        {
            // Locking instanceMap makes the lookup, creation, map insertion and reference count
            // change one step; Dispose locks the same object, so an instance cannot be removed
            // between being found here and having its count raised.
            lock (instanceMap)
            {
                // The StockId is also the key Dispose removes, so both places must keep using the
                // same field.
                string uniqueId = stockData.StockId;
                // Catseye2 and Catseye3 stocks skip the shared lookup and are never added to the
                // map below, so every call builds a new instance whose own count starts at 1.
                if (stockData.DeviceId != (int)DeviceIds.Catseye2 && stockData.DeviceId != (int)DeviceIds.Catseye3)
                {
                    // すでに開かれているインスタンスがあるか確認する
                    if (instanceMap.ContainsKey(uniqueId))
                    {
                        // 取得するので自己参照カウントをインクリメントする
                        NameCardDatabaseModel model1 = instanceMap[uniqueId];
                        // A reused instance only gains a reference and is not locked again; its
                        // teardown waits for the matching number of Dispose calls. Example: two
                        // Initialize calls for one stock give a count of 2, the first Dispose
                        // drops it to 1 and the model stays open and locked.
                        model1.referenceCount++;
                        return model1;
                    }
                }

                // 種類に応じた名刺データベースのモデルを初期化
                NameCardDatabaseModel model = null;
                // Each branch builds one subclass; a DeviceId matching none of them leaves model
                // null, so nothing is added to the map, nothing is locked and null is returned.
                if (stockData.DeviceId == (int)DeviceIds.Catseye)
                {
                    // キャッツアイ
                    model = new CatseyeNameCardDatabaseModel(stockData);
                }
                else if (stockData.DeviceId == (int)DeviceIds.Catseye2)
                {
                    // キャッツアイ2
                    model = new Catseye2NameCardDatabaseModel(stockData);
                    // An explicit SerialNumberForCaracal on the stock wins; otherwise the serial
                    // is chosen from the model's SerialNumberList and the process-wide map from
                    // stock id to remembered serial.
                    if (stockData.SerialNumberForCaracal != null)
                    {
                        model.CurrentSerialNumber = stockData.SerialNumberForCaracal;
                    }
                    else
                    {
                        Dictionary<string, string> caracalMap = GlobalArea.Catseye3StockSerialNumberMap;
                        string serialNumber = null;
                        if (caracalMap.ContainsKey(stockData.StockId))
                        {
                            serialNumber = caracalMap[stockData.StockId];
                        }
                        // With exactly one serial in the list it becomes current and is remembered
                        // for this stock; with several, a remembered one is restored; with several
                        // and none remembered, CurrentSerialNumber keeps whatever the subclass
                        // set. Example: a one-entry list and no map entry make that entry current
                        // and store it under the StockId.
                        if (model.SerialNumberList.Count == 1)
                        {
                            model.CurrentSerialNumber = model.SerialNumberList[0];
                            if (serialNumber == null)
                            {
                                // Add is reached only when the lookup found no value, so the first
                                // open with a single serial records it and later opens find it
                                // already there.
                                caracalMap.Add(stockData.StockId, model.CurrentSerialNumber);
                            }
                        }
                        else if (serialNumber != null)
                        {
                            model.CurrentSerialNumber = serialNumber;
                        }
                    }
                }
                else if (stockData.DeviceId == (int)DeviceIds.Catseye3)
                {
                    // キャッツアイ3
                    model = new Catseye3NameCardDatabaseModel(stockData);
                    // Catseye3 stocks use the same serial selection as Catseye2 and the same
                    // global map, keyed by StockId.
                    if (stockData.SerialNumberForCaracal != null)
                    {
                        model.CurrentSerialNumber = stockData.SerialNumberForCaracal;
                    }
                    else
                    {
                        Dictionary<string, string> caracalMap = GlobalArea.Catseye3StockSerialNumberMap;
                        string serialNumber = null;
                        if (caracalMap.ContainsKey(stockData.StockId))
                        {
                            serialNumber = caracalMap[stockData.StockId];
                        }
                        if (model.SerialNumberList.Count == 1)
                        {
                            model.CurrentSerialNumber = model.SerialNumberList[0];
                            if (serialNumber == null)
                            {
                                caracalMap.Add(stockData.StockId, model.CurrentSerialNumber);
                            }
                        }
                        else if (serialNumber != null)
                        {
                            model.CurrentSerialNumber = serialNumber;
                        }
                    }
                }
                else if (stockData.DeviceId == (int)DeviceIds.Caracal)
                {
                    // キャラカル
                    model = new CaracalNameCardDatabaseModel(stockData);
                }
                else if (stockData.DeviceId == (int)DeviceIds.Ocelot)
                {
                    // オセロット
                    model = new OcelotNameCardDatabaseModel(stockData);
                }
                else if (stockData.DeviceId == (int)DeviceIds.Coyote)
                {
                    // コヨーテ
                    if (stockData.Version < 2)
                    {
                        model = new Coyote2NameCardDatabaseModel(stockData);
                        // For stock versions below 2 the Coyote2 model is tried first and kept
                        // only if its MasterFilePath exists on disk; otherwise the older
                        // CoyoteNameCardDatabaseModel is built in its place.
                        if (!File.Exists(((Coyote2NameCardDatabaseModel)model).MasterFilePath))
                        {
                            // The discarded model's count goes from 1 to 0, so its full teardown
                            // runs; it was neither locked nor placed in instanceMap, so Unlock and
                            // the map removal find nothing to release, while OnDispose still runs.
                            model.Dispose();
                            model = new CoyoteNameCardDatabaseModel(stockData);
                        }
                    }
                    else
                    {
                        // Version 2 and above always use the Coyote2 model without checking for
                        // the master file.
                        model = new Coyote2NameCardDatabaseModel(stockData);
                    }
                }

                // 作成できれば処理続行
                if (model != null)
                {
                    // 名刺情報管理DBのインスタンスをマップに追加
                    if (stockData.DeviceId != (int)DeviceIds.Catseye2 && stockData.DeviceId != (int)DeviceIds.Catseye3)
                    {
                        // Add cannot collide because the key's absence was checked above under the
                        // same lock; Catseye2 and Catseye3 are left out to match the reuse rule
                        // and Dispose.
                        instanceMap.Add(uniqueId, model);
                    }

                    // ロックする
                    model.Lock();
                }
                // Lock gives up without throwing only when its attempts fail with a
                // BriterelException, so the returned stock model can be unlocked; IsLocked shows
                // this, and the first Begin retries through TryLock with a warning dialog.
                return model;
            }
        }

        /// <summary>
        /// 指定したデバイス管理データから適切な名刺データベースのモデルを初期化して取得します。
        /// </summary>
        /// <param name="deviceData">デバイス管理データ</param>
        /// <returns>名刺データベースのモデル</returns>
        public static NameCardDatabaseModel Initialize(DeviceManagementData deviceData)
        {
            lock (instanceMap)
            {
                // Devices are keyed by their serial number, the same value Dispose removes from
                // the map.
                string uniqueId = deviceData.SerialNumber;
                // As with stocks, Catseye2 and Catseye3 devices bypass the shared lookup and
                // always get a fresh model.
                if (deviceData.DeviceId != (int)DeviceIds.Catseye2 && deviceData.DeviceId != (int)DeviceIds.Catseye3)
                {
                    // すでに開かれているインスタンスがあるか確認する
                    if (instanceMap.ContainsKey(uniqueId))
                    {
                        // 取得するので自己参照カウントをインクリメントする
                        NameCardDatabaseModel model1 = instanceMap[uniqueId];
                        model1.referenceCount++;
                        return model1;
                    }
                }

                // 種類に応じた名刺データベースのモデルを初期化
                NameCardDatabaseModel model = null;
                // A DeviceId matching no branch leaves model null, and null is returned without
                // touching the map.
                if (deviceData.DeviceId == (int)DeviceIds.Catseye)
                {
                    // キャッツアイ
                    model = new CatseyeNameCardDatabaseModel(deviceData);
                }
                else if (deviceData.DeviceId == (int)DeviceIds.Catseye2)
                {
                    // キャッツアイ2
                    model = new Catseye2NameCardDatabaseModel(deviceData);
                    // Device models are matched to a remembered serial by their RootPath rather
                    // than by serial or stock id, through
                    // GlobalArea.Catseye3DeviceSerialNumberMap; there is no SerialNumberForCaracal
                    // shortcut on this path.
                    Dictionary<string, string> caracalMap = GlobalArea.Catseye3DeviceSerialNumberMap;
                    string serialNumber = null;
                    if (caracalMap.ContainsKey(model.RootPath))
                    {
                        serialNumber = caracalMap[model.RootPath];
                    }
                    // The selection rule is the same as for stocks: a single serial becomes
                    // current and is remembered, several serials restore the remembered one if
                    // present.
                    if (model.SerialNumberList.Count == 1)
                    {
                        model.CurrentSerialNumber = model.SerialNumberList[0];
                        if (serialNumber == null)
                        {
                            caracalMap.Add(model.RootPath, model.CurrentSerialNumber);
                            // After adding, the map is written back through the GlobalArea
                            // property setter.
                            GlobalArea.Catseye3DeviceSerialNumberMap = caracalMap;
                        }
                    }
                    else if (serialNumber != null)
                    {
                        model.CurrentSerialNumber = serialNumber;
                    }
                }
                else if (deviceData.DeviceId == (int)DeviceIds.Catseye3)
                {
                    // キャッツアイ3
                    model = new Catseye3NameCardDatabaseModel(deviceData);
                    // Catseye3 devices share the Catseye2 selection and the same RootPath-keyed
                    // map.
                    Dictionary<string, string> caracalMap = GlobalArea.Catseye3DeviceSerialNumberMap;
                    string serialNumber = null;
                    if (caracalMap.ContainsKey(model.RootPath))
                    {
                        serialNumber = caracalMap[model.RootPath];
                    }
                    if (model.SerialNumberList.Count == 1)
                    {
                        model.CurrentSerialNumber = model.SerialNumberList[0];
                        if (serialNumber == null)
                        {
                            caracalMap.Add(model.RootPath, model.CurrentSerialNumber);
                            GlobalArea.Catseye3DeviceSerialNumberMap = caracalMap;
                        }
                    }
                    else if (serialNumber != null)
                    {
                        model.CurrentSerialNumber = serialNumber;
                    }
                }
                else if (deviceData.DeviceId == (int)DeviceIds.Caracal)
                {
                    // キャラカル
                    model = new CaracalNameCardDatabaseModel(deviceData);
                }
                else if (deviceData.DeviceId == (int)DeviceIds.Ocelot)
                {
                    // オセロット
                    model = new OcelotNameCardDatabaseModel(deviceData);
                }
                else if (deviceData.DeviceId == (int)DeviceIds.Coyote)
                {
                    // コヨーテ
                    if (deviceData.FirmwareVersion == null ||
                        deviceData.FirmwareVersion.StartsWith("1") || deviceData.FirmwareVersion.StartsWith("0"))
                    {
                        // A missing firmware version, or one whose text begins with "1" or "0",
                        // selects the older Coyote model; any other value, for example one
                        // beginning with "2", selects Coyote2NameCardDatabaseModel. Unlike the
                        // stock path, no master file is checked.
                        model = new CoyoteNameCardDatabaseModel(deviceData);

                    }
                    else
                    {
                        model = new Coyote2NameCardDatabaseModel(deviceData);
                    }
                }

                // 作成できれば処理続行
                if (model != null)
                {
                    // 名刺情報管理DBのインスタンスをマップに追加
                    if (deviceData.DeviceId != (int)DeviceIds.Catseye2 && deviceData.DeviceId != (int)DeviceIds.Catseye3)
                    {
                        // Same insertion rule as for stocks, under the same lock.
                        instanceMap.Add(uniqueId, model);
                    }

                    // ロックする
                    model.Lock();
                }
                // Device models need no file lock, so the Lock call above returns at once for them
                // and IsLocked reports true.
                return model;
            }
        }

        // キャッツアイ間のロック----------------------------------------------------------------

        /// <summary>
        /// ロックのタイムアウト秒数
        /// </summary>
        private static readonly int LockTimeoutSec = 300;

        /// <summary>
        /// ロックのタイムアウト期限
        /// </summary>
        private DateTime lockTimeoutTime = DateTime.MinValue;

        /// <summary>
        /// ロックファイル毎のロック用コネクション
        /// </summary>
        static Dictionary<string, IDbConnection> lockConnectionMap = new Dictionary<string, IDbConnection>();

        /// <summary>
        /// ロックファイル毎の参照カウント
        /// </summary>
        static Dictionary<string, int> lockRefCountMap = new Dictionary<string, int>();

        /// <summary>
        /// ロックのタイムアウト期限
        /// </summary>
        public DateTime LockTimeoutTime
        {
            // DateTime.MinValue until SetLockTimeout runs while locked, then the current time plus
            // LockTimeoutSec (300 seconds); Unlock resets it to MinValue. Nothing in this class
            // acts on the deadline itself.
            get { return lockTimeoutTime; }
        }

        /// <summary>
        /// ロックされているかどうか
        /// </summary>
        public bool IsLocked
        {
            get
            {
                // Devices count as locked at all times because Lock never opens a lock file for
                // them; a stock is locked exactly while lockConnection holds a connection.
                if (this.IsDevice)
                {
                    return true;
                }
                return this.lockConnection != null;
            }
        }

        /// <summary>
        /// ロックを試みる。
        /// </summary>
        protected virtual void TryLock()
        {
            // When already locked, only the deadline is moved forward. Otherwise Lock is tried,
            // and while it keeps failing the warning dialog is shown: any answer but OK throws
            // AbortLock, OK waits 2 seconds and tries again, so the loop lasts as long as the user
            // keeps choosing OK.
            if (this.IsLocked)
            {
                // タイムアウト時間を延長する
                this.SetLockTimeout();
                return;
            }

            // ロックを試みる
            this.Lock();

            // ロックしていない場合
            while (!IsLocked)
            {
                // ロックに失敗したら、ワーニングのダイアログを表示
                // 中止の場合は、エラーの例外
                // 再試行の場合は、ロック処理を再度試みる。
                if (MessagePopup.WarnLockFailed() != SDialogResult.OK)
                {
                    // 中止
                    throw new BriterelException(BriterelErrorCode.AbortLock);
                }

                // 2秒待機する
                System.Threading.Thread.Sleep(2000);

                // 再度ロックを試みる
                this.Lock();
            }
        }

        /// <summary>
        /// ロックする。
        /// </summary>
        public virtual void Lock()
        {
            // For stocks, models in this process whose RootPath gives the same lock file share one
            // connection: the first opens it and registers it with a count of 1, later ones take
            // it from lockConnectionMap and raise the count without touching the file again.
            if (this.IsDevice)
            {
                // デバイスの場合
                return;
            }

            // ロックするファイルのパス
            string lockFile = this.GetLockFilePath(this.RootPath);

            // ロックマップにデータがあるか確認
            if (NameCardDatabaseModel.lockConnectionMap.ContainsKey(lockFile))
            {
                // インスタンス内の変数にコネクションを取得
                this.lockConnection = NameCardDatabaseModel.lockConnectionMap[lockFile];

                // 参照カウント加算
                NameCardDatabaseModel.lockRefCountMap[lockFile] = NameCardDatabaseModel.lockRefCountMap[lockFile] + 1;

                // 終了
                return;
            }

            // リトライするか
            bool retry = true;

            //リトライ回数
            int retryCount = 0;

            // 失敗したら最大３回はリトライする
            while (retry == true && retryCount < 3)
            {
                // リトライフラグを戻す
                retry = false;

                // ロックを試みる
                this.lockConnection = DbConnectionFactory.GetDbConnection(
                    @"Data Source=""" + lockFile + @""";Read Only=False;Default Timeout=0;");

                // Each attempt builds a fresh connection on the lock file; failures inside that
                // arrive as BriterelException are handled below, other exception types leave the
                // method.
                try
                {
                    this.lockConnection.Open();

                    // ロックを獲得させる
                    var executor = new SqlExecutor("BEGIN EXCLUSIVE;", this.lockConnection);
                    // The open exclusive transaction is the lock itself; it is ended only by the
                    // ROLLBACK in Unlock.
                    executor.ExecuteNonQuery();

                    // ロックマップに登録
                    NameCardDatabaseModel.lockConnectionMap.Add(lockFile, this.lockConnection);
                    // The connection is registered only after the exclusive transaction began, so
                    // a failed attempt leaves no map entry and the next Lock call starts from
                    // scratch.
                    NameCardDatabaseModel.lockRefCountMap.Add(lockFile, 1);

                    // ロックのタイムアウト期限を設定
                    this.SetLockTimeout();
                }
                catch (BriterelException ex)
                {
                    // On failure the connection is closed and cleared, which makes IsLocked false;
                    // the loop then ends unless the damaged-file case below asks for another
                    // attempt.
                    this.lockConnection.Close();
                    this.lockConnection = null;

                    // データベースエラーの場合
                    if (ex.ErrorCode == BriterelErrorCode.DatabaseError)
                    {
                        // Only a DatabaseError whose code is NotADatabase is treated as a damaged
                        // lock file worth deleting and retrying. Since retryCount is checked
                        // before each pass, at most three attempts are made: three NotADatabase
                        // failures in a row end the loop with retryCount at 3 and no lock. Any
                        // other error ends it after one attempt.
                        var dbErrorCode = DbExceptionUtility.GetDbErrorCode(ex);

                        // not a databaseの場合はロックファイルに不整合があると判断し、ロックファイルを削除して再度接続する
                        if (dbErrorCode == DbErrorCode.NotADatabase)
                        {
                            // ロックファイルを削除
                            try
                            {
                                // If the file cannot be deleted, the empty catch leaves retry
                                // false and Lock returns with no lock held.
                                File.Delete(lockFile);

                                // ロックファイルの削除に成功したら、再度接続
                                retry = true;
                                retryCount++;
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ロックのタイムアウト期限を設定する。
        /// </summary>
        private void SetLockTimeout()
        {
            // ロックしている場合のみタイムアウト期限を設定
            if (this.IsLocked)
            {
                // Because devices always count as locked, device models get a deadline too.
                // Example: a call at 10:00:00 sets the deadline to 10:05:00.
                this.lockTimeoutTime = DateTime.Now.AddSeconds(NameCardDatabaseModel.LockTimeoutSec);
            }
        }

        /// <summary>
        /// ロックを解除する。
        /// </summary>
        public virtual void Unlock()
        {
            // Devices never took a file lock, so there is nothing to release.
            if (this.IsDevice)
            {
                // デバイスの場合
                return;
            }

            // ロックするファイルのパス
            string lockFile = this.GetLockFilePath(this.RootPath);

            // ロック中の場合
            if (this.lockConnection != null)
            {
                // 残存しているロック用コネクション回数を取得し、0の場合は、以下の処理を行う。
                NameCardDatabaseModel.lockRefCountMap[lockFile] = NameCardDatabaseModel.lockRefCountMap[lockFile] - 1;
                // The shared count drops by one on every Unlock of a locked model; only when it
                // reaches zero are the map entries removed, the transaction rolled back, the
                // connection closed and the lock file deleted. Example: two models on one file
                // give a count of 2, the first Unlock leaves 1 and the file stays locked for the
                // other model.
                if (NameCardDatabaseModel.lockRefCountMap[lockFile] <= 0)
                {
                    // The entries go before the connection closes, so a later Lock in this process
                    // opens a new connection instead of reusing the closing one.
                    NameCardDatabaseModel.lockRefCountMap.Remove(lockFile);
                    NameCardDatabaseModel.lockConnectionMap.Remove(lockFile);

                    // ロックを開放
                    try
                    {
                        // Errors from ROLLBACK are ignored so that closing the connection and
                        // deleting the file still run.
                        var executor = new SqlExecutor("ROLLBACK;", this.lockConnection);
                        executor.ExecuteNonQuery();
                    }
                    catch { }

                    // ロックファイルを削除
                    try
                    {
                        // ロックコネクションを閉じる
                        this.lockConnection.Close();

                        // ロックファイルを削除
                        File.Delete(lockFile);
                    }
                    catch { }
                }

                // This instance's reference and deadline are cleared whatever the shared count is,
                // so it reports unlocked and LockTimeoutTime returns MinValue even while another
                // model keeps the file lock.
                this.lockConnection = null;
                this.lockTimeoutTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// ロックファイルのパスを取得します。
        /// </summary>
        /// <param name="path">データベースファイルのパス</param>
        /// <returns>ロックファイルのパス</returns>
        private string GetLockFilePath(string path)
        {
            // The lock file sits beside the database as "." plus the file name plus ".lock"; for
            // example "D:\cards\book.db" gives "D:\cards\.book.db.lock". When GetDirectoryName
            // returns null, as for a drive root such as "D:\", the name ".lock" is placed inside
            // that path instead.
            string directory = Path.GetDirectoryName(path);
            string fileName = "." + Path.GetFileName(path) + ".lock";
            if (directory == null)
            {
                directory = path;
                fileName = ".lock";
            }
            return Path.Combine(directory, fileName);
        }

        /// <summary>
        /// データベースのバージョンを取得します。
        /// </summary>
        public virtual Version DatabaseVersion
        {
            // Subclasses that do not override report version 1.0.0.0.
            get { return new Version(1, 0, 0, 0); }
        }

        /// <summary>
        /// コヨーテver.2以降かどうか
        /// </summary>
        public virtual bool IsCoyoteVer2OrLater
        {
            get { return true; }
        }

        /// <summary>
        /// 自由手書きメモ機能をサポートしているかどうか
        /// </summary>
        public virtual bool IsSupportFreeHandMemo
        {
            get { return false; }
        }
        /// <summary>
        /// 自由手書きメモノードがデータベース上に一つでも存在するかどうか
        /// </summary>
        public bool ExistsFreeHandMemoData
        {
            // Reads the whole unfiltered list through GetNameCardList and stops at the first card
            // with a memo; an empty list gives false.
            get
            {
                // 該当名刺一覧を取得
                List<NameCardData> nameCardList = this.GetNameCardList();
                foreach (NameCardData nameCardData in nameCardList)
                {
                    // 自由手書きメモがあれば
                    if (nameCardData.HasFreeHandMemo)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// 自由手書きメモの移動モード
        /// </summary>
        public FreeHandMemoMoveMode FreeHandMemoMoveMode
        {
            // Reset to Unknown by every constructor and by every Dispose call, whatever the
            // reference count.
            get;
            set;
        }

        /// <summary>
        /// ドライブ情報を取得します。
        /// </summary>
        /// <returns>ドライブ情報</returns>
        protected DriveInfo GetDriveInfo()
        {
            // Returns a DriveInfo only for a path starting with a drive letter whose drive is
            // ready and removable; an empty path, a path starting with another character, a drive
            // not ready, a non-removable drive or any exception all give null.
            string path = this.RootPath;
            if (string.IsNullOrEmpty(path)) return null;

            // The first character is upper-cased before the range check, so "e:\cards" gives drive
            // E.
            char driveChar = path.ToUpper()[0];
            if (driveChar < 'A' || 'Z' < driveChar) return null;

            try
            {
                DriveInfo info = new DriveInfo(driveChar.ToString());
                if (!info.IsReady) return null;                         // DVDドライブ等でメディアが入ってないとfalse
                if (info.DriveType != DriveType.Removable) return null; // リムーバブルドライブか
                return info;
            }
            catch 
            {
                // 取得に失敗
                return null;    
            }
        }

        /// <summary>
        /// この台帳を一位に特定するためのIDを取得します。
        /// ストックの場合はストック管理IDを、デバイスの場合はシリアル番号を返します。
        /// </summary>
        public string UniqueId
        {
            // The same value that Initialize uses as the instanceMap key; empty when neither data
            // object is set.
            get
            {
                if (this.stockData != null)
                {
                    return this.stockData.StockId;
                }
                else if (this.deviceData != null)
                {
                    return this.deviceData.SerialNumber;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// ライブラリIDを取得します。
        /// </summary>
        public string LibraryId
        {
            // Only stocks carry a library id; devices and models without data give an empty
            // string.
            get
            {
                if (this.stockData != null)
                {
                    return this.stockData.LibraryId;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// デバイスかどうか
        /// </summary>
        public bool IsDevice
        {
            get { return this.deviceData != null; }
        }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (this.stockData != null)
                {
                    return this.stockData.StockName;
                }
                else if (this.deviceData != null)
                {
                    return this.deviceData.DeviceName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 機器コードを取得します。
        /// </summary>
        public string PartNumber
        {
            get
            {
                // Only four device ids have a part number setting; Catseye, Ocelot, Unknown and
                // any other id give an empty string.
                switch (this.DeviceId)
                {
                    case DeviceIds.Catseye2:
                        return AppSettings.PartNumberCatseye2;
                    case DeviceIds.Catseye3:
                        return AppSettings.PartNumberCatseye3;
                    case DeviceIds.Caracal:
                        return AppSettings.PartNumberCaracal;
                    case DeviceIds.Coyote:
                        return AppSettings.PartNumberCoyote;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 機器IDを取得します。
        /// </summary>
        public virtual DeviceIds DeviceId
        {
            get 
            {
                if (this.stockData != null)
                {
                    // The stored integer id is cast to DeviceIds as is, so an unrecognised value
                    // passes through unchanged; with no data object the result is Unknown.
                    return (DeviceIds)this.stockData.DeviceId;
                }
                else if (this.deviceData != null)
                {
                    return (DeviceIds)this.deviceData.DeviceId;
                }
                else
                {
                    return DeviceIds.Unknown;
                }
            }
        }

        /// <summary>
        /// シリアル番号を取得します。
        /// </summary>
        public virtual string SerialNumber
        {
            get
            {
                if (this.stockData != null)
                {
                    // Filled lazily: an empty stored serial is read once through the abstract
                    // GetSerialNumber and written back into the stock or device data object, so
                    // later reads and other holders of that object see it without another database
                    // access.
                    if (string.IsNullOrEmpty(this.stockData.SerialNumber))
                    {
                        // 設定されていない場合はデータベースから確定して取得する
                        this.stockData.SerialNumber = this.GetSerialNumber();
                    }
                    return this.stockData.SerialNumber;
                }
                else if (this.deviceData != null)
                {
                    if (string.IsNullOrEmpty(this.deviceData.SerialNumber))
                    {
                        // 設定されていない場合はデータベースから確定して取得する
                        this.deviceData.SerialNumber = this.GetSerialNumber();
                    }
                    return this.deviceData.SerialNumber;
                }
                else
                {
                    // Models with neither data object have no serial number.
                    return null;
                }
            }
        }

        /// <summary>
        /// シリアル番号のリストを取得します。
        /// </summary>
        public virtual List<string> SerialNumberList
        {
            // The base list always holds exactly one entry, the current SerialNumber, so
            // Initialize's Catseye branches take their single-serial path unless a subclass
            // overrides this; the setter discards its value.
            get { return new List<string>() { this.SerialNumber }; }
            set {}
        }

        /// <summary>
        /// カレントのシリアル番号を取得します。
        /// </summary>
        public virtual string CurrentSerialNumber
        {
            // The base setter discards its value, so the assignments made in Initialize only take
            // effect in subclasses that override this property.
            get { return this.SerialNumber; }
            set { }
        }

        /// <summary>
        /// 退避する前のカレントのシリアル番号を取得します。
        /// </summary>
        public virtual string OrgSerialNumber
        {
            // Without an override the value before saving equals the current SerialNumber.
            get { return this.SerialNumber; }
        }

        /// <summary>
        /// データベースからシリアル番号を取得します。
        /// </summary>
        protected abstract string GetSerialNumber();

        /// <summary>
        /// 項目名の一覧を取得します。
        /// </summary>
        public virtual string[] ItemNames { get { return new string[0]; } }

        /// <summary>
        /// ドライブ情報を取得します。
        /// </summary>
        public virtual DriveInfo DriveInfo { get { return null; } }

        /// <summary>
        /// データベースファイルのルートパスを取得します。
        /// </summary>
        public abstract string RootPath { get; }

        /// <summary>
        /// データベースを作成します。
        /// </summary>
        public virtual void CreateDatabase() { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスでトランザクションを開始します。
        /// </summary>
        protected virtual void OnBegin() { }

        /// <summary>
        /// トランザクションをコミットします。
        /// </summary>
        public virtual void Commit() { }

        /// <summary>
        /// トランザクションをロールバックします。
        /// </summary>
        public virtual void Rollback() { }

        /// <summary>
        /// 指定した名刺IDの名刺情報を取得します。
        /// </summary>
        /// <param name="nameCardId">名刺ID</param>
        /// <returns>名刺情報</returns>
        public virtual NameCardData GetNameCardData(string nameCardId) { throw new NotSupportedException(); }

        /// <summary>
        /// 名刺情報一覧を取得します。
        /// </summary>
        /// <returns>名刺情報一覧</returns>
        public abstract List<NameCardData> GetNameCardList();

        /// <summary>
        /// 表面名刺の元画像を取得します。
        /// </summary>
        public abstract Image GetFrontImageOrg(NameCardData data);

        /// <summary>
        /// 表面名刺の画像を取得します。
        /// </summary>
        public abstract Image GetFrontImage(NameCardData data);

        /// <summary>
        /// 裏面名刺の元画像を取得します。
        /// </summary>
        public abstract Image GetBackImageOrg(NameCardData data);

        /// <summary>
        /// 裏面名刺の画像を取得します。
        /// </summary>
        public abstract Image GetBackImage(NameCardData data);

        /// <summary>
        /// 名刺の枚数を取得します。
        /// </summary>
        public abstract int NameCardCount { get; }

        /// <summary>
        /// 自分の名刺の枚数を取得します。
        /// </summary>
        public abstract int MyCardCount { get; }

        /// <summary>
        /// 名刺の保存最大数を取得します。
        /// </summary>
        public virtual int NameCardSaveMaxCount { get { return int.MaxValue; } }

        /// <summary>
        /// その他名刺の保存最大数を取得します。
        /// </summary>
        public virtual int OtherCardSaveMaxCount { get { return int.MaxValue; } }

        /// <summary>
        /// 自分の名刺の保存最大数を取得します。
        /// </summary>
        public virtual int MyCardSaveMaxCount { get { return int.MaxValue; } }

        /// <summary>
        /// 派生クラスで名刺情報を新規登録する。
        /// </summary>
        protected virtual void OnAddNameCardData(NameCardData data, Image frontImage, Image backImage) { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスで名刺情報を更新する。
        /// </summary>
        protected virtual void OnEditNameCardData(NameCardData data) { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスで名刺情報を削除する。
        /// </summary>
        protected virtual void OnDeleteNameCardData(NameCardData data) { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスで表面名刺画像を更新する。
        /// </summary>
        protected virtual void OnChangeFrontImage(NameCardData data, Image image) { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスで裏面名刺画像を更新する。
        /// </summary>
        protected virtual void OnChangeBackImage(NameCardData data, Image image) { throw new NotSupportedException(); }

        /// <summary>
        /// 派生クラスで裏面名刺画像を削除する。
        /// </summary>
        protected virtual void OnDeleteBackImage(NameCardData data) { throw new NotSupportedException(); }

        /// <summary>
        /// 指定したグループ種類のグループマスタ一覧を取得する。
        /// </summary>
        public abstract List<GroupMasterData> GetGroupMasterList(GroupKind groupKind);

        /// <summary>
        /// グループを削除する。
        /// </summary>
        public virtual void DeleteGroup(GroupKind groupKind, List<GroupMasterData> deleteList) { throw new NotSupportedException(); }

        /// <summary>
        /// グループを追加する。
        /// </summary>
        public virtual void AddGroup(GroupKind groupKind, List<GroupMasterData> addList) { throw new NotSupportedException(); }

        /// <summary>
        /// グループを更新する。
        /// </summary>
        public virtual void EditGroup(GroupKind groupKind, List<GroupMasterData> editList) { throw new NotSupportedException(); }

        /// <summary>
        /// グループの保存最大数を取得する。
        /// </summary>
        public virtual int GroupSaveMaxCount(GroupKind groupKind) { return int.MaxValue; }

        /// <summary>
        /// 名刺情報とグループの関連を更新する。
        /// </summary>
        public virtual void UpdateGroupRelation(GroupKind groupKind, NameCardData data) { throw new NotSupportedException(); }

        /// <summary>
        /// BOXを削除する。
        /// </summary>
        public virtual void DeleteBox(Catseye2BoxData boxData) { throw new NotSupportedException(); }

        /// <summary>
        /// BOXを更新する。
        /// </summary>
        public virtual void UpdateBox(Catseye2BoxData boxData) { throw new NotSupportedException(); }

        /// <summary>
        /// 言語モードを取得します。
        /// </summary>
        public virtual LanguageMode LanguageMode
        {
            // Subclasses that do not override report Japanese.
            get { return LanguageMode.Japanese; }
        }

        /// <summary>
        /// ストック管理データまたはデバイス管理データを取得します。
        /// </summary>
        public object StockOrDeviceData
        {
            get
            {
                if (this.stockData != null)
                {
                    // Returns the stock data when present, otherwise the device data, otherwise
                    // null; callers must test the runtime type.
                    return this.stockData;
                }
                else if (this.deviceData != null)
                {
                    return this.deviceData;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 登録手段データを持っていれば設定します。
        /// </summary>
        public CoyoteImportMethodData ImportMethodData { get; set; }

        // バックグラウンドスレッド ----------------------------

        /// <summary>
        /// キャンセルしているかどうか
        /// 終了前にキャンセルしたと間違えないように設定しておく
        /// </summary>
        protected bool CancellationPending
        {
            // Becomes true after Dispose calls CancelAsync on a running load; subclass loading
            // code can poll it to stop early.
            get { return this.backgroundWorker.CancellationPending; }
        }

        /// <summary>
        /// バックグラウンドスレッドでデータベースを読み込んでいる側から、進捗状況を報告します。
        /// </summary>
        /// <param name="percent"></param>
        protected void ReportProgress(int percent)
        {
            // Reports only while the worker is running, and any exception from the report is
            // swallowed so loading continues.
            try
            {
                if (this.backgroundWorker.IsBusy)
                {
                    this.backgroundWorker.ReportProgress(percent);
                }
            }
            catch { }   // 例外はもみ消します
        }

        /// <summary>
        /// 名刺情報のロードを実施しているか
        /// </summary>
        public bool IsLoading
        {
            // True from the start of DoWork until its loading step ends, including the cache
            // clear; DeleteNameCardData and GetFilteredNameCardList switch to their queued
            // behaviour while it is set.
            get { return this.isLoading; }
        }

        /// <summary>
        /// 予めデータベースの読み込みを開始します。
        /// </summary>
        /// <param name="progressChangedAction">進捗状況変更時のハンドラ</param>
        /// <param name="runWorkerCompletedAction">読み込み完了時のハンドラ</param>
        public void BeginRead(ProgressChangedEventHandler progressChangedAction, RunWorkerCompletedEventHandler runWorkerCompletedAction)
        {
            // A call made while a load is already running is ignored, including the handlers
            // passed in. Otherwise the handlers are stored before the worker starts, so the first
            // progress or completion event finds them.
            if (!this.backgroundWorker.IsBusy)
            {
                this.progressChangedAction = progressChangedAction;
                this.runWorkerCompletedAction = runWorkerCompletedAction;

                // Cleared before starting so a true left over from an earlier load cannot end the
                // wait below early.
                this.readStarted = false;
                this.backgroundWorker.RunWorkerAsync();

                // 読み込み開始まで待機する
                while (!this.readStarted)
                {
                    // The caller blocks, polling every 50 milliseconds, until DoWork has finished
                    // ClearCache and set readStarted; by then the cache has been cleared, so
                    // nothing the caller does after BeginRead returns can interleave with
                    // ClearCache.
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// 名刺情報のローディング中かどうか
        /// </summary>
        protected bool isLoading = false;

        /// <summary>
        /// バックグラウンドスレッドの作業
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // ロード実行中
            this.isLoading = true;
            // GetNameCardList is called for its effect on the subclass and its result is
            // discarded. Errors are logged, not rethrown. The finally clears isLoading before the
            // queued deletions below run, which makes those DeleteNameCardData calls delete at
            // once instead of queueing themselves again.
            try
            {
                try
                {
                    // キャッシュのクリア
                    this.ClearCache();

                    // 読み込み開始フラグを立てる
                    this.readStarted = true;

                    // データの読み込み開始
                    this.GetNameCardList();
                }
                catch (Exception ex)
                {
                    Logger.Error("ローディング中に例外発生（１）", ex);
                }
            }
            finally
            {
                // ローディング完了
                this.isLoading = false;
            }

            // 読み込み中に行われた処理を実行
            try
            {
                // 削除ペンディングリストに登録されている名刺情報を、名刺情報から削除する
                bool lockTaken = false;
                // Holding the monitor on deletePendingList for the whole pass keeps any thread
                // entering the same monitor waiting while the queue is processed; the deletions
                // are recorded between UndoManager.BeginRec and EndRec, and Begin acquires or
                // extends the lock before the subclass transaction starts.
                try
                {
                    // 排他ロックを開始
                    Monitor.Enter(deletePendingList, ref lockTaken);

                    // Undo/Redo用の操作をレコード開始
                    UndoManager.BeginRec();
                    try
                    {
                        try
                        {
                            // トランザクション開始
                            Begin();

                            // Each queued card goes through the public DeleteNameCardData, so
                            // image capture and undo recording apply to it; an exception stops the
                            // loop and cancels the recording, and the queue is cleared afterwards
                            // either way.
                            for (int i = 0; i < deletePendingList.Count; i++)
                            {
                                // 削除
                                DeleteNameCardData(deletePendingList[i]);
                            }
                        }
                        catch
                        {
                            // CancelRec runs here and EndRec still runs in the finally below.
                            UndoManager.CancelRec();
                        }
                    }
                    finally
                    {
                        // Undo/Redo用の操作を終了
                        UndoManager.EndRec();
                    }

                    // 削除処理が終了したらリストはクリア
                    deletePendingList.Clear();
                }
                finally
                {
                    // 排他ロックを解除
                    if (lockTaken) Monitor.Exit(deletePendingList);
                }

                // コミット
                this.Commit();
            }
            catch (Exception ex)
            {
                // ロールバック
                this.Rollback();

                // Failures outside the per-card loop, including the Commit made after the monitor
                // is released, roll the transaction back and are logged.
                Logger.Error("ローディング中に例外発生（１）", ex);
            }
        }

        /// <summary>
        /// バックグラウンドスレッドが完了した場合呼ばれるイベントハンドラ
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 一応バックグラウンドワーカーを再初期化する
            try
            {
                // 読み込みが完了した場合に呼ぶためのデリゲートを呼ぶ
                if (this.runWorkerCompletedAction != null)
                {
                    // The caller's completion handler runs first; then InitializeComponent
                    // disposes this worker and creates a new one wired to the same handlers.
                    this.runWorkerCompletedAction(sender, e);
                }

                // バックグラウンドワーカーなどを再度初期化する
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                // If the handler throws, the exception is only logged and the worker is not
                // replaced.
                Logger.Error("ローディング中に例外発生（３）", ex);
            }
        }

        /// <summary>
        /// 進捗状況イベント
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (this.progressChangedAction != null)
                {
                    // The stored handler receives the worker's event unchanged; its exceptions are
                    // logged, not passed on.
                    this.progressChangedAction(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ローディング中に例外発生（２）", ex);
            }
        }

        /// <summary>
        /// キャッシュをクリアします。
        /// </summary>
        protected virtual void ClearCache() { }

        /// <summary>
        /// キャッシュしている名刺情報一覧
        /// </summary>
        protected virtual List<NameCardData> CachedNameCardList
        {
            // The base returns null, meaning no cached list.
            get { return null; }
        }

        //---------------------------------------------------------

        /// <summary>
        /// 破棄する
        /// </summary>
        public virtual void Dispose()
        {
            // 自由手書きの移動モードを初期化
            this.FreeHandMemoMoveMode = FreeHandMemoMoveMode.Unknown;

            // 自己参照カウントをデクリメント
            lock (instanceMap)
            {
                // Every call resets the memo move mode, but only the call that brings the count
                // from 1 to 0 tears the model down, and calls after that do nothing. Example: two
                // Initialize calls give 2, the first Dispose leaves 1, the second releases
                // everything, a third is ignored.
                if (referenceCount > 0)
                {
                    // デクリメント
                    referenceCount--;
                    if (referenceCount == 0)
                    {
                        // バックグラウンドスレッドが動作中であればキャンセルする
                        if (backgroundWorker.IsBusy)
                        {
                            // CancelAsync only raises CancellationPending; the loop then waits
                            // until DoWork's finally clears isLoading. The wait happens while
                            // instanceMap is locked, so Initialize calls on other threads wait as
                            // well.
                            backgroundWorker.CancelAsync();

                            // ローディングが止まるまで待機
                            while (this.isLoading)
                            {
                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        // バックグラウンドワーカーを破棄する
                        this.backgroundWorker.Dispose();

                        // ロックを開放する。
                        this.Unlock();

                        // キャッツアイ2、キャッツアイ3のストックはインスタンスを再利用するので、マップに残しておきます
                        if (this.DeviceId != DeviceIds.Catseye2 && this.DeviceId != DeviceIds.Catseye3)
                        {
                            // 名刺情報管理DBのインスタンスをマップから削除
                            if (this.stockData != null)
                            {
                                // Teardown order is worker disposal, Unlock, map removal with the
                                // same key Initialize used, then OnDispose, so subclass cleanup
                                // runs after the lock file has been released.
                                instanceMap.Remove(this.stockData.StockId);
                            }
                            else if (this.deviceData != null)
                            {
                                // Device instances were keyed by serial number.
                                instanceMap.Remove(this.deviceData.SerialNumber);
                            }
                        }

                        // 派生クラスの終了処理
                        this.OnDispose();
                    }
                }
            }
        }

        /// <summary>
        /// 派生クラスの終了処理。
        /// 本メソッドはインスタンスが破棄される時に呼ばれます。
        /// </summary>
        protected virtual void OnDispose() { }

        /// <summary>
        /// トランザクションを開始します。
        /// </summary>
        public void Begin()
        {
            // Coyote models refuse to start a transaction while a background load is running,
            // throwing Loading; other devices go on. TryLock runs before OnBegin, so an AbortLock
            // from the dialog stops Begin before the subclass starts anything.
            if (this.DeviceId == DeviceIds.Coyote && this.isLoading)
            {
                throw new BriterelException(BriterelErrorCode.Loading);
            }
            this.TryLock();
            this.OnBegin();
        }

        /// <summary>
        /// コヨーテの仕様でフィルタするかどうか
        /// </summary>
        public bool StarOnly { get; set; }
        /// <summary>
        /// When true, GetFilteredNameCardList returns only cards that duplicate another card and
        /// skips the star, group and pending-delete filtering.
        /// </summary>
        public bool DuplicatedOnly { get; set; }
        /// <summary>
        /// Applied only in the Coyote category methods, which drop cards whose
        /// IsCoyoteGroupClassified is true.
        /// </summary>
        public bool UnclassifiedOnly { get; set; }

        /// <summary>
        /// 表示フィルタ用のグループマスタ
        /// </summary>
        protected List<GroupMasterData> groupFilterList = new List<GroupMasterData>();

        /// <summary>
        /// フィルタ条件を追加する。
        /// </summary>
        /// <param name="groupMasterData">フィルタ条件のグループマスタ</param>
        public void AddFilter(GroupMasterData groupMasterData)
        {
            // Filters are appended without a duplicate check, and all of them must match in
            // GetFilteredNameCardList.
            this.groupFilterList.Add(groupMasterData);
        }

        /// <summary>
        /// 指定したグループの種類に関するフィルタ条件をクリアする。
        /// </summary>
        /// <param name="groupKind">グループ種類</param>
        public void ClearFilter(GroupKind groupKind)
        {
            // Removes every filter of the given kind; stepping i back after RemoveAt re-examines
            // the element that moved into the gap. Example: for kinds [1, 1, 2] and kind 1, i=0
            // removes the first, i returns to 0, the second is removed, and the kind 2 filter
            // remains.
            for (int i = 0; i < this.groupFilterList.Count; i++)
            {
                GroupMasterData groupMasterData = this.groupFilterList[i];
                if (groupMasterData.GroupKind == (int)groupKind)
                {
                    this.groupFilterList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 指定したグループの種類に関するフィルタ条件を取得する。
        /// </summary>
        /// <param name="groupKind">グループ種類</param>
        /// <returns>フィルタ条件一覧</returns>
        public List<GroupMasterData> GetFilter(GroupKind groupKind)
        {
            // Returns a new list, so changing it leaves the filters alone, though its elements are
            // the same objects.
            var retList = new List<GroupMasterData>();
            foreach (var groupMasterData in this.groupFilterList)
            {
                if (groupMasterData.GroupKind == (int)groupKind)
                {
                    retList.Add(groupMasterData);
                }
            }
            return retList;
        }

        /// <summary>
        /// 名刺情報のリストを会社名情報のリストに変換して戻す
        /// </summary>
        public List<CategoryData> GetCategoryListByCompany()
        {
            // GetFilteredNameCardList returns a list of its own, so the sort below reorders only
            // that list, while the reading fields set in the next loop are written onto the shared
            // NameCardData objects.
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            
            // 先頭文字のリストを作成
            foreach (var nameCard in nameCardList)
            {
                // The seion form of the company reading and its consonant are stored on each card
                // for the comparer and the labels below; this path uses ConvertToConsonant2,
                // whereas the name path uses ConvertToConsonant.
                nameCard.CompanyNameKanaSeion = StringUtility.ConvertToSeion(nameCard.CompanyNameKana);
                nameCard.CompanyNameKanaConsonant = StringUtility.ConvertToConsonant2(nameCard.CompanyNameKanaSeion);
            }

            // 会社フリガナを昇順にする（５０音順）
            nameCardList.Sort(new CompanyNameKanaComparer());

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevConst = string.Empty;
            foreach (var nameCard in nameCardList)
            {
                // Only consecutive cards with equal CompanyNameKana and CompanyName share a
                // category, so cards of one company form several categories if the sort does not
                // place them next to each other.
                if (categoryData != null &&
                    categoryData.GroupingKey == nameCard.CompanyNameKana && categoryData.DisplayName == nameCard.CompanyName)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }
                categoryData = new CategoryData();
                categoryData.GroupingKey = nameCard.CompanyNameKana;
                categoryData.DisplayName = nameCard.CompanyName;
                categoryData.CompanyName = nameCard.CompanyName;
                categoryData.CompanyNameKana = nameCard.CompanyNameKana;
                

                // A label is set on the first category and, with a separator, wherever the
                // consonant differs from the previous labelled one; other categories keep no
                // label. Example: consonants あ, あ, か give "あ", no label, then "か" with a
                // separator. An empty consonant leaves prevConst empty, so the next category is
                // treated as the first again.
                var newConst = nameCard.CompanyNameKanaConsonant;
                if (prevConst == string.Empty)
                {
                    // 先頭の場合
                    prevConst = newConst;
                    categoryData.LabelText = prevConst;
                }
                else if (prevConst != newConst)
                {
                    // 変化した場合
                    categoryData.ShowSeparator = true;
                    prevConst = newConst;
                    categoryData.LabelText = prevConst;
                }
                categoryData.NameCardList.Add(nameCard);
                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.DisplayName, catData.Count);
            }

            // インデックスリストを返す
            return categoryDataList;
        }

        /// <summary>
        /// 名刺情報のリストを名前情報のリストに変換して戻す
        /// </summary>
        public List<CategoryData> GetCategoryListByName()
        {
            // As in the company view, the list is a private copy while the reading fields are
            // written onto the shared card objects.
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            
            // 先頭文字のリストを作成
            foreach (var nameCard in nameCardList)
            {
                nameCard.NameKanaSeion = StringUtility.ConvertToSeion(nameCard.NameKana);
                nameCard.NameKanaConsonant = StringUtility.ConvertToConsonant(nameCard.NameKanaSeion);
            }

            // 名前フリガナを昇順にする（５０音順）
            nameCardList.Sort(new NameKanaComparer());

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevConst = string.Empty;
            foreach (var nameCard in nameCardList)
            {
                // Cards are grouped by their raw NameKanaConsonant, while the label below is the
                // row that consonant falls into.
                var newConst = nameCard.NameKanaConsonant;
                if (categoryData != null &&
                    categoryData.GroupingKey == newConst)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }

                categoryData = new CategoryData();
                categoryData.GroupingKey = newConst;

                var constChar = nameCard.NameKanaConsonant;
                // The first character of the half-width form is tested against ranges of character
                // codes, each branch giving the row label written in it; 'A' to 'Z' give "英" and
                // anything else "他". Example: a code of 12365 lies in 12363 to 12371 and gives
                // "か".
                var chr = StringUtility.ConvertToHalfWidth(constChar)[0];
                if (12354 <= chr && chr <= 12362)
                {
                    constChar = "あ";
                }
                else if (12363 <= chr && chr <= 12371)
                {
                    constChar = "か";
                }
                else if (12373 <= chr && chr <= 12381)
                {
                    constChar = "さ";
                }
                else if (12383 <= chr && chr <= 12392)
                {
                    constChar = "た";
                }
                else if (12394 <= chr && chr <= 12398)
                {
                    constChar = "な";
                }
                else if (12399 <= chr && chr <= 12411)
                {
                    constChar = "は";
                }
                else if (12414 <= chr && chr <= 12418)
                {
                    constChar = "ま";
                }
                else if (12420 <= chr && chr <= 12424)
                {
                    constChar = "や";
                }
                else if (12425 <= chr && chr <= 12429)
                {
                    constChar = "ら";
                }
                else if (12431 <= chr && chr <= 12435)
                {
                    constChar = "わ";
                }
                else if ('A' <= chr && chr <= 'Z')
                {
                    constChar = "英";
                }
                else
                {
                    constChar = "他";
                }
                
                // From here newConst holds the row label, so labels and separators change per row
                // while categories still change per consonant; two consonants of one row make two
                // categories and only the first can carry the label.
                newConst = constChar;

                if (prevConst == string.Empty)
                {
                    // 先頭の場合
                    prevConst = newConst;
                    categoryData.LabelText = prevConst;
                }
                else if (prevConst != newConst)
                {
                    // 変化した場合
                    categoryData.ShowSeparator = true;
                    prevConst = newConst;
                    categoryData.LabelText = prevConst;
                }
                string thumbnailText;
                // The "他" row uses its label as thumbnail text; others take the first seion
                // character, upper-cased and passed through ConvertToHiragana.
                if (newConst == "他")
                {
                    thumbnailText = "他";
                }
                else
                {
                    thumbnailText = nameCard.NameKanaSeion.Substring(0, 1).ToUpper();
                    thumbnailText = StringUtility.ConvertToHiragana(thumbnailText);
                }
                categoryData.ThumbnailText = thumbnailText;
                categoryData.NameCardList.Add(nameCard);
                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                // Name categories show only the count as DisplayName, and the thumbnail text with
                // the count in the summary.
                catData.DisplayName = string.Format("{0}枚", catData.Count);
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.ThumbnailText, catData.Count);
            }

            // インデックスリストを返す
            return categoryDataList;
        }

        /// <summary>
        /// 名刺情報のリストを生成日情報のリストに変換して戻す
        /// </summary>
        public List<CategoryData> GetCategoryListByCreateTime()
        {
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();

            // 生成日降順に並び変える
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // Newest first: a greater FormattedCreateTime compares as 1 and
                                  // the negation puts it earlier; ties fall back to NameKana, Name
                                  // and NameCardId ascending, so equal times still get a fixed
                                  // order.
                                  int ret = x.FormattedCreateTime.CompareTo(y.FormattedCreateTime);
                                  if (ret != 0) { return ret * -1; }

                                  ret = x.NameKana.CompareTo(y.NameKana);
                                  if (ret != 0) { return ret; }

                                  ret = x.Name.CompareTo(y.Name);
                                  if (ret != 0) { return ret; }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevLabelText = null;
            foreach (var nameCard in nameCardList)
            {
                string newConst = string.Empty;
                // The raw CreateDate string is the key, and a zero-length date stays as the empty
                // key.
                if (nameCard.CreateDate.Length > 0)
                {
                    newConst = nameCard.CreateDate;
                }

                // Only consecutive cards with the same key are merged into the current category.
                if (categoryData != null &&
                    categoryData.GroupingKey == newConst)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }
                categoryData = new CategoryData();
                categoryData.GroupingKey = newConst;

                // ※サムネの表示にもってくるのでここでデータを作成
                categoryData.ThumbnailText = DateUtil.ChangeFormat(newConst, "M月d日");
                // When ChangeFormat yields nothing usable, the thumbnail shows "未設定".
                if (string.IsNullOrEmpty(categoryData.ThumbnailText))
                {
                    categoryData.ThumbnailText = "未設定";
                }

                // 日付の出力
                string tmpString = DateUtil.ChangeFormat(newConst, "yyyy");
                // Unlike the company and name views, the sentinel is null, so the first category
                // always receives whatever year string was produced; later categories get the
                // label and a separator only when the year changes.
                if (prevLabelText == null)
                {
                    // 開始の場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;
                }
                else if (prevLabelText != tmpString)
                {
                    // 変化した場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;
                    
                    // 表示区切り
                    categoryData.ShowSeparator = true;
                }
                
                categoryData.NameCardList.Add(nameCard);
                // The summary date comes from the card that opened the category; later cards of
                // the same key do not change it.
                categoryData.SummaryText = DateUtil.ChangeFormat(nameCard.CreateTime, "yyyy年MM月dd日");
                if (string.IsNullOrEmpty(categoryData.SummaryText))
                {
                    categoryData.SummaryText = "未設定";
                }

                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                catData.DisplayName = string.Format("{0}枚", catData.Count);
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.SummaryText, catData.Count);
            }

            // 日付グループカテゴリを返す
            return categoryDataList;
        }

        /// <summary>
        /// 名刺情報のリストを更新日情報のリストに変換して戻す
        /// </summary>
        public List<CategoryData> GetCategoryListByUpdateTime()
        {
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();

            // 更新日降順に並び変える
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // Same newest-first order with name and id tiebreaks as the
                                  // creation view, applied to FormattedUpdateTime.
                                  int ret = x.FormattedUpdateTime.CompareTo(y.FormattedUpdateTime);
                                  if (ret != 0) { return ret * -1; }

                                  ret = x.NameKana.CompareTo(y.NameKana);
                                  if (ret != 0) { return ret; }

                                  ret = x.Name.CompareTo(y.Name);
                                  if (ret != 0) { return ret; }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevLabelText = null;
            foreach (var nameCard in nameCardList)
            {
                var newConst = string.Empty;
                if (nameCard.UpdateTime.Length > 0)
                {
                    // UpdateTime is reduced to yyyyMMdd, so cards updated at different times on
                    // the same day share a key.
                    newConst = DateUtil.ChangeFormat(nameCard.UpdateTime, "yyyyMMdd");
                }

                if (categoryData != null &&
                    categoryData.GroupingKey == newConst)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }

                categoryData = new CategoryData();
                categoryData.GroupingKey = newConst;

                // ※サムネの表示にもってくるのでここでデータを作成
                categoryData.ThumbnailText = DateUtil.ChangeFormat(newConst, "M月d日");
                if (string.IsNullOrEmpty(categoryData.ThumbnailText))
                {
                    categoryData.ThumbnailText = "未設定";
                }

                // 日付の出力
                string tmpString = DateUtil.ChangeFormat(newConst, "yyyy");
                // Year labels and separators follow the same null-sentinel rule as the creation
                // view.
                if (prevLabelText == null)
                {
                    // 開始の場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;
                }
                else if (prevLabelText != tmpString)
                {
                    // 変化した場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;

                    // 表示区切り
                    categoryData.ShowSeparator = true;
                }

                categoryData.NameCardList.Add(nameCard);
                // As in the creation view, the summary date is taken from the card that opened the
                // category.
                categoryData.SummaryText = DateUtil.ChangeFormat(nameCard.UpdateTime, "yyyy年MM月dd日");
                if (string.IsNullOrEmpty(categoryData.SummaryText))
                {
                    categoryData.SummaryText = "未設定";
                }

                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                catData.DisplayName = string.Format("{0}枚", catData.Count);
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.SummaryText, catData.Count);
            }

            // 日付グループカテゴリを返す
            return categoryDataList;
        }

        /// <summary>
        /// 名刺情報のリストを最終接触日情報のリストに変換して戻す
        /// </summary>
        public List<CategoryData> GetCategoryListByContactTime()
        {
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();

            // 最終接触日降順に並び変える
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  int ret = x.FormattedContactTime.CompareTo(y.FormattedContactTime);
                                  if (ret != 0) { return ret * -1; }

                                  ret = x.NameKana.CompareTo(y.NameKana);
                                  if (ret != 0) { return ret; }

                                  ret = x.Name.CompareTo(y.Name);
                                  if (ret != 0) { return ret; }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevLabelText = null;
            foreach (var nameCard in nameCardList)
            {
                var newConst = string.Empty;
                // IsNullOrEmpty lets a null ContactTime fall into the empty key, whereas the
                // creation and update views read Length directly.
                if (!string.IsNullOrEmpty(nameCard.ContactTime))
                {
                    // Contact times are reduced to the day, so several contacts on one day share a
                    // category.
                    newConst = DateUtil.ChangeFormat(nameCard.ContactTime, "yyyyMMdd");
                }

                if (categoryData != null &&
                    categoryData.GroupingKey == newConst)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }
                categoryData = new CategoryData();
                categoryData.GroupingKey = newConst;

                // ※サムネの表示にもってくるのでここでデータを作成
                categoryData.ThumbnailText = DateUtil.ChangeFormat(newConst, "M月d日");
                if (string.IsNullOrEmpty(categoryData.ThumbnailText))
                {
                    categoryData.ThumbnailText = "未設定";
                }

                // 日付の出力
                string tmpString = DateUtil.ChangeFormat(newConst, "yyyy");
                if (prevLabelText == null)
                {
                    // 開始の場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;
                }
                else if (prevLabelText != tmpString)
                {
                    // 変化した場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;

                    // 表示区切り
                    categoryData.ShowSeparator = true;
                }
                
                categoryData.NameCardList.Add(nameCard);
                
                categoryData.SummaryText = DateUtil.ChangeFormat(nameCard.ContactTime, "yyyy年MM月dd日");
                if (string.IsNullOrEmpty(categoryData.SummaryText))
                {
                    categoryData.SummaryText = "未設定";
                }

                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                catData.DisplayName = string.Format("{0}枚", catData.Count);
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.SummaryText, catData.Count);
            }

            // 日付グループカテゴリを返す
            return categoryDataList;
        }
        /// <summary>
        /// Builds one category per My List group, in the order GetGroupMasterList returns them,
        /// holding every filtered card whose MylistList contains that group id; a card in several
        /// lists appears in several categories and cards in none are not placed. An empty dummy
        /// category with IsDummy set always ends the list.
        /// </summary>
        public List<CategoryData> GetCategoryListByMyList()
        {
            // 返す用のリストを作成
            List<CategoryData> categoryDataList = new List<CategoryData>();
            // マイリスト情報を取得
            List<GroupMasterData> groupMasterList = this.GetGroupMasterList(GroupKind.MyList);
            // 名刺一覧を取得
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            // 名前昇順でｿｰﾄし直す
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // The cards are sorted once by reading, name and id, so each
                                  // group's cards come out in that order.
                                  int ret = x.NameKana.CompareTo(y.NameKana);
                                  if (ret != 0) { return ret; }

                                  ret = x.Name.CompareTo(y.Name);
                                  if (ret != 0) { return ret; }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            // マイリスト情報で啓設定
            foreach (var groupMaster in groupMasterList)
            {
                CategoryData categoryData = new CategoryData();
                categoryData.DisplayName = groupMaster.GroupName;
                categoryData.GroupingKey = groupMaster.GroupName;
                categoryData.MyListData = groupMaster;
                categoryData.NameCardList = new List<NameCardData>();
                foreach (var nameCard in nameCardList)
                {
                    foreach (var myListInfo in nameCard.MylistList)
                    {
                        if (myListInfo.GroupId == groupMaster.GroupId)
                        {
                            categoryData.NameCardList.Add(nameCard);
                            // The break stops at the first matching entry, so a card listing the
                            // same group twice is added once.
                            break;
                        }
                    }
                }
                
                categoryDataList.Add(categoryData);
            }

            // 未設定を最後に追加
            CategoryData categoryDataNomal = new CategoryData();
            categoryDataNomal.DisplayName = string.Empty;
            categoryDataNomal.GroupingKey = string.Empty;
            categoryDataNomal.MyListData = null;
            categoryDataNomal.NameCardList = new List<NameCardData>();
            // The dummy has an empty name and an empty card list and is added after all real
            // groups.
            categoryDataNomal.IsDummy = true;
            categoryDataList.Add(categoryDataNomal);
            
            foreach (var catData in categoryDataList)
            {
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.DisplayName, catData.Count);
            }

            // マイリスト情報グループカテゴリを返す
            return categoryDataList;
        }

        /// <summary>
        /// Groups cards by Coyote sub index and group index, in stored row, sub, group and card
        /// order, labelling categories with a character chosen by the sub index.
        /// </summary>
        public List<CategoryData> GetCoyoteCategoryListByGroup()
        {
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            // 列段・グループ順でｿｰﾄし直す
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // Position indices decide the order; the reading is a tiebreak
                                  // only for non-Coyote devices, and NameCardId ends every tie.
                                  int ret = x.CoyoteRowIndex.CompareTo(y.CoyoteRowIndex);
                                  if (ret != 0) { return ret; }

                                  ret = x.CoyoteSubIndex.CompareTo(y.CoyoteSubIndex);
                                  if (ret != 0) { return ret; }

                                  ret = x.CoyoteGroupIndex.CompareTo(y.CoyoteGroupIndex);
                                  if (ret != 0) { return ret; }

                                  ret = x.CoyoteNameCardIndex.CompareTo(y.CoyoteNameCardIndex);
                                  if (ret != 0) { return ret; }

                                  // コヨーテは表示順設定あるので比較対象外
                                  if (this.DeviceId != DeviceIds.Coyote)
                                  {
                                      ret = x.NameKana.CompareTo(y.NameKana);
                                      if (ret != 0) { return ret; }
                                  }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            // The sub index picks a character from this string as the label: index 0 gives "？", 1
            // gives "A", 2 gives "B".
            string consts = "？ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん";


            List<CategoryData> categoryDataList = new List<CategoryData>();
            // This starting object is never added to the result; only categories created in the
            // loop are.
            CategoryData categoryData = new CategoryData();

            var prevConst = string.Empty;
            foreach (var nameCard in nameCardList)
            {
                // A card with 65535 in any of the four indices is left out of every category.
                if (nameCard.CoyoteRowIndex != 65535 &&
                    nameCard.CoyoteSubIndex != 65535 &&
                    nameCard.CoyoteGroupIndex != 65535 &&
                    nameCard.CoyoteNameCardIndex != 65535)
                {
                    // The key joins sub and group index, so sub 3 and group 12 give "3:12"; the
                    // row index is not part of it.
                    var newConst = nameCard.CoyoteSubIndex.ToString() + ":" + nameCard.CoyoteGroupIndex.ToString();
                    if (categoryData != null &&
                        categoryData.GroupingKey == newConst)
                    {
                        categoryData.NameCardList.Add(nameCard);
                        continue;
                    }
                    categoryData = new CategoryData();
                    categoryData.GroupingKey = newConst;
                    categoryData.CoyoteRowIndex = nameCard.CoyoteRowIndex;
                    categoryData.CoyoteSubIndex = nameCard.CoyoteSubIndex;
                    categoryData.CoyoteGroupIndex = nameCard.CoyoteGroupIndex;

                    // A label, with a separator after the first, is set whenever the sub-index
                    // character changes; moving from sub 1 to sub 2 labels the new category "B".
                    var newSubConst = consts[nameCard.CoyoteSubIndex].ToString();
                    if (prevConst == string.Empty)
                    {
                        // 先頭の場合
                        prevConst = newSubConst;
                        categoryData.LabelText = prevConst;
                    }
                    else if (prevConst != newSubConst)
                    {
                        // 変化した場合
                        categoryData.ShowSeparator = true;

                        prevConst = newSubConst;
                        categoryData.LabelText = prevConst;
                    }
                    categoryData.NameCardList.Add(nameCard);
                    categoryDataList.Add(categoryData);
                }
            }              
            foreach (var catData in categoryDataList)
            {
                // Letter, group number and thumbnail card come from the category's first card,
                // read before the unclassified filter runs.
                var letter = consts[catData.NameCardList[0].CoyoteSubIndex].ToString();
                var groupCnt = catData.NameCardList[0].CoyoteGroupIndex;
                catData.ThumbnailNameCardData = catData.NameCardList[0];

                var newNameCardList = catData.NameCardList;
                // 未分類のみを表示する場合
                if (this.UnclassifiedOnly)
                {
                    // キャッシュ上のものは更新したデータを使用するため、フィルタはここで掛ける
                    for (int i = 0; i < newNameCardList.Count; i++)
                    {
                        // Classified cards are removed from the category's own list, stepping i
                        // back after each removal; a category can end up with no cards and is
                        // still returned.
                        if (newNameCardList[i].IsCoyoteGroupClassified)
                        {
                            newNameCardList.RemoveAt(i);
                            i--;
                        }
                    }
                }
                catData.DisplayName = string.Format("{0} 枚", catData.Count);
                catData.SummaryText = string.Format("{0}-{1}　/ {2} 枚", letter, groupCnt, catData.Count);
            }                        
            return categoryDataList;
        }
        public List<CategoryData> GetCoyoteCategoryListByFavorite()
        {            
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            // 未分類のみを表示する場合
            if (this.UnclassifiedOnly)
            {
                // キャッシュ上のものは更新したデータを使用するため、フィルタはここで掛ける
                for (int i = 0; i < nameCardList.Count; i++)
                {
                    // Here the unclassified filter runs on the whole list before sorting.
                    if (nameCardList[i].IsCoyoteGroupClassified)
                    {
                        nameCardList.RemoveAt(i);
                        i--;
                    }
                }
            }

            // お気に入り順でｿｰﾄし直す
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // Sorted by star index, then by reading for non-Coyote devices,
                                  // then by id.
                                  int ret = x.CoyoteStarIndex.CompareTo(y.CoyoteStarIndex);
                                  if (ret != 0) { return ret; }

                                  // コヨーテは登録手段の場合表示順設定あるので比較対象外
                                  if (this.DeviceId != DeviceIds.Coyote)
                                  {
                                      ret = x.NameKana.CompareTo(y.NameKana);
                                      if (ret != 0) { return ret; }
                                  }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            // リストを作成
            List<CategoryData> categoryDataList = new List<CategoryData>();
            // All starred cards go into one category keyed "お気に入り", which is added only when it
            // has cards, so the result holds zero or one category.
            CategoryData categoryData = new CategoryData();
            categoryData.GroupingKey = "お気に入り";
            foreach (var nameCard in nameCardList)
            {
                if (nameCard.Star)
                {
                    categoryData.NameCardList.Add(nameCard);
                }
            }
            if (categoryData.Count > 0)
            {
                // 有り得ないけどお気に入りが存在しない場合はリストを追加しない
                categoryDataList.Add(categoryData);
            }

            foreach (var catData in categoryDataList)
            {
                // The summary is only the count, so 4 cards give "4 枚".
                catData.SummaryText = catData.Count.ToString() + " 枚";
            }

            // インデックスリストを返す
            return categoryDataList;
        }
        public List<CategoryData> GetCoyoteCategoryListByCreateTime()
        {
            List<NameCardData> nameCardList = this.GetFilteredNameCardList();
            // 未分類のみを表示する場合
            if (this.UnclassifiedOnly)
            {
                // キャッシュ上のものは更新したデータを使用するため、フィルタはここで掛ける
                for (int i = 0; i < nameCardList.Count; i++)
                {
                    // As in the favourite view, classified cards are removed from the whole list
                    // before sorting when UnclassifiedOnly is set.
                    if (nameCardList[i].IsCoyoteGroupClassified)
                    {
                        nameCardList.RemoveAt(i);
                        i--;
                    }
                }
            }

            // 生成日降順に並び変える
            nameCardList.Sort(delegate(NameCardData x, NameCardData y)
                              {
                                  // Newest CreateDate first; equal dates are ordered by
                                  // DisplayOrder on Coyote and by CoyoteCreateDateIndex elsewhere,
                                  // then by reading on non-Coyote devices, and finally by id.
                                  string xValue = x.CreateDate;
                                  string yValue = y.CreateDate;
                                  int ret = xValue.CompareTo(yValue);
                                  if (ret != 0) { return ret * -1; }

                                  // 登録手段の場合は独自設定に従う
                                  if (this.DeviceId == DeviceIds.Coyote)
                                  {
                                      ret = x.DisplayOrder.CompareTo(y.DisplayOrder);
                                      if (ret != 0) { return ret; }
                                  }
                                  else
                                  {
                                      // データベースの中でのみ使う項目
                                      ret = x.CoyoteCreateDateIndex.CompareTo(y.CoyoteCreateDateIndex);
                                      if (ret != 0) { return ret; }
                                  }

                                  // コヨーテは登録手段の場合表示順設定あるので比較対象外
                                  if (this.DeviceId != DeviceIds.Coyote)
                                  {
                                      ret = x.NameKana.CompareTo(y.NameKana);
                                      if (ret != 0) { return ret; }
                                  }

                                  ret = x.NameCardId.CompareTo(y.NameCardId);
                                  if (ret != 0) { return ret; }

                                  return 0;
                              });

            List<CategoryData> categoryDataList = new List<CategoryData>();
            CategoryData categoryData = null;

            string prevLabelText = null;
            foreach (var nameCard in nameCardList)
            {
                var newConst = string.Empty;
                if (nameCard.CreateTime.Length > 0)
                {
                    // Grouping uses CreateTime reduced to yyyyMMdd, while the sort above used
                    // CreateDate.
                    newConst = DateUtil.ChangeFormat(nameCard.CreateTime, "yyyyMMdd");
                }

                if (categoryData != null &&
                    categoryData.GroupingKey == newConst)
                {
                    categoryData.NameCardList.Add(nameCard);
                    continue;
                }

                categoryData = new CategoryData();
                categoryData.GroupingKey = newConst;

                // サムネの表示にもってくるのでここでデータを作成
                categoryData.ThumbnailText = DateUtil.ChangeFormat(newConst, "M月d日");
                if (string.IsNullOrEmpty(categoryData.ThumbnailText))
                {
                    categoryData.ThumbnailText = "未設定";
                }

                // 日付の出力
                string tmpString = DateUtil.ChangeFormat(newConst, "yyyy");
                // Year labels and separators follow the same null-sentinel rule as the other date
                // views.
                if (prevLabelText == null)
                {
                    // 開始の場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;
                }
                else if (prevLabelText != tmpString)
                {
                    // 変化した場合
                    prevLabelText = tmpString;
                    categoryData.LabelText = prevLabelText;

                    // 表示区切り
                    categoryData.ShowSeparator = true;
                }

                categoryData.NameCardList.Add(nameCard);
                // The summary date is taken from the card that opened the category and falls back
                // to "未設定" below.
                categoryData.SummaryText = DateUtil.ChangeFormat(nameCard.CreateTime, "yyyy年MM月dd日");
                if (string.IsNullOrEmpty(categoryData.SummaryText))
                {
                    categoryData.SummaryText = "未設定";
                }

                categoryDataList.Add(categoryData);
            }
            foreach (var catData in categoryDataList)
            {
                catData.DisplayName = string.Format("{0}枚", catData.Count);
                catData.SummaryText = string.Format("{0}　/ {1} 枚", catData.SummaryText, catData.Count);
            }

            // 日付グループカテゴリを返す
            return categoryDataList;
            
        }

        /// <summary>
        /// このストックまたはデバイスが保持している名刺情報一覧を取得する。
        /// </summary>
        /// <returns></returns>
        public List<NameCardData> GetFilteredNameCardList()
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 各モデルごとの処理に分岐
            if (this.DuplicatedOnly)
            {
                // 重複チェックあり
                return this.GetDuplicatedNameCardList();
            }

            // 名刺情報一覧を取得
            List<NameCardData> retList = new List<NameCardData>();    // 結果用
            // Every read pushes the lock deadline forward first, and DuplicatedOnly returns before
            // any other filter. The cards are copied into a new list so the removals and sort
            // below never change the list GetNameCardList returned.
            List<NameCardData> allNameCardList = this.GetNameCardList();
            retList.AddRange(allNameCardList);

            
            // 判定用に一覧を複製
            List<NameCardData> copyList = new List<NameCardData>();
            // The star filter walks this snapshot while removing from retList, since a list cannot
            // be changed while a foreach runs over it.
            copyList.AddRange(retList);

            // お気に入りチェックなら
            if (this.StarOnly)
            {
                foreach (var nameCardData in copyList)
                {
                    // お気に入りでなければ除外
                    if (!nameCardData.Star)
                    {
                        retList.Remove(nameCardData);
                    }
                }
            }

            // グループフィルタをかける
            List<GroupMasterData> copyGroupList = new List<GroupMasterData>();
            // Every filter must match: a card survives only if, for each filter, the card's groups
            // of that filter's kind include the filter's group id. Example: filters for groups G1
            // and G2 keep only cards in both.
            copyGroupList.AddRange(groupFilterList);
            foreach (GroupMasterData groupFilterData in copyGroupList)
            {
                // Stepping i back after RemoveAt keeps the index on the card that moved into the
                // freed slot.
                for (int i = 0; i < retList.Count; i++)
                {
                    NameCardData nameCardData = retList[i];
                    bool match = false;

                    // 引数のグループマスタ情報は、戻り値のグループマスタ情報一覧に含まれていたらOK
                    foreach (GroupMasterData checkGroupData in nameCardData.GetGroupMasterList((GroupKind)groupFilterData.GroupKind))
                    {
                        // One matching group id is enough to satisfy this filter.
                        if (checkGroupData.GroupId == groupFilterData.GroupId)
                        {
                            match = true;
                        }
                    }

                    if (!match)
                    {
                        retList.RemoveAt(i);
                        i--;
                    }
                }
            }

            // 削除ペンディングリストに登録されている情報がデータベースから読み込まれて
            // リストに残ってしまっていたら除外する。
            // これ以降、LazyLoading以外の箇所でGetNameCardDataを呼ばないように気をつけてください
            if (this.isLoading)
            {
                // Only while loading are cards queued for deletion hidden; for each queued id the
                // first card with that id is removed. The monitor keeps DeleteNameCardData from
                // adding to the queue during the scan.
                bool lockTaken = false;
                try
                {
                    // 排他ロックを開始
                    Monitor.Enter(deletePendingList, ref lockTaken);

                    for (int i = 0; i < this.deletePendingList.Count; i++)
                    {
                        for (int j = 0; j < retList.Count; j++)
                        {
                            if (this.deletePendingList[i].NameCardId == retList[j].NameCardId)
                            {
                                retList.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    // 排他ロックを解除
                    if (lockTaken) Monitor.Exit(deletePendingList);
                }
            }

            // リストを返す
            retList.Sort();
            // The result is sorted with NameCardData's default comparison; the category methods
            // sort their copy again.
            return retList;
        }

        /// <summary>
        /// 重複名刺リストを取得します。
        /// </summary>
        /// <returns></returns>
        private List<NameCardData> GetDuplicatedNameCardList()
        {
            // 名刺リスト情報取得
            List<NameCardData> nameCardDataList = this.GetNameCardList();

            // 重複確認項目を取得
            DuplicateSettingsModel duplicateSettings = new DuplicateSettingsModel();
            // The fields to compare are read from the duplicate settings, and the comparer built
            // from them decides equality below.
            var duplicateConfirmItems = duplicateSettings.GetDuplicateConfirmItems();

            // リストを重複確認項目でソートする
            DuplicateNameCardComparer comparer = new DuplicateNameCardComparer(duplicateConfirmItems);
            // Sorting brings cards the comparer calls equal next to each other, so each card need
            // only be compared with the one after it.
            nameCardDataList.Sort(comparer);

            // This blank card is never changed; a card that compares equal to it is passed over.
            NameCardData nameCardDataWork = new NameCardData();
            nameCardDataWork = new NameCardData();

            List<NameCardData> retList = new List<NameCardData>();    // 結果用

            // リスト全件の中で重複情報を探す
            bool addFlag = false;
            for (int j = 0; j < nameCardDataList.Count - 1; j++)
            {
                // Each equal pair adds its second card, and its first only when it was not already
                // added as the previous pair's second. Example: after sorting A, A, A, B, j=0 adds
                // the first and second A, j=1 adds the third, j=2 adds nothing, giving three
                // cards. A list of zero or one card returns empty, and StarOnly and group filters
                // do not apply here.
                NameCardData current = nameCardDataList[j];
                NameCardData next = nameCardDataList[j + 1];

                // 重複判断
                if (comparer.Compare(current, nameCardDataWork) == 0)
                {
                    // 前回と同じ場合はスルー
                    addFlag = false;
                }
                else if (comparer.Compare(current, next) == 0)
                {
                    // 重複あり
                    if (!addFlag)
                    {
                        // 重複発見
                        retList.Add(current);
                    }

                    // 重複発見
                    retList.Add(next);

                    addFlag = true;
                }
                else
                {
                    addFlag = false;
                }
            }
            
            return retList;
        }

        /// <summary>
        /// 指定した名刺情報の手書きメモ情報を取得する。
        /// </summary>
        /// <param name="data">名刺情報</param>
        /// <returns>手書きメモ情報</returns>
        public virtual FreeHandMemoData GetFreeHandMemoData(NameCardData data)
        {
            return null;
        }

        /// <summary>
        /// 指定した名刺情報の手書きメモを画像で取得する。
        /// </summary>
        /// <param name="data">名刺情報</param>
        /// <returns>手書きメモ情報</returns>
        public virtual Image GetFreeHandMemoImage(NameCardData data)
        {
            // 手描きメモ情報を取得
            FreeHandMemoData fhData = this.GetFreeHandMemoData(data);
            // The base GetFreeHandMemoData returns null, so without an override no image is
            // produced.
            if (fhData == null)
            {
                return null;
            }

            // 表面名刺or裏面名刺を背景画像として描画データを取得
            Image backImage = null;
            // The memo is drawn over the front or back image according to BackgroundMode; any
            // other mode passes a null background to ToImage.
            if (fhData.BackgroundMode == (int)ImageType.Front)
            {
                backImage = this.GetFrontImage(data);
            }
            else if (fhData.BackgroundMode == (int)ImageType.Back)
            {
                backImage = this.GetBackImage(data);
            }

            try
            {
                // 表面名刺or裏面名刺データと同じサイズの背景データに自由手書き画像を上書きする。
                return fhData.ToImage(backImage);
            }
            finally
            {
                // 使えないと言われるけど終了処理
                if (backImage != null)
                {
                    // The background is disposed as soon as ToImage returns or throws, so the
                    // returned image must not depend on it afterwards.
                    backImage.Dispose();
                    backImage = null;
                }
            }
        }

        /// <summary>
        /// データベースにあるその他含む名刺の枚数を取得する。
        /// </summary>
        public virtual int TotalNameCardCount
        {
            // The base reports NameCardCount unchanged.
            get { return this.NameCardCount; }
        }

        /// <summary>
        /// 指定した名刺情報をデータベースに新規登録する。
        /// </summary>
        /// <param name="data">新規登録する名刺情報</param>
        /// <param name="frontImage">画像</param>
        public void AddNameCardData(NameCardData data, Image frontImage, Image backImage)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // キャッツアイ/キャラカルで空き容量がなければ登録できない
            long freeSize;
            // Free space is checked only when DriveInfo is not null, which the base property never
            // provides. Example: 900000 bytes free is below 1048576 and throws DiskFullError
            // before anything is changed.
            if (this.DriveInfo != null)
            {
                freeSize = this.DriveInfo.TotalFreeSpace;
                if (freeSize < 1048576)    // 1MB未満
                {
                    // 「本体の空き容量が足りません。処理を中止します。」（本体の空き容量チェック）
                    throw new BriterelException(BriterelErrorCode.DiskFullError);
                }
            }

            // 名刺情報のコピーを作成
            NameCardData origNameCardData = null;
            if (UndoManager.IsRecording)
            {
                // The clone is taken before the group ids are cleared, so the undo action keeps
                // the caller's original ids.
                origNameCardData = data.Clone() as NameCardData;
            }

            // ブックマークとマイリストのIDを初期化
            foreach (var bookmarkInfo in data.BookmarkList)
            {
                // The caller's own bookmark and my-list entries lose their GroupId before
                // OnAddNameCardData sees them.
                bookmarkInfo.GroupId = null;
            }
            foreach (var mylistInfo in data.MylistList)
            {
                mylistInfo.GroupId = null;
            }

            // 派生クラスで行う処理
            this.OnAddNameCardData(data, frontImage, backImage);

            // Undo/Redo用の操作を記録
            if (UndoManager.IsRecording)
            {
                // The undo action gets the original clone, the data object as the subclass left
                // it, and the same image objects, which are neither copied nor disposed here.
                var undoAction = new AddNameCardDataUndoAction(this, origNameCardData, data, frontImage, backImage);
                UndoManager.AddUndoAction(undoAction);
            }
        }

        /// <summary>
        /// 指定した名刺情報でデータベースを更新する。
        /// データベースに存在しない名刺情報を指定した場合は例外を発生する。
        /// </summary>
        /// <param name="data">更新する名刺情報</param>
        public void EditNameCardData(NameCardData data)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 元の名刺情報を取得しておく
            NameCardData origNameCardData = null;
            if (UndoManager.IsRecording)
            {
                // While recording, the stored card is read first; if GetNameCardData finds
                // nothing, the method returns without calling OnEditNameCardData. When not
                // recording, no lookup is made.
                origNameCardData = this.GetNameCardData(data.NameCardId);
                if (origNameCardData == null) return;
            }

            this.OnEditNameCardData(data);

            // Undo/Redo用の操作を記録
            if (UndoManager.IsRecording)
            {
                var newData = data.Clone() as NameCardData;
                // Both snapshots are cloned so later changes to the caller's object or to the
                // stored card do not alter what undo restores.
                var undoAction = new EditNameCardDataUndoAction(this, origNameCardData.Clone() as NameCardData, newData.Clone() as NameCardData);
                UndoManager.AddUndoAction(undoAction);
            }
        }

        /// <summary>
        /// 指定した名刺情報をデータベースから削除する。
        /// データベースに存在しない名刺情報を指定した場合は例外を発生する。
        /// </summary>
        /// <param name="data">削除する名刺情報</param>
        public void DeleteNameCardData(NameCardData data)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 実行時にローダーが動いていたら、終了を待たずに
            // 一旦削除ペンディングリストに登録する
            if (this.isLoading)
            {
                // While a load runs, the card is queued instead of deleted. isLoading is tested
                // again inside the monitor because the loader may have finished meanwhile; in that
                // case the code falls through to a normal delete.
                bool lockTaken = false;
                try
                {
                    // 排他ロックを開始
                    Monitor.Enter(deletePendingList, ref lockTaken);

                    // 既に待機リストに入っているものがあったら二度登録しない
                    if (this.isLoading)
                    {
                        for (int i = 0; i < this.deletePendingList.Count; i++)
                        {
                            if (this.deletePendingList[i].NameCardId == data.NameCardId)
                            {
                                // A card whose id is already queued is not queued twice.
                                return;
                            }
                        }
                        // Queued cards are hidden by GetFilteredNameCardList and deleted by DoWork
                        // when loading ends.
                        this.deletePendingList.Add(data);
                        return;
                    }
                }
                finally
                {
                    // 排他ロックを解除
                    if (lockTaken) Monitor.Exit(deletePendingList);
                }
            }

            // 元の名刺情報を取得しておく
            Image origFrontImage = null;
            Image origBackImage = null;
            byte[] origBackMemo = null;
            
            try
            {
                if (UndoManager.IsRecording)
                {
                    // While recording, the original front image, any back image and any memo bytes
                    // are read before deletion so the undo action can restore them.
                    origFrontImage = this.GetFrontImageOrg(data);
                    if (data.HasBackImage)
                    {
                        origBackImage = this.GetBackImageOrg(data);
                    }
                    if (data.HasFreeHandMemo)
                    {
                        FreeHandMemoData freeHandMemo = this.GetFreeHandMemoData(data);
                        if (freeHandMemo != null)
                        {
                            origBackMemo = freeHandMemo.BinaryData;
                        }
                    }
                }

                this.OnDeleteNameCardData(data);

                // Undo/Redo用の操作を記録
                if (UndoManager.IsRecording)
                {
                    // The undo action receives the deleted card together with the captured images
                    // and memo bytes.
                    var undoAction = new DeleteNameCardDataUndoAction(this, data, origFrontImage, origBackImage, origBackMemo);
                    UndoManager.AddUndoAction(undoAction);
                }
            }
            finally
            {
                // 使えないと言われるけど終了処理
                if (origFrontImage != null)
                {
                    // Both fetched images are disposed when the method leaves, whether the delete
                    // succeeded or threw.
                    origFrontImage.Dispose();
                    origFrontImage = null;
                }
                if (origBackImage != null)
                {
                    origBackImage.Dispose();
                    origBackImage = null;
                }
            }
        }

        /// <summary>
        /// 名刺情報の表面名刺情報を更新する。
        /// </summary>
        /// <param name="data">更新する名刺情報</param>
        /// <param name="image">画像情報</param>
        public void ChangeFrontImage(NameCardData data, Image image)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 画像を保持しておく
            Image origImage = null;

            try
            {
                if (UndoManager.IsRecording)
                {
                    // The original front image is fetched only while recording and is disposed in
                    // the finally below.
                    origImage = this.GetFrontImageOrg(data);
                }

                this.OnChangeFrontImage(data, image);

                // Undo/Redo用の操作を記録
                if (UndoManager.IsRecording)
                {
                    // The new image is passed to the undo action as given, without a copy.
                    var undoAction = new ChangeFrontImageUndoAction(this, data, origImage, image);
                    UndoManager.AddUndoAction(undoAction);
                }
            }
            finally
            {
                // 使えないと言われるけど終了処理
                if (origImage != null)
                {
                    origImage.Dispose();
                    origImage = null;
                }
            }
        }

        /// <summary>
        /// 名刺情報の裏面名刺情報を更新する。
        /// </summary>
        /// <param name="data">更新する名刺情報</param>
        /// <param name="image">画像情報</param>
        public void ChangeBackImage(NameCardData data, Image image)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 本体内の空き容量が足りない場合は処理を行わない
            // （キャッツアイの場合）
            if (image == null)
            {
                // 裏面名刺を削除
                this.DeleteBackImage(data);
                // A null image removes the back image through DeleteBackImage, which records its
                // own undo action.
                return;
            }
            long freeSize;
            // The 1048576-byte free-space check applies only when adding a back image to a card
            // that has none; replacing an existing one skips it.
            if (this.DriveInfo != null && !data.HasBackImage)
            {
                freeSize = this.DriveInfo.TotalFreeSpace;
                if (freeSize < 1048576)    // 1MB未満
                {
                    // 「本体の空き容量が足りません。処理を中止します。」（本体の空き容量チェック）
                    throw new BriterelException(BriterelErrorCode.DiskFullError);
                }
            }

            // 画像を保持しておく
            Image origImage = null;

            try
            {
                // The original is read only if the card had a back image, so for a newly added one
                // the undo action gets null as the original.
                if (UndoManager.IsRecording && data.HasBackImage)
                {
                    origImage = this.GetBackImageOrg(data);
                }

                this.OnChangeBackImage(data, image);                

                // Undo/Redo用の操作を記録
                if (UndoManager.IsRecording)
                {
                    var undoAction = new ChangeBackImageUndoAction(this, data, origImage, image);
                    UndoManager.AddUndoAction(undoAction);
                }
            }
            finally
            {
                // 使えないと言われるけど終了処理
                if (origImage != null)
                {
                    origImage.Dispose();
                    origImage = null;
                }
            }
        }

        /// <summary>
        /// 名刺情報の裏面名刺情報を削除する。
        /// </summary>
        /// <param name="data">更新する名刺情報</param>
        public void DeleteBackImage(NameCardData data)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // A card without a back image is left untouched and no undo action is recorded.
            if (!data.HasBackImage) return;

            // 画像を保持しておく
            Image origImage = null;

            try
            {
                if (UndoManager.IsRecording)
                {
                    origImage = this.GetBackImageOrg(data);
                }

                this.OnDeleteBackImage(data);

                // Undo/Redo用の操作を記録
                if (UndoManager.IsRecording)
                {
                    var undoAction = new DeleteBackImageUndoAction(this, data, origImage);
                    UndoManager.AddUndoAction(undoAction);
                }
            }
            finally
            {
                // 使えないと言われるけど終了処理
                if (origImage != null)
                {
                    origImage.Dispose();
                    origImage = null;
                }
            }
        }

        /// <summary>
        /// 自由手書きメモを更新します。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bin"></param>
        public void ChangeFreeHandMemo(NameCardData data, byte[] bin)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // データがnullの場合は自由手書きデータ削除を行う
            if (bin == null || bin.Length == 0)
            {
                // Null or empty bytes mean deletion and go through DeleteFreeHandMemo, which
                // records its own undo action.
                this.DeleteFreeHandMemo(data);
                return;
            }

            // 本体内の空き容量が足りない場合は処理を行わない
            // （キャッツアイの場合）
            long freeSize;
            // As with back images, the free-space check applies only when adding a memo to a card
            // that has none.
            if (this.DriveInfo != null && !data.HasFreeHandMemo)
            {
                freeSize = this.DriveInfo.TotalFreeSpace;
                if (freeSize < 1048576)    // 1MB未満
                {
                    // 「本体の空き容量が足りません。処理を中止します。」（本体の空き容量チェック）
                    throw new BriterelException(BriterelErrorCode.DiskFullError);
                }
            }

            // 更新前のデータが存在するUNDOを行う場合は保持しておく
            byte[] origMemoData = null;
            // The previous bytes are kept only while recording and only if the card had a memo;
            // otherwise the undo action gets null.
            if (UndoManager.IsRecording && data.HasFreeHandMemo)
            {
                FreeHandMemoData freeHandMemo = this.GetFreeHandMemoData(data);
                if (freeHandMemo != null)
                {
                    origMemoData = freeHandMemo.BinaryData;
                }
            }

            // コヨーテ向けに派生クラスの手書きメモ更新処理を呼び出す
            this.OnChangeFreeHandMemo(data, bin);

            // Undo/Redo用の操作を記録
            if (UndoManager.IsRecording)
            {
                // The base OnChangeFreeHandMemo does nothing, so without an override only the undo
                // action is recorded.
                var undoAction = new ChangeFreeHandMemoUndoAction(this, data, origMemoData, bin);
                UndoManager.AddUndoAction(undoAction);
            }

        }

        /// <summary>
        /// 派生クラスに対する自由手書きメモを更新処理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bin"></param>
        protected virtual void OnChangeFreeHandMemo(NameCardData data, byte[] bin)
        {
        }

        /// <summary>
        /// 自由手書きメモを削除します。
        /// </summary>
        /// <param name="data"></param>
        public void DeleteFreeHandMemo(NameCardData data)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();

            // 自由手書き情報が存在しない場合は無視
            if (!data.HasFreeHandMemo) return;

            // 更新前のデータが存在するUNDOを行う場合は保持しておく
            byte[] origMemoData = null;
            // The previous bytes are read only while recording; memo data that cannot be read
            // leaves them null.
            if (UndoManager.IsRecording)
            {
                FreeHandMemoData freeHandMemo = this.GetFreeHandMemoData(data);
                if (freeHandMemo != null)
                {
                    origMemoData = freeHandMemo.BinaryData;
                }
            }

            // コヨーテ向けに派生クラスの手書きメモ更新処理を呼び出す
            this.OnDeleteFreeHandMemo(data);

            // Undo/Redo用の操作を記録
            if (UndoManager.IsRecording)
            {
                // The base OnDeleteFreeHandMemo does nothing, so without an override only the undo
                // action is recorded.
                var undoAction = new DeleteFreeHandMemoUndoAction(this, data, origMemoData);
                UndoManager.AddUndoAction(undoAction);
            }
        }

        /// <summary>
        /// 派生クラスに対する自由手書きメモ削除処理
        /// </summary>
        /// <param name="data"></param>
        protected virtual void OnDeleteFreeHandMemo(NameCardData data)
        {
        }

        /// <summary>
        /// 名刺情報の郵便番号の設定制限値オーバー状態を確認する
        /// </summary>
        public virtual bool IsZipCodeLengthOver
        {
            // The base never reports a zip code over the limit.
            get { return false; }
        }

        /// <summary>
        /// 名刺情報の郵便番号の設定制限値オーバー状態を補正します
        /// </summary>
        public virtual void UpdateForZipCodeLengthOver()
        {
        }

        /// <summary>
        /// 指定した名刺情報リストについてリレーションDBから分類を取得しなおします。
        /// （登録制限値オーバーによりカットされた分類項目を取得する為）
        /// リレーションDBから取得した分類でカットされた分をデータベースに保存されているもので補完します。
        /// </summary>
        /// <param name="list"></param>
        public virtual void ReloadGroupRelation(List<NameCardData> list)
        {
        }

        /// <summary>
        /// 現在の情報が登録されているBOX番号を取得する。
        /// </summary>
        public virtual int BoxId
        {
            // The base has no boxes: the id is 0 and the setter discards its value.
            get { return 0; }
            set {}
        }

        /// <summary>
        /// 現在の情報が登録されているBOX名を取得する。
        /// </summary>
        public virtual string BoxName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// BOX一覧を取得する。
        /// </summary>
        public virtual List<Catseye2BoxData> BoxList
        {
            // A new empty list on every call, so changing it has no effect on the model.
            get { return new List<Catseye2BoxData>(); }
        }

        /// <summary>
        /// BOXの保存最大数を取得する。
        /// </summary>
        public virtual int BoxSaveMaxCount
        {
            get { return int.MaxValue; }
        }

        /// <summary>
        /// BOXを新規作成する。
        /// </summary>
        /// <param name="boxName">BOX名</param>
        public int AddBox(string boxName)
        {
            // 最終アクセス日時の更新
            this.SetLockTimeout();
            // Box creation refreshes the lock deadline first; the base OnAddBox returns -1.
            return this.OnAddBox(boxName);
        }

        /// <summary>
        /// 派生クラスでBOXを新規作成した際の処理。
        /// </summary>
        /// <param name="boxName">BOX名</param>
        public virtual int OnAddBox(string boxName)
        {
            return -1;
        }

        /// <summary>
        /// 指定したBOX番号の名刺情報を取得する。
        /// </summary>
        /// <param name="boxId">BOX番号</param>
        /// <returns></returns>
        public virtual Catseye2BoxData BoxData(int boxId)
        {
            // The base returns null for every box id.
            return null;
        }

        /// <summary>
        /// 対応データベースかどうか
        /// </summary>
        public virtual bool IsSupportedDatabase
        {
            get { return true; }
        }

        /// <summary>
        /// 全ての名刺情報を削除する。
        /// </summary>
        public virtual void TruncateAll()
        {
        }

        /// <summary>
        /// 指定した指定した列段、集計枠用グループごとの名刺の枚数を取得する。
        /// </summary>
        /// <param name="rowIndex">列段</param>
        /// <param name="subIndex">集計枠用グループ</param>
        public virtual int GetGroupCount(int rowIndex, int subIndex)
        {
            // The base returns 0 for every row and sub index.
            return 0;
        }
        
        /// <summary>
        /// 制約文字数を超えているかどうか
        /// </summary>
        public virtual bool CheckConstraintsStringLength(List<NameCardData> list)
        {
            // The base returns true for every list, null included.
            return true;
        }
        /// <summary>
        /// 使用出来ない文字が含まれているかどうか
        /// </summary>
        public virtual bool CheckConstraintsCharacterKind(List<NameCardData> list)
        {
            // The base returns true for every list, null included.
            return true;
        }

        /// <summary>
        /// 名刺情報取得のアカウント認証が有効かどうか取得
        /// </summary>
        public abstract bool PasswordCheck { get; }
        // アカウント関連--------------------------
        /// <summary>
        /// 開かれているデータベースに認証をかけます。
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public virtual bool Auth(string password) { throw new NotSupportedException(); }
        /// <summary>
        /// 開かれているデータベースのパスワードを更新します
        /// </summary>
        /// <param name="password"></param>
        public virtual void UpdatePassword(string password) { throw new NotSupportedException(); }
    }
}
