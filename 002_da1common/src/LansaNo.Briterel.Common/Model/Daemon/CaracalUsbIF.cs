using System;
using System.Collections.Generic;
using System.IO.Ports;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Daemon
{
    /// <summary>
    /// USB接続(USB仮想シリアルポート)のカラカルI/F
    /// </summary>
    public class CaracalUsbIF : BaseCaracalIF
    {
        #region フィールド

        /// <summary>
        /// 接続中のシリアルポート
        /// </summary>
        private SerialPort port;

        /// <summary>
        /// 受信バッファ
        /// </summary>
        private List<byte> receiveBuffer = new List<byte>();

        #endregion

        #region プロパティ

        /// <summary>
        /// ログ出力名
        /// </summary>
        public override string LoggerName
        {
            get { return string.IsNullOrEmpty(this.serialNumber) ? "USB" : this.serialNumber; }
        }

        /// <summary>
        /// USB接続のCaracalかどうか
        /// </summary>
        public override bool IsUsb
        {
            get { return true; }
        }

        /// <summary>
        /// 接続フラグ参照
        /// </summary>
        public override bool Connected
        {
            get { return this.port != null && this.port.IsOpen; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// シリアルポートを順に開いて接続要求電文を送信し、応答したカラカルに接続する。
        /// </summary>
        /// <returns>接続応答電文、カラカルが見つからない場合はNull</returns>
        public override CC02ConnectResponseTelegram Connect()
        {
            lock (this)
            {
                foreach (string portName in SerialPort.GetPortNames())
                {
                    try
                    {
                        this.receiveBuffer.Clear();
                        this.port = new SerialPort(portName, 115200);
                        this.port.Open();
                    }
                    catch (Exception)
                    {
                        // 開けないポートは対象外
                        this.port = null;
                        continue;
                    }

                    // 接続要求(応答がなければ切断して次のポートへ)
                    BaseCaracalTelegram requestTelegram = new BaseCaracalTelegram();
                    requestTelegram.CommandNumber = BinaryUtility.COMMAND_NO_CC01;
                    CC02ConnectResponseTelegram responseTelegram =
                        (CC02ConnectResponseTelegram)this.SendRequest(requestTelegram, BinaryUtility.COMMAND_NO_CC02,
                                                                      AppSettings.CaracalRequestTimeoutSecond, 0);
                    if (responseTelegram == null)
                    {
                        continue;
                    }
                    if (responseTelegram.ResponseCode != 0)
                    {
                        CaracalLogger.GetLogger(this.LoggerName).Error(string.Format("応答コードが成功以外。code={0}", responseTelegram.ResponseCode));
                        this.Disconnect();
                        continue;
                    }

                    this.serialNumber = responseTelegram.SerialNumber;
                    this.DeviceName = responseTelegram.DeviceName;
                    this.FwVersion = responseTelegram.FwVersion;
                    this.FrontImagePosition = responseTelegram.FrontImagePosition;
                    this.BackImagePosition = responseTelegram.BackImagePosition;
                    return responseTelegram;
                }
                return null;
            }
        }

        /// <summary>
        /// 接続解除要求電文を送信して切断する。
        /// </summary>
        public override void Disconnect()
        {
            lock (this)
            {
                if (this.port == null)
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
                    this.port.Close();
                    this.port = null;
                }
            }
        }

        /// <summary>
        /// データを送信する。
        /// </summary>
        /// <param name="bin">送信データ</param>
        protected override void Send(byte[] bin)
        {
            this.port.Write(bin, 0, bin.Length);
        }

        /// <summary>
        /// データを受信する。
        /// </summary>
        /// <returns>1電文分の受信データ、受信できなかった場合は空の配列</returns>
        protected override byte[] Receive()
        {
            int length = this.port.BytesToRead;
            if (length > 0)
            {
                byte[] buf = new byte[length];
                length = this.port.Read(buf, 0, length);
                this.receiveBuffer.AddRange(new ArraySegment<byte>(buf, 0, length));
            }
            return BinaryUtility.TakeTelegram(this.receiveBuffer);
        }

        #endregion
    }
}
