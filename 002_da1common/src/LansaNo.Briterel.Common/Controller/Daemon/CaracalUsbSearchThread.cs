/*
 * Runs a background loop that about every 2.5 seconds tries to connect one CaracalUsbIF if it is
 * not already connected. When the device answers, the loop stores the reported device name on the
 * interface and passes the interface to CaracalDeviceMonitor. MainLoop creates the interface
 * itself, and both Stop and the end of the loop disconnect it.
 */
using System;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model.Daemon;
using System.Threading;
using LansaNo.Briterel.Common.Entity.Caracal;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    public class CaracalUsbSearchThread : BaseThread
    {
        #region メンバ変数

        /// <summary>
        /// インスタンス
        /// </summary>
        private static CaracalUsbSearchThread instance = new CaracalUsbSearchThread();

        /// <summary>
        /// カラカルUSBインターフェース
        /// </summary>
        private CaracalUsbIF usbIf;

        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CaracalUsbSearchThread Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion
        #region コンストラクタ

        public CaracalUsbSearchThread()
        {
        }
        #endregion

        #region インタフェースからの実装

        /// <summary>
        /// メインループ
        /// </summary>
        protected override void MainLoop()
        {
            // The interface is created on the loop's own thread, so usbIf stays null until
            // MainLoop starts; Stop depends on its catch for that case.
            usbIf = new CaracalUsbIF();

            while (running)
            {
                // 探索(USB)
                SearchByUsbIF(usbIf);

                // The wait between searches is 5 × 10 × 50 ms = 2500 ms. Because running is
                // checked after every 50 ms sleep, a stop request ends the wait within about 50 ms
                // instead of the full 2.5 s.
                for (int i = 0; running && i < 5; ++i)
                {
                    for (int j = 0; j < 10; ++j)
                    {
                        Thread.Sleep(50);

                        if (!running)
                        {
                            break;
                        }
                    }
                }
            }

            try
            {
                // This is reached once running turns false. Stop also calls Disconnect, so the
                // interface can be disconnected twice, and a failure here is only logged.
                usbIf.Disconnect();
            }
            catch (Exception e)
            {
                Logger.Error("カラカル探索スレッドの終了に失敗", e);
            }
        }

        private void SearchByUsbIF(CaracalUsbIF usbIf)
        {
            try
            {
                // Connect is tried only while not connected, so a connected device is left alone
                // each cycle. A null response changes nothing, and the next cycle tries again.
                if(!usbIf.Connected)
                {
                    // 接続電文送信
                    CC02ConnectResponseTelegram res = usbIf.Connect();
                    if (res != null)
                    {
                        // 機種名を設定
                        usbIf.DeviceName = res.DeviceName;

                        // カラカルデバイス監視に登録
                        CaracalDeviceMonitor.Instance.OnConnected(usbIf);
                    }
                }
            }
            catch(Exception e)
            {
                // Exceptions from Connect or from the monitor are logged and swallowed, so the
                // polling loop keeps running.
                Logger.Error("例外発生", e);
            }
        }
        #endregion
        #region メソッド

        /// <summary>
        /// スレッドの停止処理
        /// </summary>
        public override void Stop()
        {
            try
            {
                // Any exception is ignored so that base.Stop is always reached, including the null
                // reference thrown when MainLoop has not yet created usbIf.
                usbIf.Disconnect();
            }
            catch
            { }

            base.Stop();
        }

        #endregion
    }
}
