/*
 * Serves the daemon's side of the inter-process calls declared by BriterelIpcServer, as one shared
 * instance whose base constructor receives the server name that Initialize joins with the user
 * name to form the IPC port name. Auto-save settings are kept in DaemonSettings as a string
 * collection, one serialized entry per serial number, which is scanned on read and rebuilt and
 * saved on write. Most device calls look up a BaseCaracalIF in DeviceManager by serial number and
 * pass the request through, returning null when no interface is registered. Image requests are
 * queued on a CaracalController instead, and device search and manual TCP connection go to
 * CaracalUdpSearchThread. Shutting down closes DummyForm on its own UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller.Daemon;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Model.Remoting;

namespace LansaNo.Briterel.Common.Model.Daemon
{
    /// <summary>
    /// Daemon用IPCサーバークラス
    /// </summary>
    public class DaemonIpcServer : BriterelIpcServer
    {
        /// <summary>
        /// Daemon用IPCサーバークラス（シングルトン）
        /// </summary>
        private static DaemonIpcServer instance = new DaemonIpcServer();

        /// <summary>
        /// Daemon用IPCサーバークラスを取得する
        /// </summary>
        public static DaemonIpcServer Instance
        {
            // The field is filled when the type is first used, so every caller reading Instance
            // gets that same object.
            get { return DaemonIpcServer.instance; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DaemonIpcServer()
            :base("lansano.briterel.daemon")
        {
        }

        /// <summary>
        /// 自動保存設定を取得する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>自動保存設定データ。指定したシリアルナンバーがデータベースに存在しない場合は null</returns>
        public override CaracalAutoSaveSettingsData GetCaracalAutoSaveSettings(string serialNumber)
        {
            // Each string in the collection is one serialized settings entry, which the string
            // constructor of CaracalAutoSaveSettingsData parses back into an object.
            StringCollection settingDataStringCollection = DaemonSettings.Default.CaracalAutoSaveSettings;
            CaracalAutoSaveSettingsData retData = null;
            if (settingDataStringCollection != null)
            {
                // The scan stops at the first entry whose serial number matches, so later entries
                // with the same number are never read.
                foreach (string settingDataString in settingDataStringCollection)
                {
                    try
                    {
                        // An entry that throws while being parsed is skipped by the catch below,
                        // so one corrupt string does not stop the search through the rest.
                        CaracalAutoSaveSettingsData settingData = new CaracalAutoSaveSettingsData(settingDataString);
                        // The == on strings is an ordinal, case-sensitive comparison, so "ab12"
                        // does not match "AB12".
                        if (settingData.SerialNumber == serialNumber)
                        {
                            retData = settingData;
                            break;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            // This case covers an empty or null collection as well as no match, and the caller
            // then gets a default object carrying the requested serial number rather than null.
            if (retData == null)
            {
                //設定なし
                retData = new CaracalAutoSaveSettingsData();
                retData.SerialNumber = serialNumber;
            }
            return retData;
        }

        /// <summary>
        /// 自動保存設定を設定する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="data">自動保存設定データ</param>
        public override void SetCaracalAutoSaveSettings(string serialNumber, CaracalAutoSaveSettingsData data)
        {
            // The parameter overrides any serial number already in data, and Edited is set before
            // data.ToString() is taken below, so the stored string carries both values.
            data.SerialNumber = serialNumber;
            data.Edited = true;

            StringCollection settingDataStringCollection = DaemonSettings.Default.CaracalAutoSaveSettings;
            // The setting is null until a collection has first been assigned to it, and an empty
            // collection lets the method simply append the new entry.
            if (settingDataStringCollection == null)
            {
                //nullチェック
                settingDataStringCollection = new StringCollection();
            }
            // A new collection is built rather than editing the old one, since the foreach below
            // cannot change the collection it is iterating over.
            StringCollection newDataCollection = new StringCollection();
            bool newDataAdded = false;

            //リストの各エントリを覗いて一致するシリアルナンバーのデータがあれば再設定する
            foreach (string settingDataString in settingDataStringCollection)
            {
                // An entry that throws while being parsed is never copied into newDataCollection,
                // so each save also drops every unreadable entry from the stored settings.
                try
                {
                    CaracalAutoSaveSettingsData settingData = new CaracalAutoSaveSettingsData(settingDataString);
                    // Every matching entry is replaced, not just the first. For example, two
                    // stored entries for "A" become two copies of data in their original
                    // positions.
                    if (settingData.SerialNumber == serialNumber)
                    {
                        //一致するシリアルナンバーを見つけたので置換する
                        newDataCollection.Add(data.ToString());
                        newDataAdded = true;
                    }
                    else
                    {
                        //とりあえず新規リストに入れる
                        newDataCollection.Add(settingDataString);
                    }
                }
                catch
                {
                    continue;
                }
            }
            // With no match, the new entry goes to the end, so existing entries keep their order.
            if(!newDataAdded)
            {
                //新規リストに追加してなければ、最後に新規追加
                newDataCollection.Add(data.ToString());
            }

            //設定を再設定
            DaemonSettings.Default.CaracalAutoSaveSettings = newDataCollection;
            // Saving after the assignment makes the rebuilt collection persist beyond this
            // process. The old collection object is not changed.
            DaemonSettings.Default.Save();
        }
        
        /// <summary>
        /// デバイスのリストを取得する（UDPブロードキャストによる検索を行う）
        /// </summary>
        /// <returns></returns>
        public override List<DeviceManagementData> ListDevices()
        {
            //UDPによる検索
            CaracalUdpSearchThread.Instance.DoSearch();

            //デバイスリストに追加
            DeviceManager.Instance.ReloadDeviceList();

            //返却リストに格納
            List<DeviceManagementData> deviceList = new List<DeviceManagementData>();
            // The list is copied only after the search and the reload have run in that order, so
            // it includes devices the search has just found.
            deviceList.AddRange(DeviceManager.Instance.DeviceList);
            // Resetting the flag here makes DeviceListChanged() report false until DeviceManager
            // sets it again, so a caller polling that method sees only changes made after this
            // listing.
            DeviceManager.Instance.DeviceListChanged = false;

            //全デバイスを接続済みとして返却する
            List<DeviceManagementData> returnList = new List<DeviceManagementData>();
            foreach (DeviceManagementData device in deviceList)
            {
                // DeviceManagementData must be a class, because a struct's foreach variable cannot
                // be assigned to. AddRange therefore copied references, and this sets Connected on
                // the very objects held in DeviceManager's list.
                device.Connected = true;
                returnList.Add(device);
            }
            return returnList;
        }

        /// <summary>
        /// デバイスリストの再ロード
        /// </summary>
        public override void ReloadDeviceList()
        {
            DeviceManager.Instance.ReloadDeviceList();
        }

        /// <summary>
        /// デバイスリストが変更されたかどうか
        /// </summary>
        public override bool DeviceListChanged()
        {
            // The value returned here is the flag that ListDevices clears after each listing.
            return DeviceManager.Instance.DeviceListChanged;
        }

        /// <summary>
        /// アクセスパスの認証
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="accessPass">アクセスパス</param>
        /// <returns>認証結果</returns>
        public override CC04AuthAccessPassResponseTelegram AuthAccessPass(string serialNumber, string accessPass)
        {
            // Both the interface and the controller must exist. If either is missing, null is
            // returned without contacting the device, and the caller cannot tell this apart from a
            // null response from the interface.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            CaracalController caracalController = DeviceManager.Instance.GetCaracalController(serialNumber);
            if (caracalIf != null && caracalController != null)
            {
                CC04AuthAccessPassResponseTelegram res = caracalIf.AuthAccessPass(accessPass);
                if (res != null)
                {
                    // Only an AuthResult of 0 sets Authenticated. Any other result, or a null
                    // response, leaves the flag as it was rather than clearing it, and the
                    // response is returned either way.
                    if (res.AuthResult == 0)
                    {
                        //認証OK
                        caracalController.Authenticated = true;
                    }
                }
                return res;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// アクセスパスの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="newAccessPass">アクセスパス</param>
        /// <returns>変更結果</returns>
        public override CC06ChangeAccessPassResponseTelegram ChangeAccessPass(string serialNumber, string newAccessPass)
        {
            // A null return means either that no interface is registered for the serial number or
            // that the interface itself returned null. Every pass-through method below follows
            // this same pattern.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ChangeAccessPass(newAccessPass);
            }
            else
            {
                return null;
            }
        }

        #region 空白ページ自動スキップ機能設定
        /// <summary>
        /// 空白ページ自動スキップ機能設定
        /// </summary>
        public override bool BlankImageJudgeEnabled
        {
            get
            {
                return DaemonSettings.Default.BlankImageJudgeEnabled;
            }
            set
            {
                // The setter writes to the settings and saves them at once, so each assignment
                // over IPC persists immediately. The getter reads the current in-memory value.
                DaemonSettings.Default.BlankImageJudgeEnabled = value;
                DaemonSettings.Default.Save();
            }
        }
        #endregion

        #region 歪み自動補正機能設定
        /// <summary>
        /// 歪み自動補正機能設定
        /// </summary>
        public override bool SlopeImageAdjustEnabled
        {
            get
            {
                return DaemonSettings.Default.SlopeImageAdjustEnabled;
            }
            set
            {
                // Saved on every assignment, in the same way as BlankImageJudgeEnabled.
                DaemonSettings.Default.SlopeImageAdjustEnabled = value;
                DaemonSettings.Default.Save();
            }
        }
        #endregion

        /// <summary>
        /// システムタイムの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="newDateTime">変更後のシステム時間</param>
        /// <returns>変更結果</returns>
        public override CC08ChangeSystemTimeResponseTelegram ChangeSystemTime(string serialNumber, DateTime newDateTime)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ChangeSystemTime(newDateTime);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// デバイスの設定情報の取得
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの設定情報</returns>
        public override CC10ChangeDeviceSettingsResponseTelegram GetDeviceSettings(string serialNumber)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.GetDeviceSettings();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// デバイス名の設定
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>変更結果</returns>
        public override CC10ChangeDeviceSettingsResponseTelegram ChangeDeviceName(string serialNumber, string deviceName)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ChangeDeviceName(deviceName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// データ保存時メモリ容量の変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="dataSaveCount">データ保存時メモリ容量</param>
        /// <returns>変更結果</returns>
        public override CC10ChangeDeviceSettingsResponseTelegram ChangeDataSaveCount(string serialNumber, int dataSaveCount)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ChangeDataSaveCount(dataSaveCount);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// フィード送りカウンタの変更
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="feedCounter">フィード送りカウンタ</param>
        /// <returns>変更結果</returns>
        public override CC10ChangeDeviceSettingsResponseTelegram ChangeFeedCounter(string serialNumber, int feedCounter)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ChangeFeedCounter(feedCounter);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ネットワーク設定情報の取得
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ネットワーク設定情報</returns>
        public override CC12ChangeNetworkSettingsResponseTelegram GetNetworkSettings(string serialNumber)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.GetNetworkSettings();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ネットワーク設定の有効化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="tcpPortNumber">TCPポート番号</param>
        /// <param name="address">アドレス</param>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <param name="defaultGateway">デフォルトゲートウェイ</param>
        /// <returns>設定結果</returns>
        public override CC12ChangeNetworkSettingsResponseTelegram EnableNetworkSettings(string serialNumber, int tcpPortNumber, string address, string subnetMask, string defaultGateway)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.EnableNetworkSettings(tcpPortNumber, address, subnetMask, defaultGateway);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ネットワーク設定の無効化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>設定結果</returns>
        public override CC12ChangeNetworkSettingsResponseTelegram DisableNetworkSettings(string serialNumber)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.DisableNetworkSettings();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ステータス取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ステータス（API呼び出し成功時）、null（API呼び出し失敗時）</returns>
        public override CC14GetStatusResponseTelegram GetStatus(string serialNumber)
        {
            // A null result here can also come from GetStatus itself, so the caller gets null both
            // for an unknown serial number and for a failed status request.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.GetStatus();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// エラーログ取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ステータス（API呼び出し成功時）、null（API呼び出し失敗時）</returns>
        public override CC16GetErrorLogResponseTelegram GetErrorLog(string serialNumber)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.GetErrorLog();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 名刺画像取得リクエスト
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="getMethod">取得方法。0ならREADコマンドリクエスト、1ならGET_SCAN_IMAGE_READY/GETコマンドリクエスト、2なら最終画像を取得</param>
        public override void GetNameCardImage(string serialNumber, int getMethod)
        {
            // Nothing is sent to the device from this thread: the request code is queued on the
            // controller, and no result is returned to the caller.
            CaracalController caracalController = DeviceManager.Instance.GetCaracalController(serialNumber);
            if(caracalController != null)
            {
                // A getMethod of 0 queues GetNameCardImage and 1 queues GetTemporaryImage. Any
                // other value, 2 included, queues nothing here, and an unknown serial number is
                // also silently ignored.
                if(getMethod == 0)
                {
                    caracalController.AddCaracalRequest(CaracalRequestCode.GetNameCardImage);
                }
                else if (getMethod == 1)
                {
                    caracalController.AddCaracalRequest(CaracalRequestCode.GetTemporaryImage);
                }
            }
        }

        /// <summary>
        /// デバイスの初期化
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの初期化コマンドの結果</returns>
        public override CC25InitializeDeviceResponseTelegram InitializeDevice(string serialNumber)
        {
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.InitializeDevice();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// デバイスの初期化（強制）
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>デバイスの初期化コマンドの結果</returns>
        public override CC25InitializeDeviceResponseTelegram ForceInitialize(string serialNumber)
        {
            // This goes to ForceInitialize on the interface rather than InitializeDevice. Both
            // return the same response type, and both return null when no interface is registered
            // for the serial number.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.ForceInitialize();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ファームウェア更新開始コマンド送信
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <returns>ファームウェア更新開始コマンドの結果</returns>
        public override CC27StartFirmwareUpdateResponseTelegram StartFirmwareUpdate(string serialNumber)
        {
            // Like the other device calls, this returns the interface's response for the serial
            // number, or null when no interface is registered. The caller must treat null as "not
            // sent".
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.StartFirmwareUpdate();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ファームウェアファイル送信
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファームウェアファイル送信コマンド</returns>
        public override CC29SendFirmwareFileResponseTelegram SendFirmwareFile(string serialNumber, string fileName)
        {
            // The file name is passed to the interface unchanged, and this method neither opens
            // nor checks the file.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                return caracalIf.SendFirmwareFile(fileName);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// LansaNo.Briterel.Daemon lite の終了
        /// </summary>
        public override void TerminateDaemonProgram()
        {
            // DummyForm.Instance is the form whose closing this method relies on to end the
            // daemon. If it is null, the call returns without doing anything.
            Form daemonForm = DummyForm.Instance;
            if (daemonForm == null)
            {
                return;
            }
            // A call that arrives on a thread other than the form's owner, such as an IPC worker
            // thread, re-posts this same method through BeginInvoke so that Close runs on the UI
            // thread. BeginInvoke does not wait, so the remote call returns before the form has
            // closed.
            if (daemonForm.InvokeRequired)
            {
                daemonForm.BeginInvoke(new MethodInvoker(TerminateDaemonProgram));
            }
            else
            {
                daemonForm.Close();
            }
        }
        
        /// <summary>
        /// UDPブロードキャストによる検索を開始する（結果を直接返却しない）
        /// </summary>
        public override void BroadcastSearchRequest()
        {
            // The call only starts the broadcast and returns at once. The results are collected
            // later through GetUdpBroadcastResult, unlike ListDevices, which searches, reloads and
            // returns in one call.
            CaracalUdpSearchThread.Instance.BroadcastSearchRequest();
            return;
        }
        
        /// <summary>
        /// UDPブロードキャストの結果（クライアントプロセスにブロードキャスト時間分遅延させて返却する）
        /// </summary>
        /// <returns>検索結果一覧</returns>
        public override List<DeviceManagementData> GetUdpBroadcastResult()
        {
            // This returns whatever list the search thread hands back and does not reload
            // DeviceManager or touch DeviceListChanged.
            return CaracalUdpSearchThread.Instance.GetUdpBroadcastResult();
        }
        
        /// <summary>
        /// TCPデバイスに手動接続を行います。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="portNumber">ポート番号</param>
        /// <param name="keepConnection">true: つながれたままにする / false: 通信後に切断する</param>
        /// <returns>応答電文</returns>
        public override CC02ConnectResponseTelegram ConnectDeviceManually(string ipAddress, int portNumber, bool keepConnection)
        {
            // This connects by address and port rather than by serial number, so DeviceManager is
            // not consulted here. The keepConnection value and the response come straight from the
            // search thread.
            return CaracalUdpSearchThread.Instance.SearchByTcpIFManually(ipAddress, portNumber, keepConnection);
        }
        
        /// <summary>
        /// デバイスから切断を要求する
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        public override void DeviceDisconnectRequest(string serialNumber)
        {
            // An unknown serial number is silently ignored, and the caller gets no indication of
            // whether the disconnect took place.
            BaseCaracalIF caracalIf = DeviceManager.Instance.GetCaracalIF(serialNumber);
            if (caracalIf != null)
            {
                caracalIf.Disconnect();
            }
        }
    }
}
