/*
 * Runs a background loop that tries a TCP connection to each database device that has a static
 * address and is not yet connected. It does this at a set interval, or at once after DoSearch, and
 * passes successes to CaracalDeviceMonitor.OnConnected. Separately, BroadcastSearchRequest sends a
 * search telegram by UDP, and the receiver started in MainLoop passes replies to OnReceive.
 * OnReceive collects unconnected devices without a stored static address into a cache read through
 * GetUdpBroadcastResult. The UdpClient created in MainLoop serves both sending and receiving and
 * is closed by Stop or when the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    /// <summary>
    /// UDPによるカラカル探索用のスレッド
    /// </summary>
    public class CaracalUdpSearchThread : BaseThread
    {
        #region メンバ変数
        /// <summary>
        /// Created in MainLoop; null before the thread starts and after Stop.
        /// </summary>
        private UdpClient udp;
        private CaracalUdpReceiver caracalUdpReceiver;
        /// <summary>
        /// Set by DoSearch to cut the current wait short; MainLoop clears it after each TCP pass.
        /// </summary>
        private bool doSearch = false;
        #endregion

        #region シングルトンオブジェクト
        private static CaracalUdpSearchThread instance = new CaracalUdpSearchThread();
        #endregion

        #region プロパティ
        public static CaracalUdpSearchThread Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 直ちに一回カラカル探索を実行する
        /// </summary>
        public void DoSearch()
        {
            // The outer check skips the lock when a search is already pending; the inner check
            // repeats it under the lock.
            if (!doSearch)
            {
                lock (this)
                {
                    if (!doSearch)
                    {
                        doSearch = true;
                    }
                }
            }
        }

        /// <summary>
        /// 10秒に１回キャッシュをリフレッシュする。
        /// </summary>
        private DateTime broadcastTime = DateTime.MinValue;
        /// <summary>
        /// Devices found through UDP replies since the last cache reset. OnReceive adds to it under
        /// a lock on the list itself.
        /// </summary>
        private List<DeviceManagementData> udpBroadcastResult = new List<DeviceManagementData>();

        /// <summary>
        /// ブロードキャストして探索要求を行う
        /// </summary>
        public void BroadcastSearchRequest()
        {
            // The cache is cleared only when more than 10 seconds have passed since the previous
            // broadcast, and broadcastTime is reset on every call. Calls 5 seconds apart therefore
            // keep adding to one cache, while a call 20 seconds after the last one starts it
            // fresh.
            if ((DateTime.Now - broadcastTime).TotalSeconds > 10)
            {
                lock (udpBroadcastResult)
                {
                    udpBroadcastResult.Clear();
                }
            }
            broadcastTime = DateTime.Now;
            {
                BaseCaracalTelegram t = new CC99SearchRequestTelegram();
                byte[] bin = t.ToBinary();
                // Sends through the UdpClient from MainLoop. Before the thread starts or after
                // Stop it is null, and the resulting error is caught and logged in SearchByUdpIF.
                SearchByUdpIF(udp, bin);
            }
        }
        public List<DeviceManagementData> GetUdpBroadcastResult()
        {
            // Returns the live list, which OnReceive may extend at any time under
            // lock(udpBroadcastResult). Callers iterating it should hold that same lock.
            return this.udpBroadcastResult;
        }
        #endregion

        #region thread用 MainLoop
        /// <summary>
        /// タイマーのインターバルを経過する度に、
        /// 以下を実行するループ。
        ///   ・未接続であれば検索を試みる
        /// </summary>
        protected override void MainLoop()
        {
            // If opening the socket or starting the receiver fails, the thread ends without
            // entering the loop.
            try
            {
                udp = new UdpClient();
                caracalUdpReceiver = new CaracalUdpReceiver(udp);
                caracalUdpReceiver.OnReceive += OnReceive;
                caracalUdpReceiver.Start();
            }
            catch (Exception x)
            {
                Logger.Error("カラカル探索スレッドの開始に失敗", x);
                return;
            }

            while (running)
            {
                // Each pass starts with a TCP attempt; doSearch is cleared afterwards so it can
                // signal the next early wake-up.
                SearchByTcpIF();
                doSearch = false;
                // The wait is CaracalSearchRequestIntervalSecond seconds in 100 ms steps, so
                // DoSearch or Stop is noticed within about 100 ms; for example, 30 gives up to 300
                // sleeps. A value of zero or less skips the wait, and the next pass starts at
                // once.
                for (int i = 0; running && i < AppSettings.CaracalSearchRequestIntervalSecond; ++i)
                {
                    for (int j = 0; j < 10; ++j)
                    {
                        System.Threading.Thread.Sleep(100);
                        if (doSearch || !running) break;
                    }
                    if (doSearch) break;
                }
            }

            try
            {
                // The null checks matter because Stop may already have closed and cleared udp.
                if (caracalUdpReceiver != null) caracalUdpReceiver.Stop();
                if (udp != null) udp.Close();
            }
            catch (Exception x)
            {
                Logger.Error("カラカル探索スレッドの終了に失敗", x);
            }
        }

        private void SearchByUdpIF(UdpClient udp, byte[] bin)
        {
            try
            {
                // 送り先が設定されている場合は、そこへ送る
                if (!string.IsNullOrEmpty(AppSettings.CaracalSearchAddress))
                {
                    udp.Send(bin, bin.Length, AppSettings.CaracalSearchAddress, AppSettings.CaracalUdpPortNumber);
                    return;
                }
                string hostname = Dns.GetHostName();
                IPAddress[] adrList = Dns.GetHostAddresses(hostname);
                foreach (IPAddress address in adrList)
                {
                    //IPv4アドレスか調べる
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        byte[] bytesAddr = address.GetAddressBytes();
                        if (bytesAddr.Length == 4)
                        {
                            // The broadcast address keeps the first three bytes of each local IPv4
                            // address and sets the last to 255, with one send per address.
                            string strBroadcastAddress = string.Format("{0}.{1}.{2}.255", bytesAddr[0], bytesAddr[1], bytesAddr[2]);
                            Logger.Dump("udp send...", bin);
                            udp.Send(bin, bin.Length, strBroadcastAddress, AppSettings.CaracalUdpPortNumber);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Logger.Error("UDPブロードキャストに失敗", x);
            }
        }

        private void SearchByTcpIF()
        {
            try
            {
                // データベースからデバイス一覧を読み込む
                List<DeviceManagementData> deviceManagementList = SystemDatabaseModel.Instance.GetDeviceManagementList();
                foreach(DeviceManagementData data in deviceManagementList)
                {
                    // 切断状態ならば探索する
                    bool isConnected = CaracalDeviceMonitor.Instance.IsConnected(data.SerialNumber);
                    // Only devices that are not yet connected and have a stored static address are
                    // tried.
                    if (!isConnected && !string.IsNullOrEmpty(data.StaticIp))
                    {
                        CaracalTcpIF caracaltcpIf = new CaracalTcpIF(data.SerialNumber, data.StaticIp, data.StaticPortNumber);
                        CC02ConnectResponseTelegram response = null;
                        try
                        {
                            // A thrown exception, a null response or a non-zero response code each
                            // close the attempt and move on to the next device.
                            response = caracaltcpIf.Connect();
                        }
                        catch
                        {
                            caracaltcpIf.Disconnect();
                            continue;
                        }
                        if (response == null)
                        {
                            caracaltcpIf.Disconnect();
                            continue;
                        }
                        else if (response.ResponseCode != 0)
                        {
                            // 成功以外
                            CaracalLogger.GetLogger(caracaltcpIf.LoggerName).Error(string.Format("応答コードが成功以外。code={0}", response.ResponseCode));
                            caracaltcpIf.Disconnect();
                            continue;
                        }
                        else
                        {
                            // Only a zero response code counts as success; the device name from
                            // the reply is set before registration.
                            caracaltcpIf.DeviceName = response.DeviceName;
                            // 成功とみなして、APIに通知を行う。
                            // 成功以外は呼ばない。
                            // ビジー時も呼ばない。(
                            CaracalDeviceMonitor.Instance.OnConnected(caracaltcpIf);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public CC02ConnectResponseTelegram SearchByTcpIFManually(string ipAddress, int tcpPortNumber, bool keepConnection)
        {
            // The serial starts empty because the target is known only by address and port.
            CaracalTcpIF caracaltcpIf = new CaracalTcpIF(string.Empty, ipAddress, tcpPortNumber);
            CC02ConnectResponseTelegram response = null;
            try
            {
                response = caracaltcpIf.Connect();
                // Without keepConnection, the link is closed whatever the reply, and the response
                // (possibly null) is returned for the caller to inspect.
                if (!keepConnection)
                {
                    caracaltcpIf.Disconnect();
                }
                else
                {
                    if (response == null)
                    {
                        caracaltcpIf.Disconnect();
                        return response;
                    }
                    else if (response.ResponseCode != 0)
                    {
                        // 成功以外
                        Logger.Error(string.Format("応答コードが成功以外。code={0}", response.ResponseCode));
                        caracaltcpIf.Disconnect();
                        return response;
                    }
                    else
                    {
                        // With keepConnection, a successful reply registers the link through
                        // OnConnected, as the loop does.
                        caracaltcpIf.DeviceName = response.DeviceName;
                        // 成功とみなして、APIに通知を行う。
                        // 成功以外は呼ばない。
                        // ビジー時も呼ばない。(
                        CaracalDeviceMonitor.Instance.OnConnected(caracaltcpIf);
                    }
                }
                return response;
            }
            catch (Exception x)
            {
                // Any exception closes the link and returns null, the same result as no response.
                Logger.Error("カラカル接続処理に失敗", x);
                caracaltcpIf.Disconnect();
                return null;
            }
        }

        void OnReceive(byte[] bin, System.Net.IPEndPoint endPoint)
        {
            BaseCaracalTelegram t = BaseCaracalTelegram.FromBinary(bin);
            // Only search responses, command "00", are handled; other telegrams are dropped.
            if (t.CommandNumber == "00")
            {
                CC00SearchResponseTelegram temp = t as CC00SearchResponseTelegram;

                // シリアル番号が取得できなった場合は応答を無視
                string serialNumber = temp.SerialNumber;
                if (string.IsNullOrEmpty(serialNumber))
                {
                    Logger.Error("シリアル番号が取得できませんでした。");
                    return;
                }

                // Devices already connected are ignored.
                bool isConnected = CaracalDeviceMonitor.Instance.IsConnected(serialNumber);
                if (isConnected)
                {
                    return;
                }

                // 静的IPが登録済みの場合は応答を無視
                DeviceManagementData data = null;
                try
                {
                    data = SystemDatabaseModel.Instance.GetDeviceManagement(serialNumber);
                }
                catch (Exception x)
                {
                    Logger.Error("カラカル接続処理に失敗", x);
                    return;
                }

                // A device with a stored static address is left to SearchByTcpIF, so it never
                // enters the cache.
                if (data != null && !string.IsNullOrEmpty(data.StaticIp))
                {
                    return;
                }

                // UDPブロードキャストした時の結果を保存する。
                if(data == null)
                {
                    // For an unknown serial, a fresh record named after the serial is built. A
                    // database record found without a static address is reused instead.
                    data = new DeviceManagementData();
                    data.DeviceId = 3;
                    data.DeviceName = temp.SerialNumber;
                    data.SerialNumber = temp.SerialNumber;
                }

                // The reported address and port are written into the record in memory only;
                // nothing is saved to the database here.
                data.IpAddress = temp.IpAddress;
                data.StaticIp = temp.IpAddress;
                data.StaticPortNumber = temp.TcpPortNumber;

                lock (udpBroadcastResult)
                {
                    // Within one cache period the first reply for a serial wins, and later replies
                    // for it are dropped.
                    foreach(DeviceManagementData loop in udpBroadcastResult)
                    {
                        if(loop.SerialNumber == serialNumber)
                        {
                            return;
                        }
                    }

                    udpBroadcastResult.Add(data);
                }
            }
        }
        #endregion

        #region 終了
        /// <summary>
        /// 終了処理
        /// </summary>
        public override void Stop()
        {
            try
            {
                // Errors while closing are swallowed so that base.Stop still runs. Clearing udp
                // makes MainLoop's own cleanup skip it.
                if (caracalUdpReceiver != null) caracalUdpReceiver.Stop();
                if (udp != null)
                {
                    udp.Close();
                    udp = null;
                }
            }
            catch { }
            base.Stop();
        }
        #endregion
    }
}
