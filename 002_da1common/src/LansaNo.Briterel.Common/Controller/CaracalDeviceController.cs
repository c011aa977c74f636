/*
 * Runs management operations on a Caracal device for a Windows Forms UI. Each public method sends
 * one or more requests through Model.Remoting.BriterelIpcClient, keyed by the device serial
 * number, checks the reply, and keeps the local SystemDatabaseModel record in step. Most request
 * methods share one shape: a null reply becomes a BriterelException that the method's own catch
 * passes to OnException; a nonzero result code is shown by MessagePopup.ErrorCaracalReturnCode
 * with a short tag; and the caller gets Success, Fail or Cancel, or a reply object that is null on
 * failure. The DeviceManagementData passed in is shared mutable state: AuthPassword sets its
 * Authenticated flag, and the password, name and network methods write new values into it before
 * saving it. Manual firmware update chains a file dialog, a background worker, UpdateFirmware and
 * a polling loop that waits for the device to reappear.
 */
namespace LansaNo.Briterel.Common.Controller
{
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Entity.Caracal;
    using LansaNo.Briterel.Common.Entity.Briterel;
    using LansaNo.Briterel.Common.Forms.Common;
    using LansaNo.Briterel.Common.Forms.Daemon;
    using LansaNo.Briterel.Common.Forms.Device;
    using LansaNo.Briterel.Common.Model;
    using LansaNo.Briterel.Common.Util;
    using LansaNo.Briterel.Common.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// owner and OnException come from BaseController. owner is the window given to MessagePopup
    /// and to most ShowDialog calls here, and OnException is where every exception caught in these
    /// methods ends up.
    /// </summary>
    public class CaracalDeviceController : BaseController
    {
        public CaracalDeviceController(IWin32Window owner) : base(owner) { }

        /// <summary>
        /// Resets the device once the user confirms. Any dialog answer other than OK returns Cancel
        /// before the device is contacted. On Success the device's record is deleted from the
        /// system database, so deviceData no longer has a stored counterpart afterwards.
        /// </summary>
        public ProcessResult InitializeDevice(DeviceManagementData deviceData)
        {
            try
            {
                SDialogResult dr = MessagePopup.QuestionConfirmCaracalInitialize(this.owner);
                if (dr != SDialogResult.OK)
                {
                    return ProcessResult.Cancel;
                }

                // 本体初期化
                CC25InitializeDeviceResponseTelegram response;
                // An authenticated device gets the normal initialize request. An unauthenticated
                // one is sent the force-initialize request instead, which needs only the serial
                // number and no password.
                if (deviceData.Authenticated)
                {
                    response = Model.Remoting.BriterelIpcClient.InitializeDevice(deviceData.SerialNumber);
                }
                else
                {
                    response = Model.Remoting.BriterelIpcClient.ForceInitialize(deviceData.SerialNumber);
                }

                if (response == null)
                {
                    // The exception is thrown rather than returned, so the catch below routes it
                    // to OnException and the method returns Fail without the return-code popup.
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "本体初期化要求の送信に失敗");
                }

                if (response.ResponseCode != 0)
                {
                    // On a nonzero code the local record is left in place, because the device did
                    // not confirm the reset.
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.ResponseCode, "24");
                    return ProcessResult.Fail;
                }
                else
                {
                    // 成功
                    SystemDatabaseModel.Instance.DeleteDeviceData(deviceData);
                    return ProcessResult.Success;
                }
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Makes sure deviceData is authenticated against the device, trying the stored password
        /// first. If the device rejects it and silent is true, the method returns Fail with no UI;
        /// both EditPassword overloads call it this way. Otherwise it prompts in a loop until the
        /// device accepts a typed password (Success) or the user closes the prompt (Cancel).
        /// Authenticated is set to true only on the Success paths, and nothing here resets it.
        /// </summary>
        public ProcessResult AuthPassword(DeviceManagementData deviceData, bool silent)
        {
            try
            {
                // The flag alone decides this case, so no request is sent.
                if (deviceData.Authenticated) { return ProcessResult.Success; }

                // アクセスパス認証
                var response = Model.Remoting.BriterelIpcClient.AuthAccessPass(deviceData.SerialNumber, deviceData.Password);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "アクセスパス認証要求の送信に失敗");
                }

