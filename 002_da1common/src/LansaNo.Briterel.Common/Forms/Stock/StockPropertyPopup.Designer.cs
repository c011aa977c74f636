namespace LansaNo.Briterel.Common.Forms.Stock
{
    partial class StockPropertyPopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stockNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.stockNameLabel = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.displayDeviceTypeLabel = new System.Windows.Forms.Label();
            this.displaySerialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.usePasswardLabel = new System.Windows.Forms.Label();
            this.useRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.disuseRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.inputPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.inputPasswordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.placeLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.displaySizeLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.displayCountLabel = new System.Windows.Forms.Label();
            this.createDateLabel = new System.Windows.Forms.Label();
            this.updateLabel = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stockIcon = new System.Windows.Forms.PictureBox();
            this.displayCreationTimeLabel = new System.Windows.Forms.Label();
            this.displayLastWriteTimeLabel = new System.Windows.Forms.Label();
            this.displayPlaceText = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.passwordChangeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.passwordVisibleCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.coyoteChangeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.coyoteLabel = new System.Windows.Forms.Label();
            this.coyoteMessageLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dnh20Panel = new LansaNo.Briterel.Common.Windows.Forms.SPanel();
            this.ocrOnOffGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.clearUpdateTimeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.clearContactTimeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.referenceButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.useDropboxCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.folderOpenLinkLabel = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stockIcon)).BeginInit();
            this.dnh20Panel.SuspendLayout();
            this.ocrOnOffGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.dnh20Panel);
            this.bottomPanel.Controls.Add(this.label2);
            this.bottomPanel.Location = new System.Drawing.Point(0, 293);
            this.bottomPanel.Size = new System.Drawing.Size(533, 55);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.folderOpenLinkLabel);
            this.centerPanel.Controls.Add(this.useDropboxCheckBox);
            this.centerPanel.Controls.Add(this.referenceButton);
            this.centerPanel.Controls.Add(this.passwordVisibleCheckBox);
            this.centerPanel.Controls.Add(this.passwordChangeButton);
            this.centerPanel.Controls.Add(this.displayPlaceText);
            this.centerPanel.Controls.Add(this.label3);
            this.centerPanel.Controls.Add(this.label1);
            this.centerPanel.Controls.Add(this.label);
            this.centerPanel.Controls.Add(this.displayLastWriteTimeLabel);
            this.centerPanel.Controls.Add(this.displayCreationTimeLabel);
            this.centerPanel.Controls.Add(this.displayCountLabel);
            this.centerPanel.Controls.Add(this.displaySizeLabel);
            this.centerPanel.Controls.Add(this.updateLabel);
            this.centerPanel.Controls.Add(this.createDateLabel);
            this.centerPanel.Controls.Add(this.countLabel);
            this.centerPanel.Controls.Add(this.sizeLabel);
            this.centerPanel.Controls.Add(this.placeLabel);
            this.centerPanel.Controls.Add(this.confirmPasswordTextBox);
            this.centerPanel.Controls.Add(this.confirmPasswordLabel);
            this.centerPanel.Controls.Add(this.inputPasswordTextBox);
            this.centerPanel.Controls.Add(this.inputPasswordLabel);
            this.centerPanel.Controls.Add(this.disuseRadioButton);
            this.centerPanel.Controls.Add(this.useRadioButton);
            this.centerPanel.Controls.Add(this.usePasswardLabel);
            this.centerPanel.Controls.Add(this.displaySerialNumberLabel);
            this.centerPanel.Controls.Add(this.serialNumberLabel);
            this.centerPanel.Controls.Add(this.displayDeviceTypeLabel);
            this.centerPanel.Controls.Add(this.deviceTypeLabel);
            this.centerPanel.Controls.Add(this.coyoteChangeButton);
            this.centerPanel.Controls.Add(this.coyoteMessageLabel);
            this.centerPanel.Controls.Add(this.coyoteLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 43);
            this.centerPanel.Size = new System.Drawing.Size(533, 250);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.stockIcon);
            this.topPanel.Controls.Add(this.stockNameTextBox);
            this.topPanel.Controls.Add(this.stockNameLabel);
            this.topPanel.Size = new System.Drawing.Size(533, 43);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(533, 348);
            // 
            // stockNameTextBox
            // 
            this.stockNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.stockNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stockNameTextBox.BackColor = System.Drawing.Color.White;
            this.stockNameTextBox.ForeColor = System.Drawing.Color.Black;
            this.stockNameTextBox.Location = new System.Drawing.Point(149, 12);
            this.stockNameTextBox.MaxLength = 161;
            this.stockNameTextBox.Name = "stockNameTextBox";
            this.stockNameTextBox.ShiftJisMaxLength = 80;
            this.stockNameTextBox.Size = new System.Drawing.Size(345, 25);
            this.stockNameTextBox.TabIndex = 1;
            this.stockNameTextBox.TextChanged += new System.EventHandler(this.stockNameTextBox_TextChanged);
            // 
            // stockNameLabel
            // 
            this.stockNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stockNameLabel.AutoSize = true;
            this.stockNameLabel.Location = new System.Drawing.Point(60, 15);
            this.stockNameLabel.Name = "stockNameLabel";
            this.stockNameLabel.Size = new System.Drawing.Size(68, 18);
            this.stockNameLabel.TabIndex = 0;
            this.stockNameLabel.Text = "ストック名";
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.AutoSize = true;
            this.deviceTypeLabel.Location = new System.Drawing.Point(27, 15);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(80, 18);
            this.deviceTypeLabel.TabIndex = 1;
            this.deviceTypeLabel.Text = "デバイス形式";
            // 
            // displayDeviceTypeLabel
            // 
            this.displayDeviceTypeLabel.AutoSize = true;
            this.displayDeviceTypeLabel.Location = new System.Drawing.Point(149, 15);
            this.displayDeviceTypeLabel.Name = "displayDeviceTypeLabel";
            this.displayDeviceTypeLabel.Size = new System.Drawing.Size(92, 18);
            this.displayDeviceTypeLabel.TabIndex = 2;
            this.displayDeviceTypeLabel.Text = "＊＊＊＊＊＊＊";
            // 
            // displaySerialNumberLabel
            // 
            this.displaySerialNumberLabel.AutoSize = true;
            this.displaySerialNumberLabel.Location = new System.Drawing.Point(149, 43);
            this.displaySerialNumberLabel.Name = "displaySerialNumberLabel";
            this.displaySerialNumberLabel.Size = new System.Drawing.Size(92, 18);
            this.displaySerialNumberLabel.TabIndex = 4;
            this.displaySerialNumberLabel.Text = "＊＊＊＊＊＊＊";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(27, 43);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(80, 18);
            this.serialNumberLabel.TabIndex = 3;
            this.serialNumberLabel.Text = "シリアル番号";
            // 
            // usePasswardLabel
            // 
            this.usePasswardLabel.AutoSize = true;
            this.usePasswardLabel.Location = new System.Drawing.Point(27, 71);
            this.usePasswardLabel.Name = "usePasswardLabel";
            this.usePasswardLabel.Size = new System.Drawing.Size(68, 18);
            this.usePasswardLabel.TabIndex = 5;
            this.usePasswardLabel.Text = "パスワード";
            // 
            // useRadioButton
            // 
            this.useRadioButton.Location = new System.Drawing.Point(152, 67);
            this.useRadioButton.Name = "useRadioButton";
            this.useRadioButton.Size = new System.Drawing.Size(89, 27);
            this.useRadioButton.TabIndex = 6;
            this.useRadioButton.TabStop = true;
            this.useRadioButton.Text = "使用する";
            this.useRadioButton.UseVisualStyleBackColor = true;
            this.useRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // disuseRadioButton
            // 
            this.disuseRadioButton.Location = new System.Drawing.Point(247, 67);
            this.disuseRadioButton.Name = "disuseRadioButton";
            this.disuseRadioButton.Size = new System.Drawing.Size(103, 27);
            this.disuseRadioButton.TabIndex = 7;
            this.disuseRadioButton.TabStop = true;
            this.disuseRadioButton.Text = "使用しない";
            this.disuseRadioButton.UseVisualStyleBackColor = true;
            this.disuseRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(265, 10);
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
            this.okButton.Location = new System.Drawing.Point(112, 10);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // inputPasswordTextBox
            // 
            this.inputPasswordTextBox.BackColor = System.Drawing.Color.White;
            this.inputPasswordTextBox.ForeColor = System.Drawing.Color.Black;
            this.inputPasswordTextBox.Location = new System.Drawing.Point(149, 97);
            this.inputPasswordTextBox.MaxLength = 33;
            this.inputPasswordTextBox.Name = "inputPasswordTextBox";
            this.inputPasswordTextBox.PasswordChar = '●';
            this.inputPasswordTextBox.ShiftJisMaxLength = 16;
            this.inputPasswordTextBox.Size = new System.Drawing.Size(253, 25);
            this.inputPasswordTextBox.TabIndex = 10;
            this.inputPasswordTextBox.Visible = false;
            this.inputPasswordTextBox.TextChanged += new System.EventHandler(this.passwardTextBox_TextChanged);
            // 
            // inputPasswordLabel
            // 
            this.inputPasswordLabel.AutoSize = true;
            this.inputPasswordLabel.Location = new System.Drawing.Point(62, 101);
            this.inputPasswordLabel.Name = "inputPasswordLabel";
            this.inputPasswordLabel.Size = new System.Drawing.Size(68, 18);
            this.inputPasswordLabel.TabIndex = 9;
            this.inputPasswordLabel.Text = "パスワード";
            this.inputPasswordLabel.Visible = false;
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.BackColor = System.Drawing.Color.White;
            this.confirmPasswordTextBox.ForeColor = System.Drawing.Color.Black;
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(149, 130);
            this.confirmPasswordTextBox.MaxLength = 33;
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.PasswordChar = '●';
            this.confirmPasswordTextBox.ShiftJisMaxLength = 16;
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(253, 25);
            this.confirmPasswordTextBox.TabIndex = 12;
            this.confirmPasswordTextBox.Visible = false;
            this.confirmPasswordTextBox.TextChanged += new System.EventHandler(this.passwardTextBox_TextChanged);
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(62, 134);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(44, 18);
            this.confirmPasswordLabel.TabIndex = 11;
            this.confirmPasswordLabel.Text = "確認用";
            this.confirmPasswordLabel.Visible = false;
            // 
            // placeLabel
            // 
            this.placeLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.placeLabel.AutoSize = true;
            this.placeLabel.Location = new System.Drawing.Point(27, 109);
            this.placeLabel.Name = "placeLabel";
            this.placeLabel.Size = new System.Drawing.Size(32, 18);
            this.placeLabel.TabIndex = 14;
            this.placeLabel.Text = "場所";
            // 
            // sizeLabel
            // 
            this.sizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(27, 137);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(44, 18);
            this.sizeLabel.TabIndex = 13;
            this.sizeLabel.Text = "サイズ";
            // 
            // displaySizeLabel
            // 
            this.displaySizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.displaySizeLabel.AutoSize = true;
            this.displaySizeLabel.Location = new System.Drawing.Point(149, 137);
            this.displaySizeLabel.Name = "displaySizeLabel";
            this.displaySizeLabel.Size = new System.Drawing.Size(56, 18);
            this.displaySizeLabel.TabIndex = 14;
            this.displaySizeLabel.Text = "＊＊＊＊";
            this.displaySizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // countLabel
            // 
            this.countLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new System.Drawing.Point(27, 165);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(32, 18);
            this.countLabel.TabIndex = 16;
            this.countLabel.Text = "枚数";
            // 
            // displayCountLabel
            // 
            this.displayCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.displayCountLabel.AutoSize = true;
            this.displayCountLabel.Location = new System.Drawing.Point(149, 165);
            this.displayCountLabel.Name = "displayCountLabel";
            this.displayCountLabel.Size = new System.Drawing.Size(56, 18);
            this.displayCountLabel.TabIndex = 17;
            this.displayCountLabel.Text = "＊＊＊＊";
            this.displayCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // createDateLabel
            // 
            this.createDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.createDateLabel.AutoSize = true;
            this.createDateLabel.Location = new System.Drawing.Point(27, 201);
            this.createDateLabel.Name = "createDateLabel";
            this.createDateLabel.Size = new System.Drawing.Size(56, 18);
            this.createDateLabel.TabIndex = 19;
            this.createDateLabel.Text = "作成日時";
            // 
            // updateLabel
            // 
            this.updateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.updateLabel.AutoSize = true;
            this.updateLabel.Location = new System.Drawing.Point(27, 226);
            this.updateLabel.Name = "updateLabel";
            this.updateLabel.Size = new System.Drawing.Size(56, 18);
            this.updateLabel.TabIndex = 20;
            this.updateLabel.Text = "更新日時";
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label.Dock = System.Windows.Forms.DockStyle.Top;
            this.label.Location = new System.Drawing.Point(20, 5);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(493, 1);
            this.label.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(20, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(493, 1);
            this.label1.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(20, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(493, 1);
            this.label2.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Location = new System.Drawing.Point(20, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(493, 1);
            this.label3.TabIndex = 23;
            // 
            // stockIcon
            // 
            this.stockIcon.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dnh11;
            this.stockIcon.Location = new System.Drawing.Point(27, 8);
            this.stockIcon.Name = "stockIcon";
            this.stockIcon.Size = new System.Drawing.Size(32, 32);
            this.stockIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.stockIcon.TabIndex = 2;
            this.stockIcon.TabStop = false;
            // 
            // displayCreationTimeLabel
            // 
            this.displayCreationTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displayCreationTimeLabel.AutoSize = true;
            this.displayCreationTimeLabel.Location = new System.Drawing.Point(149, 201);
            this.displayCreationTimeLabel.Name = "displayCreationTimeLabel";
            this.displayCreationTimeLabel.Size = new System.Drawing.Size(114, 18);
            this.displayCreationTimeLabel.TabIndex = 17;
            this.displayCreationTimeLabel.Text = "YYYY年MM月DD日";
            // 
            // displayLastWriteTimeLabel
            // 
            this.displayLastWriteTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displayLastWriteTimeLabel.AutoSize = true;
            this.displayLastWriteTimeLabel.Location = new System.Drawing.Point(149, 226);
            this.displayLastWriteTimeLabel.Name = "displayLastWriteTimeLabel";
            this.displayLastWriteTimeLabel.Size = new System.Drawing.Size(114, 18);
            this.displayLastWriteTimeLabel.TabIndex = 17;
            this.displayLastWriteTimeLabel.Text = "YYYY年MM月DD日";
            // 
            // displayPlaceText
            // 
            this.displayPlaceText.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
            this.displayPlaceText.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.displayPlaceText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.displayPlaceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.displayPlaceText.ForeColor = System.Drawing.Color.White;
            this.displayPlaceText.Location = new System.Drawing.Point(149, 106);
            this.displayPlaceText.MaxLength = 131071;
            this.displayPlaceText.Name = "displayPlaceText";
            this.displayPlaceText.ReadOnly = true;
            this.displayPlaceText.Size = new System.Drawing.Size(345, 25);
            this.displayPlaceText.TabIndex = 24;
            this.displayPlaceText.TabStop = false;
            this.displayPlaceText.TextChanged += new System.EventHandler(this.stockNameTextBox_TextChanged);
            // 
            // passwordChangeButton
            // 
            this.passwordChangeButton.ImageIndex = 0;
            this.passwordChangeButton.Location = new System.Drawing.Point(352, 63);
            this.passwordChangeButton.MouseDownImage = null;
            this.passwordChangeButton.MouseOverImage = null;
            this.passwordChangeButton.Name = "passwordChangeButton";
            this.passwordChangeButton.Size = new System.Drawing.Size(142, 33);
            this.passwordChangeButton.TabIndex = 8;
            this.passwordChangeButton.Tag = "0";
            this.passwordChangeButton.Text = "パスワード変更";
            this.passwordChangeButton.UseVisualStyleBackColor = true;
            this.passwordChangeButton.Click += new System.EventHandler(this.passwordChangeButton_Click);
            // 
            // passwordVisibleCheckBox
            // 
            this.passwordVisibleCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.passwordVisibleCheckBox.Location = new System.Drawing.Point(149, 160);
            this.passwordVisibleCheckBox.Name = "passwordVisibleCheckBox";
            this.passwordVisibleCheckBox.Size = new System.Drawing.Size(187, 22);
            this.passwordVisibleCheckBox.TabIndex = 13;
            this.passwordVisibleCheckBox.Text = "パスワードを表示する";
            this.passwordVisibleCheckBox.UseVisualStyleBackColor = true;
            this.passwordVisibleCheckBox.Visible = false;
            this.passwordVisibleCheckBox.CheckedChanged += new System.EventHandler(this.passwordVisibleCheckBox_CheckedChanged);
            // 
            // coyoteChangeButton
            // 
            this.coyoteChangeButton.ImageIndex = 0;
            this.coyoteChangeButton.Location = new System.Drawing.Point(149, 63);
            this.coyoteChangeButton.MouseDownImage = null;
            this.coyoteChangeButton.MouseOverImage = null;
            this.coyoteChangeButton.Name = "coyoteChangeButton";
            this.coyoteChangeButton.Size = new System.Drawing.Size(75, 33);
            this.coyoteChangeButton.TabIndex = 25;
            this.coyoteChangeButton.Text = "変更";
            this.coyoteChangeButton.UseVisualStyleBackColor = true;
            this.coyoteChangeButton.Click += new System.EventHandler(this.coyoteChangeButton_Click);
            // 
            // coyoteLabel
            // 
            this.coyoteLabel.AutoSize = true;
            this.coyoteLabel.Location = new System.Drawing.Point(27, 43);
            this.coyoteLabel.Name = "coyoteLabel";
            this.coyoteLabel.Size = new System.Drawing.Size(80, 18);
            this.coyoteLabel.TabIndex = 26;
            this.coyoteLabel.Text = "振り分け設定";
            // 
            // coyoteMessageLabel
            // 
            this.coyoteMessageLabel.AutoSize = true;
            this.coyoteMessageLabel.Location = new System.Drawing.Point(149, 43);
            this.coyoteMessageLabel.Name = "coyoteMessageLabel";
            this.coyoteMessageLabel.Size = new System.Drawing.Size(44, 18);
            this.coyoteMessageLabel.TabIndex = 26;
            this.coyoteMessageLabel.Text = "未設定";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Location = new System.Drawing.Point(0, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(493, 1);
            this.label4.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 36);
            this.label5.TabIndex = 24;
            this.label5.Text = "DNH20の\r\n共通設定";
            // 
            // dnh20Panel
            // 
            this.dnh20Panel.Controls.Add(this.ocrOnOffGroupBox);
            this.dnh20Panel.Controls.Add(this.label4);
            this.dnh20Panel.Controls.Add(this.label5);
            this.dnh20Panel.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.dnh20Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dnh20Panel.Location = new System.Drawing.Point(20, 6);
            this.dnh20Panel.Name = "dnh20Panel";
            this.dnh20Panel.Size = new System.Drawing.Size(493, 110);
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
            this.ocrOnOffGroupBox.Location = new System.Drawing.Point(129, 10);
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
            // referenceButton
            // 
            this.referenceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.referenceButton.ImageIndex = 0;
            this.referenceButton.Location = new System.Drawing.Point(454, 102);
            this.referenceButton.MouseDownImage = null;
            this.referenceButton.MouseOverImage = null;
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(40, 30);
            this.referenceButton.TabIndex = 27;
            this.referenceButton.Text = "...";
            this.referenceButton.UseVisualStyleBackColor = true;
            this.referenceButton.Visible = false;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // useDropboxCheckBox
            // 
            this.useDropboxCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.useDropboxCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.useDropboxCheckBox.AutoSize = true;
            this.useDropboxCheckBox.Location = new System.Drawing.Point(149, 102);
            this.useDropboxCheckBox.Name = "useDropboxCheckBox";
            this.useDropboxCheckBox.Size = new System.Drawing.Size(151, 28);
            this.useDropboxCheckBox.TabIndex = 28;
            this.useDropboxCheckBox.Text = "Dropboxを利用する";
            this.useDropboxCheckBox.UseVisualStyleBackColor = true;
            this.useDropboxCheckBox.Visible = false;
            // 
            // folderOpenLinkLabel
            // 
            this.folderOpenLinkLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.folderOpenLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.folderOpenLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.folderOpenLinkLabel.LinkColor = System.Drawing.Color.White;
            this.folderOpenLinkLabel.Location = new System.Drawing.Point(494, 108);
            this.folderOpenLinkLabel.Name = "folderOpenLinkLabel";
            this.folderOpenLinkLabel.Size = new System.Drawing.Size(20, 20);
            this.folderOpenLinkLabel.TabIndex = 29;
            this.folderOpenLinkLabel.TabStop = true;
            this.folderOpenLinkLabel.Text = "　";
            this.folderOpenLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.folderOpenLinkLabel, "フォルダを開きます。");
            this.folderOpenLinkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.folderOpenLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.folderOpenLinkLabel_LinkClicked);
            this.folderOpenLinkLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.folderOpenLinkLabel_Paint);
            // 
            // StockPropertyPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(539, 377);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "StockPropertyPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ストックのプロパティ";
            this.Load += new System.EventHandler(this.StockPropertyPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stockIcon)).EndInit();
            this.dnh20Panel.ResumeLayout(false);
            this.dnh20Panel.PerformLayout();
            this.ocrOnOffGroupBox.ResumeLayout(false);
            this.ocrOnOffGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LansaNo.Briterel.Common.Windows.Forms.STextBox stockNameTextBox;
        private System.Windows.Forms.Label stockNameLabel;
        private System.Windows.Forms.Label displayDeviceTypeLabel;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label displaySerialNumberLabel;
        private System.Windows.Forms.Label serialNumberLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton disuseRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton useRadioButton;
        private System.Windows.Forms.Label usePasswardLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox confirmPasswordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox inputPasswordTextBox;
        private System.Windows.Forms.Label inputPasswordLabel;
        private System.Windows.Forms.Label displayCountLabel;
        private System.Windows.Forms.Label displaySizeLabel;
        private System.Windows.Forms.Label updateLabel;
        private System.Windows.Forms.Label createDateLabel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label placeLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox stockIcon;
        private System.Windows.Forms.Label displayLastWriteTimeLabel;
        private System.Windows.Forms.Label displayCreationTimeLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox displayPlaceText;
        private LansaNo.Briterel.Common.Windows.Forms.SButton passwordChangeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox passwordVisibleCheckBox;
        private System.Windows.Forms.Label coyoteMessageLabel;
        private System.Windows.Forms.Label coyoteLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton coyoteChangeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SPanel dnh20Panel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox ocrOnOffGroupBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private LansaNo.Briterel.Common.Windows.Forms.SButton clearUpdateTimeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton clearContactTimeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton referenceButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox useDropboxCheckBox;
        private System.Windows.Forms.LinkLabel folderOpenLinkLabel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
