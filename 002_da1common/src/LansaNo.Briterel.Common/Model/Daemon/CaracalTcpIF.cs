using System;
using System.Collections.Generic;
using System.Net.Sockets;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Daemon
{
    /// <summary>
    /// ネットワーク(TCP)接続のカラカルI/F
    /// </summary>
    public class CaracalTcpIF : BaseCaracalIF
    {
        #region フィールド

        /// <summary>
        /// TCPクライアント
        /// </summary>
        private TcpClient client;

        /// <summary>
        /// カラカル側から切断されたか否か
        /// </summary>
        private bool closed;

        /// <summary>
        /// 受信バッファ
        /// </summary>
        private List<byte> receiveBuffer = new List<byte>();

        #endregion

        #region プロパティ

        /// <summary>
        /// ログ出力名(シリアル番号、未取得の場合はIPアドレス)
        /// </summary>
        public override string LoggerName
        {
            get { return string.IsNullOrEmpty(this.serialNumber) ? this.ipAddress : this.serialNumber; }
        }

        /// <summary>
        /// USB接続のCaracalかどうか
        /// </summary>
        public override bool IsUsb
        {
            get { return false; }
        }

        /// <summary>
        /// 接続フラグ参照
        /// </summary>
        public override bool Connected
        {
            get { return this.client != null && !this.closed && this.client.Connected; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serialNumber">シリアル番号(不明な場合は空文字)</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="tcpPort">TCPポート番号</param>
        public CaracalTcpIF(string serialNumber, string ipAddress, int tcpPort)
        {
            this.serialNumber = serialNumber;
            this.ipAddress = ipAddress;
            this.tcpPort = tcpPort;
        }

        /// <summary>
        /// 接続し、接続要求電文を送信して応答を待って返す。
        /// </summary>
        /// <returns>接続応答電文、接続できない場合はNull</returns>
        public override CC02ConnectResponseTelegram Connect()
        {
            lock (this)
            {
                this.closed = false;
                this.receiveBuffer.Clear();
                this.client = new TcpClient();
                IAsyncResult ar = this.client.BeginConnect(this.ipAddress, this.tcpPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(AppSettings.CaracalRequestTimeoutSecond * 1000))
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("接続タイムアウト。");
                    return null;
                }
                this.client.EndConnect(ar);

                // 接続要求
                BaseCaracalTelegram requestTelegram = new BaseCaracalTelegram();
                requestTelegram.CommandNumber = BinaryUtility.COMMAND_NO_CC01;
                CC02ConnectResponseTelegram responseTelegram =
                    (CC02ConnectResponseTelegram)this.SendRequest(requestTelegram, BinaryUtility.COMMAND_NO_CC02,
                                                                  AppSettings.CaracalRequestTimeoutSecond,
                                                                  AppSettings.CaracalRequestRetryCount);
                if (responseTelegram == null)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("接続要求タイムアウト。");
                    return null;
                }

                if (responseTelegram.ResponseCode == 0)
                {
                    this.serialNumber = responseTelegram.SerialNumber;
                    this.DeviceName = responseTelegram.DeviceName;
                    this.FwVersion = responseTelegram.FwVersion;
                    this.FrontImagePosition = responseTelegram.FrontImagePosition;
                    this.BackImagePosition = responseTelegram.BackImagePosition;
                }
                return responseTelegram;
            }
        }

        /// <summary>
        /// 接続解除要求電文を送信して切断する。
        /// </summary>
        public override void Disconnect()
        {
            lock (this)
            {
                if (this.client == null)
                {
                    return;
                }

                try
                {
                    if (this.Connected)
                    {
                        this.SendRequest(new CC30DisconnectRequestTelegram(), BinaryUtility.COMMAND_NO_CC31,
                                         AppSettings.CaracalRequestTimeoutSecond, 0);
                    }
                }
                catch (Exception ex)
                {
                    CaracalLogger.GetLogger(this.LoggerName).Error("接続解除要求に失敗", ex);
                }
                finally
                {
                    this.client.Close();
                    this.client = null;
                }
            }
        }

        /// <summary>
        /// データを送信する。
        /// </summary>
        /// <param name="bin">送信データ</param>
        protected override void Send(byte[] bin)
        {
            this.client.GetStream().Write(bin, 0, bin.Length);
        }

        /// <summary>
        /// データを受信する。
        /// </summary>
        /// <returns>1電文分の受信データ、受信できなかった場合は空の配列</returns>
        protected override byte[] Receive()
        {
            Socket socket = this.client.Client;
            if (socket.Poll(0, SelectMode.SelectRead))
            {
                byte[] buf = new byte[Math.Max(socket.Available, 1)];
                int length = socket.Receive(buf);
                if (length == 0)
                {
                    // カラカル側から切断された
                    this.closed = true;
                    return new byte[0];
                }
                this.receiveBuffer.AddRange(new ArraySegment<byte>(buf, 0, length));
            }
            return BinaryUtility.TakeTelegram(this.receiveBuffer);
        }

        #endregion
    }
}
