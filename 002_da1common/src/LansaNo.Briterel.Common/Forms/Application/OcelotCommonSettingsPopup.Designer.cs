namespace LansaNo.Briterel.Common.Forms.Application
{
    partial class OcelotCommonSettingsPopup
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
            this.devideCountLabel = new System.Windows.Forms.Label();
            this.devideCountNumericUpDown = new LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown();
            this.devideCountUnitLabel = new System.Windows.Forms.Label();
            this.deleteOnExportCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devideCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 120);
            this.bottomPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.deleteOnExportCheckBox);
            this.centerPanel.Controls.Add(this.devideCountUnitLabel);
            this.centerPanel.Controls.Add(this.devideCountNumericUpDown);
            this.centerPanel.Controls.Add(this.devideCountLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(428, 90);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(428, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 170);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "DA-1モバイルへの書き出し（DMSファイル）の設定です。";
            // 
            // devideCountLabel
            // 
            this.devideCountLabel.AutoSize = true;
            this.devideCountLabel.Location = new System.Drawing.Point(20, 15);
            this.devideCountLabel.Name = "devideCountLabel";
            this.devideCountLabel.Size = new System.Drawing.Size(200, 18);
            this.devideCountLabel.TabIndex = 0;
            this.devideCountLabel.Text = "1ファイルに書き出す名刺の数：";
            // 
            // devideCountNumericUpDown
            // 
            this.devideCountNumericUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.devideCountNumericUpDown.Location = new System.Drawing.Point(230, 12);
            this.devideCountNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.devideCountNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.devideCountNumericUpDown.Name = "devideCountNumericUpDown";
            this.devideCountNumericUpDown.Size = new System.Drawing.Size(90, 25);
            this.devideCountNumericUpDown.TabIndex = 1;
            this.devideCountNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // devideCountUnitLabel
            // 
            this.devideCountUnitLabel.AutoSize = true;
            this.devideCountUnitLabel.Location = new System.Drawing.Point(326, 15);
            this.devideCountUnitLabel.Name = "devideCountUnitLabel";
            this.devideCountUnitLabel.Size = new System.Drawing.Size(20, 18);
            this.devideCountUnitLabel.TabIndex = 2;
            this.devideCountUnitLabel.Text = "件";
            // 
            // deleteOnExportCheckBox
            // 
            this.deleteOnExportCheckBox.Location = new System.Drawing.Point(23, 52);
            this.deleteOnExportCheckBox.Name = "deleteOnExportCheckBox";
            this.deleteOnExportCheckBox.Size = new System.Drawing.Size(390, 25);
            this.deleteOnExportCheckBox.TabIndex = 3;
            this.deleteOnExportCheckBox.Text = "書き出しが終わったら、元のデータを削除する";
            this.deleteOnExportCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(61, 5);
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
            this.cancelButton.Location = new System.Drawing.Point(218, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OcelotCommonSettingsPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 199);
            this.Name = "OcelotCommonSettingsPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DA-1モバイルの共通設定";
            this.Load += new System.EventHandler(this.OcelotCommonSettingsPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devideCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label devideCountLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SNumericUpDown devideCountNumericUpDown;
        private System.Windows.Forms.Label devideCountUnitLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox deleteOnExportCheckBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
