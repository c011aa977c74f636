using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Common;

namespace LansaNo.Briterel.Common.Forms.Daemon
{
    /// <summary>
    /// スキャナーから名刺画像を取得している間、取得した枚数を表示するダイアログです。
    /// backgroundWorker.DoWork には { このダイアログ, TagValue } を引数として渡し、
    /// 処理は ScannedCount に取得した枚数を数えます。
    /// Hidden のときはダイアログを見せず、通知領域のアイコンに状況を表示します。
    /// </summary>
    public partial class ScanningPopup : ProgressPopup
    {
        #region フィールド

        /// <summary>取得した枚数</summary>
        private volatile int scannedCount;

        /// <summary>表示前の通知領域アイコンの文字列</summary>
        private string notifyIconText;

        #endregion

        #region プロパティ

        /// <summary>
        /// 取得した枚数を取得・設定します（バックグラウンド処理から更新されます）。
        /// </summary>
        public int ScannedCount
        {
            get { return this.scannedCount; }
            set { this.scannedCount = value; }
        }

        /// <summary>
        /// 表示するメッセージを取得・設定します。
        /// </summary>
        public string DisplayMessage
        {
            get { return this.SummaryMessage; }
            set { this.SummaryMessage = value; }
        }

        /// <summary>
        /// 状況を表示する通知領域のアイコンを取得・設定します。
        /// </summary>
        public NotifyIcon NotifyIcon { get; set; }

        /// <summary>
        /// バックグラウンド処理に渡す要求の種類を取得・設定します。
        /// </summary>
        public object TagValue { get; set; }

        /// <summary>
        /// ダイアログを見せずに処理するかどうかを取得・設定します。
        /// 見せないときはタスクバーにも出しません（表示後に変えるとウィンドウが作り直され、Mono ではモーダルのループが乱れるため、表示前に決めます）。
        /// </summary>
        public bool Hidden
        {
            get { return !this.ShowInTaskbar; }
            set { this.ShowInTaskbar = !value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ScanningPopup クラスのインスタンスを初期化します。
        /// </summary>
        public ScanningPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 取得した枚数をダイアログと通知領域のアイコンに表示します。
        /// </summary>
        private void ShowScannedCount()
        {
            string message = string.Format("{0}枚目を取得しています", this.scannedCount);
            this.DetailMessage = message;
            if (this.NotifyIcon != null)
            {
                string text = this.DisplayMessage + "\n" + message;
                this.NotifyIcon.Text = text.Length < 64 ? text : text.Substring(0, 63);
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示前に、処理の引数を用意し、見せないときは透明にします。
        /// </summary>
        private void ScanningPopup_Load(object sender, EventArgs e)
        {
            this.Argument = new object[] { this, this.TagValue };
            if (this.Hidden)
            {
                this.Opacity = 0;
            }
            if (this.NotifyIcon != null)
            {
                this.notifyIconText = this.NotifyIcon.Text;
            }
            ShowScannedCount();
            this.countTimer.Start();
        }

        /// <summary>
        /// 一定間隔で取得した枚数を表示します。
        /// </summary>
        private void countTimer_Tick(object sender, EventArgs e)
        {
            ShowScannedCount();
        }

        /// <summary>
        /// 閉じたら通知領域のアイコンの表示を元に戻します。
        /// </summary>
        private void ScanningPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.countTimer.Stop();
            if (this.NotifyIcon != null)
            {
                this.NotifyIcon.Text = this.notifyIconText;
            }
        }

        #endregion
    }
}