                // 認証結果
                if (response.AuthResult == 0)
                {
                    return ProcessResult.Success;
                }
                else
                {
                    if (silent) { return ProcessResult.Fail; }

                    // 認証失敗 → パスワード入力
                    while (true)
                    {
                        using (CaracalInputAccessPassPopup passPopup = new CaracalInputAccessPassPopup())
                        {
                            DialogResult dr = passPopup.ShowDialog();
                            if (dr != DialogResult.OK) { return ProcessResult.Cancel; }

                            // アクセスパス認証(入力したパスワードで)
                            string inputPassword = passPopup.InputAccessPass;
                            response = Model.Remoting.BriterelIpcClient.AuthAccessPass(deviceData.SerialNumber, inputPassword);
                            if (response == null)
                            {
                                throw new BriterelException(BriterelErrorCode.CommunicationError, "アクセスパス認証要求の送信に失敗");
                            }

                            // 認証結果
                            if (response.AuthResult != 0)
                            {
                                MessagePopup.WarnPasswordIncorrect(this.owner);
                                continue;
                            }

                            // 認証成功
                            var systemDb = SystemDatabaseModel.Instance;
                            // The stored password is replaced only by a typed password the device
                            // accepted, so later silent checks use it. When the stored password
                            // worked on the first try, nothing is written.
                            deviceData.Password = inputPassword;
                            systemDb.UpdateDeviceManagementData(deviceData);
                            // break leaves the while loop, and execution falls through to set
                            // Authenticated below.
                            break;
                        }
                        
                    }
                }

                // 認証成功
                deviceData.Authenticated = true;
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Interactive password change. It authenticates silently first, then shows the change
        /// dialog prefilled from the stored password, and repeats the dialog while the confirmation
        /// does not match. An unchanged choice returns Cancel. When a password was already set, the
        /// user must type the current one. The new value then goes to the two-argument overload,
        /// which talks to the device.
        /// </summary>
        public ProcessResult EditPassword(DeviceManagementData deviceData)
        {
            try
            {
                // 認証
                if (deviceData.Authenticated == false && this.AuthPassword(deviceData, true) != ProcessResult.Success)
                {
                    return ProcessResult.Fail;
                }
                bool isUsePassword;
                string defaultAccessPass;
                using (CaracalChangeAccessPassPopup changeAccessPassPopup = new CaracalChangeAccessPassPopup())
                {
                    // アクセスパス設定UIの初期化
                    if (string.IsNullOrEmpty(deviceData.Password))
                    {
                        isUsePassword = false;
                        defaultAccessPass = string.Empty;
                    }
                    else
                    {
                        isUsePassword = true;
                        defaultAccessPass = deviceData.Password;
                    }
                    changeAccessPassPopup.IsUsePassword = isUsePassword;
                    changeAccessPassPopup.NewPassword = defaultAccessPass;
                    changeAccessPassPopup.ConfirmPassword = defaultAccessPass;

                    // 入力結果(新規アクセスパス指定ならば現在のアクセスパス認証付き)
                    DialogResult dr;
                    string newPassword;
                    string confirmPassword;
                    while (true)
                    {
                        dr = changeAccessPassPopup.ShowDialog(this.owner);
                        if (dr != DialogResult.OK)
                        {
                            return ProcessResult.Cancel;
                        }
                        newPassword = changeAccessPassPopup.NewPassword;
                        confirmPassword = changeAccessPassPopup.ConfirmPassword;
                        // A mismatch matters only while password use is on. With it off, the typed
                        // values are not compared and the loop exits.
                        if (changeAccessPassPopup.IsUsePassword && newPassword != confirmPassword)
                        {
                            MessagePopup.WarnConfirmPasswordIncorrect(this.owner);
                        }
                        else
                        {
                            break;
                        }
                    }

                    // 入力がない場合
                    if (changeAccessPassPopup.IsUsePassword == isUsePassword &&
                        (
                            (isUsePassword == false) ||
                            (defaultAccessPass == newPassword)
                        )
                       )
                    {
                        return ProcessResult.Cancel;
                    }

                    // 現在のパスワードを確認
                    if (isUsePassword)
                    {
                        using (CaracalInputAccessPassPopup passPopup = new CaracalInputAccessPassPopup())
                        {
                            passPopup.topMessageLabel.Text = "現在のパスワードを入力してください。";
                            while (true)
                            {
                                dr = passPopup.ShowDialog();
                                if (dr != DialogResult.OK) { return ProcessResult.Cancel; }

                                string inputPassword = passPopup.InputAccessPass;
                                if (inputPassword != deviceData.Password)
                                {
                                    MessagePopup.WarnPasswordIncorrect(this.owner);
                                    continue;
                                }
                                break;
                            }
                        }
                    }

                    // パスワードを変更
                    return this.EditPassword(deviceData, newPassword);
                }
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Sends the new access password to the device. Only after a zero result does it write the
        /// password to deviceData and the system database, so in this method the stored value is
        /// never updated ahead of the device.
        /// </summary>
        public ProcessResult EditPassword(DeviceManagementData deviceData, string password)
        {
            try
            {
                // 認証
                if (deviceData.Authenticated == false && this.AuthPassword(deviceData, true) != ProcessResult.Success)
                {
                    return ProcessResult.Fail;
                }

                // アクセスパス変更
                var response = Model.Remoting.BriterelIpcClient.ChangeAccessPass(deviceData.SerialNumber, password);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "アクセスパス変更要求の送信に失敗");
                }

                // 成功
                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "05");
                    return ProcessResult.Fail;
                }
                
