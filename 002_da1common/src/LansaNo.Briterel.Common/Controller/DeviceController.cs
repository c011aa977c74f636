/*
 * Links the device rows kept in the system database with live connection data, user dialogs, the
 * device's master file and each device's name-card database. ListDevices merges registered rows
 * with the connection list. The name-changing paths (welcome popup, property popup,
 * EditDeviceName) all write the Coyote master file before updating the database row.
 * ImportDatabaseFile wraps an undo recording around a progress popup whose worker runs
 * ImportStockDataInBackground, which converts each source, may ask the user, and copies the
 * sources into the target inside Begin/Commit spans. Most public methods route exceptions to
 * OnException and return a ProcessResult instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Model.Undo;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller
{
    /// <summary>
    /// Dialogs and message popups raised here are parented to the owner window given to the base
    /// constructor.
    /// </summary>
    public class DeviceController : BaseController
    {
        public DeviceController(IWin32Window owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Returns one entry per registered device, never adding connected devices that are not
        /// registered. For example, with registered A and B and only B connected, A comes back
        /// NotConnected and B comes back Connected with B's RootPath.
        /// </summary>
        public List<DeviceManagementData> ListDevices()
        {
            List<DeviceManagementData> ret = new List<DeviceManagementData>();
            try
            {
                SystemDatabaseModel model = SystemDatabaseModel.Instance;

                // If this call throws, the method returns the initial empty list.
                ret = model.GetDeviceManagementList();
                foreach (DeviceManagementData data in ret)
                {
                    // Every row is reset first, so rows with no matching serial stay NotConnected.
                    // If the connection query below throws, the rows already returned all show
                    // NotConnected.
                    data.Status = (int)DeviceStatus.NotConnected;
                    data.Registerd = true;
                }

                List<DeviceManagementData> connectedList = BriterelIpcClient.ListDevices();
                foreach (DeviceManagementData disp in ret)
                {
                    foreach (DeviceManagementData connected in connectedList)
                    {
                        if (disp.SerialNumber == connected.SerialNumber)
                        {
                            disp.Status = (int)DeviceStatus.Connected;
                            disp.RootPath = connected.RootPath;

                            // The first connected entry with the same serial number wins.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            return ret;
        }

        // ------------------------------------------------------------------------------------------
        // 機能：コヨーテ初回接続時の設備名入力ポップアップを表示
        // 引数：deviceData：デバイス情報
        // 戻値：処理結果
        //  No.5544 20211130
        // ------------------------------------------------------------------------------------------
        public ProcessResult ShowCoyoteWelcome(DeviceManagementData deviceData)
        {
            try
            {
                // 設備名に値を設定した場合はここで処理を終了する
                string name = deviceData.DeviceName;
                // A device that already has a name gets Cancel, with no popup and no file or
                // database write.
                if (!String.IsNullOrEmpty(deviceData.DeviceName))
                {
                    return ProcessResult.Cancel;
                }

                // 設備入力ポップアップを表示
                using (CoyoteWelcomePopup popup = new CoyoteWelcomePopup())
                {
                    popup.ShowDialog();
                    // A blank entry falls back to DeviceIdName, so the device always ends up
                    // named.
                    name = popup.InputDeviceName;

                    // 入力されなかった場合は、カバースローブ製番を設定する
                    if (String.IsNullOrEmpty(name))
                    {
                        name = deviceData.DeviceIdName;
                    }
                }

                // MEQRU.DATの設備名にも書き込む
                // No.8215 20220704
                ProcessResult ret = UpdateCoyoteNameInMasterFile(deviceData.RootPath, name);
                // The master file is written before the database, so a Cancel (missing file, short
                // file, name too long) or Fail from the file write leaves the database row
                // unchanged.
                if (ret != ProcessResult.Success)
                {
                    return ret;
                }

                // DBに設備名を書き込む
                deviceData.DeviceName = name;
                // UpdateDeviceManagementData persists the DeviceName just assigned on the
                // in-memory object.
                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                model.UpdateDeviceManagementData(deviceData);
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }

            return ProcessResult.Success;
        }

        // ------------------------------------------------------------------------------------------
        // 機能：MEQRU.DATの設備名にも書き込む
        // 引数：path：フォルダパス
        //       deviceName：設備名
        // 戻値：処理結果
        // No.8215 20220704
        // ------------------------------------------------------------------------------------------
        public ProcessResult UpdateCoyoteNameInMasterFile(
            string path,
            string deviceName)
        {
            try
            {
                // MEQRU2.DAT takes priority when present; MEQRU.DAT is used only otherwise.
                String filePath = System.IO.Path.Combine(path, "MEQRU.DAT");
                String filePath2 = System.IO.Path.Combine(path, "MEQRU2.DAT");

                // The lock is on this controller instance, so it serializes writes only among
                // callers sharing the same DeviceController.
                lock (this)
                {
                    // MEQRU２.DATが存在する場合はそちらに書き込みを行う
                    // No.8215 20220704
                    if (System.IO.File.Exists(filePath2))
                    {
                        filePath = filePath2;
                    }

                    // カバースティックが存在しない場合には何もしない
                    if (!System.IO.File.Exists(filePath))
                    {
                        // Returns Cancel, not Fail, when neither file exists, and callers stop
                        // their name update on any non-Success result.
                        return ProcessResult.Cancel;
                    }

                    // MEQRU.DAT読みこみ
                    byte[] datas = System.IO.File.ReadAllBytes(filePath);
                    // MEQRU.DATがの容量より少なくはならない想定
                    if (datas.Length < 0x100)
                    {
                        // Files shorter than 0x100 bytes are left untouched, which guarantees the
                        // fixed name field below lies inside the data.
                        return ProcessResult.Cancel;
                    }

                    // バイト配列に置き換え
                    byte[] name = Encoding.UTF8.GetBytes(deviceName);
                    // The name field is 0x30 (48) bytes, and the UTF-8 byte count is what is
                    // checked. For example, 16 three-byte Japanese characters take exactly 48
                    // bytes and fit, while 17 take 51 and are rejected with Cancel.
                    if (0x30 < name.Length)
                    {
                        return ProcessResult.Cancel;
                    }

                    // The name is padded with zero bytes to the full field width, so a shorter new
                    // name also blanks the tail of the old one.
                    byte[] tmp = new byte[0x30];
                    Array.Clear(tmp, 0, tmp.Length);
                    Array.Copy(name, 0, tmp, 0, name.Length);

                    // MEQRU.DAT 上書き
                    Array.Copy(tmp, 0, datas, 0x0C, tmp.Length);

                    // MEQRU.DAT書き込み
                    System.IO.File.WriteAllBytes(filePath, datas);
                }
            }
            catch (Exception ex)
            {
                // Read/write or encoding exceptions are reported and turned into Fail.
                OnException(ex);
                return ProcessResult.Fail;
            }

            return ProcessResult.Success;
        }

        // ------------------------------------------------------------------------------------------
        // 機能：設備名更新
        // 引数：deviceData
        //       afterName
        // 戻値：処理結果
        // ------------------------------------------------------------------------------------------
        public ProcessResult EditDeviceName(DeviceManagementData deviceData, string afterName)
        {
            try
            {
                // DeviceName is assigned first, so the caller's object carries afterName even when
                // an early return below leaves the database unchanged.
                deviceData.DeviceName = afterName;

                if (deviceData.DeviceId == (int)DeviceIds.Coyote)
                {
                    // MEQRU.DATの設備名にも書き込む
                    // No.8215 20220704
                    ProcessResult ret = UpdateCoyoteNameInMasterFile(deviceData.RootPath, deviceData.DeviceName);
                    if (ret != ProcessResult.Success)
                    {
                        return ret;
                    }
                }

                // For Catseye2/3, SerialNumber is replaced by the name-card database's original
                // serial number before the row is saved.
                if (deviceData.DeviceId == (int)DeviceIds.Catseye2 || deviceData.DeviceId == (int)DeviceIds.Catseye3)
                {
                    RewriteSerialNumber(deviceData);
                }

                SystemDatabaseModel model = SystemDatabaseModel.Instance;
                model.UpdateDeviceManagementData(deviceData);
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }

            return ProcessResult.Success;
        }

        public ProcessResult EjectDevice(DeviceManagementData deviceData)
        {
            try
            {
                // The drive letter is the first character of RootPath; for example "E:\" gives
                // 'E'. An empty RootPath throws here and ends as Fail.
                char drivesLetter = deviceData.RootPath.ToCharArray()[0];
                DeviceIoController controller = new DeviceIoController(drivesLetter);
                DeviceIoControlResults results;
                // Catseye3 uses the second eject routine and then blocks the calling thread for 3
                // seconds before reporting.
                if (deviceData.DeviceId == (int)DeviceIds.Catseye3)
                {
                    results = controller.EjectDevice2();
                    Thread.Sleep(3000);
                }
                else
                {
                    results = controller.EjectDevice();
                }
                if (results == DeviceIoControlResults.Success)
                {
                    // Coyote gets its own success message; every other device gets the generic
                    // one.
                    if (deviceData.DeviceId == (int)DeviceIds.Coyote)
                    {
                        MessagePopup.InfoDeviceEjectSuccessCoyote(owner);
                    }
                    else
                    {
                        MessagePopup.InfoDeviceEjectSuccess(owner);
                    }
                    return ProcessResult.Success;
                }
                else
                {
                    MessagePopup.WarnDeviceEjectFailed(owner);
                    return ProcessResult.Fail;
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }
        }

        public ProcessResult ShowDeviceProperty(DeviceManagementData deviceData)
        {
            try
            {
                // The name-card database is opened to read PasswordCheck and stays open while the
                // dialog is shown.
                using (NameCardDatabaseModel db = NameCardDatabaseModel.Initialize(deviceData))
                {
                    bool passwordCheck = db.PasswordCheck;
                    using (DevicePropertyPopup popup = new DevicePropertyPopup())
                    {
                        popup.DeviceData = deviceData;
                        // The password radio button is set only for non-Coyote devices.
                        if (deviceData.DeviceId != (int)DeviceIds.Coyote)
                        {
                            popup.SetRadioButton(passwordCheck);
                        }

                        DialogResult result = popup.ShowDialog();
                        if (result != DialogResult.OK)
                        {
                            return ProcessResult.Cancel;
                        }

                        string name = popup.InputDeviceName;
                        // Only a changed name triggers EditDeviceName, and its result is returned.
                        // Confirming without changes returns Success.
                        if (name != deviceData.DeviceName)
                        {
                            return EditDeviceName(deviceData, popup.InputDeviceName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return ProcessResult.Fail;
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// The checks run in order: a device needing no password gives Success; a stored password
        /// that authenticates gives Success; silent mode gives Cancel; otherwise the user is
        /// prompted until the password is correct or the dialog is dismissed.
        /// </summary>
        public ProcessResult AuthPassword(DeviceManagementData data, bool silent)
        {
            try
            {
                using (NameCardDatabaseModel db = NameCardDatabaseModel.Initialize(data))
                {
                    if (!db.PasswordCheck)
                    {
                        return ProcessResult.Success;
                    }

                    string password = null;
                    password = PasswordManager.GetPassword(data.SerialNumber);
                    // A stored password that no longer authenticates falls through to the prompt
                    // instead of failing.
                    if (password != null && db.Auth(password))
                    {
                        return ProcessResult.Success;
                    }

                    if (silent)
                    {
                        return ProcessResult.Cancel;
                    }                        
                    
                    // A wrong entry shows a warning and loops back to a fresh popup. Only a non-OK
                    // close leaves the loop without success.
                    while (true)
                    {
                        using (ConfirmPasswordPopup popup = new ConfirmPasswordPopup())
                        {
                            DialogResult res = DialogResult.None;
                            res = popup.ShowDialog();
                            if (res != DialogResult.OK)
                            {
                                return ProcessResult.Cancel;
                            }

                            if (!db.Auth(popup.InputPassword))
                            {
                                MessagePopup.WarnPasswordIncorrect(owner);
                                continue;
                            }

                            // The accepted password is stored under the serial number, so the next
                            // call can succeed through the stored-password check.
                            PasswordManager.SavePassword(data.SerialNumber, popup.InputPassword);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, not passed to OnException.
                Logger.Error("パスワード認証に失敗しました", ex);
                return ProcessResult.Fail;
            }

            return ProcessResult.Success;
        }

        /// <summary>
        /// Undo recording spans the whole import. On an exception it is cancelled and then ended in
        /// finally; on Cancel or Success it is only ended.
        /// </summary>
        public ProcessResult ImportDatabaseFile(DeviceManagementData toDeviceData, List<string[]> pathAndIDList)
        {
            // 取り込み開始
            UndoManager.BeginRec();

            try
            {
                using (ProgressPopup popup = new ProgressPopup())
                {
                    // The array order matches what the worker unpacks: index 0 is the target
                    // device and index 1 is the source list.
                    popup.Argument = new object[] { toDeviceData, pathAndIDList };
                    popup.BackgroundWorker.DoWork += ImportStockDataInBackground;
                    popup.ShowDialog();

                    // An error captured by the popup is rethrown here so it reaches the catch
                    // block and cancels the undo recording.
                    if (popup.Error != null)
                    {
                        throw popup.Error;
                    }
                    else if (popup.Cancelled)
                    {
                        return ProcessResult.Cancel;
                    }
                    else
                    {
                        return ProcessResult.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                // 取り込み異常終了
                UndoManager.CancelRec();
                OnException(ex);
                return ProcessResult.Fail;
            }
            finally
            {
                // 取り込み終了
                UndoManager.EndRec();
            }
        }

        /// <summary>
        /// fromDB is opened on toDeviceData, the import target, and each toDB on a source stock.
        /// Data flows from toDB into fromDB.
        /// </summary>
        private void ImportStockDataInBackground(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Each source entry is a pair: element 0 is a path and element 1 is the second
            // argument to ConvertToStockData.
            object[] args = e.Argument as object[];
            DeviceManagementData toDeviceData = args[0] as DeviceManagementData;
            List<string[]> pathAndIDList = args[1] as List<string[]>;

            StockController controller = new StockController(owner);

            // パスとパスワードのデータを作成
            List<StockManagementData> transportDataList = new List<StockManagementData>();
            foreach (string[] pathAndID in pathAndIDList)
            {
                // パスからデータを取得
                StockManagementData data = controller.ConvertToStockData(pathAndID[0], pathAndID[1]);
                // Entries that fail to convert are skipped without notice.
                if (data != null)
                {
                    // シリアルナンバーフォルダを取得する
                    if ((data.DeviceId == (int)DeviceIds.Catseye2) || (data.DeviceId == (int)DeviceIds.Catseye3))
                    {
                        string serialNumber = null;
                        // The Caracal serial is looked up by the source path; a missing key leaves
                        // SerialNumberForCaracal unchanged.
                        GlobalArea.Catseye3DeviceSerialNumberMap.TryGetValue(pathAndID[0], out serialNumber);
                        if (serialNumber != null)
                        {
                            data.SerialNumberForCaracal = serialNumber;
                        }
                    }

                    transportDataList.Add(data);
                }
            }

            // 持ち込み開始
            using (NameCardDatabaseModel fromDB = NameCardDatabaseModel.Initialize(toDeviceData))
            {
                // コヨーテと通常ストックを同時に取り込む場合は入力方式を選択させる
                if (fromDB.DeviceId == DeviceIds.Coyote)
                {
                    // The joinPath flag is reused for two separate checks: first for non-Coyote
                    // sources, then for newer Coyote data.
                    bool joinPath = false;
                    foreach (StockManagementData transportData in transportDataList)
                    {
                        if (transportData.DeviceId != (int)DeviceIds.Coyote)
                        {
                            joinPath = true;
                            break;
                        }
                    }

                    if (joinPath)
                    {
                        // Mixing non-Coyote sources into a Coyote target requires the user to
                        // choose an import method. Declining cancels before anything is written.
                        if (!SelectCoyoteImportMethod(fromDB))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Version2以降ではないコヨーテの場合で、Version2のデータを持ち込む場合は注意喚起を行う
                    if (!fromDB.IsCoyoteVer2OrLater)
                    {
                        joinPath = false;
                        foreach (StockManagementData transportData in transportDataList)
                        {
                            // Only Coyote sources with Version above 1 trigger the warning. For
                            // example, Version 2 data going into an older Coyote asks for
                            // confirmation, and declining cancels.
                            if (transportData.DeviceId == (int)DeviceIds.Coyote && 1 < transportData.Version)
                            {
                                joinPath = true;
                                break;
                            }
                        }

                        if (joinPath)
                        {
                            if (MessagePopup.QuestionConfirmCoyoteDataDowngrade(this.owner) != SDialogResult.OK)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }

                // Opens the first write span on the target. The Catseye branches commit it and
                // start a new one for each box they create.
                fromDB.Begin();

                // 持ち込み先取り込みループ開始
                foreach (StockManagementData transportData in transportDataList)
                {
                    // Each source database is disposed after its own import, before the next
                    // source is opened.
                    using (NameCardDatabaseModel toDB = NameCardDatabaseModel.Initialize(transportData))
                    {
                        // 持ち込み先がキャッツアイ２の場合
                        if (toDeviceData.DeviceId == (int)DeviceIds.Catseye2 ||
                            toDeviceData.DeviceId == (int)DeviceIds.Catseye3)
                        {
                            // 持ち込み元がキャッツアイ２の場合
                            if (transportData.DeviceId == (int)DeviceIds.Catseye2 ||
                                transportData.DeviceId == (int)DeviceIds.Catseye3)
                            {
                                // 全収納ボックスを取り込む
                                List<Catseye2BoxData> boxList = toDB.BoxList;

                                foreach (Catseye2BoxData boxData in boxList)
                                {
                                    // 収納ボックスを新規作成
                                    BoxController boxController = new BoxController(owner);
                                    // Pending work is committed before AddBox, and a new span
                                    // begins after the target box id is set. Each created box
                                    // therefore starts its import in its own span.
                                    fromDB.Commit();
                                    // A null box cancels the whole import, and boxes already
                                    // committed for earlier sources or boxes remain.
                                    Catseye2BoxData existBoxData = boxController.AddBox(fromDB, boxData.Name);
                                    if (existBoxData == null)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    worker.ReportProgress(0, new string[] { string.Format("{0}/{1}を取り込み中", transportData.StockName, boxData.Name), string.Empty });

                                    // 新規作成した収納ボックスを取り込み先に指定する
                                    toDB.BoxId = boxData.BoxId;
                                    // The source reads from its original box while the target
                                    // writes into the newly created box of the same name.
                                    fromDB.BoxId = existBoxData.BoxId;
                                    fromDB.Begin();

                                    ProcessResult ret = ImportToDatabase(fromDB, toDB, worker);
                                    if (ret != ProcessResult.Success)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                            }
                            // 持ち込み元が通常ストック
                            else
                            {
                                // 収納ボックスを新規作成
                                BoxController boxController = new BoxController(owner);
                                fromDB.Commit();
                                // A plain stock source becomes one new box named after the stock.
                                Catseye2BoxData boxData = boxController.AddBox(fromDB, transportData.StockName);
                                if (boxData == null)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // 新規作成した収納ボックスを取り込み先に指定する
                                fromDB.BoxId = boxData.BoxId;
                                fromDB.Begin();

                                // Only this branch passes the stock name as the second progress
                                // element; the other branches pass an empty string.
                                worker.ReportProgress(0, new string[] { string.Format("{0}を取り込み中", transportData.StockName), transportData.StockName });
                                ProcessResult ret = ImportToDatabase(fromDB, toDB, worker);
                                if (ret != ProcessResult.Success)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                            }
                        }
                        // 持ち込み先がキャッツアイ２以外
                        else
                        {
                            // 持ち込み元がキャッツアイ２の場合
                            if (transportData.DeviceId == (int)DeviceIds.Catseye2 ||
                                transportData.DeviceId == (int)DeviceIds.Catseye3)
                            {
                                // 全収納ボックスを取り込む
                                List<Catseye2BoxData> boxList = toDB.BoxList;
                                // For a non-Catseye target, all source boxes are merged into the
                                // target without creating boxes.
                                foreach (Catseye2BoxData boxData in boxList)
                                {
                                    // 持ち込み元の収納ボックスを指定する
                                    toDB.BoxId = boxData.BoxId;

                                    worker.ReportProgress(0, new string[] { string.Format("{0}/{1}を取り込み中", transportData.StockName, boxData.Name), string.Empty });
                                    ProcessResult ret = ImportToDatabase(fromDB, toDB, worker);
                                    if (ret != ProcessResult.Success)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                            }
                            // 持ち込み元が通常ストック
                            else
                            {
                                worker.ReportProgress(0, new string[] { string.Format("{0}を取り込み中", transportData.StockName), string.Empty });
                                ProcessResult ret = ImportToDatabase(fromDB, toDB, worker);
                                if (ret != ProcessResult.Success)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                            }
                        }
                    }

                    // 取り込み途中でキャンセルボタンが押された場合
                    if (worker.CancellationPending)
                    {
                        // Cancellation is checked only between sources, after the current source
                        // has been fully imported.
                        e.Cancel = true;
                        return;
                    }
                }

                // This final commit is reached only when every source imported without a cancel or
                // failure.
                fromDB.Commit();
            }
        }

        /// <summary>
        /// Returns whatever CopyNameCardDatabase produces for this device and library, or null
        /// after an exception.
        /// </summary>
        public StockManagementData CopyDevice(DeviceManagementData deviceData, LibraryManagementData libraryData)
        {
            try
            {
                using (NameCardDatabaseModel fromDB = NameCardDatabaseModel.Initialize(deviceData))
                {
                    return CopyNameCardDatabase(fromDB, libraryData);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return null;
            }
        }

        /// <summary>
        /// Has no catch of its own, so exceptions reach the caller; EditDeviceName's catch turns
        /// them into Fail.
        /// </summary>
        public void RewriteSerialNumber(DeviceManagementData data)
        {
            using (NameCardDatabaseModel db = NameCardDatabaseModel.Initialize(data))
            {
                data.SerialNumber = db.OrgSerialNumber;
            }
        }
    }
}
