namespace LansaNo.Briterel.Common.Forms.Common
{
    partial class ConfirmOcrCancelPopup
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.yesLabel = new System.Windows.Forms.Label();
            this.noLabel = new System.Windows.Forms.Label();
            this.cancelLabel = new System.Windows.Forms.Label();
            this.yesButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.noButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.noButton);
            this.bottomPanel.Controls.Add(this.yesButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 126);
            this.bottomPanel.Size = new System.Drawing.Size(500, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.cancelLabel);
            this.centerPanel.Controls.Add(this.noLabel);
            this.centerPanel.Controls.Add(this.yesLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 36);
            this.centerPanel.Size = new System.Drawing.Size(500, 90);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.messageLabel);
            this.topPanel.Size = new System.Drawing.Size(500, 36);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(500, 176);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(20, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(200, 18);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "名刺の読み取りを中止しますか？";
            // 
            // yesLabel
            // 
            this.yesLabel.AutoSize = true;
            this.yesLabel.Location = new System.Drawing.Point(40, 8);
            this.yesLabel.Name = "yesLabel";
            this.yesLabel.Size = new System.Drawing.Size(400, 18);
            this.yesLabel.TabIndex = 0;
            this.yesLabel.Text = "はい　　　：読み取りを中止し、名刺を登録しません。";
            // 
            // noLabel
            // 
            this.noLabel.AutoSize = true;
            this.noLabel.Location = new System.Drawing.Point(40, 34);
            this.noLabel.Name = "noLabel";
            this.noLabel.Size = new System.Drawing.Size(400, 18);
            this.noLabel.TabIndex = 1;
            this.noLabel.Text = "いいえ　　：読み取りを中止し、読み取った名刺だけを登録します。";
            // 
            // cancelLabel
            // 
            this.cancelLabel.AutoSize = true;
            this.cancelLabel.Location = new System.Drawing.Point(40, 60);
            this.cancelLabel.Name = "cancelLabel";
            this.cancelLabel.Size = new System.Drawing.Size(400, 18);
            this.cancelLabel.TabIndex = 2;
            this.cancelLabel.Text = "キャンセル：読み取りを続けます。";
            // 
            // yesButton
            // 
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.yesButton.ImageIndex = 0;
            this.yesButton.Location = new System.Drawing.Point(20, 5);
            this.yesButton.MouseDownImage = null;
            this.yesButton.MouseOverImage = null;
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(150, 40);
            this.yesButton.TabIndex = 0;
            this.yesButton.Text = "はい";
            this.yesButton.UseVisualStyleBackColor = true;
            // 
            // noButton
            // 
            this.noButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.noButton.ImageIndex = 0;
            this.noButton.Location = new System.Drawing.Point(175, 5);
            this.noButton.MouseDownImage = null;
            this.noButton.MouseOverImage = null;
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(150, 40);
            this.noButton.TabIndex = 1;
            this.noButton.Text = "いいえ";
            this.noButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(330, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConfirmOcrCancelPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(506, 205);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "ConfirmOcrCancelPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "読み取りの中止";
            this.TopMost = true;
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label yesLabel;
        private System.Windows.Forms.Label noLabel;
        private System.Windows.Forms.Label cancelLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton yesButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton noButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
