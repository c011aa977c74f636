namespace LansaNo.Briterel.Common.Forms.Device {
    partial class BoxPropertyPopup {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.boxNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.displaySizeLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.displayCountLabel = new System.Windows.Forms.Label();
            this.separateLabel1 = new System.Windows.Forms.Label();
            this.boxIconPictureBox = new System.Windows.Forms.PictureBox();
            this.separateLabel2 = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxIconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 133);
            this.bottomPanel.Size = new System.Drawing.Size(438, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.separateLabel1);
            this.centerPanel.Controls.Add(this.displayCountLabel);
            this.centerPanel.Controls.Add(this.displaySizeLabel);
            this.centerPanel.Controls.Add(this.countLabel);
            this.centerPanel.Controls.Add(this.sizeLabel);
            this.centerPanel.Controls.Add(this.separateLabel2);
            this.centerPanel.Size = new System.Drawing.Size(438, 83);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.boxIconPictureBox);
            this.topPanel.Controls.Add(this.boxNameTextBox);
            this.topPanel.Controls.Add(this.deviceNameLabel);
            this.topPanel.Size = new System.Drawing.Size(438, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(438, 183);
            // 
            // boxNameTextBox
            // 
            this.boxNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
            this.boxNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.boxNameTextBox.BackColor = System.Drawing.Color.White;
            this.boxNameTextBox.ForeColor = System.Drawing.Color.Black;
            this.boxNameTextBox.Location = new System.Drawing.Point(136, 13);
            this.boxNameTextBox.MaxLength = 97;
            this.boxNameTextBox.Name = "boxNameTextBox";
            this.boxNameTextBox.ShiftJisMaxLength = 48;
            this.boxNameTextBox.Size = new System.Drawing.Size(279, 25);
            this.boxNameTextBox.TabIndex = 1;
            this.boxNameTextBox.TextChanged += new System.EventHandler(this.deviceNameTextBox_TextChanged);
            this.boxNameTextBox.Leave += new System.EventHandler(this.boxNameTextBox_Leave);
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.deviceNameLabel.AutoSize = true;
            this.deviceNameLabel.Location = new System.Drawing.Point(51, 16);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(68, 18);
            this.deviceNameLabel.TabIndex = 0;
            this.deviceNameLabel.Text = "ボックス名";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(212, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(57, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // sizeLabel
            // 
            this.sizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(51, 17);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(44, 18);
            this.sizeLabel.TabIndex = 13;
            this.sizeLabel.Text = "サイズ";
            // 
            // displaySizeLabel
            // 
            this.displaySizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displaySizeLabel.AutoSize = true;
            this.displaySizeLabel.Location = new System.Drawing.Point(136, 17);
            this.displaySizeLabel.Name = "displaySizeLabel";
            this.displaySizeLabel.Size = new System.Drawing.Size(56, 18);
            this.displaySizeLabel.TabIndex = 14;
            this.displaySizeLabel.Text = "＊＊＊＊";
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new System.Drawing.Point(51, 47);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(32, 18);
            this.countLabel.TabIndex = 16;
            this.countLabel.Text = "枚数";
            // 
            // displayCountLabel
            // 
            this.displayCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displayCountLabel.AutoSize = true;
            this.displayCountLabel.Location = new System.Drawing.Point(136, 47);
            this.displayCountLabel.Name = "displayCountLabel";
            this.displayCountLabel.Size = new System.Drawing.Size(56, 18);
            this.displayCountLabel.TabIndex = 17;
            this.displayCountLabel.Text = "＊＊＊＊";
            // 
            // separateLabel1
            // 
            this.separateLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separateLabel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.separateLabel1.Location = new System.Drawing.Point(20, 5);
            this.separateLabel1.Name = "separateLabel1";
            this.separateLabel1.Size = new System.Drawing.Size(398, 1);
            this.separateLabel1.TabIndex = 21;
            // 
            // boxIconPictureBox
            // 
            this.boxIconPictureBox.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_box;
            this.boxIconPictureBox.Location = new System.Drawing.Point(21, 13);
            this.boxIconPictureBox.Name = "boxIconPictureBox";
            this.boxIconPictureBox.Size = new System.Drawing.Size(24, 24);
            this.boxIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.boxIconPictureBox.TabIndex = 2;
            this.boxIconPictureBox.TabStop = false;
            // 
            // separateLabel2
            // 
            this.separateLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separateLabel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.separateLabel2.Location = new System.Drawing.Point(20, 77);
            this.separateLabel2.Name = "separateLabel2";
            this.separateLabel2.Size = new System.Drawing.Size(398, 1);
            this.separateLabel2.TabIndex = 23;
            // 
            // BoxPropertyPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(444, 212);
            this.Name = "BoxPropertyPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ボックスのプロパティ";
            this.Load += new System.EventHandler(this.BoxPropertyPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxIconPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LansaNo.Briterel.Common.Windows.Forms.STextBox boxNameTextBox;
        private System.Windows.Forms.Label deviceNameLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private System.Windows.Forms.Label displayCountLabel;
        private System.Windows.Forms.Label displaySizeLabel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label separateLabel1;
        private System.Windows.Forms.PictureBox boxIconPictureBox;
        private System.Windows.Forms.Label separateLabel2;
    }
}
