namespace LansaNo.Briterel.Common.Forms.Application
{
	partial class OptionPopup
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ocrCenterPanel = new System.Windows.Forms.Panel();
            this.ocrSkipWordPanel = new System.Windows.Forms.Panel();
            this.ocrSkipWordGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.skipWordKanaScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.skipWordKanaDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnNameDataGridViewTextBoxColumn2 = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.columnDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabledDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.skipWordKanaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.skipWordScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.skipWordDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.skipIsCheckedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnNameDataGridViewTextBoxColumn1 = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.columnDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabledDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.skipWordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.skipWordTabPanel = new System.Windows.Forms.Panel();
            this.skipWordTabInnerPanel = new System.Windows.Forms.Panel();
            this.skipWordCompanyTabButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.skipWordKanaCompanyTabButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.skipWordAddButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.skipWordMessagelabel = new System.Windows.Forms.Label();
            this.ocrOnOffPanel = new System.Windows.Forms.Panel();
            this.ocrOnOffGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.onOffScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.onOffDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.onOffIsCheckedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.onOffBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.onOffDefaultButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.onOffMessagelabel = new System.Windows.Forms.Label();
            this.skipWordKanaContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteSkipWordKanaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skipWordContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteSkipWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.ocrTopPanel = new System.Windows.Forms.Panel();
            this.selectOcrLanguageGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.autoReverseDetectionCheckBox = new LansaNo.Briterel.Common.Windows.Forms.SCheckBox();
            this.mixedRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.krnRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.chnRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.engRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.jpnRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.duplicatePagePanel = new System.Windows.Forms.Panel();
            this.duplicateTopPanel = new System.Windows.Forms.Panel();
            this.newCreateNameCardGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.duplicateInvalidRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.duplicateValidRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.duplicateCenterPanel = new System.Windows.Forms.Panel();
            this.duplicateMessageLabel = new System.Windows.Forms.Label();
            this.duplicateConfirmGroupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.duplicateConfirmScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.duplicateConfirmDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.duplicateIsCheckedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.duplicateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.duplicateDefaultButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.duplicateConfirmMessageLabel = new System.Windows.Forms.Label();
            this.dataSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ocrPagePanel = new System.Windows.Forms.Panel();
            this.ocrPageScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.devicePagePanel = new System.Windows.Forms.Panel();
            this.devicePanel = new System.Windows.Forms.Panel();
            this.titlednx100CommonSettingsLabel = new System.Windows.Forms.Label();
            this.titleDa1MobileCommonSettingsLabel = new System.Windows.Forms.Label();
            this.dnx100CommonSettingsButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.da1MobileCommonSettingsButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.deviceButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.duplicateButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.ocrButton = new LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.ocrCenterPanel.SuspendLayout();
            this.ocrSkipWordPanel.SuspendLayout();
            this.ocrSkipWordGroupBox.SuspendLayout();
            this.skipWordKanaScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordKanaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordKanaBindingSource)).BeginInit();
            this.skipWordScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordBindingSource)).BeginInit();
            this.skipWordTabPanel.SuspendLayout();
            this.skipWordTabInnerPanel.SuspendLayout();
            this.ocrOnOffPanel.SuspendLayout();
            this.ocrOnOffGroupBox.SuspendLayout();
            this.onOffScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onOffDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onOffBindingSource)).BeginInit();
            this.skipWordKanaContextMenuStrip.SuspendLayout();
            this.skipWordContextMenuStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.ocrTopPanel.SuspendLayout();
            this.selectOcrLanguageGroupBox.SuspendLayout();
            this.duplicatePagePanel.SuspendLayout();
            this.duplicateTopPanel.SuspendLayout();
            this.newCreateNameCardGroupBox.SuspendLayout();
            this.duplicateCenterPanel.SuspendLayout();
            this.duplicateConfirmGroupBox.SuspendLayout();
            this.duplicateConfirmScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateConfirmDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateBindingSource)).BeginInit();
            this.ocrPagePanel.SuspendLayout();
            this.ocrPageScrollPanel.SuspendLayout();
            this.pagePanel.SuspendLayout();
            this.devicePagePanel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            this.tabPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 737);
            this.bottomPanel.Size = new System.Drawing.Size(459, 0);
            // 
            // centerPanel
            // 
            this.centerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.centerPanel.Controls.Add(this.pagePanel);
            this.centerPanel.Controls.Add(this.tabPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(459, 737);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(459, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(459, 737);
            // 
            // ocrCenterPanel
            // 
            this.ocrCenterPanel.Controls.Add(this.ocrSkipWordPanel);
            this.ocrCenterPanel.Controls.Add(this.ocrOnOffPanel);
            this.ocrCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocrCenterPanel.Location = new System.Drawing.Point(0, 192);
            this.ocrCenterPanel.Name = "ocrCenterPanel";
            this.ocrCenterPanel.Size = new System.Drawing.Size(402, 460);
            this.ocrCenterPanel.TabIndex = 2;
            // 
            // ocrSkipWordPanel
            // 
            this.ocrSkipWordPanel.Controls.Add(this.ocrSkipWordGroupBox);
            this.ocrSkipWordPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocrSkipWordPanel.Location = new System.Drawing.Point(0, 230);
            this.ocrSkipWordPanel.Name = "ocrSkipWordPanel";
            this.ocrSkipWordPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.ocrSkipWordPanel.Size = new System.Drawing.Size(402, 230);
            this.ocrSkipWordPanel.TabIndex = 7;
            // 
            // ocrSkipWordGroupBox
            // 
            this.ocrSkipWordGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.ocrSkipWordGroupBox.Controls.Add(this.skipWordKanaScrollPanel);
            this.ocrSkipWordGroupBox.Controls.Add(this.skipWordScrollPanel);
            this.ocrSkipWordGroupBox.Controls.Add(this.skipWordTabPanel);
            this.ocrSkipWordGroupBox.Controls.Add(this.skipWordAddButton);
            this.ocrSkipWordGroupBox.Controls.Add(this.skipWordMessagelabel);
            this.ocrSkipWordGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocrSkipWordGroupBox.ForeColor = System.Drawing.Color.White;
            this.ocrSkipWordGroupBox.Location = new System.Drawing.Point(10, 0);
            this.ocrSkipWordGroupBox.Name = "ocrSkipWordGroupBox";
            this.ocrSkipWordGroupBox.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.ocrSkipWordGroupBox.Size = new System.Drawing.Size(382, 220);
            this.ocrSkipWordGroupBox.TabIndex = 4;
            this.ocrSkipWordGroupBox.TabStop = false;
            this.ocrSkipWordGroupBox.Text = "読み飛ばし文字列の設定";
            // 
            // skipWordKanaScrollPanel
            // 
            this.skipWordKanaScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.skipWordKanaScrollPanel.Controls.Add(this.skipWordKanaDataGridView);
            this.skipWordKanaScrollPanel.DataGridView = this.skipWordKanaDataGridView;
            this.skipWordKanaScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skipWordKanaScrollPanel.Location = new System.Drawing.Point(10, 86);
            this.skipWordKanaScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.skipWordKanaScrollPanel.Name = "skipWordKanaScrollPanel";
            this.skipWordKanaScrollPanel.Size = new System.Drawing.Size(362, 124);
            this.skipWordKanaScrollPanel.TabIndex = 3;
            // 
            // skipWordKanaDataGridView
            // 
            this.skipWordKanaDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skipWordKanaDataGridView.AutoGenerateColumns = false;
            this.skipWordKanaDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skipWordKanaDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.skipWordKanaDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.skipWordKanaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn,
            this.columnNameDataGridViewTextBoxColumn2,
            this.columnDataGridViewTextBoxColumn2,
            this.enabledDataGridViewCheckBoxColumn2});
            this.skipWordKanaDataGridView.DataSource = this.skipWordKanaBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.skipWordKanaDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.skipWordKanaDataGridView.IsBusy = false;
            this.skipWordKanaDataGridView.Location = new System.Drawing.Point(0, 0);
            this.skipWordKanaDataGridView.Name = "skipWordKanaDataGridView";
            this.skipWordKanaDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skipWordKanaDataGridView.Size = new System.Drawing.Size(360, 122);
            this.skipWordKanaDataGridView.TabIndex = 1;
            this.skipWordKanaDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.skipWordKanaDataGridView_CellContextMenuStripNeeded);
            this.skipWordKanaDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.skipWordKanaDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // skipKanaIsCheckedDataGridViewCheckBoxColumn
            // 
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn.DataPropertyName = "IsChecked";
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn.HeaderText = "";
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn.Name = "skipKanaIsCheckedDataGridViewCheckBoxColumn";
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.skipKanaIsCheckedDataGridViewCheckBoxColumn.Width = 26;
            // 
            // columnNameDataGridViewTextBoxColumn2
            // 
            this.columnNameDataGridViewTextBoxColumn2.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.AllKana;
            this.columnNameDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnNameDataGridViewTextBoxColumn2.DataPropertyName = "ColumnName";
            this.columnNameDataGridViewTextBoxColumn2.DisplayLineCount = 1;
            this.columnNameDataGridViewTextBoxColumn2.HeaderText = " ";
            this.columnNameDataGridViewTextBoxColumn2.Name = "columnNameDataGridViewTextBoxColumn2";
            // 
            // columnDataGridViewTextBoxColumn2
            // 
            this.columnDataGridViewTextBoxColumn2.DataPropertyName = "Column";
            this.columnDataGridViewTextBoxColumn2.HeaderText = "Column";
            this.columnDataGridViewTextBoxColumn2.Name = "columnDataGridViewTextBoxColumn2";
            this.columnDataGridViewTextBoxColumn2.Visible = false;
            // 
            // enabledDataGridViewCheckBoxColumn2
            // 
            this.enabledDataGridViewCheckBoxColumn2.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn2.HeaderText = "Enabled";
            this.enabledDataGridViewCheckBoxColumn2.Name = "enabledDataGridViewCheckBoxColumn2";
            this.enabledDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // skipWordKanaBindingSource
            // 
            this.skipWordKanaBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.ColumnData);
            this.skipWordKanaBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.skipWordKanaBindingSource_AddingNew);
            // 
            // skipWordScrollPanel
            // 
            this.skipWordScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.skipWordScrollPanel.Controls.Add(this.skipWordDataGridView);
            this.skipWordScrollPanel.DataGridView = this.skipWordDataGridView;
            this.skipWordScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skipWordScrollPanel.Location = new System.Drawing.Point(10, 86);
            this.skipWordScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.skipWordScrollPanel.Name = "skipWordScrollPanel";
            this.skipWordScrollPanel.Size = new System.Drawing.Size(362, 124);
            this.skipWordScrollPanel.TabIndex = 2;
            // 
            // skipWordDataGridView
            // 
            this.skipWordDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skipWordDataGridView.AutoGenerateColumns = false;
            this.skipWordDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skipWordDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.skipWordDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.skipWordDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.skipIsCheckedDataGridViewCheckBoxColumn,
            this.columnNameDataGridViewTextBoxColumn1,
            this.columnDataGridViewTextBoxColumn1,
            this.enabledDataGridViewCheckBoxColumn1});
            this.skipWordDataGridView.DataSource = this.skipWordBindingSource;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.skipWordDataGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.skipWordDataGridView.IsBusy = false;
            this.skipWordDataGridView.Location = new System.Drawing.Point(0, 0);
            this.skipWordDataGridView.Name = "skipWordDataGridView";
            this.skipWordDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skipWordDataGridView.Size = new System.Drawing.Size(360, 122);
            this.skipWordDataGridView.TabIndex = 1;
            this.skipWordDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.skipWordDataGridView_CellContextMenuStripNeeded);
            this.skipWordDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.skipWordDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // skipIsCheckedDataGridViewCheckBoxColumn
            // 
            this.skipIsCheckedDataGridViewCheckBoxColumn.DataPropertyName = "IsChecked";
            this.skipIsCheckedDataGridViewCheckBoxColumn.HeaderText = "";
            this.skipIsCheckedDataGridViewCheckBoxColumn.Name = "skipIsCheckedDataGridViewCheckBoxColumn";
            this.skipIsCheckedDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.skipIsCheckedDataGridViewCheckBoxColumn.Width = 26;
            // 
            // columnNameDataGridViewTextBoxColumn1
            // 
            this.columnNameDataGridViewTextBoxColumn1.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
            this.columnNameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnNameDataGridViewTextBoxColumn1.DataPropertyName = "ColumnName";
            this.columnNameDataGridViewTextBoxColumn1.DisplayLineCount = 1;
            this.columnNameDataGridViewTextBoxColumn1.HeaderText = " ";
            this.columnNameDataGridViewTextBoxColumn1.Name = "columnNameDataGridViewTextBoxColumn1";
            // 
            // columnDataGridViewTextBoxColumn1
            // 
            this.columnDataGridViewTextBoxColumn1.DataPropertyName = "Column";
            this.columnDataGridViewTextBoxColumn1.HeaderText = "Column";
            this.columnDataGridViewTextBoxColumn1.Name = "columnDataGridViewTextBoxColumn1";
            this.columnDataGridViewTextBoxColumn1.Visible = false;
            // 
            // enabledDataGridViewCheckBoxColumn1
            // 
            this.enabledDataGridViewCheckBoxColumn1.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn1.HeaderText = "Enabled";
            this.enabledDataGridViewCheckBoxColumn1.Name = "enabledDataGridViewCheckBoxColumn1";
            this.enabledDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // skipWordBindingSource
            // 
            this.skipWordBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.ColumnData);
            this.skipWordBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.skipWordKanaBindingSource_AddingNew);
            // 
            // skipWordTabPanel
            // 
            this.skipWordTabPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.skipWordTabPanel.Controls.Add(this.skipWordTabInnerPanel);
            this.skipWordTabPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.skipWordTabPanel.Location = new System.Drawing.Point(10, 60);
            this.skipWordTabPanel.Name = "skipWordTabPanel";
            this.skipWordTabPanel.Size = new System.Drawing.Size(362, 26);
            this.skipWordTabPanel.TabIndex = 4;
            // 
            // skipWordTabInnerPanel
            // 
            this.skipWordTabInnerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.skipWordTabInnerPanel.Controls.Add(this.skipWordCompanyTabButton);
            this.skipWordTabInnerPanel.Controls.Add(this.skipWordKanaCompanyTabButton);
            this.skipWordTabInnerPanel.Location = new System.Drawing.Point(0, 0);
            this.skipWordTabInnerPanel.Name = "skipWordTabInnerPanel";
            this.skipWordTabInnerPanel.Size = new System.Drawing.Size(261, 26);
            this.skipWordTabInnerPanel.TabIndex = 5;
            // 
            // skipWordCompanyTabButton
            // 
            this.skipWordCompanyTabButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.skipWordCompanyTabButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.skipWordCompanyTabButton.Checked = true;
            this.skipWordCompanyTabButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.skipWordCompanyTabButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.skipWordCompanyTabButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.skipWordCompanyTabButton.IsImageFill = true;
            this.skipWordCompanyTabButton.IsNotCheckedFontColor = true;
            this.skipWordCompanyTabButton.Location = new System.Drawing.Point(0, 0);
            this.skipWordCompanyTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.skipWordCompanyTabButton.Name = "skipWordCompanyTabButton";
            this.skipWordCompanyTabButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.skipWordCompanyTabButton.Size = new System.Drawing.Size(130, 26);
            this.skipWordCompanyTabButton.TabIndex = 0;
            this.skipWordCompanyTabButton.TabStop = true;
            this.skipWordCompanyTabButton.Text = "会社名";
            this.skipWordCompanyTabButton.UseVisualStyleBackColor = false;
            this.skipWordCompanyTabButton.CheckedChanged += new System.EventHandler(this.skipWordTabButton_CheckedChanged);
            // 
            // skipWordKanaCompanyTabButton
            // 
            this.skipWordKanaCompanyTabButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.skipWordKanaCompanyTabButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.skipWordKanaCompanyTabButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.skipWordKanaCompanyTabButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.skipWordKanaCompanyTabButton.IsImageFill = true;
            this.skipWordKanaCompanyTabButton.IsNotCheckedFontColor = true;
            this.skipWordKanaCompanyTabButton.Location = new System.Drawing.Point(130, 0);
            this.skipWordKanaCompanyTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.skipWordKanaCompanyTabButton.Name = "skipWordKanaCompanyTabButton";
            this.skipWordKanaCompanyTabButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.skipWordKanaCompanyTabButton.Size = new System.Drawing.Size(130, 26);
            this.skipWordKanaCompanyTabButton.TabIndex = 1;
            this.skipWordKanaCompanyTabButton.Text = "会社名読み";
            this.skipWordKanaCompanyTabButton.UseVisualStyleBackColor = false;
            this.skipWordKanaCompanyTabButton.CheckedChanged += new System.EventHandler(this.skipWordTabButton_CheckedChanged);
            // 
            // skipWordAddButton
            // 
            this.skipWordAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.skipWordAddButton.ImageIndex = 0;
            this.skipWordAddButton.Location = new System.Drawing.Point(272, 18);
            this.skipWordAddButton.MouseDownImage = null;
            this.skipWordAddButton.MouseOverImage = null;
            this.skipWordAddButton.Name = "skipWordAddButton";
            this.skipWordAddButton.Size = new System.Drawing.Size(100, 40);
            this.skipWordAddButton.TabIndex = 0;
            this.skipWordAddButton.Text = "追加";
            this.skipWordAddButton.UseVisualStyleBackColor = true;
            this.skipWordAddButton.Click += new System.EventHandler(this.skipWordAddButton_Click);
            // 
            // skipWordMessagelabel
            // 
            this.skipWordMessagelabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.skipWordMessagelabel.Location = new System.Drawing.Point(10, 18);
            this.skipWordMessagelabel.Name = "skipWordMessagelabel";
            this.skipWordMessagelabel.Size = new System.Drawing.Size(362, 42);
            this.skipWordMessagelabel.TabIndex = 0;
            this.skipWordMessagelabel.Text = "チェックを入れた文字列は、\r\n文字認識で取得しません。";
            this.skipWordMessagelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocrOnOffPanel
            // 
            this.ocrOnOffPanel.Controls.Add(this.ocrOnOffGroupBox);
            this.ocrOnOffPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocrOnOffPanel.Location = new System.Drawing.Point(0, 0);
            this.ocrOnOffPanel.Name = "ocrOnOffPanel";
            this.ocrOnOffPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.ocrOnOffPanel.Size = new System.Drawing.Size(402, 230);
            this.ocrOnOffPanel.TabIndex = 6;
            // 
            // ocrOnOffGroupBox
            // 
            this.ocrOnOffGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.ocrOnOffGroupBox.Controls.Add(this.onOffScrollPanel);
            this.ocrOnOffGroupBox.Controls.Add(this.onOffDefaultButton);
            this.ocrOnOffGroupBox.Controls.Add(this.onOffMessagelabel);
            this.ocrOnOffGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocrOnOffGroupBox.ForeColor = System.Drawing.Color.White;
            this.ocrOnOffGroupBox.Location = new System.Drawing.Point(10, 0);
            this.ocrOnOffGroupBox.Name = "ocrOnOffGroupBox";
            this.ocrOnOffGroupBox.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.ocrOnOffGroupBox.Size = new System.Drawing.Size(382, 220);
            this.ocrOnOffGroupBox.TabIndex = 3;
            this.ocrOnOffGroupBox.TabStop = false;
            this.ocrOnOffGroupBox.Text = "取得情報";
            // 
            // onOffScrollPanel
            // 
            this.onOffScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.onOffScrollPanel.Controls.Add(this.onOffDataGridView);
            this.onOffScrollPanel.DataGridView = this.onOffDataGridView;
            this.onOffScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onOffScrollPanel.Location = new System.Drawing.Point(10, 60);
            this.onOffScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.onOffScrollPanel.Name = "onOffScrollPanel";
            this.onOffScrollPanel.Size = new System.Drawing.Size(362, 150);
            this.onOffScrollPanel.TabIndex = 2;
            // 
            // onOffDataGridView
            // 
            this.onOffDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onOffDataGridView.AutoGenerateColumns = false;
            this.onOffDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.onOffDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.onOffDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.onOffIsCheckedDataGridViewCheckBoxColumn,
            this.columnNameDataGridViewTextBoxColumn,
            this.columnDataGridViewTextBoxColumn,
            this.enabledDataGridViewCheckBoxColumn});
            this.onOffDataGridView.DataSource = this.onOffBindingSource;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.onOffDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.onOffDataGridView.IsBusy = false;
            this.onOffDataGridView.Location = new System.Drawing.Point(0, 0);
            this.onOffDataGridView.Name = "onOffDataGridView";
            this.onOffDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.onOffDataGridView.Size = new System.Drawing.Size(360, 148);
            this.onOffDataGridView.TabIndex = 1;
            this.onOffDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.onOffDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // onOffIsCheckedDataGridViewCheckBoxColumn
            // 
            this.onOffIsCheckedDataGridViewCheckBoxColumn.DataPropertyName = "IsChecked";
            this.onOffIsCheckedDataGridViewCheckBoxColumn.HeaderText = "";
            this.onOffIsCheckedDataGridViewCheckBoxColumn.Name = "onOffIsCheckedDataGridViewCheckBoxColumn";
            this.onOffIsCheckedDataGridViewCheckBoxColumn.Width = 26;
            // 
            // columnNameDataGridViewTextBoxColumn
            // 
            this.columnNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnNameDataGridViewTextBoxColumn.DataPropertyName = "ColumnName";
            this.columnNameDataGridViewTextBoxColumn.HeaderText = " ";
            this.columnNameDataGridViewTextBoxColumn.Name = "columnNameDataGridViewTextBoxColumn";
            this.columnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnDataGridViewTextBoxColumn
            // 
            this.columnDataGridViewTextBoxColumn.DataPropertyName = "Column";
            this.columnDataGridViewTextBoxColumn.HeaderText = "Column";
            this.columnDataGridViewTextBoxColumn.Name = "columnDataGridViewTextBoxColumn";
            this.columnDataGridViewTextBoxColumn.Visible = false;
            // 
            // enabledDataGridViewCheckBoxColumn
            // 
            this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
            this.enabledDataGridViewCheckBoxColumn.Visible = false;
            // 
            // onOffBindingSource
            // 
            this.onOffBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.ColumnData);
            // 
            // onOffDefaultButton
            // 
            this.onOffDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.onOffDefaultButton.ImageIndex = 0;
            this.onOffDefaultButton.Location = new System.Drawing.Point(274, 18);
            this.onOffDefaultButton.MouseDownImage = null;
            this.onOffDefaultButton.MouseOverImage = null;
            this.onOffDefaultButton.Name = "onOffDefaultButton";
            this.onOffDefaultButton.Size = new System.Drawing.Size(100, 40);
            this.onOffDefaultButton.TabIndex = 0;
            this.onOffDefaultButton.Text = "初期設定";
            this.onOffDefaultButton.UseVisualStyleBackColor = true;
            this.onOffDefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // onOffMessagelabel
            // 
            this.onOffMessagelabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.onOffMessagelabel.Location = new System.Drawing.Point(10, 18);
            this.onOffMessagelabel.Name = "onOffMessagelabel";
            this.onOffMessagelabel.Size = new System.Drawing.Size(362, 42);
            this.onOffMessagelabel.TabIndex = 1;
            this.onOffMessagelabel.Text = "文字認識で取得する情報に\r\nチェックを入れてください。";
            this.onOffMessagelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skipWordKanaContextMenuStrip
            // 
            this.skipWordKanaContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSkipWordKanaToolStripMenuItem});
            this.skipWordKanaContextMenuStrip.Name = "skipWordContextMenuStrip";
            this.skipWordKanaContextMenuStrip.Size = new System.Drawing.Size(115, 26);
            // 
            // deleteSkipWordKanaToolStripMenuItem
            // 
            this.deleteSkipWordKanaToolStripMenuItem.Name = "deleteSkipWordKanaToolStripMenuItem";
            this.deleteSkipWordKanaToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.deleteSkipWordKanaToolStripMenuItem.Text = "削除(&D)";
            this.deleteSkipWordKanaToolStripMenuItem.Click += new System.EventHandler(this.deleteSkipWordKanaToolStripMenuItem_Click);
            // 
            // skipWordContextMenuStrip
            // 
            this.skipWordContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSkipWordToolStripMenuItem});
            this.skipWordContextMenuStrip.Name = "skipWordContextMenuStrip";
            this.skipWordContextMenuStrip.Size = new System.Drawing.Size(115, 26);
            // 
            // deleteSkipWordToolStripMenuItem
            // 
            this.deleteSkipWordToolStripMenuItem.Name = "deleteSkipWordToolStripMenuItem";
            this.deleteSkipWordToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.deleteSkipWordToolStripMenuItem.Text = "削除(&D)";
            this.deleteSkipWordToolStripMenuItem.Click += new System.EventHandler(this.deleteSkipWordToolStripMenuItem_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(1, 655);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(417, 45);
            this.buttonPanel.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(219, 0);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(63, 0);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ocrTopPanel
            // 
            this.ocrTopPanel.Controls.Add(this.selectOcrLanguageGroupBox);
            this.ocrTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocrTopPanel.Location = new System.Drawing.Point(0, 0);
            this.ocrTopPanel.Name = "ocrTopPanel";
            this.ocrTopPanel.Size = new System.Drawing.Size(402, 192);
            this.ocrTopPanel.TabIndex = 1;
            // 
            // selectOcrLanguageGroupBox
            // 
            this.selectOcrLanguageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectOcrLanguageGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.selectOcrLanguageGroupBox.Controls.Add(this.autoReverseDetectionCheckBox);
            this.selectOcrLanguageGroupBox.Controls.Add(this.mixedRadioButton);
            this.selectOcrLanguageGroupBox.Controls.Add(this.label2);
            this.selectOcrLanguageGroupBox.Controls.Add(this.label1);
            this.selectOcrLanguageGroupBox.Controls.Add(this.krnRadioButton);
            this.selectOcrLanguageGroupBox.Controls.Add(this.chnRadioButton);
            this.selectOcrLanguageGroupBox.Controls.Add(this.engRadioButton);
            this.selectOcrLanguageGroupBox.Controls.Add(this.jpnRadioButton);
            this.selectOcrLanguageGroupBox.ForeColor = System.Drawing.Color.White;
            this.selectOcrLanguageGroupBox.Location = new System.Drawing.Point(10, 12);
            this.selectOcrLanguageGroupBox.Name = "selectOcrLanguageGroupBox";
            this.selectOcrLanguageGroupBox.Size = new System.Drawing.Size(382, 170);
            this.selectOcrLanguageGroupBox.TabIndex = 0;
            this.selectOcrLanguageGroupBox.TabStop = false;
            this.selectOcrLanguageGroupBox.Text = "文字認識言語";
            // 
            // autoReverseDetectionCheckBox
            // 
            this.autoReverseDetectionCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.autoReverseDetectionCheckBox.AutoSize = true;
            this.autoReverseDetectionCheckBox.Location = new System.Drawing.Point(33, 102);
            this.autoReverseDetectionCheckBox.Name = "autoReverseDetectionCheckBox";
            this.autoReverseDetectionCheckBox.Size = new System.Drawing.Size(114, 28);
            this.autoReverseDetectionCheckBox.TabIndex = 29;
            this.autoReverseDetectionCheckBox.Text = "表裏自動判別";
            this.autoReverseDetectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // mixedRadioButton
            // 
            this.mixedRadioButton.AutoSize = true;
            this.mixedRadioButton.Location = new System.Drawing.Point(34, 23);
            this.mixedRadioButton.Name = "mixedRadioButton";
            this.mixedRadioButton.Size = new System.Drawing.Size(110, 22);
            this.mixedRadioButton.TabIndex = 6;
            this.mixedRadioButton.TabStop = true;
            this.mixedRadioButton.Text = "日本語・英語　";
            this.mixedRadioButton.UseVisualStyleBackColor = true;
            this.mixedRadioButton.CheckedChanged += new System.EventHandler(this.ocrLanguageRadioButton_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 130);
            this.label2.MaximumSize = new System.Drawing.Size(374, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(369, 36);
            this.label2.TabIndex = 5;
            this.label2.Text = "※表裏自動判別は、OCR結果から日本語名刺の表面を自動判別します。この機能は「日本語・英語」、「日本語」のみ利用できます。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "※中国語・韓国語はベースデータ形式・メックル形式のみ有効です。";
            // 
            // krnRadioButton
            // 
            this.krnRadioButton.AutoSize = true;
            this.krnRadioButton.Location = new System.Drawing.Point(154, 51);
            this.krnRadioButton.Name = "krnRadioButton";
            this.krnRadioButton.Size = new System.Drawing.Size(74, 22);
            this.krnRadioButton.TabIndex = 3;
            this.krnRadioButton.TabStop = true;
            this.krnRadioButton.Text = "韓国語　";
            this.krnRadioButton.UseVisualStyleBackColor = true;
            this.krnRadioButton.CheckedChanged += new System.EventHandler(this.ocrLanguageRadioButton_CheckedChanged);
            // 
            // chnRadioButton
            // 
            this.chnRadioButton.AutoSize = true;
            this.chnRadioButton.Location = new System.Drawing.Point(34, 51);
            this.chnRadioButton.Name = "chnRadioButton";
            this.chnRadioButton.Size = new System.Drawing.Size(74, 22);
            this.chnRadioButton.TabIndex = 2;
            this.chnRadioButton.TabStop = true;
            this.chnRadioButton.Text = "中国語　";
            this.chnRadioButton.UseVisualStyleBackColor = true;
            this.chnRadioButton.CheckedChanged += new System.EventHandler(this.ocrLanguageRadioButton_CheckedChanged);
            // 
            // engRadioButton
            // 
            this.engRadioButton.AutoSize = true;
            this.engRadioButton.Location = new System.Drawing.Point(274, 23);
            this.engRadioButton.Name = "engRadioButton";
            this.engRadioButton.Size = new System.Drawing.Size(62, 22);
            this.engRadioButton.TabIndex = 1;
            this.engRadioButton.TabStop = true;
            this.engRadioButton.Text = "英語　";
            this.engRadioButton.UseVisualStyleBackColor = true;
            this.engRadioButton.CheckedChanged += new System.EventHandler(this.ocrLanguageRadioButton_CheckedChanged);
            // 
            // jpnRadioButton
            // 
            this.jpnRadioButton.AutoSize = true;
            this.jpnRadioButton.Location = new System.Drawing.Point(154, 23);
            this.jpnRadioButton.Name = "jpnRadioButton";
            this.jpnRadioButton.Size = new System.Drawing.Size(74, 22);
            this.jpnRadioButton.TabIndex = 0;
            this.jpnRadioButton.TabStop = true;
            this.jpnRadioButton.Text = "日本語　";
            this.jpnRadioButton.UseVisualStyleBackColor = true;
            this.jpnRadioButton.CheckedChanged += new System.EventHandler(this.ocrLanguageRadioButton_CheckedChanged);
            // 
            // duplicatePagePanel
            // 
            this.duplicatePagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.duplicatePagePanel.Controls.Add(this.duplicateTopPanel);
            this.duplicatePagePanel.Controls.Add(this.duplicateCenterPanel);
            this.duplicatePagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duplicatePagePanel.Location = new System.Drawing.Point(1, 1);
            this.duplicatePagePanel.Name = "duplicatePagePanel";
            this.duplicatePagePanel.Size = new System.Drawing.Size(417, 654);
            this.duplicatePagePanel.TabIndex = 2;
            this.duplicatePagePanel.Visible = false;
            // 
            // duplicateTopPanel
            // 
            this.duplicateTopPanel.Controls.Add(this.newCreateNameCardGroupBox);
            this.duplicateTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.duplicateTopPanel.Location = new System.Drawing.Point(0, 0);
            this.duplicateTopPanel.Name = "duplicateTopPanel";
            this.duplicateTopPanel.Size = new System.Drawing.Size(417, 0);
            this.duplicateTopPanel.TabIndex = 1;
            this.duplicateTopPanel.Visible = false;
            // 
            // newCreateNameCardGroupBox
            // 
            this.newCreateNameCardGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.newCreateNameCardGroupBox.Controls.Add(this.duplicateInvalidRadioButton);
            this.newCreateNameCardGroupBox.Controls.Add(this.duplicateValidRadioButton);
            this.newCreateNameCardGroupBox.ForeColor = System.Drawing.Color.White;
            this.newCreateNameCardGroupBox.Location = new System.Drawing.Point(10, 12);
            this.newCreateNameCardGroupBox.Name = "newCreateNameCardGroupBox";
            this.newCreateNameCardGroupBox.Size = new System.Drawing.Size(366, 55);
            this.newCreateNameCardGroupBox.TabIndex = 0;
            this.newCreateNameCardGroupBox.TabStop = false;
            this.newCreateNameCardGroupBox.Text = "新規名刺取得時の重複チェック";
            // 
            // duplicateInvalidRadioButton
            // 
            this.duplicateInvalidRadioButton.Location = new System.Drawing.Point(215, 18);
            this.duplicateInvalidRadioButton.Name = "duplicateInvalidRadioButton";
            this.duplicateInvalidRadioButton.Size = new System.Drawing.Size(86, 27);
            this.duplicateInvalidRadioButton.TabIndex = 1;
            this.duplicateInvalidRadioButton.Text = "無効";
            this.duplicateInvalidRadioButton.UseVisualStyleBackColor = true;
            // 
            // duplicateValidRadioButton
            // 
            this.duplicateValidRadioButton.Checked = true;
            this.duplicateValidRadioButton.Location = new System.Drawing.Point(93, 18);
            this.duplicateValidRadioButton.Name = "duplicateValidRadioButton";
            this.duplicateValidRadioButton.Size = new System.Drawing.Size(86, 27);
            this.duplicateValidRadioButton.TabIndex = 0;
            this.duplicateValidRadioButton.TabStop = true;
            this.duplicateValidRadioButton.Text = "有効";
            this.duplicateValidRadioButton.UseVisualStyleBackColor = true;
            // 
            // duplicateCenterPanel
            // 
            this.duplicateCenterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.duplicateCenterPanel.Controls.Add(this.duplicateMessageLabel);
            this.duplicateCenterPanel.Controls.Add(this.duplicateConfirmGroupBox);
            this.duplicateCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duplicateCenterPanel.Location = new System.Drawing.Point(0, 0);
            this.duplicateCenterPanel.Name = "duplicateCenterPanel";
            this.duplicateCenterPanel.Padding = new System.Windows.Forms.Padding(10, 12, 10, 0);
            this.duplicateCenterPanel.Size = new System.Drawing.Size(417, 654);
            this.duplicateCenterPanel.TabIndex = 2;
            // 
            // duplicateMessageLabel
            // 
            this.duplicateMessageLabel.Location = new System.Drawing.Point(9, 314);
            this.duplicateMessageLabel.Name = "duplicateMessageLabel";
            this.duplicateMessageLabel.Size = new System.Drawing.Size(357, 73);
            this.duplicateMessageLabel.TabIndex = 5;
            this.duplicateMessageLabel.Text = "※重複名刺の確認は、DNH20、DNH11、DA-1のデータ\r\n　にのみ、有効です。";
            // 
            // duplicateConfirmGroupBox
            // 
            this.duplicateConfirmGroupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.duplicateConfirmGroupBox.Controls.Add(this.duplicateConfirmScrollPanel);
            this.duplicateConfirmGroupBox.Controls.Add(this.duplicateDefaultButton);
            this.duplicateConfirmGroupBox.Controls.Add(this.duplicateConfirmMessageLabel);
            this.duplicateConfirmGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.duplicateConfirmGroupBox.ForeColor = System.Drawing.Color.White;
            this.duplicateConfirmGroupBox.Location = new System.Drawing.Point(10, 12);
            this.duplicateConfirmGroupBox.Name = "duplicateConfirmGroupBox";
            this.duplicateConfirmGroupBox.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.duplicateConfirmGroupBox.Size = new System.Drawing.Size(397, 295);
            this.duplicateConfirmGroupBox.TabIndex = 4;
            this.duplicateConfirmGroupBox.TabStop = false;
            this.duplicateConfirmGroupBox.Text = "重複名刺の確認設定";
            // 
            // duplicateConfirmScrollPanel
            // 
            this.duplicateConfirmScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.duplicateConfirmScrollPanel.Controls.Add(this.duplicateConfirmDataGridView);
            this.duplicateConfirmScrollPanel.DataGridView = this.duplicateConfirmDataGridView;
            this.duplicateConfirmScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duplicateConfirmScrollPanel.Location = new System.Drawing.Point(10, 60);
            this.duplicateConfirmScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.duplicateConfirmScrollPanel.Name = "duplicateConfirmScrollPanel";
            this.duplicateConfirmScrollPanel.Size = new System.Drawing.Size(377, 225);
            this.duplicateConfirmScrollPanel.TabIndex = 2;
            // 
            // duplicateConfirmDataGridView
            // 
            this.duplicateConfirmDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.duplicateConfirmDataGridView.AutoGenerateColumns = false;
            this.duplicateConfirmDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.duplicateConfirmDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.duplicateConfirmDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.duplicateIsCheckedDataGridViewCheckBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn2});
            this.duplicateConfirmDataGridView.DataSource = this.duplicateBindingSource;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.duplicateConfirmDataGridView.DefaultCellStyle = dataGridViewCellStyle12;
            this.duplicateConfirmDataGridView.IsBusy = false;
            this.duplicateConfirmDataGridView.Location = new System.Drawing.Point(0, 0);
            this.duplicateConfirmDataGridView.Name = "duplicateConfirmDataGridView";
            this.duplicateConfirmDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.duplicateConfirmDataGridView.Size = new System.Drawing.Size(375, 223);
            this.duplicateConfirmDataGridView.TabIndex = 1;
            this.duplicateConfirmDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.duplicateConfirmDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // duplicateIsCheckedDataGridViewCheckBoxColumn
            // 
            this.duplicateIsCheckedDataGridViewCheckBoxColumn.DataPropertyName = "IsChecked";
            this.duplicateIsCheckedDataGridViewCheckBoxColumn.HeaderText = "";
            this.duplicateIsCheckedDataGridViewCheckBoxColumn.Name = "duplicateIsCheckedDataGridViewCheckBoxColumn";
            this.duplicateIsCheckedDataGridViewCheckBoxColumn.Width = 26;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ColumnName";
            this.dataGridViewTextBoxColumn1.HeaderText = " ";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Column";
            this.dataGridViewTextBoxColumn2.HeaderText = "Column";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "Enabled";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Enabled";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Visible = false;
            // 
            // duplicateBindingSource
            // 
            this.duplicateBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.ColumnData);
            // 
            // duplicateDefaultButton
            // 
            this.duplicateDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.duplicateDefaultButton.ImageIndex = 0;
            this.duplicateDefaultButton.Location = new System.Drawing.Point(287, 18);
            this.duplicateDefaultButton.MouseDownImage = null;
            this.duplicateDefaultButton.MouseOverImage = null;
            this.duplicateDefaultButton.Name = "duplicateDefaultButton";
            this.duplicateDefaultButton.Size = new System.Drawing.Size(100, 40);
            this.duplicateDefaultButton.TabIndex = 0;
            this.duplicateDefaultButton.Text = "初期設定";
            this.duplicateDefaultButton.UseVisualStyleBackColor = true;
            this.duplicateDefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // duplicateConfirmMessageLabel
            // 
            this.duplicateConfirmMessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.duplicateConfirmMessageLabel.Location = new System.Drawing.Point(10, 18);
            this.duplicateConfirmMessageLabel.Name = "duplicateConfirmMessageLabel";
            this.duplicateConfirmMessageLabel.Size = new System.Drawing.Size(377, 42);
            this.duplicateConfirmMessageLabel.TabIndex = 1;
            this.duplicateConfirmMessageLabel.Text = "チェックを入れた項目をもとに、\r\n重複名刺を探します。";
            this.duplicateConfirmMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocrPagePanel
            // 
            this.ocrPagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.ocrPagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ocrPagePanel.Controls.Add(this.ocrCenterPanel);
            this.ocrPagePanel.Controls.Add(this.ocrTopPanel);
            this.ocrPagePanel.Location = new System.Drawing.Point(1, 1);
            this.ocrPagePanel.Name = "ocrPagePanel";
            this.ocrPagePanel.Size = new System.Drawing.Size(402, 652);
            this.ocrPagePanel.TabIndex = 1;
            // 
            // ocrPageScrollPanel
            // 
            this.ocrPageScrollPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ocrPageScrollPanel.Controls.Add(this.ocrPagePanel);
            this.ocrPageScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ocrPageScrollPanel.Document = this.ocrPagePanel;
            this.ocrPageScrollPanel.Location = new System.Drawing.Point(1, 1);
            this.ocrPageScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ocrPageScrollPanel.Name = "ocrPageScrollPanel";
            this.ocrPageScrollPanel.ShowVeticalScrollBar = true;
            this.ocrPageScrollPanel.Size = new System.Drawing.Size(417, 654);
            this.ocrPageScrollPanel.SuspendLayoutFlag = false;
            this.ocrPageScrollPanel.TabIndex = 1;
            // 
            // pagePanel
            // 
            this.pagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.pagePanel.Controls.Add(this.ocrPageScrollPanel);
            this.pagePanel.Controls.Add(this.devicePagePanel);
            this.pagePanel.Controls.Add(this.duplicatePagePanel);
            this.pagePanel.Controls.Add(this.buttonPanel);
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(20, 31);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Padding = new System.Windows.Forms.Padding(1);
            this.pagePanel.Size = new System.Drawing.Size(419, 701);
            this.pagePanel.TabIndex = 1;
            // 
            // devicePagePanel
            // 
            this.devicePagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.devicePagePanel.Controls.Add(this.devicePanel);
            this.devicePagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePagePanel.Location = new System.Drawing.Point(1, 1);
            this.devicePagePanel.Name = "devicePagePanel";
            this.devicePagePanel.Size = new System.Drawing.Size(417, 654);
            this.devicePagePanel.TabIndex = 4;
            this.devicePagePanel.Visible = false;
            // 
            // devicePanel
            // 
            this.devicePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.devicePanel.Controls.Add(this.titlednx100CommonSettingsLabel);
            this.devicePanel.Controls.Add(this.titleDa1MobileCommonSettingsLabel);
            this.devicePanel.Controls.Add(this.dnx100CommonSettingsButton);
            this.devicePanel.Controls.Add(this.da1MobileCommonSettingsButton);
            this.devicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePanel.Location = new System.Drawing.Point(0, 0);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Padding = new System.Windows.Forms.Padding(10, 12, 10, 0);
            this.devicePanel.Size = new System.Drawing.Size(417, 654);
            this.devicePanel.TabIndex = 2;
            // 
            // titlednx100CommonSettingsLabel
            // 
            this.titlednx100CommonSettingsLabel.AutoSize = true;
            this.titlednx100CommonSettingsLabel.Location = new System.Drawing.Point(42, 35);
            this.titlednx100CommonSettingsLabel.Name = "titlednx100CommonSettingsLabel";
            this.titlednx100CommonSettingsLabel.Size = new System.Drawing.Size(115, 18);
            this.titlednx100CommonSettingsLabel.TabIndex = 2;
            this.titlednx100CommonSettingsLabel.Text = "DNX100の共通設定";
            this.titlednx100CommonSettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleDa1MobileCommonSettingsLabel
            // 
            this.titleDa1MobileCommonSettingsLabel.AutoSize = true;
            this.titleDa1MobileCommonSettingsLabel.Location = new System.Drawing.Point(42, 80);
            this.titleDa1MobileCommonSettingsLabel.Name = "titleDa1MobileCommonSettingsLabel";
            this.titleDa1MobileCommonSettingsLabel.Size = new System.Drawing.Size(145, 18);
            this.titleDa1MobileCommonSettingsLabel.TabIndex = 3;
            this.titleDa1MobileCommonSettingsLabel.Text = "DA-1モバイルの共通設定";
            this.titleDa1MobileCommonSettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dnx100CommonSettingsButton
            // 
            this.dnx100CommonSettingsButton.ImageIndex = 0;
            this.dnx100CommonSettingsButton.Location = new System.Drawing.Point(236, 24);
            this.dnx100CommonSettingsButton.MouseDownImage = null;
            this.dnx100CommonSettingsButton.MouseOverImage = null;
            this.dnx100CommonSettingsButton.Name = "dnx100CommonSettingsButton";
            this.dnx100CommonSettingsButton.Size = new System.Drawing.Size(120, 40);
            this.dnx100CommonSettingsButton.TabIndex = 1;
            this.dnx100CommonSettingsButton.Text = "変更する";
            this.dnx100CommonSettingsButton.UseVisualStyleBackColor = true;
            this.dnx100CommonSettingsButton.Click += new System.EventHandler(this.dnx100CommonSettingsButton_Click);
            // 
            // da1MobileCommonSettingsButton
            // 
            this.da1MobileCommonSettingsButton.ImageIndex = 0;
            this.da1MobileCommonSettingsButton.Location = new System.Drawing.Point(236, 69);
            this.da1MobileCommonSettingsButton.MouseDownImage = null;
            this.da1MobileCommonSettingsButton.MouseOverImage = null;
            this.da1MobileCommonSettingsButton.Name = "da1MobileCommonSettingsButton";
            this.da1MobileCommonSettingsButton.Size = new System.Drawing.Size(120, 40);
            this.da1MobileCommonSettingsButton.TabIndex = 4;
            this.da1MobileCommonSettingsButton.Text = "変更する";
            this.da1MobileCommonSettingsButton.UseVisualStyleBackColor = true;
            this.da1MobileCommonSettingsButton.Click += new System.EventHandler(this.da1MobileCommonSettingsButton_Click);
            // 
            // tabPanel
            // 
            this.tabPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.tabPanel.Controls.Add(this.deviceButton);
            this.tabPanel.Controls.Add(this.duplicateButton);
            this.tabPanel.Controls.Add(this.ocrButton);
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPanel.Location = new System.Drawing.Point(20, 5);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(419, 26);
            this.tabPanel.TabIndex = 2;
            // 
            // deviceButton
            // 
            this.deviceButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.deviceButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.deviceButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.deviceButton.IsImageFill = true;
            this.deviceButton.IsNotCheckedFontColor = true;
            this.deviceButton.Location = new System.Drawing.Point(279, 0);
            this.deviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.deviceButton.Name = "deviceButton";
            this.deviceButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.deviceButton.Size = new System.Drawing.Size(139, 26);
            this.deviceButton.TabIndex = 2;
            this.deviceButton.Text = "デバイス";
            this.deviceButton.UseVisualStyleBackColor = true;
            this.deviceButton.CheckedChanged += new System.EventHandler(this.tabRadioButton_CheckedChanged);
            // 
            // duplicateButton
            // 
            this.duplicateButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.duplicateButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.duplicateButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.duplicateButton.IsImageFill = true;
            this.duplicateButton.IsNotCheckedFontColor = true;
            this.duplicateButton.Location = new System.Drawing.Point(140, 0);
            this.duplicateButton.Margin = new System.Windows.Forms.Padding(0);
            this.duplicateButton.Name = "duplicateButton";
            this.duplicateButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.duplicateButton.Size = new System.Drawing.Size(139, 26);
            this.duplicateButton.TabIndex = 1;
            this.duplicateButton.Text = "重複設定";
            this.duplicateButton.UseVisualStyleBackColor = true;
            this.duplicateButton.CheckedChanged += new System.EventHandler(this.tabRadioButton_CheckedChanged);
            // 
            // ocrButton
            // 
            this.ocrButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.ocrButton.Checked = true;
            this.ocrButton.CheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_selected;
            this.ocrButton.DisabledImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.ocrButton.FocusImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_focused;
            this.ocrButton.IsImageFill = true;
            this.ocrButton.IsNotCheckedFontColor = true;
            this.ocrButton.Location = new System.Drawing.Point(1, 0);
            this.ocrButton.Margin = new System.Windows.Forms.Padding(0);
            this.ocrButton.Name = "ocrButton";
            this.ocrButton.NotCheckImage = global::LansaNo.Briterel.Common.Properties.Resources.tab_a_normal;
            this.ocrButton.Size = new System.Drawing.Size(139, 26);
            this.ocrButton.TabIndex = 0;
            this.ocrButton.TabStop = true;
            this.ocrButton.Text = "文字認識";
            this.ocrButton.UseVisualStyleBackColor = true;
            this.ocrButton.CheckedChanged += new System.EventHandler(this.tabRadioButton_CheckedChanged);
            // 
            // OptionPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(465, 766);
            this.Name = "OptionPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.OptionPopup_Load);
            this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
            this.centerPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ocrCenterPanel.ResumeLayout(false);
            this.ocrSkipWordPanel.ResumeLayout(false);
            this.ocrSkipWordGroupBox.ResumeLayout(false);
            this.skipWordKanaScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skipWordKanaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordKanaBindingSource)).EndInit();
            this.skipWordScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skipWordDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipWordBindingSource)).EndInit();
            this.skipWordTabPanel.ResumeLayout(false);
            this.skipWordTabInnerPanel.ResumeLayout(false);
            this.ocrOnOffPanel.ResumeLayout(false);
            this.ocrOnOffGroupBox.ResumeLayout(false);
            this.onOffScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.onOffDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onOffBindingSource)).EndInit();
            this.skipWordKanaContextMenuStrip.ResumeLayout(false);
            this.skipWordContextMenuStrip.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ocrTopPanel.ResumeLayout(false);
            this.selectOcrLanguageGroupBox.ResumeLayout(false);
            this.selectOcrLanguageGroupBox.PerformLayout();
            this.duplicatePagePanel.ResumeLayout(false);
            this.duplicateTopPanel.ResumeLayout(false);
            this.newCreateNameCardGroupBox.ResumeLayout(false);
            this.duplicateCenterPanel.ResumeLayout(false);
            this.duplicateConfirmGroupBox.ResumeLayout(false);
            this.duplicateConfirmScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.duplicateConfirmDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateBindingSource)).EndInit();
            this.ocrPagePanel.ResumeLayout(false);
            this.ocrPageScrollPanel.ResumeLayout(false);
            this.pagePanel.ResumeLayout(false);
            this.devicePagePanel.ResumeLayout(false);
            this.devicePanel.ResumeLayout(false);
            this.devicePanel.PerformLayout();
            this.tabPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Panel ocrCenterPanel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel ocrTopPanel;
		private System.Windows.Forms.Panel duplicateCenterPanel;
        private System.Windows.Forms.Panel duplicateTopPanel;
		private System.Windows.Forms.SaveFileDialog dataSaveFileDialog;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox selectOcrLanguageGroupBox;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox ocrSkipWordGroupBox;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox ocrOnOffGroupBox;
        private System.Windows.Forms.Label skipWordMessagelabel;
        private System.Windows.Forms.Label onOffMessagelabel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView onOffDataGridView;
        private System.Windows.Forms.BindingSource onOffBindingSource;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView skipWordDataGridView;
        private LansaNo.Briterel.Common.Windows.Forms.SButton skipWordAddButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton onOffDefaultButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox newCreateNameCardGroupBox;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton duplicateInvalidRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton duplicateValidRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox duplicateConfirmGroupBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton duplicateDefaultButton;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView duplicateConfirmDataGridView;
        private System.Windows.Forms.Label duplicateConfirmMessageLabel;
        private System.Windows.Forms.Label duplicateMessageLabel;
        private System.Windows.Forms.Panel ocrSkipWordPanel;
        private System.Windows.Forms.Panel ocrOnOffPanel;
        private System.Windows.Forms.Panel ocrPagePanel;
        private LansaNo.Briterel.Common.Windows.Forms.SScrollPanel ocrPageScrollPanel;
        private System.Windows.Forms.Panel duplicatePagePanel;
        private System.Windows.Forms.Panel pagePanel;
        private System.Windows.Forms.Panel tabPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton ocrButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton duplicateButton;
        private System.Windows.Forms.BindingSource skipWordBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn onOffIsCheckedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn duplicateIsCheckedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.BindingSource duplicateBindingSource;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel duplicateConfirmScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel skipWordScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel onOffScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton deviceButton;
        private System.Windows.Forms.Panel devicePagePanel;
        private System.Windows.Forms.Panel devicePanel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton dnx100CommonSettingsButton;
        private System.Windows.Forms.Label titlednx100CommonSettingsLabel;
        private System.Windows.Forms.BindingSource skipWordKanaBindingSource;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel skipWordKanaScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView skipWordKanaDataGridView;
        private System.Windows.Forms.Panel skipWordTabPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton skipWordCompanyTabButton;
        private LansaNo.Briterel.Common.Windows.Forms.SImageRadioButton skipWordKanaCompanyTabButton;
        private System.Windows.Forms.Panel skipWordTabInnerPanel;
        private System.Windows.Forms.Label titleDa1MobileCommonSettingsLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton da1MobileCommonSettingsButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton krnRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton chnRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton engRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton jpnRadioButton;
        private System.Windows.Forms.ContextMenuStrip skipWordKanaContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteSkipWordKanaToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip skipWordContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteSkipWordToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn skipKanaIsCheckedDataGridViewCheckBoxColumn;
        private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn columnNameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn skipIsCheckedDataGridViewCheckBoxColumn;
        private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn columnNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.Label label1;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton mixedRadioButton;
        private System.Windows.Forms.Label label2;
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox autoReverseDetectionCheckBox;
	}
}
