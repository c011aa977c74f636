namespace LansaNo.Briterel.Common.Forms.Common
{
    partial class ProgressPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.summaryLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.detailLabel = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 86);
            this.bottomPanel.Size = new System.Drawing.Size(388, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.detailLabel);
            this.centerPanel.Controls.Add(this.progressBar);
            this.centerPanel.Location = new System.Drawing.Point(0, 36);
            this.centerPanel.Size = new System.Drawing.Size(388, 50);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.summaryLabel);
            this.topPanel.Size = new System.Drawing.Size(388, 36);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(388, 136);
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoEllipsis = true;
            this.summaryLabel.Location = new System.Drawing.Point(20, 12);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(348, 20);
            this.summaryLabel.TabIndex = 0;
            this.summaryLabel.Text = "処理中です。しばらくお待ちください。";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(20, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(348, 20);
            this.progressBar.TabIndex = 0;
            // 
            // detailLabel
            // 
            this.detailLabel.AutoEllipsis = true;
            this.detailLabel.Location = new System.Drawing.Point(20, 28);
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Size = new System.Drawing.Size(348, 20);
            this.detailLabel.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(119, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // ProgressPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 165);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "ProgressPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "処理中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressPopup_FormClosing);
            this.Shown += new System.EventHandler(this.ProgressPopup_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label detailLabel;
        internal LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        internal System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
