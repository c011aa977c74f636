namespace LansaNo.Briterel.Common.Forms.Application
{
    partial class CaracalCommonSettingsPopup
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
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.imageSaveDirPathLabel = new System.Windows.Forms.Label();
            this.imageSaveDirPathTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.selectFolderButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.showNotifyCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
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
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 150);
            this.bottomPanel.Size = new System.Drawing.Size(488, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.showNotifyCheckBox);
            this.centerPanel.Controls.Add(this.selectFolderButton);
            this.centerPanel.Controls.Add(this.imageSaveDirPathTextBox);
            this.centerPanel.Controls.Add(this.imageSaveDirPathLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(488, 120);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(488, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(488, 200);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "すべての DNX100 に共通の設定です。";
            // 
            // imageSaveDirPathLabel
            // 
            this.imageSaveDirPathLabel.AutoSize = true;
            this.imageSaveDirPathLabel.Location = new System.Drawing.Point(20, 8);
            this.imageSaveDirPathLabel.Name = "imageSaveDirPathLabel";
            this.imageSaveDirPathLabel.Size = new System.Drawing.Size(200, 18);
            this.imageSaveDirPathLabel.TabIndex = 0;
            this.imageSaveDirPathLabel.Text = "受信した名刺画像の保存先：";
            // 
            // imageSaveDirPathTextBox
            // 
            this.imageSaveDirPathTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
            this.imageSaveDirPathTextBox.Location = new System.Drawing.Point(23, 32);
            this.imageSaveDirPathTextBox.MaxLength = 260;
            this.imageSaveDirPathTextBox.Name = "imageSaveDirPathTextBox";
            this.imageSaveDirPathTextBox.ReadOnly = true;
            this.imageSaveDirPathTextBox.Size = new System.Drawing.Size(340, 25);
            this.imageSaveDirPathTextBox.TabIndex = 1;
            this.imageSaveDirPathTextBox.TabStop = false;
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.ImageIndex = 0;
            this.selectFolderButton.Location = new System.Drawing.Point(369, 26);
            this.selectFolderButton.MouseDownImage = null;
            this.selectFolderButton.MouseOverImage = null;
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new System.Drawing.Size(100, 36);
            this.selectFolderButton.TabIndex = 2;
            this.selectFolderButton.Text = "参照...";
            this.selectFolderButton.UseVisualStyleBackColor = true;
            this.selectFolderButton.Click += new System.EventHandler(this.selectFolderButton_Click);
            // 
            // showNotifyCheckBox
            // 
            this.showNotifyCheckBox.Location = new System.Drawing.Point(23, 78);
            this.showNotifyCheckBox.Name = "showNotifyCheckBox";
            this.showNotifyCheckBox.Size = new System.Drawing.Size(440, 25);
            this.showNotifyCheckBox.TabIndex = 3;
            this.showNotifyCheckBox.Text = "DNX100 からの通知を表示する";
            this.showNotifyCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(91, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(248, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CaracalCommonSettingsPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(494, 229);
            this.Name = "CaracalCommonSettingsPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DNX100の共通設定";
            this.Load += new System.EventHandler(this.CaracalCommonSettingsPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label imageSaveDirPathLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox imageSaveDirPathTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton selectFolderButton;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox showNotifyCheckBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
