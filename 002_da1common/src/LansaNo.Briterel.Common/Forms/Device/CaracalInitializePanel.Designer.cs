namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalInitializePanel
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberValueLabel = new System.Windows.Forms.Label();
            this.firmwareLabel = new System.Windows.Forms.Label();
            this.firmwareValueLabel = new System.Windows.Forms.Label();
            this.initializeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.updateFirmwareButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.SuspendLayout();
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(20, 20);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "シリアル番号";
            // 
            // serialNumberValueLabel
            // 
            this.serialNumberValueLabel.AutoSize = true;
            this.serialNumberValueLabel.Location = new System.Drawing.Point(170, 20);
            this.serialNumberValueLabel.Name = "serialNumberValueLabel";
            this.serialNumberValueLabel.TabIndex = 1;
            this.serialNumberValueLabel.Text = "-";
            // 
            // firmwareLabel
            // 
            this.firmwareLabel.AutoSize = true;
            this.firmwareLabel.Location = new System.Drawing.Point(20, 50);
            this.firmwareLabel.Name = "firmwareLabel";
            this.firmwareLabel.TabIndex = 2;
            this.firmwareLabel.Text = "ファームウェア";
            // 
            // firmwareValueLabel
            // 
            this.firmwareValueLabel.AutoSize = true;
            this.firmwareValueLabel.Location = new System.Drawing.Point(170, 50);
            this.firmwareValueLabel.Name = "firmwareValueLabel";
            this.firmwareValueLabel.TabIndex = 3;
            this.firmwareValueLabel.Text = "-";
            // 
            // initializeButton
            // 
            this.initializeButton.ImageIndex = 0;
            this.initializeButton.Location = new System.Drawing.Point(20, 90);
            this.initializeButton.MouseDownImage = null;
            this.initializeButton.MouseOverImage = null;
            this.initializeButton.Name = "initializeButton";
            this.initializeButton.Size = new System.Drawing.Size(250, 36);
            this.initializeButton.TabIndex = 4;
            this.initializeButton.Text = "DNX100 を初期化する";
            this.initializeButton.UseVisualStyleBackColor = true;
            this.initializeButton.Click += new System.EventHandler(this.initializeButton_Click);
            // 
            // updateFirmwareButton
            // 
            this.updateFirmwareButton.ImageIndex = 0;
            this.updateFirmwareButton.Location = new System.Drawing.Point(20, 134);
            this.updateFirmwareButton.MouseDownImage = null;
            this.updateFirmwareButton.MouseOverImage = null;
            this.updateFirmwareButton.Name = "updateFirmwareButton";
            this.updateFirmwareButton.Size = new System.Drawing.Size(250, 36);
            this.updateFirmwareButton.TabIndex = 5;
            this.updateFirmwareButton.Text = "ファームウェアを更新する";
            this.updateFirmwareButton.UseVisualStyleBackColor = true;
            this.updateFirmwareButton.Click += new System.EventHandler(this.updateFirmwareButton_Click);
            // 
            // CaracalInitializePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.serialNumberLabel);
            this.Controls.Add(this.serialNumberValueLabel);
            this.Controls.Add(this.firmwareLabel);
            this.Controls.Add(this.firmwareValueLabel);
            this.Controls.Add(this.initializeButton);
            this.Controls.Add(this.updateFirmwareButton);
            this.Name = "CaracalInitializePanel";
            this.Size = new System.Drawing.Size(480, 345);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label serialNumberValueLabel;
        private System.Windows.Forms.Label firmwareLabel;
        private System.Windows.Forms.Label firmwareValueLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton initializeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton updateFirmwareButton;
    }
}
