namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CoyoteWelcomePopup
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
            this.topMessageLabel1 = new System.Windows.Forms.Label();
            this.topMessageLabel2 = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.inputTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 100);
            this.bottomPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.inputTextBox);
            this.centerPanel.Controls.Add(this.inputLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel2);
            this.topPanel.Controls.Add(this.topMessageLabel1);
            this.topPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 150);
            // 
            // topMessageLabel1
            // 
            this.topMessageLabel1.AutoSize = true;
            this.topMessageLabel1.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel1.Name = "topMessageLabel1";
            this.topMessageLabel1.Size = new System.Drawing.Size(380, 18);
            this.topMessageLabel1.TabIndex = 0;
            this.topMessageLabel1.Text = "デジタル名刺ホルダー「メックル」MQ10 が接続されました。";
            // 
            // topMessageLabel2
            // 
            this.topMessageLabel2.AutoSize = true;
            this.topMessageLabel2.Location = new System.Drawing.Point(20, 28);
            this.topMessageLabel2.Name = "topMessageLabel2";
            this.topMessageLabel2.Size = new System.Drawing.Size(380, 18);
            this.topMessageLabel2.TabIndex = 1;
            this.topMessageLabel2.Text = "設備名を入力してください（入力しないときは製番になります）。";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Location = new System.Drawing.Point(20, 15);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(80, 18);
            this.inputLabel.TabIndex = 0;
            this.inputLabel.Text = "設備名：";
            // 
            // inputTextBox
            // 
            this.inputTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.ShiftJIS;
            this.inputTextBox.Location = new System.Drawing.Point(128, 12);
            this.inputTextBox.MaxLength = 32;
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.ShiftJisMaxLength = 32;
            this.inputTextBox.Size = new System.Drawing.Size(280, 25);
            this.inputTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(139, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // CoyoteWelcomePopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(434, 179);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "CoyoteWelcomePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabByEnter = false;
            this.Text = "メックルへようこそ";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel1;
        private System.Windows.Forms.Label topMessageLabel2;
        private System.Windows.Forms.Label inputLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
    }
}
