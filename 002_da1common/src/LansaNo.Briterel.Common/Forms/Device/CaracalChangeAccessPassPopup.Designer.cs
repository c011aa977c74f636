namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalChangeAccessPassPopup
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
            this.notUsePasswordRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.usePasswordRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.newPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 170);
            this.bottomPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.confirmPasswordTextBox);
            this.centerPanel.Controls.Add(this.confirmPasswordLabel);
            this.centerPanel.Controls.Add(this.newPasswordTextBox);
            this.centerPanel.Controls.Add(this.newPasswordLabel);
            this.centerPanel.Controls.Add(this.usePasswordRadioButton);
            this.centerPanel.Controls.Add(this.notUsePasswordRadioButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(408, 140);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(408, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(408, 220);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "DNX100 のパスワードを設定してください。";
            // 
            // notUsePasswordRadioButton
            // 
            this.notUsePasswordRadioButton.Checked = true;
            this.notUsePasswordRadioButton.Location = new System.Drawing.Point(23, 5);
            this.notUsePasswordRadioButton.Name = "notUsePasswordRadioButton";
            this.notUsePasswordRadioButton.Size = new System.Drawing.Size(360, 25);
            this.notUsePasswordRadioButton.TabIndex = 0;
            this.notUsePasswordRadioButton.TabStop = true;
            this.notUsePasswordRadioButton.Text = "パスワードを使わない";
            this.notUsePasswordRadioButton.UseVisualStyleBackColor = true;
            this.notUsePasswordRadioButton.CheckedChanged += new System.EventHandler(this.input_Changed);
            // 
            // usePasswordRadioButton
            // 
            this.usePasswordRadioButton.Location = new System.Drawing.Point(23, 33);
            this.usePasswordRadioButton.Name = "usePasswordRadioButton";
            this.usePasswordRadioButton.Size = new System.Drawing.Size(360, 25);
            this.usePasswordRadioButton.TabIndex = 1;
            this.usePasswordRadioButton.Text = "パスワードを使う";
            this.usePasswordRadioButton.UseVisualStyleBackColor = true;
            this.usePasswordRadioButton.CheckedChanged += new System.EventHandler(this.input_Changed);
            // 
            // newPasswordLabel
            // 
            this.newPasswordLabel.AutoSize = true;
            this.newPasswordLabel.Location = new System.Drawing.Point(44, 70);
            this.newPasswordLabel.Name = "newPasswordLabel";
            this.newPasswordLabel.Size = new System.Drawing.Size(80, 18);
            this.newPasswordLabel.TabIndex = 2;
            this.newPasswordLabel.Text = "パスワード：";
            // 
            // newPasswordTextBox
            // 
            this.newPasswordTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.newPasswordTextBox.Enabled = false;
            this.newPasswordTextBox.Location = new System.Drawing.Point(142, 67);
            this.newPasswordTextBox.MaxLength = 16;
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.newPasswordTextBox.PasswordChar = '●';
            this.newPasswordTextBox.Size = new System.Drawing.Size(228, 25);
            this.newPasswordTextBox.TabIndex = 3;
            this.newPasswordTextBox.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(44, 104);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(56, 18);
            this.confirmPasswordLabel.TabIndex = 4;
            this.confirmPasswordLabel.Text = "確認用：";
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.confirmPasswordTextBox.Enabled = false;
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(142, 101);
            this.confirmPasswordTextBox.MaxLength = 16;
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.PasswordChar = '●';
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(228, 25);
            this.confirmPasswordTextBox.TabIndex = 5;
            this.confirmPasswordTextBox.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(51, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(208, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CaracalChangeAccessPassPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 249);
            this.Name = "CaracalChangeAccessPassPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パスワードの設定";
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
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton notUsePasswordRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton usePasswordRadioButton;
        private System.Windows.Forms.Label newPasswordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox newPasswordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox confirmPasswordTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
