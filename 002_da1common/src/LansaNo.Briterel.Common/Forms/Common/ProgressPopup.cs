using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// 時間のかかる処理をバックグラウンドで実行し、その進捗を表示するダイアログです。
    /// 呼び出し元は BackgroundWorker.DoWork に処理を登録し、Argument を設定して ShowDialog します。
    /// 処理が終わるとダイアログは閉じ、Result・Error・Cancelled に結果が入ります。
    /// </summary>
    /// <remarks>
    /// ReportProgress の UserState には、詳細メッセージ（string）または
    /// 概要メッセージと詳細メッセージの組（string[]）を渡せます。
    /// 0～100 以外の進捗率では進捗バーを動かしません。
    /// </remarks>
    public partial class ProgressPopup : BaseDialog
    {
        #region フィールド

        /// <summary>処理の結果</summary>
        private object result;

        /// <summary>処理中に発生した例外</summary>
        private Exception error;

        /// <summary>処理がキャンセルされたかどうか</summary>
        private bool cancelled;

        #endregion

        #region プロパティ

        /// <summary>
        /// バックグラウンド処理を取得します。
        /// </summary>
        public BackgroundWorker BackgroundWorker
        {
            get { return this.backgroundWorker; }
        }

        /// <summary>
        /// バックグラウンド処理に渡す引数を取得・設定します。
        /// </summary>
        public object Argument { get; set; }

        /// <summary>
        /// バックグラウンド処理の結果を取得します（エラー・キャンセル時は null）。
        /// </summary>
        public object Result
        {
            get { return this.result; }
        }

        /// <summary>
        /// バックグラウンド処理で発生した例外を取得します。
        /// </summary>
        public Exception Error
        {
            get { return this.error; }
        }

        /// <summary>
        /// バックグラウンド処理がキャンセルされたかどうかを取得します。
        /// </summary>
        public bool Cancelled
        {
            get { return this.cancelled; }
        }

        /// <summary>
        /// 概要メッセージを取得・設定します。
        /// </summary>
        public string SummaryMessage
        {
            get { return this.summaryLabel.Text; }
            set { this.summaryLabel.Text = value; }
        }

        /// <summary>
        /// 詳細メッセージを取得・設定します。
        /// </summary>
        public string DetailMessage
        {
            get { return this.detailLabel.Text; }
            set { this.detailLabel.Text = value; }
        }

        /// <summary>
        /// 進捗バーの表示方法を取得・設定します。
        /// </summary>
        public ProgressBarStyle ProgressBarStyle
        {
            get { return this.progressBar.Style; }
            set { this.progressBar.Style = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ProgressPopup クラスのインスタンスを初期化します。
        /// </summary>
        public ProgressPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 進捗の通知内容（ReportProgress の UserState）をメッセージに表示します。
        /// </summary>
        /// <param name="userState">詳細メッセージ、または概要メッセージと詳細メッセージの組</param>
        protected virtual void ShowProgressState(object userState)
        {
            string message = userState as string;
            string[] messages = userState as string[];
            if (message != null)
            {
                this.DetailMessage = message;
            }
            else if (messages != null)
            {
                if (messages.Length > 0)
                {
                    this.SummaryMessage = messages[0];
                }
                if (messages.Length > 1)
                {
                    this.DetailMessage = messages[1];
                }
            }
        }

        /// <summary>
        /// 実行中の処理にキャンセルを要求します。
        /// </summary>
        private void RequestCancel()
        {
            if (this.backgroundWorker.IsBusy && this.cancelButton.Visible && this.cancelButton.Enabled)
            {
                this.backgroundWorker.CancelAsync();
                this.cancelButton.Enabled = false;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ダイアログが表示されたときに、バックグラウンド処理を開始します。
        /// </summary>
        private void ProgressPopup_Shown(object sender, EventArgs e)
        {
            this.backgroundWorker.RunWorkerAsync(this.Argument);
        }

        /// <summary>
        /// 進捗が通知されたときに、進捗バーとメッセージを更新します。
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= this.progressBar.Minimum && e.ProgressPercentage <= this.progressBar.Maximum)
            {
                this.progressBar.Value = e.ProgressPercentage;
            }
            ShowProgressState(e.UserState);
        }

        /// <summary>
        /// バックグラウンド処理が終わったときに、結果を保持してダイアログを閉じます。
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.error = e.Error;
            this.cancelled = e.Cancelled;
            if (e.Error == null && !e.Cancelled)
            {
                this.result = e.Result;
            }

            if (this.error != null)
            {
                this.DialogResult = DialogResult.Abort;
            }
            else if (this.cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// キャンセルボタンが押されたときに、処理にキャンセルを要求します。
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            RequestCancel();
        }

        /// <summary>
        /// 処理中に閉じられようとしたときは閉じずに、キャンセルを要求します。
        /// </summary>
        private void ProgressPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.backgroundWorker.IsBusy)
            {
                e.Cancel = true;
                RequestCancel();
            }
        }

        #endregion
    }
}
