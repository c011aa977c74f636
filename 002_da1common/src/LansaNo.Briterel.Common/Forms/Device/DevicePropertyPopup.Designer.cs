namespace LansaNo.Briterel.Common.Forms.Device
{
	partial class DevicePropertyPopup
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
			if (disposing && (components != null)) {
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
			this.deviceNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.deviceNameLabel = new System.Windows.Forms.Label();
			this.deviceTypeLabel = new System.Windows.Forms.Label();
			this.displayDeviceTypeLabel = new System.Windows.Forms.Label();
			this.displaySerialNumberLabel = new System.Windows.Forms.Label();
			this.serialNumberLabel = new System.Windows.Forms.Label();
			this.usePasswardLabel = new System.Windows.Forms.Label();
			this.useRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
			this.disuseRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
			this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.placeLabel = new System.Windows.Forms.Label();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.displaySizeLabel = new System.Windows.Forms.Label();
			this.countLabel = new System.Windows.Forms.Label();
			this.displayCountLabel = new System.Windows.Forms.Label();
			this.label = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.deviceIconPictureBox = new System.Windows.Forms.PictureBox();
			this.displayPlaceTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.coyoteLabel = new System.Windows.Forms.Label();
			this.coyoteMessageLabel = new System.Windows.Forms.Label();
			this.coyoteChangeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.dnh20Panel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
			this.ocrOnOffGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.clearUpdateTimeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.clearContactTimeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.folderOpenLinkLabel = new System.Windows.Forms.LinkLabel();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deviceIconPictureBox)).BeginInit();
			this.dnh20Panel.SuspendLayout();
			this.ocrOnOffGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Controls.Add(this.dnh20Panel);
			this.bottomPanel.Location = new System.Drawing.Point(0, 266);
			this.bottomPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 5);
			this.bottomPanel.Size = new System.Drawing.Size(458, 50);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.folderOpenLinkLabel);
			this.centerPanel.Controls.Add(this.displayPlaceTextBox);
			this.centerPanel.Controls.Add(this.label1);
			this.centerPanel.Controls.Add(this.label);
			this.centerPanel.Controls.Add(this.displayCountLabel);
			this.centerPanel.Controls.Add(this.displaySizeLabel);
			this.centerPanel.Controls.Add(this.countLabel);
			this.centerPanel.Controls.Add(this.sizeLabel);
			this.centerPanel.Controls.Add(this.placeLabel);
			this.centerPanel.Controls.Add(this.disuseRadioButton);
			this.centerPanel.Controls.Add(this.useRadioButton);
			this.centerPanel.Controls.Add(this.usePasswardLabel);
			this.centerPanel.Controls.Add(this.displaySerialNumberLabel);
			this.centerPanel.Controls.Add(this.displayDeviceTypeLabel);
			this.centerPanel.Controls.Add(this.deviceTypeLabel);
			this.centerPanel.Controls.Add(this.label2);
			this.centerPanel.Controls.Add(this.serialNumberLabel);
			this.centerPanel.Controls.Add(this.coyoteLabel);
			this.centerPanel.Controls.Add(this.coyoteMessageLabel);
			this.centerPanel.Controls.Add(this.coyoteChangeButton);
			this.centerPanel.Size = new System.Drawing.Size(458, 216);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.deviceIconPictureBox);
			this.topPanel.Controls.Add(this.deviceNameTextBox);
			this.topPanel.Controls.Add(this.deviceNameLabel);
			this.topPanel.Size = new System.Drawing.Size(458, 50);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new System.Drawing.Size(458, 316);
			// 
			// deviceNameTextBox
			// 
			this.deviceNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
			this.deviceNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.deviceNameTextBox.BackColor = System.Drawing.Color.White;
			this.deviceNameTextBox.ForeColor = System.Drawing.Color.Black;
			this.deviceNameTextBox.Location = new System.Drawing.Point(160, 13);
			this.deviceNameTextBox.MaxLength = 131071;
			this.deviceNameTextBox.Name = "deviceNameTextBox";
			this.deviceNameTextBox.Size = new System.Drawing.Size(261, 25);
			this.deviceNameTextBox.TabIndex = 1;
			this.deviceNameTextBox.TextChanged += new System.EventHandler(this.deviceNameTextBox_TextChanged);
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
			this.deviceNameLabel.Text = "デバイス名";
			// 
			// deviceTypeLabel
			// 
			this.deviceTypeLabel.AutoSize = true;
			this.deviceTypeLabel.Location = new System.Drawing.Point(51, 16);
			this.deviceTypeLabel.Name = "deviceTypeLabel";
			this.deviceTypeLabel.Size = new System.Drawing.Size(80, 18);
			this.deviceTypeLabel.TabIndex = 0;
			this.deviceTypeLabel.Text = "デバイス形式";
			// 
			// displayDeviceTypeLabel
			// 
			this.displayDeviceTypeLabel.AutoSize = true;
			this.displayDeviceTypeLabel.Location = new System.Drawing.Point(157, 16);
			this.displayDeviceTypeLabel.Name = "displayDeviceTypeLabel";
			this.displayDeviceTypeLabel.Size = new System.Drawing.Size(92, 18);
			this.displayDeviceTypeLabel.TabIndex = 1;
			this.displayDeviceTypeLabel.Text = "＊＊＊＊＊＊＊";
			// 
			// displaySerialNumberLabel
			// 
			this.displaySerialNumberLabel.AutoSize = true;
			this.displaySerialNumberLabel.Location = new System.Drawing.Point(157, 46);
			this.displaySerialNumberLabel.Name = "displaySerialNumberLabel";
			this.displaySerialNumberLabel.Size = new System.Drawing.Size(92, 18);
			this.displaySerialNumberLabel.TabIndex = 3;
			this.displaySerialNumberLabel.Text = "＊＊＊＊＊＊＊";
			// 
			// serialNumberLabel
			// 
			this.serialNumberLabel.AutoSize = true;
			this.serialNumberLabel.Location = new System.Drawing.Point(51, 46);
			this.serialNumberLabel.Name = "serialNumberLabel";
			this.serialNumberLabel.Size = new System.Drawing.Size(80, 18);
			this.serialNumberLabel.TabIndex = 2;
			this.serialNumberLabel.Text = "シリアル番号";
			// 
			// usePasswardLabel
			// 
			this.usePasswardLabel.AutoSize = true;
			this.usePasswardLabel.Location = new System.Drawing.Point(51, 76);
			this.usePasswardLabel.Name = "usePasswardLabel";
			this.usePasswardLabel.Size = new System.Drawing.Size(68, 18);
			this.usePasswardLabel.TabIndex = 4;
			this.usePasswardLabel.Text = "パスワード";
			// 
			// useRadioButton
			// 
			this.useRadioButton.AutoCheck = false;
			this.useRadioButton.Location = new System.Drawing.Point(160, 72);
			this.useRadioButton.Name = "useRadioButton";
			this.useRadioButton.Size = new System.Drawing.Size(113, 27);
			this.useRadioButton.TabIndex = 5;
			this.useRadioButton.Text = "使用する";
			this.useRadioButton.UseVisualStyleBackColor = true;
			// 
			// disuseRadioButton
			// 
			this.disuseRadioButton.AutoCheck = false;
			this.disuseRadioButton.Location = new System.Drawing.Point(279, 72);
			this.disuseRadioButton.Name = "disuseRadioButton";
			this.disuseRadioButton.Size = new System.Drawing.Size(113, 27);
			this.disuseRadioButton.TabIndex = 6;
			this.disuseRadioButton.Text = "使用しない";
			this.disuseRadioButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageIndex = 0;
			this.cancelButton.Location = new System.Drawing.Point(232, 5);
			this.cancelButton.MouseDownImage = null;
			this.cancelButton.MouseOverImage = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(150, 40);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.ImageIndex = 0;
			this.okButton.Location = new System.Drawing.Point(77, 5);
			this.okButton.MouseDownImage = null;
			this.okButton.MouseOverImage = null;
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(150, 40);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "O　K";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// placeLabel
			// 
			this.placeLabel.AutoSize = true;
			this.placeLabel.Location = new System.Drawing.Point(51, 118);
			this.placeLabel.Name = "placeLabel";
			this.placeLabel.Size = new System.Drawing.Size(32, 18);
			this.placeLabel.TabIndex = 11;
			this.placeLabel.Text = "場所";
			// 
			// sizeLabel
			// 
			this.sizeLabel.AutoSize = true;
			this.sizeLabel.Location = new System.Drawing.Point(51, 148);
			this.sizeLabel.Name = "sizeLabel";
			this.sizeLabel.Size = new System.Drawing.Size(44, 18);
			this.sizeLabel.TabIndex = 13;
			this.sizeLabel.Text = "サイズ";
			// 
			// displaySizeLabel
			// 
			this.displaySizeLabel.AutoSize = true;
			this.displaySizeLabel.Location = new System.Drawing.Point(157, 148);
			this.displaySizeLabel.Name = "displaySizeLabel";
			this.displaySizeLabel.Size = new System.Drawing.Size(56, 18);
			this.displaySizeLabel.TabIndex = 14;
			this.displaySizeLabel.Text = "＊＊＊＊";
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.Location = new System.Drawing.Point(51, 178);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new System.Drawing.Size(32, 18);
			this.countLabel.TabIndex = 16;
			this.countLabel.Text = "枚数";
			// 
			// displayCountLabel
			// 
			this.displayCountLabel.AutoSize = true;
			this.displayCountLabel.Location = new System.Drawing.Point(157, 178);
			this.displayCountLabel.Name = "displayCountLabel";
			this.displayCountLabel.Size = new System.Drawing.Size(56, 18);
			this.displayCountLabel.TabIndex = 17;
			this.displayCountLabel.Text = "＊＊＊＊";
			// 
			// label
			// 
			this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label.Location = new System.Drawing.Point(20, 5);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(418, 1);
			this.label.TabIndex = 21;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label1.Location = new System.Drawing.Point(16, 106);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(427, 1);
			this.label1.TabIndex = 22;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label2.Location = new System.Drawing.Point(16, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(427, 1);
			this.label2.TabIndex = 22;
			// 
			// deviceIconPictureBox
			// 
			this.deviceIconPictureBox.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dnh11;
			this.deviceIconPictureBox.Location = new System.Drawing.Point(21, 13);
			this.deviceIconPictureBox.Name = "deviceIconPictureBox";
			this.deviceIconPictureBox.Size = new System.Drawing.Size(24, 24);
			this.deviceIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.deviceIconPictureBox.TabIndex = 2;
			this.deviceIconPictureBox.TabStop = false;
			// 
			// displayPlaceTextBox
			// 
			this.displayPlaceTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
			this.displayPlaceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.displayPlaceTextBox.BackColor = System.Drawing.Color.Silver;
			this.displayPlaceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.displayPlaceTextBox.ForeColor = System.Drawing.Color.Black;
			this.displayPlaceTextBox.Location = new System.Drawing.Point(160, 115);
			this.displayPlaceTextBox.MaxLength = 131071;
			this.displayPlaceTextBox.Name = "displayPlaceTextBox";
			this.displayPlaceTextBox.ReadOnly = true;
			this.displayPlaceTextBox.Size = new System.Drawing.Size(261, 25);
			this.displayPlaceTextBox.TabIndex = 24;
			// 
			// coyoteLabel
			// 
			this.coyoteLabel.AutoSize = true;
			this.coyoteLabel.Location = new System.Drawing.Point(51, 46);
			this.coyoteLabel.Name = "coyoteLabel";
			this.coyoteLabel.Size = new System.Drawing.Size(80, 18);
			this.coyoteLabel.TabIndex = 25;
			this.coyoteLabel.Text = "振り分け設定";
			// 
			// coyoteMessageLabel
			// 
			this.coyoteMessageLabel.AutoSize = true;
			this.coyoteMessageLabel.Location = new System.Drawing.Point(157, 46);
			this.coyoteMessageLabel.Name = "coyoteMessageLabel";
			this.coyoteMessageLabel.Size = new System.Drawing.Size(44, 18);
			this.coyoteMessageLabel.TabIndex = 26;
			this.coyoteMessageLabel.Text = "未設定";
			// 
			// coyoteChangeButton
			// 
			this.coyoteChangeButton.ImageIndex = 0;
			this.coyoteChangeButton.Location = new System.Drawing.Point(160, 70);
			this.coyoteChangeButton.MouseDownImage = null;
			this.coyoteChangeButton.MouseOverImage = null;
			this.coyoteChangeButton.Name = "coyoteChangeButton";
			this.coyoteChangeButton.Size = new System.Drawing.Size(75, 33);
			this.coyoteChangeButton.TabIndex = 27;
			this.coyoteChangeButton.Text = "変更";
			this.coyoteChangeButton.UseVisualStyleBackColor = true;
			this.coyoteChangeButton.Click += new System.EventHandler(this.coyoteChangeButton_Click);
			// 
			// dnh20Panel
			// 
			this.dnh20Panel.Controls.Add(this.ocrOnOffGroupBox);
			this.dnh20Panel.Controls.Add(this.label4);
			this.dnh20Panel.Controls.Add(this.label5);
			this.dnh20Panel.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
			this.dnh20Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.dnh20Panel.Location = new System.Drawing.Point(20, 0);
			this.dnh20Panel.Name = "dnh20Panel";
			this.dnh20Panel.Size = new System.Drawing.Size(418, 103);
			this.dnh20Panel.TabIndex = 0;
			this.dnh20Panel.Visible = false;
			// 
			// ocrOnOffGroupBox
			// 
			this.ocrOnOffGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
			this.ocrOnOffGroupBox.Controls.Add(this.label7);
			this.ocrOnOffGroupBox.Controls.Add(this.label6);
			this.ocrOnOffGroupBox.Controls.Add(this.clearUpdateTimeButton);
			this.ocrOnOffGroupBox.Controls.Add(this.clearContactTimeButton);
			this.ocrOnOffGroupBox.ForeColor = System.Drawing.Color.White;
			this.ocrOnOffGroupBox.Location = new System.Drawing.Point(129, 0);
			this.ocrOnOffGroupBox.Name = "ocrOnOffGroupBox";
			this.ocrOnOffGroupBox.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
			this.ocrOnOffGroupBox.Size = new System.Drawing.Size(253, 90);
			this.ocrOnOffGroupBox.TabIndex = 25;
			this.ocrOnOffGroupBox.TabStop = false;
			this.ocrOnOffGroupBox.Text = "カスタム表示の履歴";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(19, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 18);
			this.label7.TabIndex = 20;
			this.label7.Text = "閲覧日順";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(19, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, 18);
			this.label6.TabIndex = 20;
			this.label6.Text = "会った日順";
			// 
			// clearUpdateTimeButton
			// 
			this.clearUpdateTimeButton.ImageIndex = 0;
			this.clearUpdateTimeButton.Location = new System.Drawing.Point(137, 51);
			this.clearUpdateTimeButton.MouseDownImage = null;
			this.clearUpdateTimeButton.MouseOverImage = null;
			this.clearUpdateTimeButton.Name = "clearUpdateTimeButton";
			this.clearUpdateTimeButton.Size = new System.Drawing.Size(100, 33);
			this.clearUpdateTimeButton.TabIndex = 1;
			this.clearUpdateTimeButton.Text = "クリア";
			this.clearUpdateTimeButton.UseVisualStyleBackColor = true;
			this.clearUpdateTimeButton.Click += new System.EventHandler(this.clearUpdateTimeButton_Click);
			// 
			// clearContactTimeButton
			// 
			this.clearContactTimeButton.ImageIndex = 0;
			this.clearContactTimeButton.Location = new System.Drawing.Point(137, 17);
			this.clearContactTimeButton.MouseDownImage = null;
			this.clearContactTimeButton.MouseOverImage = null;
			this.clearContactTimeButton.Name = "clearContactTimeButton";
			this.clearContactTimeButton.Size = new System.Drawing.Size(100, 33);
			this.clearContactTimeButton.TabIndex = 0;
			this.clearContactTimeButton.Text = "クリア";
			this.clearContactTimeButton.UseVisualStyleBackColor = true;
			this.clearContactTimeButton.Click += new System.EventHandler(this.clearContactTimeButton_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label4.Location = new System.Drawing.Point(0, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(418, 1);
			this.label4.TabIndex = 23;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(31, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(61, 36);
			this.label5.TabIndex = 24;
			this.label5.Text = "DNH20の\r\n共通設定";
			// 
			// folderOpenLinkLabel
			// 
			this.folderOpenLinkLabel.ActiveLinkColor = System.Drawing.Color.White;
			this.folderOpenLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.folderOpenLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.folderOpenLinkLabel.LinkColor = System.Drawing.Color.White;
			this.folderOpenLinkLabel.Location = new System.Drawing.Point(423, 117);
			this.folderOpenLinkLabel.Name = "folderOpenLinkLabel";
			this.folderOpenLinkLabel.Size = new System.Drawing.Size(20, 20);
			this.folderOpenLinkLabel.TabIndex = 30;
			this.folderOpenLinkLabel.TabStop = true;
			this.folderOpenLinkLabel.Text = "　";
			this.folderOpenLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.folderOpenLinkLabel.VisitedLinkColor = System.Drawing.Color.White;
			this.folderOpenLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.folderOpenLinkLabel_LinkClicked);
			this.folderOpenLinkLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.folderOpenLinkLabel_Paint);
			// 
			// DevicePropertyPopup
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(464, 345);
			this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
			this.Name = "DevicePropertyPopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "デバイスのプロパティ";
			this.Load += new System.EventHandler(this.DevicePropertyPopup_Load);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.ClientAreaPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.deviceIconPictureBox)).EndInit();
			this.dnh20Panel.ResumeLayout(false);
			this.dnh20Panel.PerformLayout();
			this.ocrOnOffGroupBox.ResumeLayout(false);
			this.ocrOnOffGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private LansaNo.Briterel.Common.Windows.Forms.STextBox deviceNameTextBox;
		private System.Windows.Forms.Label deviceNameLabel;
		private System.Windows.Forms.Label displayDeviceTypeLabel;
		private System.Windows.Forms.Label deviceTypeLabel;
		private System.Windows.Forms.Label displaySerialNumberLabel;
		private System.Windows.Forms.Label serialNumberLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SRadioButton disuseRadioButton;
		private LansaNo.Briterel.Common.Windows.Forms.SRadioButton useRadioButton;
		private System.Windows.Forms.Label usePasswardLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
		private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
		private System.Windows.Forms.Label displayCountLabel;
		private System.Windows.Forms.Label displaySizeLabel;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.Label sizeLabel;
		private System.Windows.Forms.Label placeLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.PictureBox deviceIconPictureBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox displayPlaceTextBox;
		private System.Windows.Forms.Label coyoteMessageLabel;
		private System.Windows.Forms.Label coyoteLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SButton coyoteChangeButton;
		private LansaNo.Briterel.Common.Windows.Forms.SPanel dnh20Panel;
		private LansaNo.Briterel.Common.Windows.Forms.SGroupBox ocrOnOffGroupBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private LansaNo.Briterel.Common.Windows.Forms.SButton clearUpdateTimeButton;
		private LansaNo.Briterel.Common.Windows.Forms.SButton clearContactTimeButton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.LinkLabel folderOpenLinkLabel;
	}
}
