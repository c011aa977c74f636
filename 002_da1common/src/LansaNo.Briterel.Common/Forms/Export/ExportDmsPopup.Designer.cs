namespace LansaNo.Briterel.Common.Forms.Export
{
    partial class ExportDmsPopup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox fileNameTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox saveDirTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox passwordTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox confirmTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton referenceButton;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel separatorLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton tutorialButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox usePasswordCheckBox;
        private System.Windows.Forms.Timer formResizeTimer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton2;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton2;
        private System.Windows.Forms.Label cautionMessageLabel;
        private System.Windows.Forms.Label devideMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SLabel underLineLabel;
        private System.Windows.Forms.Label totalCountTitleLabel;
        private System.Windows.Forms.Label devideCountTitleLabel;
        private System.Windows.Forms.Label afterDevideTitleLabel;
        private System.Windows.Forms.Label afterDevideCountLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox devideCountTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox totalCountTextBox;
        private System.Windows.Forms.Label devideCountUnitLabel;
        private System.Windows.Forms.Label totalCountUnitLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView dataGridView;
        private System.Windows.Forms.Timer changePanelTimer;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardCountColumn;
        private System.Windows.Forms.BindingSource fileDataBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardCountDataGridViewTextBoxColumn;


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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle cardCountColumnCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fileNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.saveDirTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.passwordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.confirmTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.referenceButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.separatorLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.tutorialButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.usePasswordCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.formResizeTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.dataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.fileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.underLineLabel = new LansaNo.Briterel.Common.Windows.Forms.SLabel();
            this.totalCountTitleLabel = new System.Windows.Forms.Label();
            this.devideCountTitleLabel = new System.Windows.Forms.Label();
            this.afterDevideTitleLabel = new System.Windows.Forms.Label();
            this.afterDevideCountLabel = new System.Windows.Forms.Label();
            this.devideCountTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.totalCountTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.devideCountUnitLabel = new System.Windows.Forms.Label();
            this.totalCountUnitLabel = new System.Windows.Forms.Label();
            this.cancelButton2 = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton2 = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cautionMessageLabel = new System.Windows.Forms.Label();
            this.devideMessageLabel = new System.Windows.Forms.Label();
            this.changePanelTimer = new System.Windows.Forms.Timer(this.components);
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.dataGridViewScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 211);
            this.bottomPanel.Size = new System.Drawing.Size(354, 0);
            this.bottomPanel.Visible = false;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.panel2);
            this.centerPanel.Controls.Add(this.panel1);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(354, 211);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(354, 0);
            this.topPanel.Visible = false;
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(354, 211);
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FileName;
            this.fileNameTextBox.ForeColor = System.Drawing.Color.DarkGray;
            this.fileNameTextBox.Location = new System.Drawing.Point(30, 40);
            this.fileNameTextBox.MaxLength = 131071;
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(300, 25);
            this.fileNameTextBox.TabIndex = 2;
            this.fileNameTextBox.Tag = "ファイル名";
            this.fileNameTextBox.Text = "ファイル名";
            this.fileNameTextBox.TextChanged += new System.EventHandler(this.panel1TextBox_TextChanged);
            // 
            // saveDirTextBox
            // 
            this.saveDirTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
            this.saveDirTextBox.ForeColor = System.Drawing.Color.DarkGray;
            this.saveDirTextBox.Location = new System.Drawing.Point(30, 10);
            this.saveDirTextBox.MaxLength = 131071;
            this.saveDirTextBox.Name = "saveDirTextBox";
            this.saveDirTextBox.Size = new System.Drawing.Size(264, 25);
            this.saveDirTextBox.TabIndex = 0;
            this.saveDirTextBox.Tag = "保存場所";
            this.saveDirTextBox.Text = "保存場所";
            this.saveDirTextBox.TextChanged += new System.EventHandler(this.panel1TextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.passwordTextBox.ForeColor = System.Drawing.Color.DarkGray;
            this.passwordTextBox.Location = new System.Drawing.Point(40, 110);
            this.passwordTextBox.MaxLength = 33;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.ShiftJisMaxLength = 16;
            this.passwordTextBox.Size = new System.Drawing.Size(280, 25);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.Tag = "パスワード";
            this.passwordTextBox.Text = "パスワード";
            this.passwordTextBox.Visible = false;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.panel1TextBox_TextChanged);
            // 
            // confirmTextBox
            // 
            this.confirmTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.confirmTextBox.ForeColor = System.Drawing.Color.DarkGray;
            this.confirmTextBox.Location = new System.Drawing.Point(40, 150);
            this.confirmTextBox.MaxLength = 33;
            this.confirmTextBox.Name = "confirmTextBox";
            this.confirmTextBox.ShiftJisMaxLength = 16;
            this.confirmTextBox.Size = new System.Drawing.Size(280, 25);
            this.confirmTextBox.TabIndex = 5;
            this.confirmTextBox.Tag = "確認用";
            this.confirmTextBox.Text = "確認用";
            this.confirmTextBox.Visible = false;
            this.confirmTextBox.TextChanged += new System.EventHandler(this.panel1TextBox_TextChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(27, 115);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(306, 36);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "書き出し";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // referenceButton
            // 
            this.referenceButton.ImageIndex = 0;
            this.referenceButton.Location = new System.Drawing.Point(300, 6);
            this.referenceButton.MouseDownImage = null;
            this.referenceButton.MouseOverImage = null;
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(40, 32);
            this.referenceButton.TabIndex = 1;
            this.referenceButton.Text = "...";
            this.referenceButton.UseVisualStyleBackColor = true;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // separatorLabel
            // 
            this.separatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.separatorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.separatorLabel.Location = new System.Drawing.Point(20, 161);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(320, 1);
            this.separatorLabel.TabIndex = 12;
            // 
            // tutorialButton
            // 
            this.tutorialButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tutorialButton.ImageIndex = 0;
            this.tutorialButton.Location = new System.Drawing.Point(27, 173);
            this.tutorialButton.MouseDownImage = null;
            this.tutorialButton.MouseOverImage = null;
            this.tutorialButton.Name = "tutorialButton";
            this.tutorialButton.Size = new System.Drawing.Size(306, 36);
            this.tutorialButton.TabIndex = 8;
            this.tutorialButton.Text = "DA-1モバイルとの連携　ヘルプ";
            this.tutorialButton.UseVisualStyleBackColor = true;
            this.tutorialButton.Click += new System.EventHandler(this.tutorialButton_Click);
            // 
            // usePasswordCheckBox
            // 
            this.usePasswordCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.usePasswordCheckBox.AutoSize = true;
            this.usePasswordCheckBox.Location = new System.Drawing.Point(30, 80);
            this.usePasswordCheckBox.Name = "usePasswordCheckBox";
            this.usePasswordCheckBox.Size = new System.Drawing.Size(294, 28);
            this.usePasswordCheckBox.TabIndex = 3;
            this.usePasswordCheckBox.Text = "モバイルデータにパスワードを付けて保護する";
            this.usePasswordCheckBox.UseVisualStyleBackColor = true;
            this.usePasswordCheckBox.CheckedChanged += new System.EventHandler(this.usePasswordCheckBox_CheckedChanged);
            // 
            // formResizeTimer
            // 
            this.formResizeTimer.Interval = 10;
            this.formResizeTimer.Tick += new System.EventHandler(this.formResizeTimer_Tick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.usePasswordCheckBox);
            this.panel1.Controls.Add(this.tutorialButton);
            this.panel1.Controls.Add(this.separatorLabel);
            this.panel1.Controls.Add(this.referenceButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.confirmTextBox);
            this.panel1.Controls.Add(this.passwordTextBox);
            this.panel1.Controls.Add(this.saveDirTextBox);
            this.panel1.Controls.Add(this.fileNameTextBox);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(356, 213);
            this.panel1.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dataGridViewScrollPanel);
            this.panel2.Controls.Add(this.underLineLabel);
            this.panel2.Controls.Add(this.totalCountTitleLabel);
            this.panel2.Controls.Add(this.devideCountTitleLabel);
            this.panel2.Controls.Add(this.afterDevideTitleLabel);
            this.panel2.Controls.Add(this.afterDevideCountLabel);
            this.panel2.Controls.Add(this.devideCountTextBox);
            this.panel2.Controls.Add(this.totalCountTextBox);
            this.panel2.Controls.Add(this.devideCountUnitLabel);
            this.panel2.Controls.Add(this.totalCountUnitLabel);
            this.panel2.Controls.Add(this.cancelButton2);
            this.panel2.Controls.Add(this.okButton2);
            this.panel2.Controls.Add(this.cautionMessageLabel);
            this.panel2.Controls.Add(this.devideMessageLabel);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(356, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(356, 213);
            this.panel2.TabIndex = 14;
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.dataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.dataGridView;
            this.dataGridViewScrollPanel.Location = new System.Drawing.Point(30, 145);
            this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new System.Drawing.Size(296, 127);
            this.dataGridViewScrollPanel.TabIndex = 14;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 24;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameColumn,
            this.cardCountColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.cardCountDataGridViewTextBoxColumn});
            this.dataGridView.DataSource = this.fileDataBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.IsBusy = false;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView.Size = new System.Drawing.Size(294, 125);
            this.dataGridView.TabIndex = 0;
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileNameColumn.DataPropertyName = "FileName";
            this.fileNameColumn.FillWeight = 200F;
            this.fileNameColumn.HeaderText = "分割後のファイル名称";
            this.fileNameColumn.Name = "fileNameColumn";
            this.fileNameColumn.ReadOnly = true;
            // 
            // cardCountColumn
            // 
            this.cardCountColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cardCountColumn.DataPropertyName = "CardCount";
            cardCountColumnCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cardCountColumnCellStyle.Format = "#,0 枚";
            cardCountColumnCellStyle.NullValue = null;
            this.cardCountColumn.DefaultCellStyle = cardCountColumnCellStyle;
            this.cardCountColumn.HeaderText = "枚数";
            this.cardCountColumn.Name = "cardCountColumn";
            this.cardCountColumn.ReadOnly = true;
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "FileName";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // cardCountDataGridViewTextBoxColumn
            // 
            this.cardCountDataGridViewTextBoxColumn.DataPropertyName = "CardCount";
            this.cardCountDataGridViewTextBoxColumn.HeaderText = "CardCount";
            this.cardCountDataGridViewTextBoxColumn.Name = "cardCountDataGridViewTextBoxColumn";
            this.cardCountDataGridViewTextBoxColumn.Visible = false;
            // 
            // fileDataBindingSource
            // 
            this.fileDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.FileData);
            // 
            // underLineLabel
            // 
            this.underLineLabel.BackColor = System.Drawing.Color.White;
            this.underLineLabel.Location = new System.Drawing.Point(136, 124);
            this.underLineLabel.Name = "underLineLabel";
            this.underLineLabel.Size = new System.Drawing.Size(190, 1);
            this.underLineLabel.TabIndex = 13;
            // 
            // totalCountTitleLabel
            // 
            this.totalCountTitleLabel.Location = new System.Drawing.Point(117, 50);
            this.totalCountTitleLabel.Name = "totalCountTitleLabel";
            this.totalCountTitleLabel.Size = new System.Drawing.Size(146, 18);
            this.totalCountTitleLabel.TabIndex = 11;
            this.totalCountTitleLabel.Text = "書き出し枚数：";
            this.totalCountTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devideCountTitleLabel
            // 
            this.devideCountTitleLabel.Location = new System.Drawing.Point(117, 80);
            this.devideCountTitleLabel.Name = "devideCountTitleLabel";
            this.devideCountTitleLabel.Size = new System.Drawing.Size(146, 18);
            this.devideCountTitleLabel.TabIndex = 10;
            this.devideCountTitleLabel.Text = "ファイルの分割枚数：";
            this.devideCountTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afterDevideTitleLabel
            // 
            this.afterDevideTitleLabel.Location = new System.Drawing.Point(117, 110);
            this.afterDevideTitleLabel.Name = "afterDevideTitleLabel";
            this.afterDevideTitleLabel.Size = new System.Drawing.Size(146, 18);
            this.afterDevideTitleLabel.TabIndex = 9;
            this.afterDevideTitleLabel.Text = "分割後のファイル数：";
            this.afterDevideTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afterDevideCountLabel
            // 
            this.afterDevideCountLabel.Location = new System.Drawing.Point(269, 110);
            this.afterDevideCountLabel.Name = "afterDevideCountLabel";
            this.afterDevideCountLabel.Size = new System.Drawing.Size(55, 18);
            this.afterDevideCountLabel.TabIndex = 8;
            this.afterDevideCountLabel.Text = "0";
            this.afterDevideCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devideCountTextBox
            // 
            this.devideCountTextBox.Location = new System.Drawing.Point(269, 77);
            this.devideCountTextBox.MaxLength = 9;
            this.devideCountTextBox.Name = "devideCountTextBox";
            this.devideCountTextBox.ShiftJisMaxLength = 4;
            this.devideCountTextBox.Size = new System.Drawing.Size(55, 25);
            this.devideCountTextBox.TabIndex = 7;
            this.devideCountTextBox.Text = "0";
            this.devideCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.devideCountTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devideCountTextBox_KeyDown);
            this.devideCountTextBox.Leave += new System.EventHandler(this.devideCountTextBox_Leave);
            // 
            // totalCountTextBox
            // 
            this.totalCountTextBox.Location = new System.Drawing.Point(269, 47);
            this.totalCountTextBox.MaxLength = 131071;
            this.totalCountTextBox.Name = "totalCountTextBox";
            this.totalCountTextBox.ReadOnly = true;
            this.totalCountTextBox.Size = new System.Drawing.Size(55, 25);
            this.totalCountTextBox.TabIndex = 6;
            this.totalCountTextBox.Text = "0";
            this.totalCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // devideCountUnitLabel
            // 
            this.devideCountUnitLabel.AutoSize = true;
            this.devideCountUnitLabel.Location = new System.Drawing.Point(330, 80);
            this.devideCountUnitLabel.Name = "devideCountUnitLabel";
            this.devideCountUnitLabel.Size = new System.Drawing.Size(20, 18);
            this.devideCountUnitLabel.TabIndex = 5;
            this.devideCountUnitLabel.Text = "枚";
            // 
            // totalCountUnitLabel
            // 
            this.totalCountUnitLabel.AutoSize = true;
            this.totalCountUnitLabel.Location = new System.Drawing.Point(330, 50);
            this.totalCountUnitLabel.Name = "totalCountUnitLabel";
            this.totalCountUnitLabel.Size = new System.Drawing.Size(20, 18);
            this.totalCountUnitLabel.TabIndex = 4;
            this.totalCountUnitLabel.Text = "枚";
            // 
            // cancelButton2
            // 
            this.cancelButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton2.ImageIndex = 0;
            this.cancelButton2.Location = new System.Drawing.Point(133, 176);
            this.cancelButton2.MouseDownImage = null;
            this.cancelButton2.MouseOverImage = null;
            this.cancelButton2.Name = "cancelButton2";
            this.cancelButton2.Size = new System.Drawing.Size(106, 30);
            this.cancelButton2.TabIndex = 3;
            this.cancelButton2.Text = "キャンセル";
            this.cancelButton2.UseVisualStyleBackColor = true;
            // 
            // okButton2
            // 
            this.okButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton2.ImageIndex = 0;
            this.okButton2.Location = new System.Drawing.Point(243, 176);
            this.okButton2.MouseDownImage = null;
            this.okButton2.MouseOverImage = null;
            this.okButton2.Name = "okButton2";
            this.okButton2.Size = new System.Drawing.Size(106, 30);
            this.okButton2.TabIndex = 2;
            this.okButton2.Text = "OK";
            this.okButton2.UseVisualStyleBackColor = true;
            this.okButton2.Click += new System.EventHandler(this.okButton2_Click);
            // 
            // cautionMessageLabel
            // 
            this.cautionMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cautionMessageLabel.AutoSize = true;
            this.cautionMessageLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cautionMessageLabel.Location = new System.Drawing.Point(10, 133);
            this.cautionMessageLabel.Name = "cautionMessageLabel";
            this.cautionMessageLabel.Size = new System.Drawing.Size(337, 36);
            this.cautionMessageLabel.TabIndex = 1;
            this.cautionMessageLabel.Text = "※書き出したすべての名刺を利用する場合は、DA-1モバイル\r\nに分割したファイルをすべてインポートしてください。\r\n";
            // 
            // devideMessageLabel
            // 
            this.devideMessageLabel.AutoSize = true;
            this.devideMessageLabel.Location = new System.Drawing.Point(10, 10);
            this.devideMessageLabel.Name = "devideMessageLabel";
            this.devideMessageLabel.Size = new System.Drawing.Size(320, 36);
            this.devideMessageLabel.TabIndex = 0;
            this.devideMessageLabel.Text = "名刺枚数が規定枚数以上のため、書き出し後のファイルが\r\n分割されます。\r\n";
            // 
            // changePanelTimer
            // 
            this.changePanelTimer.Interval = 10;
            this.changePanelTimer.Tick += new System.EventHandler(this.changePanelTimer_Tick);
            // 
            // ExportDmsPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Name = "ExportDmsPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "モバイルデータの書き出し";
            this.Load += new System.EventHandler(this.ExportDmsPopup_Load);
            this.centerPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.dataGridViewScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
