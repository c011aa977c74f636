namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalChangeTcpPortNumberPopup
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
            this.portNumberLabel = new System.Windows.Forms.Label();
            this.portNumberTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 100);
            this.bottomPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.portNumberTextBox);
            this.centerPanel.Controls.Add(this.portNumberLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel2);
            this.topPanel.Controls.Add(this.topMessageLabel1);
            this.topPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(408, 150);
            // 
            // topMessageLabel1
            // 
            this.topMessageLabel1.AutoSize = true;
            this.topMessageLabel1.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel1.Name = "topMessageLabel1";
            this.topMessageLabel1.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel1.TabIndex = 0;
            this.topMessageLabel1.Text = "DNX100 との通信に使うポート番号を入力してください。";
            // 
            // topMessageLabel2
            // 
            this.topMessageLabel2.AutoSize = true;
            this.topMessageLabel2.Location = new System.Drawing.Point(20, 28);
            this.topMessageLabel2.Name = "topMessageLabel2";
            this.topMessageLabel2.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel2.TabIndex = 1;
            this.topMessageLabel2.Text = "※ 1～65535 の半角数字（通常は 8449）";
            // 
            // portNumberLabel
            // 
            this.portNumberLabel.AutoSize = true;
            this.portNumberLabel.Location = new System.Drawing.Point(44, 15);
            this.portNumberLabel.Name = "portNumberLabel";
            this.portNumberLabel.Size = new System.Drawing.Size(90, 18);
            this.portNumberLabel.TabIndex = 0;
            this.portNumberLabel.Text = "ポート番号：";
            // 
            // portNumberTextBox
            // 
            this.portNumberTextBox.Location = new System.Drawing.Point(142, 12);
            this.portNumberTextBox.MaxLength = 5;
            this.portNumberTextBox.Name = "portNumberTextBox";
            this.portNumberTextBox.Size = new System.Drawing.Size(80, 25);
            this.portNumberTextBox.TabIndex = 1;
            this.portNumberTextBox.TextChanged += new System.EventHandler(this.portNumberTextBox_TextChanged);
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
            // CaracalChangeTcpPortNumberPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 179);
            this.Name = "CaracalChangeTcpPortNumberPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabByEnter = false;
            this.Text = "ポート番号の変更";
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
        private System.Windows.Forms.Label portNumberLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox portNumberTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
