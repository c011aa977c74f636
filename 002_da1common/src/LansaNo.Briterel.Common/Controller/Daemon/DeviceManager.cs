/*
 * Tracks the devices the resident process has recognised, runs one CaracalController per Caracal
 * device, and launches the PC application for newly arrived devices once the session and power
 * state allow it. Window-message callbacks are passed straight to UsbDeviceMonitor.
 * OnDeviceConnected and OnDeviceDisconnected update deviceList, arrivalDeviceMap and
 * caracalControllerMap under one static lock. Session switch and power mode events from
 * SystemEvents set three flags, and StartProcess launches pending arrivals only when all three are
 * true; otherwise it keeps them for a later retry. Initialize must run before use and Terminate
 * undoes it, while readers poll the self-clearing DeviceListChanged and call ReloadDeviceList to
 * refresh registration details from the system database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Model.Daemon;
using Microsoft.Win32;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util.Daemon;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    /// <summary>
    /// 機器コントローラを表すクラスです。
    /// </summary>
    public class DeviceManager
    {
        /// <summary>
        /// シングルトンインスタンスを表すフィールドです。
        /// </summary>
        private static DeviceManager instance = new DeviceManager();

        /// <summary>
        /// プロセス実行ロック用オブジェクトです。
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// シングルトンインスタンスを取得します。
        /// </summary>
        public static DeviceManager Instance
        {
            // The single instance is created by the static field initializer, so every caller
            // shares the same lists and flags; Initialize still has to be called on it before the
            // monitors and handlers are active.
            get { return DeviceManager.instance; }
        }

        /// <summary>
        /// ダミーフォームのインスタンスを保持するプロパティです。
        /// </summary>
        private DummyForm form;
        /// <summary>
        /// ダミーフォームのインスタンスを取得します。
        /// </summary>
        public DummyForm Form
        {
            // Stays null until Initialize stores the form passed to it.
            get { return form; }
        }

        /// <summary>
        /// 認識機器に変更があったかを保持するプロパティです。
        /// </summary>
        private bool deviceListChanged = false;
        /// <summary>
        /// 認識機器に変更があったのかを取得し、変更有無を初期化します。
        /// </summary>
        public bool DeviceListChanged { 
            get { 
                // Read-and-reset: after a new device sets the flag, the first read returns true
                // and clears it, so a second read returns false until another connect or
                // disconnect sets it again; only one poller sees each change.
                if (this.deviceListChanged)
                {
                    this.deviceListChanged = false;
                    return true;
                }
                return false;
            }
            set
            {
                // Setting true forces the next read to report a change, and setting false discards
                // a pending one.
                this.deviceListChanged = value;
            }
        }

        /// <summary>
        /// 認識機器リストを保持するプロパティです。
        /// </summary>
        private List<DeviceManagementData> deviceList = new List<DeviceManagementData>();
        /// <summary>
        /// 認識機器リストを取得します。
        /// </summary>
        public List<DeviceManagementData> DeviceList
        {
            // Returns the live list rather than a copy; this class mutates it under lockObject,
            // and Initialize replaces it with a new instance.
            get { return deviceList; }
        }

        /// <summary>
        /// セッションアンロック状態のフラグです。
        /// </summary>
        private bool sessionUnlocked = true;

        /// <summary>
        /// セッション接続状態のフラグです。
        /// </summary>
        private bool sessionConnected = true;

        /// <summary>
        /// 電源状態変更通知が有効かのフラグです。
        /// </summary>
        private bool powerModeEnabled = true;

        /// <summary>
        /// 到着した機器で、標準エクスプローラが未起動のものを記憶するマップです。
        /// </summary>
        private Dictionary<String, DeviceManagementData> arrivalDeviceMap = new Dictionary<String, DeviceManagementData>();

        /// <summary>
        /// カラカルコントローラーを記憶するマップです。
        /// </summary>
        internal Dictionary<String, CaracalController> caracalControllerMap = new Dictionary<String, CaracalController>();

        /// <summary>
        /// セッション切り替え通知ハンドラ
        /// </summary>
        private SessionSwitchEventHandler sessionEventHandler;
        /// <summary>
        /// 電源状態の変更通知ハンドラ
        /// </summary>
        private PowerModeChangedEventHandler powerModeEventHandler;

        /// <summary>
        /// 初期化処理を実行します。
        /// </summary>
        /// <param name="form">ダミーフォームのインスタンス</param>
        public void Initialize(DummyForm form)
        {
            this.form = form;

            // 機器リストを初期化
            this.deviceList = new List<DeviceManagementData>();

            // 常駐通信コントローラーの初期化
            DaemonIpcServer.Instance.Initialize();

            // セッションの接続状態変化通知の登録
            sessionEventHandler = new SessionSwitchEventHandler(this.OnSessionSwitched);
            // The delegate is kept in a field so Terminate can remove exactly this handler;
            // SystemEvents events are static, so a handler left attached keeps this instance
            // referenced.
            SystemEvents.SessionSwitch += sessionEventHandler;

            // PCの電源状態変化通知の登録
            powerModeEventHandler = new PowerModeChangedEventHandler(this.OnPowerModeChanged);
            // Same pattern for power events; Suspend and Resume gate StartProcess through
            // powerModeEnabled.
            SystemEvents.PowerModeChanged += powerModeEventHandler;

            // USBデバイスモニターの初期化
            UsbDeviceMonitor.Instance.Initialize();

            // カラカルデバイスモニターの初期化
            CaracalDeviceMonitor.Instance.Initialize();
        }

        /// <summary>
        /// 終了処理を実行します。
        /// </summary>
        public void Terminate()
        {
            // Each subsystem is shut down only when its singleton instance is non-null.
            if (DaemonIpcServer.Instance != null)
            {
                // 常駐通信コントローラーの終了
                DaemonIpcServer.Instance.Terminate();
            }

            if (UsbDeviceMonitor.Instance != null)
            {
                // USBデバイスモニターの終了
                UsbDeviceMonitor.Instance.Terminate();
            }

            if (CaracalDeviceMonitor.Instance != null)
            {
                // カラカルデバイスモニターの終了
                CaracalDeviceMonitor.Instance.Terminate();
            }

            // カラカルコントローラー終了処理
            while (this.caracalControllerMap.Count > 0)
            {
                // The surrounding loop repeats until caracalControllerMap is empty, stopping every
                // remaining controller on each pass and pausing 100 ms between passes; an
                // exception from any Stop call is swallowed so shutdown continues, and the loop
                // removes no entries itself.
                try
                {
                    // A snapshot of the values is enumerated, so a change to the map during Stop
                    // does not invalidate the foreach enumerator.
                    List<CaracalController> list = new List<CaracalController>(this.caracalControllerMap.Values);
                    foreach (CaracalController controller in list)
                    {
                        controller.Stop();
                    }
                }
                catch
                {
                    // ここで例外が発生しても処理を続行
                }

                // 念のため、Sleepを挿入
                System.Threading.Thread.Sleep(100);
            }

            // セッションの接続状態変化通知を解除
            if (sessionEventHandler != null)
            {
                // Removing the stored delegate and nulling the field makes a second Terminate call
                // skip this step.
                SystemEvents.SessionSwitch -= sessionEventHandler;
                sessionEventHandler = null;
            }

            // PCの電源状態変化通知を解除
            if (powerModeEventHandler != null)
            {
                SystemEvents.PowerModeChanged -= powerModeEventHandler;
                powerModeEventHandler = null;
            }
        }

        /// <summary>
        /// セッション切り替え時のハンドラ
        /// </summary>
        /// <param name="sender">イベント発行元のインスタンス</param>
        /// <param name="e">イベント情報</param>
        private void OnSessionSwitched(object sender, SessionSwitchEventArgs e)
        {
            try
            {
                Logger.Info("セッションの状態変化を検知。変化理由：" + e.Reason.ToString());
                // 本当は、SessionConnectだけ監視したいのですが、
                // RDPのセッション切り替えだと2回目以降にSessionConnectが発行されません。
                // 回避策としてSessionUnlockも監視することにしました。。
                if (e.Reason == SessionSwitchReason.ConsoleConnect)
                {
                    // ConsoleConnect and ConsoleDisconnect drive sessionConnected, while
                    // SessionUnlock and SessionLock, checked separately below, drive
                    // sessionUnlocked; any other reason leaves both flags as they were.
                    lock (lockObject)
                    {
                        this.sessionConnected = true;
                    }
                }
                else if (e.Reason == SessionSwitchReason.ConsoleDisconnect)
                {
                    lock (lockObject)
                    {
                        this.sessionConnected = false;
                    }
                }

                if (e.Reason == SessionSwitchReason.SessionUnlock)
                {
                    lock (lockObject)
                    {
                        this.sessionUnlocked = true;
                    }
                }
                else if (e.Reason == SessionSwitchReason.SessionLock)
                {
                    lock (lockObject)
                    {
                        this.sessionUnlocked = false;
                    }
                }

                // Runs after every switch event, whatever its reason. For example, a device that
                // arrived while the session was locked is launched on the following SessionUnlock
                // if the console is still connected, and StartProcess rechecks all three flags,
                // including powerModeEnabled.
                if (this.sessionConnected && this.sessionUnlocked)
                {
                    // 到着機器でのプログラム起動
                    this.StartProcess();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so it does not escape into the
                // SystemEvents callback.
                Logger.Error("セッション状態変化時処理に失敗", ex);
            }
        }

        /// <summary>
        /// スタンバイ復帰時のハンドラ
        /// </summary>
        /// <param name="sender">イベント発行元のインスタンス</param>
        /// <param name="e">イベント情報</param>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            try
            {
                Logger.Info("電源状態の変更を検出。電源状態：" + e.Mode.ToString());
                // Only Resume and Suspend change powerModeEnabled; other modes such as
                // StatusChange are just logged. Resume re-enables launching and retries pending
                // arrivals at once, and Suspend blocks StartProcess until the next Resume.
                if (e.Mode == PowerModes.Resume)
                {
                    lock (lockObject)
                    {
                        this.powerModeEnabled = true;
                    }
                    // 復帰後の処理を実行
                    this.StartProcess();
                }
                else if (e.Mode == PowerModes.Suspend)
                {
                    lock (lockObject)
                    {
                        this.powerModeEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("電源状態変化時処理に失敗", ex);
            }
        }

        /// <summary>
        /// WM_DEVICECHANGE受信時の処理を行います。
        /// </summary>
        /// <param name="m">受信通知</param>
        public void OnWmDeviceChange(ref Message m)
        {
            // Pure delegation; device detection is handled by UsbDeviceMonitor.
            UsbDeviceMonitor.Instance.OnWmDeviceChange(ref m);
        }

        /// <summary>
        /// WM_SHNOTIFY受信時の処理を行います。
        /// </summary>
        /// <param name="m">受信通知</param>
        public void OnWmShNotify(ref Message m)
        {
            UsbDeviceMonitor.Instance.OnWmShNotify(ref m);
        }

        /// <summary>
        /// デバイス接続時の処理を行います。
        /// </summary>
        /// <param name="data">接続された機器情報</param>
        public void OnDeviceConnected(DeviceManagementData data)
        {
            lock (lockObject)
            {
                // Devices are matched by SerialNumber. A known serial only has its entry replaced
                // before returning early, so the change flag is not set, arrivalDeviceMap is
                // untouched, and no controller start or launch happens.
                for (int i = 0; i < this.deviceList.Count; ++i)
                {
                    DeviceManagementData d = deviceList[i];
                    if (d.SerialNumber == data.SerialNumber)
                    {
                        // すでに認識している場合は、認識機器情報を更新
                        // ここで、リストの変更通知を発行しても良いが
                        // 通信機器用タイマの監視周期が数秒のため誤差範囲とみなし、そのまま更新を行う
                        this.deviceList[i] = data;
                        return;
                    }
                }

                // まだ認識していない機器だった場合は、リストに追加
                this.deviceList.Add(data);
                // A new serial marks the list changed and is queued in arrivalDeviceMap, replacing
                // any pending entry for the same serial, so each serial is launched at most once
                // per StartProcess pass.
                this.deviceListChanged = true;

                // デバイス情報から、認識機器リストに機器を格納し、コントローラの起動を行う
                String serial = data.SerialNumber;
                if (!this.arrivalDeviceMap.ContainsKey(serial))
                {
                    this.arrivalDeviceMap.Add(serial, data);
                }
                else
                {
                    this.arrivalDeviceMap[serial] = data;
                }

                // A controller is created only for a Caracal device that has none mapped yet,
                // using the interface CaracalDeviceMonitor returns for the serial; it is added to
                // the map before Start is called.
                if (data.DeviceId == DeviceManagementData.DEVICE_ID_CARACAL &&
                    !this.caracalControllerMap.ContainsKey(serial))
                {
                    // カラカルコントローラ生成。起動。
                    BaseCaracalIF caracalIF = this.GetCaracalIF(serial);
                    CaracalController controller = new CaracalController(caracalIF);
                    this.caracalControllerMap.Add(serial, controller);
                    controller.Start();

                }

                // 到着機器でのプログラム起動
                this.StartProcess();
            }
        }

        /// <summary>
        /// デバイス切断時の処理を行います。
        /// </summary>
        /// <param name="data">切断された機器情報</param>
        public void OnDeviceDisconnected(DeviceManagementData data)
        {
            lock (lockObject)
            {
                // カラカルコントローラを停止
                if (data.DeviceId == DeviceManagementData.DEVICE_ID_CARACAL)
                {
                    String serial = data.SerialNumber;
                    // The controller is only removed from the map and not stopped. After this,
                    // GetCaracalController returns null for the serial, and a later arrival of the
                    // same serial creates a fresh controller.
                    if (this.caracalControllerMap.ContainsKey(serial))
                    {
                        CaracalController controller = this.caracalControllerMap[serial];
                        this.caracalControllerMap.Remove(serial);

                        // 念のためここでは停止させない。
                        // 再接続できないケースの場合は、カラカルコントローラの
                        // 監視スレッドが自動で終了する
                    }
                }

                for (int i = 0; i < this.deviceList.Count; ++i)
                {
                    DeviceManagementData d = deviceList[i];
                    if (d.SerialNumber == data.SerialNumber)
                    {
                        // 機器リストから、切断されたデバイスに該当する機器を削除
                        this.deviceList.RemoveAt(i--);
                    }
                }

                // 到着機器で、コントロールプログラム未起動の場合は、いったん破棄
                this.arrivalDeviceMap.Remove(data.SerialNumber);
                // The change flag is set even when the serial was not in the list.
                this.deviceListChanged = true;
            }
        }

        /// <summary>
        /// 到着機器のPCソフトを起動します。
        /// </summary>
        private void StartProcess()
        {
            lock (lockObject)
            {
                // lockObject is already held when this is called from OnDeviceConnected; Monitor
                // locks are reentrant, so the same thread enters again without blocking. When the
                // application is known not to be installed, pending arrivals are discarded rather
                // than kept.
                if (!ApplicationInformation.IsApplicationInstalled)
                {
                    // アプリケーション未登録が確定している場合は、
                    // ソフトが起動する予定がないので、
                    // スキップ。
                    arrivalDeviceMap.Clear();
                    return;
                }

                // 接続中かつアンロック中かつ、電源状態変化通知が有効の場合は、
                // デバイスごとのソフトを起動
                if (this.sessionUnlocked && this.sessionConnected && this.powerModeEnabled)
                {
                    // 未起動の機器リストから機器を順次起動
                    foreach (KeyValuePair<String, DeviceManagementData> pair in this.arrivalDeviceMap)
                    {
                        // Each device is handled in its own try block, so an exception while
                        // launching one is logged and the loop moves on; the map is cleared after
                        // the loop, so skipped and failed devices are not retried.
                        try
                        {
                            DeviceManagementData device = pair.Value;

                            // Unmanaged devices, and Caracal devices reached over TCP (those with
                            // an IpAddress), are not launched.
                            if (device.DeviceId == DeviceManagementData.DEVICE_ID_NONE)
                            {
                                // 管理対象でない機器は、スキップ
                                Logger.Info("管理対象デバイスではない。[機器情報:" + device.ToString() + "]");
                                continue;
                            }
                            if (device.DeviceId == DeviceManagementData.DEVICE_ID_CARACAL &&
                                !String.IsNullOrEmpty(device.IpAddress))
                            {
                                // カラカルがTCP接続(IPアドレスが付与される)場合は、スキップ
                                continue;
                            }
                            String folder = Path.GetDirectoryName(Application.ExecutablePath);
                            // The executable path, in the running program's folder, and the
                            // argument are each wrapped in quotes so spaces stay inside one token;
                            // for serial X the argument is "/serial:X" including the quotes.
                            String exeFile = "\"" + Path.Combine(folder, AppSettings.ApplicationExeFileName) + "\"";
                            String option = "\"/serial:" + device.SerialNumber + "\"";
                            Logger.Info("PCソフトを起動。コマンド：" + exeFile + " " + option);

                            // When the resident process is not running as the logged-in user, a
                            // launch as that user is tried first with the joined command line; if
                            // it returns false, the program starts under the resident process's
                            // own account instead.
                            if (!DaemonUtil.IsRunByLoginUser())
                            {
                                // ログインユーザーのアカウントで起動していない場合、ユーザーのアカウントで起動するように修正
                                Logger.Info("常駐ソフトがログインユーザーによって起動されていません。");
                                Logger.Info("ログインユーザーアカウントでの起動を試行します。");

                                if (DaemonUtil.RunAsLoginUser(exeFile + " " + option))
                                {
                                    // ログインユーザーのアカウントでの起動に成功した場合
                                    Logger.Info("ログインユーザーアカウントでの起動に成功しました。");
                                }
                                else
                                {
                                    // 起動に失敗した場合はいつもどおりの起動を行う。
                                    Logger.Warn("ログインユーザーアカウントでの起動に失敗しました。");
                                    Logger.Info("常駐ソフトの起動アカウントでPCソフトを起動します。");

                                    Process.Start(exeFile, option);
                                }
                            }
                            else
                            {
                                // ログインユーザーのアカウントで起動している場合はいつもどおりの起動を行う。
                                Process.Start(exeFile, option);
                            }
                        }
                        catch (Exception ex)
                        {
                            // エラーが起きても、処理は継続する
                            Logger.Error("PCソフト起動処理で例外発生。処理は継続する。", ex);
                        }
                    }

                    // 機器リストをクリア
                    arrivalDeviceMap.Clear();
                }
                else
                {
                    // Pending arrivals are kept when any flag is false, so a later unlock, console
                    // connect or resume event launches them.
                    Logger.Info("PCの状態により起動不可。"
                        + " SessionConnected：" + sessionConnected
                        + " SessionUnlocked：" + sessionUnlocked
                        + " PowerModeEnabled：" + powerModeEnabled
                        );
                }
            }
        }

        /// <summary>
        /// デバイスを接続するIFを取得します。
        /// </summary>
        /// <param name="serialNumber">接続対象機器のシリアルナンバー</param>
        /// <returns>デバイスを接続対象のIFを表すインスタンス</returns>
        public BaseCaracalIF GetCaracalIF(String serialNumber)
        {
            // No lock is taken here; the lookup is done entirely by CaracalDeviceMonitor.
            return CaracalDeviceMonitor.Instance.GetCaracalIF(serialNumber);
        }

        /// <summary>
        /// 機器のコントローラーを取得します。
        /// </summary>
        /// <param name="serialNumber">取得対象機器のシリアルナンバー</param>
        /// <returns>機器のコントローラーを表すインスタンス</returns>
        public CaracalController GetCaracalController(String serialNumber)
        {
            // Returns null when no controller is mapped for the serial, such as for a non-Caracal
            // device or one removed by OnDeviceDisconnected; the map is read without lockObject.
            if (this.caracalControllerMap.ContainsKey(serialNumber))
            {
                return this.caracalControllerMap[serialNumber];
            }
            return null;
        }

        /// <summary>
        /// 機器リストを更新します。
        /// </summary>
        public void ReloadDeviceList()
        {
            // Only the copy into a local list happens under lockObject; the database lookups and
            // device status reloads below run outside the lock, so they do not hold up connect and
            // disconnect handling.
            List<DeviceManagementData> list = new List<DeviceManagementData>();
            lock (lockObject)
            {
                // 現在のリストを退避
                list.AddRange(this.deviceList);
            }

            // システムデータベースを取得
            SystemDatabaseModel databaseModel = SystemDatabaseModel.Instance;
            for (int i = 0; i < list.Count; ++i)
            {
                DeviceManagementData d = list[i];
                DeviceManagementData dbData = databaseModel.GetDeviceManagement(d.SerialNumber);
                // Without a registration record, the entry is marked unregistered, its serial
                // becomes its display name, and its password is empty.
                if (dbData == null)
                {
                    // 機器登録情報がなかった場合は、未登録であるとする。
                    d.Registerd = false;
                    d.DeviceName = d.SerialNumber;
                    d.Password = String.Empty;
                }
                else
                {
                    // 機器登録情報があったら、登録済みであるとする。
                    d.Registerd = true;
                    d.DeviceName = dbData.DeviceName;
                    d.Password = dbData.Password;
                }
                if (d.DeviceId == DeviceManagementData.DEVICE_ID_CARACAL)
                {
                    // カラカルの場合は、カラカル機器の状態も読み込む
                    CaracalController controller = this.GetCaracalController(d.SerialNumber);
                    // Status is reloaded only over a connected interface; a failure is logged and
                    // leaves HasImportData unchanged.
                    if (controller != null && controller.CaracalIF.Connected)
                    {
                        try
                        {
                            controller.ReloadStatus();
                            bool hasTransferImage = controller.HasTransferImage;
                            d.HasImportData = hasTransferImage;
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("カラカル状態再読込失敗", ex);
                        }
                    }
                    // カラカルと接続している方式がTCPの場合、IPアドレスを接続するための情報をEntityへ格納
                    if (controller != null && !controller.CaracalIF.IsUsb)
                    {
                        // Any interface that is not USB is cast to CaracalTcpIF to read the
                        // address stored on the entry.
                        d.IpAddress = ((CaracalTcpIF)controller.CaracalIF).IpAddress;
                    }
                    // カラカルと認証済みかどうか
                    if (controller != null && controller.Authenticated)
                    {
                        // Authenticated is only ever set to true here, so an entry already marked
                        // true stays true when the controller is not authenticated.
                        d.Authenticated = true;
                    }
                }
            }
        }

    }
}
