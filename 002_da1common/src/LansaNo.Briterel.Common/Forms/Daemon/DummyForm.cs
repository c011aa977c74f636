using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants.Caracal;
using LansaNo.Briterel.Common.Controller.Daemon;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    /// <summary>
    /// 常駐プログラムのプロセスを保つ、表示されないフォームです。
    /// 機器の監視（DeviceManager）にウィンドウメッセージを渡し、タスクトレイのアイコンとメニューを持ちます。
    /// </summary>
    public partial class DummyForm : Form
    {
        #region フィールド

        /// <summary>
        /// 起動中のインスタンス
        /// </summary>
        private static DummyForm instance;

        /// <summary>
        /// 未取得画像の通知（バルーン）を出したカラカルのシリアル番号
        /// </summary>
        private readonly HashSet<string> notifiedSerialNumbers = new HashSet<string>();

        /// <summary>
        /// バルーンで通知しているカラカル
        /// </summary>
        private CaracalController balloonController;

        #endregion

        #region プロパティ

        /// <summary>
        /// 起動中のインスタンスを取得します。
        /// </summary>
        public static DummyForm Instance
        {
            get { return instance; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public DummyForm()
        {
            InitializeComponent();
            instance = this;
            this.notifyIcon.Icon = Icon.FromHandle(Properties.Resources.icon_dnx100.GetHicon());
            this.notifyIcon.Text = AppSettings.ApplicationName;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// フォームを表示せずにウィンドウを作り、機器の監視を始めます。
        /// </summary>
        /// <param name="value">表示するかどうか（常に表示しない）</param>
        protected override void SetVisibleCore(bool value)
        {
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
                try
                {
                    DeviceManager.Instance.Initialize(this);
                }
                catch (Exception e)
                {
                    Logger.Error("デバイス監視の開始に失敗", e);
                }
            }
            base.SetVisibleCore(false);
        }

        /// <summary>
        /// 機器の変更通知を機器の監視に渡します。
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Native.WM_DEVICECHANGE)
            {
                DeviceManager.Instance.OnWmDeviceChange(ref m);
            }
            else if (m.Msg == Native.WM_SHNOTIFY)
            {
                DeviceManager.Instance.OnWmShNotify(ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// カラカルの状態の変化を、タスクトレイのメニューと通知に反映します。
        /// </summary>
        public void ChangeCaracalStatus()
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.ChangeCaracalStatus));
                return;
            }

            // カラカルごとのメニューを作り直す
            while (this.contextMenuStrip.Items.Count > 2)
            {
                this.contextMenuStrip.Items.RemoveAt(0);
            }
            List<CaracalController> controllers = new List<CaracalController>(DeviceManager.Instance.caracalControllerMap.Values);
            for (int i = 0; i < controllers.Count; i++)
            {
                CaracalController controller = controllers[i];
                ToolStripMenuItem deviceItem = new ToolStripMenuItem(controller.DeviceName);
                deviceItem.DropDownItems.Add("アクセスパスワードの入力", null, controller.inputAccessPassToolStripMenuItem_Click);
                deviceItem.DropDownItems.Add("画像データの取得", null, controller.getDataToolStripMenuItem_Click);
                deviceItem.DropDownItems.Add("プロパティ", null, controller.propertyToolStripMenuItem_Click);
                deviceItem.DropDownOpening += controller.caracalNotifyIconContextMenuStrip_Opening;
                this.contextMenuStrip.Items.Insert(i, deviceItem);

                // 未取得画像があれば通知する
                if (controller.CaracalStatus == CaracalStatus.HasData && controller.AutoSaveFlag)
                {
                    if (this.notifiedSerialNumbers.Add(controller.SerialNumber) && CommonSettings.IsShowCaracalNotify)
                    {
                        this.balloonController = controller;
                        this.notifyIcon.ShowBalloonTip(10000, AppSettings.ApplicationName,
                            controller.DeviceName + " に未取得の画像があります。", ToolTipIcon.Info);
                    }
                }
                else
                {
                    this.notifiedSerialNumbers.Remove(controller.SerialNumber);
                }
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 通知（バルーン）のクリックで、未取得画像を取得します。
        /// </summary>
        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (this.balloonController != null)
            {
                this.balloonController.getDataToolStripMenuItem_Click(new ToolStripMenuItem(), e);
            }
        }

        /// <summary>
        /// 常駐プログラムを終了します。
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// タスクトレイのアイコンを消します。
        /// </summary>
        private void DummyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.notifyIcon.Visible = false;
        }

        #endregion
    }
}
