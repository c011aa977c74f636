namespace LansaNo.Briterel.Common.Forms.Stock
{
    partial class CreateNewStockPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.stockNameLabel = new System.Windows.Forms.Label();
            this.stockNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.selectDeviceLabel = new System.Windows.Forms.Label();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.catseye2RadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.caracalRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.coyoteRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.catseye3RadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 214);
            this.bottomPanel.Size = new System.Drawing.Size(366, 50);
            this.bottomPanel.TabIndex = 1;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.catseye3RadioButton);
            this.centerPanel.Controls.Add(this.coyoteRadioButton);
            this.centerPanel.Controls.Add(this.caracalRadioButton);
            this.centerPanel.Controls.Add(this.catseye2RadioButton);
            this.centerPanel.Controls.Add(this.stockNameTextBox);
            this.centerPanel.Controls.Add(this.selectDeviceLabel);
            this.centerPanel.Controls.Add(this.stockNameLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(366, 214);
            this.centerPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(366, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(366, 264);
            // 
            // stockNameLabel
            // 
            this.stockNameLabel.AutoSize = true;
            this.stockNameLabel.Location = new System.Drawing.Point(23, 18);
            this.stockNameLabel.Name = "stockNameLabel";
            this.stockNameLabel.Size = new System.Drawing.Size(68, 18);
            this.stockNameLabel.TabIndex = 0;
            this.stockNameLabel.Text = "ストック名";
            // 
            // stockNameTextBox
            // 
            this.stockNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.stockNameTextBox.Location = new System.Drawing.Point(114, 15);
            this.stockNameTextBox.MaxLength = 161;
            this.stockNameTextBox.Name = "stockNameTextBox";
            this.stockNameTextBox.ShiftJisMaxLength = 80;
            this.stockNameTextBox.Size = new System.Drawing.Size(220, 25);
            this.stockNameTextBox.TabIndex = 1;
            this.stockNameTextBox.TextChanged += new System.EventHandler(this.stockNameTextBox_TextChanged);
            // 
            // selectDeviceLabel
            // 
            this.selectDeviceLabel.AutoSize = true;
            this.selectDeviceLabel.Location = new System.Drawing.Point(23, 60);
            this.selectDeviceLabel.Name = "selectDeviceLabel";
            this.selectDeviceLabel.Size = new System.Drawing.Size(188, 18);
            this.selectDeviceLabel.TabIndex = 2;
            this.selectDeviceLabel.Text = "デバイス形式を選んでください。";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(33, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(190, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // catseye2RadioButton
            // 
            this.catseye2RadioButton.Location = new System.Drawing.Point(23, 179);
            this.catseye2RadioButton.Name = "catseye2RadioButton";
            this.catseye2RadioButton.Size = new System.Drawing.Size(320, 25);
            this.catseye2RadioButton.TabIndex = 5;
            this.catseye2RadioButton.Text = "デジタル名刺ホルダー\u3000｢ピットレック｣\u3000DNH11";
            this.catseye2RadioButton.UseVisualStyleBackColor = true;
            this.catseye2RadioButton.CheckedChanged += new System.EventHandler(this.deviceIdRadioButton_CheckedChanged);
            // 
            // caracalRadioButton
            // 
            this.caracalRadioButton.Location = new System.Drawing.Point(23, 86);
            this.caracalRadioButton.Name = "caracalRadioButton";
            this.caracalRadioButton.Size = new System.Drawing.Size(320, 25);
            this.caracalRadioButton.TabIndex = 3;
            this.caracalRadioButton.Text = "DA-1\u3000ベースデータ";
            this.caracalRadioButton.UseVisualStyleBackColor = true;
            this.caracalRadioButton.CheckedChanged += new System.EventHandler(this.deviceIdRadioButton_CheckedChanged);
            // 
            // coyoteRadioButton
            // 
            this.coyoteRadioButton.Location = new System.Drawing.Point(23, 117);
            this.coyoteRadioButton.Name = "coyoteRadioButton";
            this.coyoteRadioButton.Size = new System.Drawing.Size(320, 25);
            this.coyoteRadioButton.TabIndex = 4;
            this.coyoteRadioButton.Text = "デジタル名刺ホルダー\u3000｢メックル｣\u3000\u3000\u3000MQ10";
            this.coyoteRadioButton.UseVisualStyleBackColor = true;
            this.coyoteRadioButton.CheckedChanged += new System.EventHandler(this.deviceIdRadioButton_CheckedChanged);
            // 
            // catseye3RadioButton
            // 
            this.catseye3RadioButton.Location = new System.Drawing.Point(23, 148);
            this.catseye3RadioButton.Name = "catseye3RadioButton";
            this.catseye3RadioButton.Size = new System.Drawing.Size(320, 25);
            this.catseye3RadioButton.TabIndex = 6;
            this.catseye3RadioButton.Text = "デジタル名刺ホルダー\u3000｢ピットレック｣\u3000DNH20";
            this.catseye3RadioButton.UseVisualStyleBackColor = true;
            this.catseye3RadioButton.CheckedChanged += new System.EventHandler(this.deviceIdRadioButton_CheckedChanged);
            // 
            // CreateNewStockPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(372, 293);
            this.Name = "CreateNewStockPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ストックの新規作成";
            this.Shown += new System.EventHandler(this.CreateNewStockPopup_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label stockNameLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox stockNameTextBox;
        private System.Windows.Forms.Label selectDeviceLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton coyoteRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton caracalRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton catseye2RadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton catseye3RadioButton;
    }
}