                var system = SystemDatabaseModel.Instance;
                deviceData.Password = password;
                system.UpdateDeviceManagementData(deviceData);
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Renames the device and updates the local record with the new name only after a zero
        /// result. The tag "09" is also used by EditDataSaveCount.
        /// </summary>
        public ProcessResult EditDeviceName(DeviceManagementData deviceData, string afterName)
        {
            try
            {
                // 本体名変更
                var response = Model.Remoting.BriterelIpcClient.ChangeDeviceName(deviceData.SerialNumber, afterName);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "本体設定変更要求の送信に失敗");
                }

                // 成功
                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "09");
                    return ProcessResult.Fail;
                }

                deviceData.DeviceName = afterName;
                var system = SystemDatabaseModel.Instance;
                system.UpdateDeviceManagementData(deviceData);
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Loads the device's auto-save settings into the dialog and writes the edited settings
        /// back only when the user clicks OK. No reply is checked here, and closing the dialog
        /// without OK still returns Success. Only an exception gives Fail.
        /// </summary>
        public ProcessResult EditAutoSaveSettings(DeviceManagementData deviceData)
        {
            try
            {
                using (ConfirmAutoRegisterPopup popup = new ConfirmAutoRegisterPopup())
                {
                    // 設定読み込み
                    popup.SettingsData = Model.Remoting.BriterelIpcClient.GetCaracalAutoSaveSettings(deviceData.SerialNumber);

                    // 設定GUI
                    if (popup.ShowDialog() == DialogResult.OK)
                    {
                        // 設定を保存
                        Model.Remoting.BriterelIpcClient.SetCaracalAutoSaveSettings(deviceData.SerialNumber, popup.SettingsData);
                    }
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Sets the device clock to dateTime. Nothing is stored locally.
        /// </summary>
        public ProcessResult EditTimeSettings(DeviceManagementData deviceData, DateTime dateTime)
        {
            try
            {
                // 時刻変更
                var response = Model.Remoting.BriterelIpcClient.ChangeSystemTime(deviceData.SerialNumber, dateTime);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "時刻設定変更要求の送信に失敗");
                }

                // 成功
                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "07");
                    return ProcessResult.Fail;
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// GetScannedImage and GetStoredImage send the same request and differ only in the second
        /// argument: 0 here and 1 in the next method. The reply is not examined, so Success means
        /// only that no exception was thrown.
        /// </summary>
        public ProcessResult GetScannedImage(DeviceManagementData deviceData)
        {
            try
            {
                Model.Remoting.BriterelIpcClient.GetNameCardImage(deviceData.SerialNumber, 0);
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        public ProcessResult GetStoredImage(DeviceManagementData deviceData)
        {
            try
            {
                Model.Remoting.BriterelIpcClient.GetNameCardImage(deviceData.SerialNumber, 1);
                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Shows the network settings dialog for deviceData. Closing it without OK, or with
        /// IsEdited false, returns Cancel and sends nothing.
        /// </summary>
        public ProcessResult EditNetworkSettings(DeviceManagementData deviceData)
        {
            try
            {
                using (CaracalNetworkSettingsPopup popup = new CaracalNetworkSettingsPopup())
                {
                    // The dialog gets the same record object used below, not a separate one.
                    popup.DeviceData = deviceData;
                    if (popup.ShowDialog(this.owner) != DialogResult.OK || popup.IsEdited == false)
                    {
                        return ProcessResult.Cancel;
                    }

                    // The request is sent first, and its reply is kept for the checks further
                    // down.
                    var response = Model.Remoting.BriterelIpcClient.EnableNetworkSettings(
                        deviceData.SerialNumber,
                        popup.InputPortNumber,
                        popup.InputIpAddress,
                        popup.InputSubnetMask,
                        popup.InputDefaultGateway);

                    if (popup.InputIpAddress == "0.0.0.0")
                    {
                        deviceData.StaticIp = "";
                    }
                    else if (!string.IsNullOrEmpty(deviceData.StaticIp))
                    {
                        //静的IPの場合固定するIPを保存
                        deviceData.StaticIp = popup.InputIpAddress;
                    }
                    // The port and the updated record are saved at this point, before the reply is
                    // examined below.
                    deviceData.StaticPortNumber = popup.InputPortNumber;
                    SystemDatabaseModel.Instance.UpdateDeviceManagementData(deviceData);

                    if (response == null)
                    {
                        throw new BriterelException(BriterelErrorCode.CommunicationError, "ネットワーク設定変更要求(変更)の送信に失敗");
                    }

                    // 成功
                    if (response.Result != 0)
                    {
                        MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "11");
                        return ProcessResult.Fail;
                    }

                    // The restart notice is shown only when the record holds a non-empty
                    // IpAddress.
                    if (!string.IsNullOrEmpty(deviceData.IpAddress))
                    {
                        MessagePopup.InfoCaracalNeedRestartNetowrkSettings(this.owner);
                    }
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Changes how many images the device keeps. savingImageCount is passed to the device as
        /// given, and nothing is stored locally.
        /// </summary>
        public ProcessResult EditDataSaveCount(DeviceManagementData deviceData, int savingImageCount)
        {
            try
            {
                var response = Model.Remoting.BriterelIpcClient.ChangeDataSaveCount(
                    deviceData.SerialNumber, savingImageCount);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "本体設定変更要求(データ保管枚数)の送信に失敗");
                }


                // 成功
                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "09");
                    return ProcessResult.Fail;
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Reads the current network settings. It returns the reply only when the result is zero,
        /// and null for a null reply, a nonzero result or an exception, so callers must check for
        /// null.
        /// </summary>
        public CC12ChangeNetworkSettingsResponseTelegram GetNetworkSettings(DeviceManagementData deviceData)
        {
            try
            {
                var response = Model.Remoting.BriterelIpcClient.GetNetworkSettings(deviceData.SerialNumber);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "ネットワーク設定変更要求(取得)の送信に失敗");
                }

                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "11Get");
                    return null;
                }

                return response;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return null;
            }
        }

        /// <summary>
        /// Reads the device error log. Unlike the other getters, a nonzero ResponseCode still
        /// returns the reply, unsorted, after the popup. Only a null reply or an exception gives
        /// null.
        /// </summary>
        public CC16GetErrorLogResponseTelegram GetErrorLog(DeviceManagementData deviceData)
        {
            try
            {
                var response = Model.Remoting.BriterelIpcClient.GetErrorLog(deviceData.SerialNumber);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "エラーログ取得要求の送信に失敗");
                }

                if (response.ResponseCode != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.ResponseCode, "15");
                    return response;
                }

                // Negating the comparison sorts newest first. For example, entries at 10:00, 12:00
                // and 11:00 come back as 12:00, 11:00, 10:00.
                response.errorList.Sort((x, y) =>
                {
                    return x.ErrorTime.CompareTo(y.ErrorTime) * -1;
                });
                return response;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return null;
            }
        }


        /// <summary>
        /// Reads the device status. A zero result returns the reply. Of the nonzero results, only
        /// 117 also returns it (after the popup); all others give null. A non-null reply can
        /// therefore still carry Result 117, so callers that need success must check Result too, as
        /// ManualUpdateFirmwareInBackground does.
        /// </summary>
        public CC14GetStatusResponseTelegram GetStatusInformation(DeviceManagementData deviceData)
        {
            try
            {
                var response = Model.Remoting.BriterelIpcClient.GetStatus(deviceData.SerialNumber);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "ステータス情報取得要求の送信に失敗");
                }

                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "13");

                    //本体エラーの場合はレスポンスを返す
                    if(response.Result == 117)
                    {
                        return response;
                    }
                    return null;
                }

                return response;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return null;
            }
        }

        /// <summary>
        /// Reads the device settings, returning the reply on a zero result and null otherwise, with
        /// the popup tagged "09Get".
        /// </summary>
        public CC10ChangeDeviceSettingsResponseTelegram GetDeviceSettings(DeviceManagementData deviceData)
        {
            try
            {
                var response = Model.Remoting.BriterelIpcClient.GetDeviceSettings(deviceData.SerialNumber);
                if (response == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "本体設定情報取得要求の送信に失敗");
                }

                if (response.Result != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, response.Result, "09Get");
                    return null;
                }

                return response;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return null;
            }
        }

        /// <summary>
        /// Takes the device clock from the status reply's DateTime text through DateUtil.TryParse.
        /// Text that does not parse gives CommonConstants.MinDate, while any exception gives
        /// DateTime.MinValue. Callers may see either fallback, because the two come from different
        /// constants.
        /// </summary>
        public DateTime GetTimeSettings(DeviceManagementData deviceData)
        {
            try
            {
                var response = this.GetStatusInformation(deviceData);
                DateTime dt;
                if (!DateUtil.TryParse(response.DateTime, out dt))
                {
                    dt = CommonConstants.MinDate;
                }
                return dt;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Two-step firmware update. The start request must return ResponseCode zero before the
        /// file at updateFilePath is sent. A failure at either step shows its own tag and returns
        /// Fail without going on. It does not wait for the restart;
        /// ManualUpdateFirmwareInBackground does that.
        /// </summary>
        public ProcessResult UpdateFirmware(DeviceManagementData deviceData, string updateFilePath)
        {
            try
            {
				string serialNumber = deviceData.SerialNumber;
                // 開始要求
                var resStart = Model.Remoting.BriterelIpcClient.StartFirmwareUpdate(serialNumber);
                if (resStart == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "ファームウェア更新開始要求の送信に失敗");
                }
                if (resStart.ResponseCode != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, resStart.ResponseCode, "26");
                    return ProcessResult.Fail;
                }

                // ファームウェア送信
                var resSend = Model.Remoting.BriterelIpcClient.SendFirmwareFile(serialNumber, updateFilePath);
                if (resSend == null)
                {
                    throw new BriterelException(BriterelErrorCode.CommunicationError, "ファームウェアファイル送信要求の送信に失敗");
                }
                if (resSend.ResponseCode != 0)
                {
                    MessagePopup.ErrorCaracalReturnCode(this.owner, resSend.ResponseCode, "28");
                    return ProcessResult.Fail;
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Lets the user pick a file of any type, then runs ManualUpdateFirmwareInBackground under
        /// a modal ProgressPopup. Closing the file dialog returns Cancel. After the progress dialog
        /// closes, only popup.Error is examined: it is wrapped and rethrown so OnException handles
        /// it and Fail is returned.
        /// </summary>
        public ProcessResult ManualUpdateFirmware(DeviceManagementData deviceData)
        {
            try
            {
                // 転送ファイルを選択
                string updateFilePath = null;
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.AddExtension = false;
                    ofd.CheckFileExists = true;
                    ofd.CheckPathExists = true;
                    ofd.DefaultExt = "";
                    ofd.DereferenceLinks = true;
                    ofd.FileName = "";
                    ofd.Filter = "アップデートファイル (*.*)|*.*";
                    ofd.FilterIndex = 1;
                    ofd.Multiselect = false;
                    ofd.RestoreDirectory = false;
                    ofd.ShowHelp = false;
                    ofd.ShowReadOnly = false;
                    ofd.SupportMultiDottedExtensions = true;
                    ofd.Title = "アップデートファイルを選択";
                    ofd.ValidateNames = true;
                    if (ofd.ShowDialog(owner) == DialogResult.OK)
                    {
                        updateFilePath = ofd.FileName;
                    }
                    else
                    {
                        return ProcessResult.Cancel;
                    }
                }

                // アップデート実行
                using (ProgressPopup popup = new ProgressPopup())
                {
                    popup.SummaryMessage = "DNX100のファームウェアを更新中";
                    popup.DetailMessage = "";
                    // The handler and the argument are set before ShowDialog. The array order,
                    // device data then path, is the order the background handler unpacks.
                    popup.BackgroundWorker.DoWork += this.ManualUpdateFirmwareInBackground;
                    popup.Argument = new object[] { deviceData, updateFilePath };
                    popup.ProgressBarStyle = ProgressBarStyle.Marquee;
                    popup.ShowDialog();
                    if (popup.Error != null)
                    {
                        throw new Exception("アップデート失敗", popup.Error);
                    }
                }

                return ProcessResult.Success;
            }
            catch (Exception e)
            {
                this.OnException(e);
                return ProcessResult.Fail;
            }
        }

        /// <summary>
        /// Runs as the worker's DoWork handler. It checks the status, sends the firmware, then
        /// polls for up to three minutes until the device appears again. Popups that follow a step
        /// go through ownerForm.Invoke, so MessagePopup runs on the thread that owns the form.
        /// Progress text goes through ReportProgress as a two-string array whose second entry names
        /// the current step.
        /// </summary>
        private void ManualUpdateFirmwareInBackground(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            object[] args = e.Argument as object[];
            var deviceData = args[0] as DeviceManagementData;
            string updateFilePath = args[1] as string;

            Form ownerForm = this.owner as Form;

            string[] progressPopupArgs = new string[] { "DNX100のファームウェアを更新中．．．", "" };

            // 確認
            progressPopupArgs[1] = "DNX100の状態を確認しています";
            worker.ReportProgress(0, progressPopupArgs);
            var res = this.GetStatusInformation(deviceData);
            // A null status or any nonzero Result ends the update, including 117, which
            // GetStatusInformation lets through. GetStatusInformation has already shown its popup.
            if (res == null || res.Result != 0)
            {
                e.Cancel = true;
                return;
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // When the status reports HasTransferImage, the update is refused with a warning
            // before any firmware request is sent.
            if (res.HasTransferImage == true)
            {
                ownerForm.Invoke(new MethodInvoker(WarnCaracalCannotUpdate));
                e.Cancel = true;
                return;
            }

            // アップデート
            progressPopupArgs[1] = "ファームウェアをDNX100に転送しています";
            worker.ReportProgress(int.MinValue, progressPopupArgs);
            // UpdateFirmware shows its own error popups, so a result other than Success just ends
            // the worker.
            var result = this.UpdateFirmware(deviceData, updateFilePath);
            if (result != ProcessResult.Success)
            {
                e.Cancel = true;
                return;
            }

            // 再起動
            progressPopupArgs[1] = "DNX100を再起動しています";
            worker.ReportProgress(0, progressPopupArgs);
            DateTime restartTime = DateTime.Now;
            // Waits up to 180000 ms (three minutes), sleeping 500 ms before each ListDevices call,
            // which allows about 360 checks. The first list that contains the same serial number
            // counts as a finished restart and returns at once. If the time runs out, the failure
            // popup is shown and e.Cancel is left unset.
            while ((DateTime.Now - restartTime).TotalMilliseconds < 180000)
            {
                System.Threading.Thread.Sleep(500);
                var devices = Model.Remoting.BriterelIpcClient.ListDevices();
                foreach (var device in devices)
                {
                    if (device.SerialNumber == deviceData.SerialNumber)
                    {
                        ownerForm.Invoke(new MethodInvoker(InfoCaracalUpdateFirmwareCompleted));
                        return;
                    }
                }
            }

            // 失敗
            ownerForm.Invoke(new MethodInvoker(ErrorCaracalUpdateFirmware));
        }

        /// <summary>
        /// These parameterless wrappers let each popup call be wrapped in a MethodInvoker and run
        /// through ownerForm.Invoke from the worker thread.
        /// </summary>
        private void InfoCaracalUpdateFirmwareCompleted()
        {
            MessagePopup.InfoCaracalUpdateFirmwareCompleted(this.owner);
        }

        /// <summary>
        /// Shown after the restart wait times out, passing -1 as the code argument.
        /// </summary>
        private void ErrorCaracalUpdateFirmware()
        {
            MessagePopup.ErrorCaracalUpdateFirmware(this.owner, -1);
        }
        
        /// <summary>
        /// Shown when the status check finds HasTransferImage set, before any firmware is sent.
        /// </summary>
        private void WarnCaracalCannotUpdate()
        {
            MessagePopup.WarnCaracalCannotUpdate(this.owner);
        }
    }
}
