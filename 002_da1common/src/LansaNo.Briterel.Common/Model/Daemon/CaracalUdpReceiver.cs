using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Daemon
{
    /// <summary>
    /// カラカル探索応答(UDP)の受信スレッド
    /// </summary>
    public class CaracalUdpReceiver
    {
        /// <summary>
        /// 受信通知
        /// </summary>
        /// <param name="bin">受信データ</param>
        /// <param name="endPoint">送信元</param>
        public delegate void ReceiveEventHandler(byte[] bin, IPEndPoint endPoint);

        /// <summary>
        /// 受信時に発生する
        /// </summary>
        public event ReceiveEventHandler OnReceive;

        /// <summary>
        /// 受信するUDPクライアント(探索要求の送信にも使う)
        /// </summary>
        private UdpClient udp;

        /// <summary>
        /// 受信スレッド
        /// </summary>
        private Thread thread;

        /// <summary>
        /// 実行中か否か
        /// </summary>
        private volatile bool running;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="udp">UDPクライアント</param>
        public CaracalUdpReceiver(UdpClient udp)
        {
            this.udp = udp;
            this.udp.EnableBroadcast = true;
        }

        /// <summary>
        /// 受信を開始する
        /// </summary>
        public void Start()
        {
            this.running = true;
            this.thread = new Thread(new ThreadStart(this.ReceiveLoop));
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        /// <summary>
        /// 受信を停止する
        /// </summary>
        public void Stop()
        {
            this.running = false;
        }

        /// <summary>
        /// 受信ループ(探索要求の送信で割り当てられたポートへの応答を受信する)
        /// </summary>
        private void ReceiveLoop()
        {
            while (this.running)
            {
                try
                {
                    if (this.udp.Available <= 0)
                    {
                        Thread.Sleep(50);
                        continue;
                    }

                    IPEndPoint endPoint = null;
                    byte[] bin = this.udp.Receive(ref endPoint);
                    if (this.OnReceive != null)
                    {
                        this.OnReceive(bin, endPoint);
                    }
                }
                catch (Exception x)
                {
                    if (!this.running || x is ObjectDisposedException)
                    {
                        break;
                    }
                    Logger.Error("UDP受信に失敗", x);
                    Thread.Sleep(500);
                }
            }
        }
    }
}
