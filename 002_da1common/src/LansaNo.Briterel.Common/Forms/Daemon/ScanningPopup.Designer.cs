namespace LansaNo.Briterel.Common.Forms.Daemon
{
    partial class ScanningPopup
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.countTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // countTimer
            // 
            this.countTimer.Interval = 500;
            this.countTimer.Tick += new System.EventHandler(this.countTimer_Tick);
            // 
            // ScanningPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(394, 165);
            this.Name = "ScanningPopup";
            this.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.Text = "画像データの取得";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScanningPopup_FormClosed);
            this.Load += new System.EventHandler(this.ScanningPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer countTimer;
    }
}
