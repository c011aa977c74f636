/*
 * Tracks removable drives on Windows and keeps a map from drive letter to DeviceManagementData,
 * reporting each connect and disconnect to DeviceManager. Initialize registers shell media
 * notifications on the DeviceManager form's window and scans the drives already present.
 * OnWmDeviceChange and OnWmShNotify turn window messages into a drive letter. Arrivals and full
 * rescans run on new threads, while removals run on the calling thread. OnConnected and
 * OnDisconnected lock the instance, so map updates from these threads never interleave. Convert
 * identifies the device by vendor and product ID, confirms it from files on the drive, reads its
 * serial and firmware version, and records it in the system database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Dao.Catseye3;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    /// <summary>
    /// Usbデバイスの監視を行なうクラス
    /// </summary>
    public class UsbDeviceMonitor
    {
        /// <summary>
        /// インスタンスを返す
        /// </summary>
        public static UsbDeviceMonitor Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static UsbDeviceMonitor instance = new UsbDeviceMonitor();

        /// <summary>
        /// 「ドライブ名」と「ドライブ情報」のマップ
        /// </summary>
        private Dictionary<char, DeviceManagementData> driveLetterMap = new Dictionary<char, DeviceManagementData>();

        /// <summary>
        /// 通知登録ID
        /// </summary>
        private uint? notifyId;

        #region 初期化／終了

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // メッセージ登録
            SHChangeNotifyEntry changeNotifyEntry = new SHChangeNotifyEntry();
            changeNotifyEntry.pIdl = IntPtr.Zero;
            changeNotifyEntry.Recursively = true;
            // Registers for media-inserted and media-removed shell events, delivered as message
            // 1025 to the DeviceManager form's window. The returned ID is kept for Terminate, and
            // the form must be reachable through DeviceManager.Instance before Initialize runs.
            notifyId = Native.SHChangeNotifyRegister(
                DeviceManager.Instance.Form.Handle,
                255u,
                (int)(SHCNE_ID.SHCNE_MEDIAINSERTED | SHCNE_ID.SHCNE_MEDIAREMOVED),
                1025u, // WM_SHNOTIFY
                1,
                ref changeNotifyEntry);

            // ルートディレクトリが存在していたら装置に応じた処理の実行
            var driveInfos = UsbDriveInfo.GetDrives();
            // Drives that are already plugged in send no arrival message, so they are scanned once
            // here and passed to OnConnected on the calling thread.
            foreach (var driveInfo in driveInfos)
            {
                if (driveInfo != null &&
                    driveInfo.Name.Length > 0)
                {
                    OnConnected(driveInfo);
                }
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
            // notifyId is null only when Initialize never registered; otherwise the shell
            // notification is unregistered.
            if (notifyId != null)
            {
                // メッセージ解除
                Native.SHChangeNotifyUnregister((uint)notifyId);
            }
        }
        #endregion

        /// <summary>
        /// WM_DEVICECHANGEメッセージ取得時の処理
        /// </summary>
        /// <param name="m">Windowsメッセージ</param>
        public void OnWmDeviceChange(ref Message m)
        {
            Logger.Info("WM_DEVICECHANGEを受信。Msg：" + m.ToString());

            // m.LParaがIntPtr.Zero(0)以外のとき参照できるため
            if (m.LParam.ToInt32() == 0 && m.WParam.ToInt32() != (int)DbtValues.DBT_DEVNODES_CHANGED)
            {
                // DBT_DEVNODES_CHANGED carries no structure, so it is the only event let through
                // with a zero LParam. Any other event without LParam is dropped because there is
                // nothing to read.
                return;
            }

            int deviceState = m.WParam.ToInt32();
            if (deviceState == (int)DbtValues.DBT_DEVNODES_CHANGED)
            {
                // デバイス接続か切断時に発生するので、全てのドライブ情報を基に処理をする。
                Thread thread = new Thread(new ThreadStart(OnDevnodesChanged));
                // A node change does not say which drive changed, so every drive is rescanned on a
                // new thread. The lock in OnConnected keeps this rescan from racing arrival
                // threads.
                thread.Start();
                return;
            }

            // 差し込まれたデバイスの情報を取得
            DevBroadcastVolume devVolume = (DevBroadcastVolume)Marshal.PtrToStructure(m.LParam, typeof(DevBroadcastVolume));
            char drive = '\0';
            int tmpUnitMask = devVolume.dbcv_unitmask;
            // Turns the unit mask into a drive letter: bit i stands for 'A' + i, and only the
            // lowest set bit is used. For a mask of 0x14 (bits 2 and 4) the loop stops at i = 2
            // and gives 'C'. A zero mask leaves drive as '\0', which is rejected below.
            for (int i = 0; i < 32; ++i)
            {
                if ((tmpUnitMask & 1) == 1)
                {
                    drive = (char)(0x41 + i);
                    break;
                }
                tmpUnitMask >>= 1;
            }

            // ドライブレターが取れなかったときは終了
            if (drive == 0)
            {
                Logger.Info("ドライブレターが取得できないため、処理を中断。");
                return;
            }

            // デバイスの種類がボリュームでなければ終了
            if (devVolume.dbcv_devicetype != (int)DbtDevType.DevTypeVolume)
            {
                Logger.Info("デバイスの種類が「ボリューム」ではないため、処理を中断。デバイスの種類：" + devVolume.dbcv_devicetype);
                return;
            }

            switch (deviceState)
            {
                case (int)DbtValues.DBT_DEVICEARRIVAL:
                    Logger.Info("デバイスの接続を検出。ドライブ名：" + drive);
                    // Arrival work runs on a new thread, so the file reads and database access in
                    // Convert do not hold up the message handler. The drive letter is passed boxed
                    // as the thread argument.
                    Thread devArrivalthread = new Thread(new ParameterizedThreadStart(OnDeviceChanged));
                    devArrivalthread.Start(drive);
                    break;
                case (int)DbtValues.DBT_DEVICEREMOVECOMPLETE:
                    Logger.Info("デバイスの切断を検出。ドライブ名：" + drive);
                    // Removal is handled on the message thread, because it only updates the map
                    // under the lock and notifies DeviceManager.
                    OnDisconnected(drive);
                    break;
                default:
                    Logger.Info("処理対象外のデバイス状態。デバイス状態：" + deviceState);
                    break;
            }
        }

        /// <summary>
        /// デバイスの変化通知
        /// </summary>
        private void OnDevnodesChanged()
        {
            // デバイスの全探索
            var driveInfos = UsbDriveInfo.GetDrives();
            foreach (var driveInfo in driveInfos)
            {
                // ルートディレクトリが存在していたら装置に応じた処理の実行
                if (driveInfo != null &&
                    driveInfo.Name.Length > 0)
                {
                    OnConnected(driveInfo);
                }
            }
        }

        /// <summary>
        /// WM_SHNOTIFYメッセージ取得時の処理
        /// </summary>
        /// <param name="m">Windowsメッセージ</param>
        public void OnWmShNotify(ref Message m)
        {
            Logger.Info("WM_SHNOTIFYを受信。Msg：" + m.ToString());

            // 通知用情報の取得
            SHNotifyStruct snst = (SHNotifyStruct)Marshal.PtrToStructure(m.WParam, typeof(SHNotifyStruct));

            // SHNotifyStruct.dwItem1にパスのIDリストが入っているため
            // SHGetPathFromIDList()を使用してパスを取得
            StringBuilder path = new StringBuilder("A:\\");
            // Fills path with the file-system path for the item ID list in dwItem1. The builder
            // starts as "A:\\", and only the first character of the result is used below.
            Native.SHGetPathFromIDListW(snst.dwItem1, path);

            string pathString = path.ToString();
            if (string.IsNullOrEmpty(pathString))
            {
                Logger.Info("ドライブレターが取得できないため、処理を中断。");
                return;
            }
            // The first character of a root path such as "E:\\" is the drive letter.
            char drive = pathString[0];

            // LParam carries the shell event ID. Media insert and removal follow the same
            // arrival-thread and synchronous-removal split as OnWmDeviceChange.
            switch ((SHCNE_ID)(int)m.LParam)
            {
                case SHCNE_ID.SHCNE_MEDIAINSERTED:
                    Logger.Info("メディアの接続を検出。ドライブ名：" + drive);
                    Thread devArrivalthread = new Thread(new ParameterizedThreadStart(OnDeviceChanged));
                    devArrivalthread.Start(drive);
                    break;
                case SHCNE_ID.SHCNE_MEDIAREMOVED:
                    Logger.Info("メディアの切断を検出。ドライブ名：" + drive);
                    OnDisconnected(drive);
                    break;
                default:
                    Logger.Info("処理対象外のメディア状態。メディア状態：" + m.LParam);
                    break;
            }
        }

        /// <summary>
        /// デバイスの状態が変化した時に処理を行なう
        /// </summary>
        /// <param name="m"></param>
        private void OnDeviceChanged(object m)
        {
            try
            {
                // The thread argument arrives as object, and anything other than a boxed char is
                // ignored.
                if (m is char)
                {
                    char driveLetter = (char)m;

                    //USB機器ドライブの基本情報を取得
                    UsbDriveInfo driveInfo = UsbDriveInfo.GetDrive(driveLetter);
                    if (driveInfo != null)
                    {
                        OnConnected(driveInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // This method runs on its own thread, so exceptions are caught and logged here
                // instead of going unhandled on that thread.
                Logger.Error("デバイス状態変化時処理に失敗", e);
            }
        }

        #region 定義されたメソッド

        /// <summary>
        /// 接続時の管理処理
        /// </summary>
        /// <param name="driveInfo"></param>
        protected virtual void OnConnected(UsbDriveInfo driveInfo)
        {
            // The lock on this instance serializes map changes from the message thread, the rescan
            // thread and arrival threads. Monitor locks are re-entrant, so the nested
            // OnDisconnected call below takes the same lock without blocking.
            lock (this)
            {
                if (driveInfo == null)
                {
                    return;
                }

                // ドライブが準備できてない場合は、
                // 処理を行わない
                if (!driveInfo.IsReady)
                {
                    return;
                }

                // ドライブの状態を管理情報に変換
                DeviceManagementData deviceData = Convert(driveInfo);
                // Convert gives null or DeviceId -1 for drives that are not a recognised device or
                // whose files could not be read, and such drives are neither mapped nor reported.
                if (deviceData == null || deviceData.DeviceId == -1)
                {
                    return;
                }

                DirectoryInfo rootDirInfo = driveInfo.RootDirectory;
                if (rootDirInfo == null)
                {
                    //　ドライブ名に対応したディレクトリがなければ終了
                    return;
                }

                string drivePath = rootDirInfo.FullName;
                if (!rootDirInfo.Exists || drivePath == null || drivePath.Length == 0)
                {
                    //　ドライブ名に対応したディレクトリがなければ終了
                    return;
                }

                // The map key comes from the root directory's full path, not from the letter
                // carried by the message.
                char driveLetter = drivePath[0];

                // マップの更新／追加
                if (!driveLetterMap.ContainsKey(driveLetter))
                {
                    driveLetterMap.Add(driveLetter, deviceData);
                }
                else
                {
                    // If the same letter now holds a device with a different serial, the old
                    // device was replaced without a removal event. A disconnect for the old device
                    // is therefore raised before the new data overwrites the entry. With the same
                    // serial, the entry is simply replaced and a connect is reported again, which
                    // happens for each mapped drive on every DEVNODES_CHANGED rescan.
                    if (driveLetterMap[driveLetter].SerialNumber != deviceData.SerialNumber)
                    {
                        OnDisconnected(driveLetter);
                    }
                    driveLetterMap[driveLetter] = deviceData;
                }

                // イベントを通知
                DeviceManager.Instance.OnDeviceConnected(deviceData);
            }
        }

        /// <summary>
        /// 切断時の管理処理
        /// </summary>
        /// <param name="driveLetter"></param>
        protected virtual void OnDisconnected(char driveLetter)
        {
            lock (this)
            {
                // マップから削除
                DeviceManagementData data = null;
                // A letter that was never mapped, such as one whose drive Convert rejected,
                // produces no disconnect notification.
                if (driveLetterMap.ContainsKey(driveLetter))
                {
                    data = driveLetterMap[driveLetter];
                    driveLetterMap.Remove(driveLetter);
                }

                if (data != null)
                {
                    // イベントを通知
                    DeviceManager.Instance.OnDeviceDisconnected(data);
                }
            }
        }

        /// <summary>
        /// UsbDriveInfo(USBドライブ情報クラス)→DeviceManagementData(デバイス管理情報クラス)
        /// </summary>
        /// <param name="driveInfo"></param>
        /// <returns></returns>
        protected virtual DeviceManagementData Convert(UsbDriveInfo driveInfo)
        {
            // Returns null for a null or not-ready drive or an unusable Coyote drive. Otherwise it
            // returns an object whose DeviceId is -1 when the drive is not a recognised device, so
            // callers must check both.
            DeviceManagementData deviceData = new DeviceManagementData();

            // ドライブ状態がnullの時は処理を行なわない
            if (driveInfo == null)
            {
                return null;
            }

            // ドライブが準備できてない場合は、処理を行わない
            if (!driveInfo.IsReady)
            {
                return null;
            }

            // The device kind is chosen by matching the drive's vendor and product IDs against
            // values in AppSettings, and marker files on the drive then confirm it.
            if (driveInfo.VendorId == AppSettings.VendorIdCatseye2
                && driveInfo.ProductId == AppSettings.ProductIdCatseye2)
            {
                // CATSEYE2 がつながった時
                var rootDir = Path.Combine(driveInfo.RootDirectory.FullName, "PITREC2");

                // A Catseye2 drive needs a PITREC2 folder containing CurSerialNo.txt. Without
                // them, DeviceId -1 and a null serial make the registration step below skip the
                // drive.
                if (!Directory.Exists(rootDir)
                    || !File.Exists(Path.Combine(rootDir, "CurSerialNo.txt")))
                {
                    // CATSEYE2 じゃなかった
                    deviceData.DeviceId = -1;
                    deviceData.SerialNumber = null;
                }
                else
                {
                    deviceData.DeviceId = (int)Constants.DeviceIds.Catseye2;
                    //　CurSertialNo.txtからシリアル番号を取得
                    using (StreamReader reader = new StreamReader(Path.Combine(driveInfo.RootDirectory.FullName, "PITREC2\\CurSerialNo.txt"), Encoding.UTF8))
                    {
                        // Only the first line is taken as the serial. ReadLine returns null for an
                        // empty file, which is then treated as unreadable.
                        deviceData.SerialNumber = reader.ReadLine();
                    }

                    if (deviceData.SerialNumber == null)
                    {
                        deviceData.DeviceId = -1;
                        deviceData.SerialNumber = string.Empty;
                    }
                    else
                    {
                        // バージョン番号取得
                        string pitrec2 = Path.Combine(driveInfo.RootDirectory.FullName, "PITREC2\\" + deviceData.SerialNumber + "_Sets.db");
                        // The firmware version comes from the settings database named after the
                        // serial, e.g. PITREC2\\ABC123_Sets.db for serial ABC123. A missing file
                        // gives "00.00", while a read failure marks the device unusable.
                        if (File.Exists(pitrec2))
                        {
                            try
                            {
                                using (Catseye2SysSetDao dao = new Catseye2SysSetDao(pitrec2))
                                {
                                    dao.Open();
                                    deviceData.FirmwareVersion = dao.GetVersionData();
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Error("PITREC2 のバージョン番号取得に失敗", e);
                                // An empty serial here also keeps the device out of the
                                // registration step below.
                                deviceData.DeviceId = -1;
                                deviceData.SerialNumber = string.Empty;
                            }
                        }
                        else
                        {
                            // 初期化されてないので初期値にしておく
                            deviceData.FirmwareVersion = "00.00";
                        }
                    }
                }
            }
            else if (driveInfo.VendorId == AppSettings.VendorIdCatseye3
                && driveInfo.ProductId == AppSettings.ProductIdCatseye3)
            {
                var rootDir = Path.Combine(driveInfo.RootDirectory.FullName, "PITREC3");

                // Catseye3 follows the Catseye2 steps, but reads PITREC3\\serialNo.dat and keeps
                // its settings database under PITREC3\\setting.
                if (!Directory.Exists(rootDir)
                    || !File.Exists(Path.Combine(rootDir, "serialNo.dat")))
                {
                    // CATSEYE3 じゃなかった
                    deviceData.DeviceId = -1;
                    deviceData.SerialNumber = null;
                }
                else
                {
                    deviceData.DeviceId = (int)Constants.DeviceIds.Catseye3;
                    using (StreamReader reader = new StreamReader(Path.Combine(driveInfo.RootDirectory.FullName, "PITREC3\\serialNo.dat"), Encoding.UTF8))
                    {
                        deviceData.SerialNumber = reader.ReadLine();
                    }

                    if (deviceData.SerialNumber == null)
                    {
                        deviceData.DeviceId = -1;
                        deviceData.SerialNumber = string.Empty;
                    }
                    else
                    {
                        // シリアル番号の文字列からスペースを削除
                        deviceData.SerialNumber = deviceData.SerialNumber.Replace("\0", "");
                        // Together with the NUL removal above, ASCII and full-width spaces are
                        // stripped, so padding in serialNo.dat reaches neither the database lookup
                        // nor the settings file name.
                        deviceData.SerialNumber = deviceData.SerialNumber.Replace(" ", "");
                        deviceData.SerialNumber = deviceData.SerialNumber.Replace("　", "");

                        // バージョン番号取得
                        string pitrec3 = Path.Combine(driveInfo.RootDirectory.FullName, "PITREC3\\setting\\" + deviceData.SerialNumber + "_Sets.db");
                        if (File.Exists(pitrec3))
                        {
                            try
                            {
                                using (Catseye3SysSetDao dao = new Catseye3SysSetDao(pitrec3))
                                {
                                    dao.Open();
                                    deviceData.FirmwareVersion = dao.GetVersionData();
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Error("PITREC3 のバージョン番号取得に失敗", e);
                                deviceData.DeviceId = -1;
                                deviceData.SerialNumber = string.Empty;
                            }
                        }
                        else
                        {
                            // 初期化されてないので初期値にしておく
                            deviceData.FirmwareVersion = "00.00";
                        }
                    }
                }
            }
            else if (driveInfo.VendorId == AppSettings.VendorIdCoyote
                && driveInfo.ProductId == AppSettings.ProductIdCoyote)
            {
                // Coyote がつながった時
                string coyoteFilePath = Path.Combine(driveInfo.RootDirectory.FullName, "MEQRU2.DAT");
                // A Coyote drive needs a CARDPIC folder plus MEQRU2.DAT, or else MEQRU.DAT;
                // MEQRU2.DAT is used when both exist. With neither, null is returned.
                if (!File.Exists(coyoteFilePath) || !Directory.Exists(Path.Combine(driveInfo.RootDirectory.FullName, "CARDPIC")))
                {
                    coyoteFilePath = Path.Combine(driveInfo.RootDirectory.FullName, "MEQRU.DAT");
                    if (!File.Exists(coyoteFilePath) || !Directory.Exists(Path.Combine(driveInfo.RootDirectory.FullName, "CARDPIC")))
                    {
                        return null;

                    }
                }

                // The whole file is read because it is rewritten in full below if a serial has to
                // be created. Files shorter than 256 bytes are rejected.
                byte[] fileData = File.ReadAllBytes(coyoteFilePath);

                // データ長不足
                if (fileData.Length < 256)
                {
                    return null;
                }

                // Bytes 12 to 59 hold the device name, and the decoded text is cut at the first
                // NUL. For example, "ABC" followed by 45 zero bytes becomes "ABC".
                deviceData.DeviceName = Encoding.UTF8.GetString(fileData, 12, 48);

                char[] buf;
                buf = deviceData.DeviceName.ToCharArray();

                string tmpstr = string.Empty;
                for (int i = 0; i < buf.Length; i++)
                {
                    if (buf[i] == 0x00)
                    {
                        break;
                    }
                    tmpstr += buf[i].ToString();
                }

                deviceData.DeviceName = tmpstr;

                // シリアル番号を取得
                byte[] guid = new byte[16];
                // Bytes 60 to 75 hold the 16-byte serial ID.
                Array.Copy(fileData, 60, guid, 0, 16);

                string serial = GuidFactory.GuidString(guid);
                // When GuidString gives null, a new ID is generated, copied into bytes 60 to 75,
                // and the whole file is written back, so later connections read that same serial.
                if (serial == null)
                {
                    serial = GuidFactory.CreateNewId();

                    byte[] newGuid = GuidFactory.GuidBytes(serial);
                    Array.Copy(newGuid, 0, fileData, 60, 16);
                    File.WriteAllBytes(coyoteFilePath, fileData);

                    Thread.Sleep(100);
                }

                // The version is one byte, a dot, then two bytes. For example, the characters '1',
                // '0', '5' at offsets 8 to 10 give "1.05".
                deviceData.FirmwareVersion = Encoding.UTF8.GetString(fileData, 8, 1) + "." + Encoding.UTF8.GetString(fileData, 9, 2);
                deviceData.DeviceId = (int)Constants.DeviceIds.Coyote;
                deviceData.SerialNumber = serial;
            }
            else
            {
                // キャッツアイ系につながった時以外は処理をしない
                deviceData.DeviceId = -1;
                deviceData.SerialNumber = null;
            }


            // 登録されているか確認
            if (deviceData.SerialNumber != string.Empty
                && deviceData.SerialNumber != null)
            {
                // Only devices with a non-empty serial are looked up here, and each of them ends
                // with Registerd true, either from an existing record or from a newly inserted
                // one.
                var sysDb = SystemDatabaseModel.Instance;
                var data = sysDb.GetDeviceManagement(deviceData.SerialNumber);
                if (data != null)
                {
                    // For an existing Coyote record, the name read from the MEQRU file replaces
                    // the stored name and is saved. For other kinds, the name held in the database
                    // is used.
                    if (deviceData.DeviceId == (int)Constants.DeviceIds.Coyote
                        && deviceData.DeviceName != data.DeviceName)
                    {
                        data.DeviceName = deviceData.DeviceName;
                        sysDb.UpdateDeviceManagementData(data);
                    }
                    deviceData.DeviceName = data.DeviceName;
                    deviceData.Registerd = true;
                }
                else
                {
                    // Coyote の場合は、製品名をデータベースに保存する
                    if (deviceData.DeviceId == (int)Constants.DeviceIds.Coyote)
                    {
                        if (deviceData.DeviceName == null)
                        {
                            deviceData.DeviceName = string.Empty;
                        }
                    }
                    else
                    {
                        // A new device of a non-Coyote kind is stored with its serial as its name.
                        deviceData.DeviceName = deviceData.SerialNumber;
                    }
                    deviceData.Registerd = true;
                    sysDb.InsertDeviceManagementData(deviceData);
                }
            }

            // ルートパスを設定
            deviceData.RootPath = driveInfo.RootDirectory.FullName;

            // RootPath is set on every returned object, including those with DeviceId -1.
            return deviceData;
        }




        #endregion
    }
}
