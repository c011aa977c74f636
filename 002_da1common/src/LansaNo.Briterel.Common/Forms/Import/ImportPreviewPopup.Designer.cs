namespace LansaNo.Briterel.Common.Forms.Import {
	partial class ImportPreviewPopup {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.ImportButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.topMessageLabel = new System.Windows.Forms.Label();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.BackButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.dataCheckDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
			this.numberColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.starColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewCheckBoxColumn();
			this.companyNameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.companyNameKanaColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.nameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.nameKanaColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.departmentColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.titleColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.zipCode1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.address1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.zipCode2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.address2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.tel1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.tel2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.tel3Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.fax1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.fax2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.fax3Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.url1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.url2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.mail1Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.mail2Column = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.createTimeColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.memoColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.bookmarkColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.enabledColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
			this.myListColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.updateTimeColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.contactTimeColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.myCardColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
			this.displayOrderColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.sendTargetColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewCheckBoxColumn();
			this.coyoteStarIndexColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.coyoteRowNameColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
			this.coyoteGroupNameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.coyoteNameCardIndexName = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.coyoteCreateDateColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.coyoteCreateDateNumberNameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.frontImageAngleColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
			this.backImageAngleColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn();
			this.frontImagePathColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.backImagePathColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.freeHandMemoDataPathColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
			this.nameCardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.checkOnlyCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
			this.errorOnlyCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.iconPictureBox = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataCheckDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
			this.dataGridViewScrollPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.label3);
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.BackButton);
			this.bottomPanel.Controls.Add(this.ImportButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 505);
			this.bottomPanel.Size = new System.Drawing.Size(841, 55);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
			this.centerPanel.Controls.Add(this.panel1);
			this.centerPanel.Controls.Add(this.errorOnlyCheckBox);
			this.centerPanel.Controls.Add(this.checkOnlyCheckBox);
			this.centerPanel.Location = new System.Drawing.Point(0, 35);
			this.centerPanel.Padding = new System.Windows.Forms.Padding(70, 19, 75, 19);
			this.centerPanel.Size = new System.Drawing.Size(841, 470);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.label1);
			this.topPanel.Controls.Add(this.topMessageLabel);
			this.topPanel.Size = new System.Drawing.Size(841, 35);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new System.Drawing.Size(841, 560);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageIndex = 0;
			this.cancelButton.Location = new System.Drawing.Point(675, 10);
			this.cancelButton.MouseDownImage = null;
			this.cancelButton.MouseOverImage = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(150, 40);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ImportButton
			// 
			this.ImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ImportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ImportButton.ImageIndex = 0;
			this.ImportButton.Location = new System.Drawing.Point(525, 10);
			this.ImportButton.MouseDownImage = null;
			this.ImportButton.MouseOverImage = null;
			this.ImportButton.Name = "ImportButton";
			this.ImportButton.Size = new System.Drawing.Size(150, 40);
			this.ImportButton.TabIndex = 6;
			this.ImportButton.Text = "取り込み";
			this.ImportButton.UseVisualStyleBackColor = true;
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// topMessageLabel
			// 
			this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
			this.topMessageLabel.Name = "topMessageLabel";
			this.topMessageLabel.Size = new System.Drawing.Size(801, 25);
			this.topMessageLabel.TabIndex = 0;
			this.topMessageLabel.Text = " [ Step 4 / 4 ]\u3000取り込むデータを確認してください。";
			this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MessageLabel
			// 
			this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MessageLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.MessageLabel.Location = new System.Drawing.Point(19, 0);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.MessageLabel.Size = new System.Drawing.Size(731, 19);
			this.MessageLabel.TabIndex = 0;
			this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BackButton
			// 
			this.BackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.BackButton.ImageIndex = 0;
			this.BackButton.Location = new System.Drawing.Point(375, 10);
			this.BackButton.MouseDownImage = null;
			this.BackButton.MouseOverImage = null;
			this.BackButton.Name = "BackButton";
			this.BackButton.Size = new System.Drawing.Size(150, 40);
			this.BackButton.TabIndex = 5;
			this.BackButton.Text = "戻る";
			this.BackButton.UseVisualStyleBackColor = true;
			// 
			// dataCheckDataGridView
			// 
			this.dataCheckDataGridView.AllowUserToResizeColumns = false;
			this.dataCheckDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataCheckDataGridView.AutoGenerateColumns = false;
			this.dataCheckDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataCheckDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataCheckDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataCheckDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberColumn,
            this.checkedColumn,
            this.starColumn,
            this.companyNameColumn,
            this.companyNameKanaColumn,
            this.nameColumn,
            this.nameKanaColumn,
            this.departmentColumn,
            this.titleColumn,
            this.zipCode1Column,
            this.address1Column,
            this.zipCode2Column,
            this.address2Column,
            this.tel1Column,
            this.tel2Column,
            this.tel3Column,
            this.fax1Column,
            this.fax2Column,
            this.fax3Column,
            this.url1Column,
            this.url2Column,
            this.mail1Column,
            this.mail2Column,
            this.createTimeColumn,
            this.memoColumn,
            this.bookmarkColumn,
            this.enabledColumn,
            this.myListColumn,
            this.updateTimeColumn,
            this.contactTimeColumn,
            this.myCardColumn,
            this.displayOrderColumn,
            this.sendTargetColumn,
            this.coyoteStarIndexColumn,
            this.coyoteRowNameColumn,
            this.coyoteGroupNameColumn,
            this.coyoteNameCardIndexName,
            this.coyoteCreateDateColumn,
            this.coyoteCreateDateNumberNameColumn,
            this.frontImageAngleColumn,
            this.backImageAngleColumn,
            this.frontImagePathColumn,
            this.backImagePathColumn,
            this.freeHandMemoDataPathColumn});
			this.dataCheckDataGridView.DataSource = this.nameCardDataBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(96, 96, 96);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataCheckDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataCheckDataGridView.IgnoreMouseDownError = true;
			this.dataCheckDataGridView.IsBusy = false;
			this.dataCheckDataGridView.Location = new System.Drawing.Point(0, 0);
			this.dataCheckDataGridView.Name = "dataCheckDataGridView";
			this.dataCheckDataGridView.RowHeadersWidth = 60;
			this.dataCheckDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataCheckDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataCheckDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataCheckDataGridView.ShowCellErrors = false;
			this.dataCheckDataGridView.ShowEditingIcon = false;
			this.dataCheckDataGridView.ShowRowErrors = false;
			this.dataCheckDataGridView.Size = new System.Drawing.Size(797, 398);
			this.dataCheckDataGridView.TabIndex = 4;
			this.dataCheckDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataCheckDataGridView_CellClick);
			this.dataCheckDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataCheckDataGridView_CellEndEdit);
			this.dataCheckDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataCheckDataGridView_CellFormatting);
			this.dataCheckDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataCheckDataGridView_CellMouseClick);
			this.dataCheckDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataCheckDataGridView_CellPainting);
			this.dataCheckDataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataCheckDataGridView_CellToolTipTextNeeded);
			this.dataCheckDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataCheckDataGridView_CellValueChanged);
			this.dataCheckDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataCheckDataGridView_CurrentCellDirtyStateChanged);
			this.dataCheckDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
			// 
			// numberColumn
			// 
			this.numberColumn.DataPropertyName = "Number";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.numberColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.numberColumn.HeaderText = "No.";
			this.numberColumn.Name = "numberColumn";
			this.numberColumn.ReadOnly = true;
			this.numberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.numberColumn.ShiftJisMaxLength = 5;
			// 
			// checkedColumn
			// 
			this.checkedColumn.DataPropertyName = "Selected";
			this.checkedColumn.HeaderText = "";
			this.checkedColumn.Name = "checkedColumn";
			this.checkedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.checkedColumn.Width = 32;
			// 
			// starColumn
			// 
			this.starColumn.DataPropertyName = "Star";
			this.starColumn.HeaderText = "スター";
			this.starColumn.Name = "starColumn";
			this.starColumn.OffImage = null;
			this.starColumn.OnImage = null;
			this.starColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.starColumn.Width = 80;
			// 
			// companyNameColumn
			// 
			this.companyNameColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.companyNameColumn.DataPropertyName = "CompanyName";
			this.companyNameColumn.HeaderText = "会社名";
			this.companyNameColumn.Name = "companyNameColumn";
			this.companyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameColumn.ShiftJisMaxLength = 48;
			// 
			// companyNameKanaColumn
			// 
			this.companyNameKanaColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.PitrecKana;
			this.companyNameKanaColumn.DataPropertyName = "CompanyNameKana";
			this.companyNameKanaColumn.HeaderText = "会社名読み";
			this.companyNameKanaColumn.Name = "companyNameKanaColumn";
			this.companyNameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.companyNameKanaColumn.ShiftJisMaxLength = 48;
			// 
			// nameColumn
			// 
			this.nameColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "氏名";
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameColumn.ShiftJisMaxLength = 48;
			// 
			// nameKanaColumn
			// 
			this.nameKanaColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.PitrecKana;
			this.nameKanaColumn.DataPropertyName = "NameKana";
			this.nameKanaColumn.HeaderText = "氏名読み";
			this.nameKanaColumn.Name = "nameKanaColumn";
			this.nameKanaColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.nameKanaColumn.ShiftJisMaxLength = 48;
			// 
			// departmentColumn
			// 
			this.departmentColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.departmentColumn.DataPropertyName = "Department";
			this.departmentColumn.HeaderText = "部署";
			this.departmentColumn.Name = "departmentColumn";
			this.departmentColumn.ShiftJisMaxLength = 48;
			// 
			// titleColumn
			// 
			this.titleColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.titleColumn.DataPropertyName = "Title";
			this.titleColumn.HeaderText = "肩書き";
			this.titleColumn.Name = "titleColumn";
			this.titleColumn.ShiftJisMaxLength = 48;
			// 
			// zipCode1Column
			// 
			this.zipCode1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.zipCode1Column.DataPropertyName = "ZipCode1";
			this.zipCode1Column.HeaderText = "郵便番号";
			this.zipCode1Column.Name = "zipCode1Column";
			this.zipCode1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.zipCode1Column.ShiftJisMaxLength = 20;
			// 
			// address1Column
			// 
			this.address1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.address1Column.DataPropertyName = "Address1";
			this.address1Column.DisplayLineCount = 5;
			this.address1Column.HeaderText = "住所";
			this.address1Column.Name = "address1Column";
			this.address1Column.ShiftJisMaxLength = 200;
			// 
			// zipCode2Column
			// 
			this.zipCode2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.zipCode2Column.DataPropertyName = "ZipCode2";
			this.zipCode2Column.HeaderText = "郵便番号２";
			this.zipCode2Column.Name = "zipCode2Column";
			this.zipCode2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.zipCode2Column.ShiftJisMaxLength = 20;
			// 
			// address2Column
			// 
			this.address2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.address2Column.DataPropertyName = "Address2";
			this.address2Column.DisplayLineCount = 5;
			this.address2Column.HeaderText = "住所２";
			this.address2Column.Name = "address2Column";
			this.address2Column.ShiftJisMaxLength = 200;
			// 
			// tel1Column
			// 
			this.tel1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.tel1Column.DataPropertyName = "Tel1";
			this.tel1Column.HeaderText = "電話番号";
			this.tel1Column.Name = "tel1Column";
			this.tel1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.tel1Column.ShiftJisMaxLength = 20;
			// 
			// tel2Column
			// 
			this.tel2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.tel2Column.DataPropertyName = "Tel2";
			this.tel2Column.HeaderText = "電話番号２";
			this.tel2Column.Name = "tel2Column";
			this.tel2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.tel2Column.ShiftJisMaxLength = 20;
			// 
			// tel3Column
			// 
			this.tel3Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.tel3Column.DataPropertyName = "Tel3";
			this.tel3Column.HeaderText = "電話番号３";
			this.tel3Column.Name = "tel3Column";
			this.tel3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.tel3Column.ShiftJisMaxLength = 20;
			// 
			// fax1Column
			// 
			this.fax1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.fax1Column.DataPropertyName = "Fax1";
			this.fax1Column.HeaderText = "FAX番号";
			this.fax1Column.Name = "fax1Column";
			this.fax1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax1Column.ShiftJisMaxLength = 20;
			// 
			// fax2Column
			// 
			this.fax2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.fax2Column.DataPropertyName = "Fax2";
			this.fax2Column.HeaderText = "FAX番号２";
			this.fax2Column.Name = "fax2Column";
			this.fax2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax2Column.ShiftJisMaxLength = 20;
			// 
			// fax3Column
			// 
			this.fax3Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.fax3Column.DataPropertyName = "Fax3";
			this.fax3Column.HeaderText = "FAX番号３";
			this.fax3Column.Name = "fax3Column";
			this.fax3Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.fax3Column.ShiftJisMaxLength = 20;
			// 
			// url1Column
			// 
			this.url1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.url1Column.DataPropertyName = "Url1";
			this.url1Column.DisplayLineCount = 5;
			this.url1Column.HeaderText = "URL";
			this.url1Column.Name = "url1Column";
			this.url1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.url1Column.ShiftJisMaxLength = 100;
			// 
			// url2Column
			// 
			this.url2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.url2Column.DataPropertyName = "Url2";
			this.url2Column.DisplayLineCount = 5;
			this.url2Column.HeaderText = "URL２";
			this.url2Column.Name = "url2Column";
			this.url2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.url2Column.ShiftJisMaxLength = 100;
			// 
			// mail1Column
			// 
			this.mail1Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.mail1Column.DataPropertyName = "Mail1";
			this.mail1Column.DisplayLineCount = 10;
			this.mail1Column.HeaderText = "Eメール";
			this.mail1Column.Name = "mail1Column";
			this.mail1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mail1Column.ShiftJisMaxLength = 255;
			// 
			// mail2Column
			// 
			this.mail2Column.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
			this.mail2Column.DataPropertyName = "Mail2";
			this.mail2Column.DisplayLineCount = 10;
			this.mail2Column.HeaderText = "Eメール２";
			this.mail2Column.Name = "mail2Column";
			this.mail2Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mail2Column.ShiftJisMaxLength = 255;
			// 
			// createTimeColumn
			// 
			this.createTimeColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.createTimeColumn.DataPropertyName = "FormattedCreateTime";
			this.createTimeColumn.HeaderText = "登録日";
			this.createTimeColumn.Name = "createTimeColumn";
			this.createTimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.createTimeColumn.ShiftJisMaxLength = 30;
			// 
			// memoColumn
			// 
			this.memoColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
			this.memoColumn.DataPropertyName = "Memo";
			this.memoColumn.DisplayLineCount = 8;
			this.memoColumn.HeaderText = "メモ";
			this.memoColumn.Name = "memoColumn";
			this.memoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.memoColumn.ShiftJisMaxLength = 400;
			// 
			// bookmarkColumn
			// 
			this.bookmarkColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.bookmarkColumn.DataPropertyName = "BookmarkString";
			this.bookmarkColumn.DisplayLineCount = 5;
			this.bookmarkColumn.HeaderText = "しおり";
			this.bookmarkColumn.Name = "bookmarkColumn";
			this.bookmarkColumn.ReadOnly = true;
			this.bookmarkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.bookmarkColumn.ShiftJisMaxLength = 6000;
			// 
			// enabledColumn
			// 
			this.enabledColumn.DataPropertyName = "EnabledString";
			this.enabledColumn.HeaderText = "倉庫設定";
			this.enabledColumn.Items.AddRange(new object[] {
            "活用",
            "倉庫"});
			this.enabledColumn.Name = "enabledColumn";
			this.enabledColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// myListColumn
			// 
			this.myListColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.myListColumn.DataPropertyName = "MyListString";
			this.myListColumn.HeaderText = "マイリスト";
			this.myListColumn.Name = "myListColumn";
			this.myListColumn.ReadOnly = true;
			this.myListColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.myListColumn.ShiftJisMaxLength = 6000;
			// 
			// updateTimeColumn
			// 
			this.updateTimeColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.updateTimeColumn.DataPropertyName = "FormattedUpdateTime";
			this.updateTimeColumn.HeaderText = "閲覧履歴";
			this.updateTimeColumn.Name = "updateTimeColumn";
			this.updateTimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.updateTimeColumn.ShiftJisMaxLength = 30;
			// 
			// contactTimeColumn
			// 
			this.contactTimeColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.contactTimeColumn.DataPropertyName = "FormattedContactTime";
			this.contactTimeColumn.HeaderText = "会った日";
			this.contactTimeColumn.Name = "contactTimeColumn";
			this.contactTimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.contactTimeColumn.ShiftJisMaxLength = 30;
			// 
			// myCardColumn
			// 
			this.myCardColumn.DataPropertyName = "MyCardString";
			this.myCardColumn.HeaderText = "マイ名刺設定";
			this.myCardColumn.Items.AddRange(new object[] {
            "Ｍｙ名刺",
            "他人名刺"});
			this.myCardColumn.Name = "myCardColumn";
			this.myCardColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// displayOrderColumn
			// 
			this.displayOrderColumn.DataPropertyName = "MyCardNumber";
			this.displayOrderColumn.HeaderText = "マイ名刺番号";
			this.displayOrderColumn.Name = "displayOrderColumn";
			this.displayOrderColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.displayOrderColumn.ShiftJisMaxLength = 1;
			// 
			// sendTargetColumn
			// 
			this.sendTargetColumn.DataPropertyName = "SendTarget";
			this.sendTargetColumn.HeaderText = "送信対象";
			this.sendTargetColumn.Name = "sendTargetColumn";
			this.sendTargetColumn.OffImage = null;
			this.sendTargetColumn.OnImage = null;
			this.sendTargetColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// coyoteStarIndexColumn
			// 
			this.coyoteStarIndexColumn.DataPropertyName = "CoyoteStarIndex";
			this.coyoteStarIndexColumn.HeaderText = "お気に入り順";
			this.coyoteStarIndexColumn.Name = "coyoteStarIndexColumn";
			// 
			// coyoteRowNameColumn
			// 
			this.coyoteRowNameColumn.DataPropertyName = "CoyoteSubIndexName";
			this.coyoteRowNameColumn.HeaderText = "インデックス";
			this.coyoteRowNameColumn.Name = "coyoteRowNameColumn";
			// 
			// coyoteGroupNameColumn
			// 
			this.coyoteGroupNameColumn.DataPropertyName = "CoyoteGroupName";
			this.coyoteGroupNameColumn.HeaderText = "グループ";
			this.coyoteGroupNameColumn.Name = "coyoteGroupNameColumn";
			this.coyoteGroupNameColumn.ShiftJisMaxLength = 5;
			// 
			// coyoteNameCardIndexName
			// 
			this.coyoteNameCardIndexName.DataPropertyName = "CoyoteNameCardIndexName";
			this.coyoteNameCardIndexName.HeaderText = "グループ内番号";
			this.coyoteNameCardIndexName.Name = "coyoteNameCardIndexName";
			this.coyoteNameCardIndexName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.coyoteNameCardIndexName.ShiftJisMaxLength = 5;
			// 
			// coyoteCreateDateColumn
			// 
			this.coyoteCreateDateColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
			this.coyoteCreateDateColumn.DataPropertyName = "FormattedCreateTime";
			this.coyoteCreateDateColumn.HeaderText = "登録日";
			this.coyoteCreateDateColumn.Name = "coyoteCreateDateColumn";
			// 
			// coyoteCreateDateNumberNameColumn
			// 
			this.coyoteCreateDateNumberNameColumn.DataPropertyName = "CoyoteCreateDateNumberName";
			this.coyoteCreateDateNumberNameColumn.HeaderText = "登録日番号";
			this.coyoteCreateDateNumberNameColumn.Name = "coyoteCreateDateNumberNameColumn";
			this.coyoteCreateDateNumberNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.coyoteCreateDateNumberNameColumn.ShiftJisMaxLength = 5;
			// 
			// frontImageAngleColumn
			// 
			this.frontImageAngleColumn.DataPropertyName = "FrontImageAngle";
			this.frontImageAngleColumn.HeaderText = "表面縦横";
			this.frontImageAngleColumn.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
			this.frontImageAngleColumn.Name = "frontImageAngleColumn";
			this.frontImageAngleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// backImageAngleColumn
			// 
			this.backImageAngleColumn.DataPropertyName = "BackImageAngle";
			this.backImageAngleColumn.HeaderText = "裏面縦横";
			this.backImageAngleColumn.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
			this.backImageAngleColumn.Name = "backImageAngleColumn";
			this.backImageAngleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// frontImagePathColumn
			// 
			this.frontImagePathColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
			this.frontImagePathColumn.DataPropertyName = "ExportFrontImagePath";
			this.frontImagePathColumn.DisplayLineCount = 5;
			this.frontImagePathColumn.HeaderText = "名刺画像ファイル名（表面）";
			this.frontImagePathColumn.Name = "frontImagePathColumn";
			this.frontImagePathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.frontImagePathColumn.ShiftJisMaxLength = 255;
			this.frontImagePathColumn.Width = 200;
			// 
			// backImagePathColumn
			// 
			this.backImagePathColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
			this.backImagePathColumn.DataPropertyName = "ExportBackImagePath";
			this.backImagePathColumn.DisplayLineCount = 5;
			this.backImagePathColumn.HeaderText = "名刺画像ファイル名（裏面）";
			this.backImagePathColumn.Name = "backImagePathColumn";
			this.backImagePathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.backImagePathColumn.ShiftJisMaxLength = 255;
			this.backImagePathColumn.Width = 200;
			// 
			// freeHandMemoDataPathColumn
			// 
			this.freeHandMemoDataPathColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.FilePath;
			this.freeHandMemoDataPathColumn.DataPropertyName = "ExportFreeHandMemoDataPath";
			this.freeHandMemoDataPathColumn.DisplayLineCount = 5;
			this.freeHandMemoDataPathColumn.HeaderText = "手描きメモデータファイル名";
			this.freeHandMemoDataPathColumn.Name = "freeHandMemoDataPathColumn";
			this.freeHandMemoDataPathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.freeHandMemoDataPathColumn.ShiftJisMaxLength = 255;
			this.freeHandMemoDataPathColumn.Width = 200;
			// 
			// nameCardDataBindingSource
			// 
			this.nameCardDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.NameCardData);
			// 
			// checkOnlyCheckBox
			// 
			this.checkOnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkOnlyCheckBox.AutoSize = true;
			this.checkOnlyCheckBox.Location = new System.Drawing.Point(404, 29);
			this.checkOnlyCheckBox.Name = "checkOnlyCheckBox";
			this.checkOnlyCheckBox.Size = new System.Drawing.Size(174, 28);
			this.checkOnlyCheckBox.TabIndex = 2;
			this.checkOnlyCheckBox.Text = "チェックデータのみ表示";
			this.checkOnlyCheckBox.UseVisualStyleBackColor = true;
			this.checkOnlyCheckBox.CheckedChanged += new System.EventHandler(this.checkOnlyCheckBox_CheckedChanged);
			// 
			// errorOnlyCheckBox
			// 
			this.errorOnlyCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.errorOnlyCheckBox.AutoSize = true;
			this.errorOnlyCheckBox.Location = new System.Drawing.Point(628, 29);
			this.errorOnlyCheckBox.Name = "errorOnlyCheckBox";
			this.errorOnlyCheckBox.Size = new System.Drawing.Size(162, 28);
			this.errorOnlyCheckBox.TabIndex = 3;
			this.errorOnlyCheckBox.Text = "エラーデータのみ表示";
			this.errorOnlyCheckBox.UseVisualStyleBackColor = true;
			this.errorOnlyCheckBox.CheckedChanged += new System.EventHandler(this.errorOnlyCheckBox_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.MessageLabel);
			this.panel1.Controls.Add(this.iconPictureBox);
			this.panel1.Location = new System.Drawing.Point(22, 7);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(750, 19);
			this.panel1.TabIndex = 5;
			// 
			// iconPictureBox
			// 
			this.iconPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.iconPictureBox.Location = new System.Drawing.Point(0, 0);
			this.iconPictureBox.Name = "iconPictureBox";
			this.iconPictureBox.Size = new System.Drawing.Size(19, 19);
			this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iconPictureBox.TabIndex = 1;
			this.iconPictureBox.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(20, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(801, 1);
			this.label1.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(20, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(801, 1);
			this.label3.TabIndex = 9;
			// 
			// dataGridViewScrollPanel
			// 
			this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataGridViewScrollPanel.Controls.Add(this.dataCheckDataGridView);
			this.dataGridViewScrollPanel.DataGridView = this.dataCheckDataGridView;
			this.dataGridViewScrollPanel.Location = new System.Drawing.Point(22, 63);
			this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
			this.dataGridViewScrollPanel.Size = new System.Drawing.Size(799, 400);
			this.dataGridViewScrollPanel.TabIndex = 6;
			// 
			// ImportPreviewPopup
			// 
			this.AcceptButton = this.ImportButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(847, 589);
			this.Name = "ImportPreviewPopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "データ取り込み：取り込み確認";
			this.Shown += new System.EventHandler(this.ImportPreviewPopup_Shown);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.topPanel.ResumeLayout(false);
			this.ClientAreaPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataCheckDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameCardDataBindingSource)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
			this.dataGridViewScrollPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
		private LansaNo.Briterel.Common.Windows.Forms.SButton ImportButton;
		private System.Windows.Forms.Label topMessageLabel;
		private System.Windows.Forms.Label MessageLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SButton BackButton;
		private LansaNo.Briterel.Common.Windows.Forms.SCheckBox errorOnlyCheckBox;
		private LansaNo.Briterel.Common.Windows.Forms.SCheckBox checkOnlyCheckBox;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridView dataCheckDataGridView;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox iconPictureBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
		private System.Windows.Forms.BindingSource nameCardDataBindingSource;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn numberColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewCheckBoxColumn starColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn companyNameColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn companyNameKanaColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn nameColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn nameKanaColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn departmentColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn titleColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn zipCode1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn address1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn zipCode2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn address2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn tel3Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn fax3Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn url1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn url2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn mail1Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn mail2Column;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn createTimeColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn memoColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn bookmarkColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn enabledColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn myListColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn updateTimeColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn contactTimeColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn myCardColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn displayOrderColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewCheckBoxColumn sendTargetColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn coyoteStarIndexColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn coyoteRowNameColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn coyoteGroupNameColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn coyoteNameCardIndexName;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn coyoteCreateDateColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn coyoteCreateDateNumberNameColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn frontImageAngleColumn;
		private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewComboBoxColumn backImageAngleColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn frontImagePathColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn backImagePathColumn;
		private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn freeHandMemoDataPathColumn;
	}
}
