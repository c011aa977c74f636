namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalBasicSettingsPanel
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
            this.connectionLabel = new System.Windows.Forms.Label();
            this.connectionValueLabel = new System.Windows.Forms.Label();
            this.feedCountLabel = new System.Windows.Forms.Label();
            this.feedCountValueLabel = new System.Windows.Forms.Label();
            this.imageCountLabel = new System.Windows.Forms.Label();
            this.imageCountValueLabel = new System.Windows.Forms.Label();
            this.systemTimeLabel = new System.Windows.Forms.Label();
            this.systemTimeValueLabel = new System.Windows.Forms.Label();
            this.passwordButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.timeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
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
            // connectionLabel
            // 
            this.connectionLabel.AutoSize = true;
            this.connectionLabel.Location = new System.Drawing.Point(20, 80);
            this.connectionLabel.Name = "connectionLabel";
            this.connectionLabel.TabIndex = 4;
            this.connectionLabel.Text = "接続";
            // 
            // connectionValueLabel
            // 
            this.connectionValueLabel.AutoSize = true;
            this.connectionValueLabel.Location = new System.Drawing.Point(170, 80);
            this.connectionValueLabel.Name = "connectionValueLabel";
            this.connectionValueLabel.TabIndex = 5;
            this.connectionValueLabel.Text = "-";
            // 
            // feedCountLabel
            // 
            this.feedCountLabel.AutoSize = true;
            this.feedCountLabel.Location = new System.Drawing.Point(20, 110);
            this.feedCountLabel.Name = "feedCountLabel";
            this.feedCountLabel.TabIndex = 6;
            this.feedCountLabel.Text = "読み取り枚数";
            // 
            // feedCountValueLabel
            // 
            this.feedCountValueLabel.AutoSize = true;
            this.feedCountValueLabel.Location = new System.Drawing.Point(170, 110);
            this.feedCountValueLabel.Name = "feedCountValueLabel";
            this.feedCountValueLabel.TabIndex = 7;
            this.feedCountValueLabel.Text = "-";
            // 
            // imageCountLabel
            // 
            this.imageCountLabel.AutoSize = true;
            this.imageCountLabel.Location = new System.Drawing.Point(20, 140);
            this.imageCountLabel.Name = "imageCountLabel";
            this.imageCountLabel.TabIndex = 8;
            this.imageCountLabel.Text = "保管画像";
            // 
            // imageCountValueLabel
            // 
            this.imageCountValueLabel.AutoSize = true;
            this.imageCountValueLabel.Location = new System.Drawing.Point(170, 140);
            this.imageCountValueLabel.Name = "imageCountValueLabel";
            this.imageCountValueLabel.TabIndex = 9;
            this.imageCountValueLabel.Text = "-";
            // 
            // systemTimeLabel
            // 
            this.systemTimeLabel.AutoSize = true;
            this.systemTimeLabel.Location = new System.Drawing.Point(20, 170);
            this.systemTimeLabel.Name = "systemTimeLabel";
            this.systemTimeLabel.TabIndex = 10;
            this.systemTimeLabel.Text = "本体の時刻";
            // 
            // systemTimeValueLabel
            // 
            this.systemTimeValueLabel.AutoSize = true;
            this.systemTimeValueLabel.Location = new System.Drawing.Point(170, 170);
            this.systemTimeValueLabel.Name = "systemTimeValueLabel";
            this.systemTimeValueLabel.TabIndex = 11;
            this.systemTimeValueLabel.Text = "-";
            // 
            // passwordButton
            // 
            this.passwordButton.ImageIndex = 0;
            this.passwordButton.Location = new System.Drawing.Point(20, 210);
            this.passwordButton.MouseDownImage = null;
            this.passwordButton.MouseOverImage = null;
            this.passwordButton.Name = "passwordButton";
            this.passwordButton.Size = new System.Drawing.Size(200, 36);
            this.passwordButton.TabIndex = 12;
            this.passwordButton.Text = "パスワードの変更";
            this.passwordButton.UseVisualStyleBackColor = true;
            this.passwordButton.Click += new System.EventHandler(this.passwordButton_Click);
            // 
            // timeButton
            // 
            this.timeButton.ImageIndex = 0;
            this.timeButton.Location = new System.Drawing.Point(20, 254);
            this.timeButton.MouseDownImage = null;
            this.timeButton.MouseOverImage = null;
            this.timeButton.Name = "timeButton";
            this.timeButton.Size = new System.Drawing.Size(200, 36);
            this.timeButton.TabIndex = 13;
            this.timeButton.Text = "時刻の設定";
            this.timeButton.UseVisualStyleBackColor = true;
            this.timeButton.Click += new System.EventHandler(this.timeButton_Click);
            // 
            // CaracalBasicSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.serialNumberLabel);
            this.Controls.Add(this.serialNumberValueLabel);
            this.Controls.Add(this.firmwareLabel);
            this.Controls.Add(this.firmwareValueLabel);
            this.Controls.Add(this.connectionLabel);
            this.Controls.Add(this.connectionValueLabel);
            this.Controls.Add(this.feedCountLabel);
            this.Controls.Add(this.feedCountValueLabel);
            this.Controls.Add(this.imageCountLabel);
            this.Controls.Add(this.imageCountValueLabel);
            this.Controls.Add(this.systemTimeLabel);
            this.Controls.Add(this.systemTimeValueLabel);
            this.Controls.Add(this.passwordButton);
            this.Controls.Add(this.timeButton);
            this.Name = "CaracalBasicSettingsPanel";
            this.Size = new System.Drawing.Size(480, 345);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label serialNumberValueLabel;
        private System.Windows.Forms.Label firmwareLabel;
        private System.Windows.Forms.Label firmwareValueLabel;
        private System.Windows.Forms.Label connectionLabel;
        private System.Windows.Forms.Label connectionValueLabel;
        private System.Windows.Forms.Label feedCountLabel;
        private System.Windows.Forms.Label feedCountValueLabel;
        private System.Windows.Forms.Label imageCountLabel;
        private System.Windows.Forms.Label imageCountValueLabel;
        private System.Windows.Forms.Label systemTimeLabel;
        private System.Windows.Forms.Label systemTimeValueLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton passwordButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton timeButton;
    }
}
