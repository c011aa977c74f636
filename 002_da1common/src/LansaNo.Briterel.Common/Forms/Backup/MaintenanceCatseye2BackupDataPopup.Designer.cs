namespace LansaNo.Briterel.Common.Forms.Backup
{
    partial class MaintenanceCatseye2BackupDataPopup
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exitButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.dataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.backupNameColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.backupDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byteSizeMBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordMarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byteSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupMainDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.openButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.deleteButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.importButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.exportButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.makeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.diskSpaceLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBackupNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupMainDataBindingSource)).BeginInit();
            this.menuPanel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.dataGridViewScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label3);
            this.bottomPanel.Location = new System.Drawing.Point(0, 414);
            this.bottomPanel.Size = new System.Drawing.Size(758, 0);
            this.bottomPanel.Visible = false;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
            this.centerPanel.Controls.Add(this.menuPanel);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 5, 0, 10);
            this.centerPanel.Size = new System.Drawing.Size(758, 364);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Controls.Add(this.diskSpaceLabel);
            this.topPanel.Controls.Add(this.label2);
            this.topPanel.Size = new System.Drawing.Size(758, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(758, 414);
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exitButton.ImageIndex = 0;
            this.exitButton.Location = new System.Drawing.Point(29, 302);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(150, 40);
            this.exitButton.TabIndex = 5;
            this.exitButton.Text = "終了";
            this.exitButton.UseVisualStyleBackColor = true;
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(718, 19);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "”{0}” フォルダのバックアップデータ";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView
            // 
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iconColumn,
            this.backupNameColumn,
            this.backupDateColumn,
            this.byteSizeMBColumn,
            this.cardCountColumn,
            this.backupIdColumn,
            this.passwordMarkColumn,
            this.passwordColumn,
            this.backupTypeColumn,
            this.byteSizeColumn});
            this.dataGridView.DataSource = this.backupMainDataBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView.ShowCellErrors = false;
            this.dataGridView.ShowRowErrors = false;
            this.dataGridView.Size = new System.Drawing.Size(542, 347);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView_CellContextMenuStripNeeded);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // iconColumn
            // 
            this.iconColumn.DataPropertyName = "Icon";
            this.iconColumn.HeaderText = "";
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.iconColumn.Width = 24;
            // 
            // backupNameColumn
            // 
            this.backupNameColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
            this.backupNameColumn.DataPropertyName = "BackupName";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.backupNameColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.backupNameColumn.HeaderText = "バックアップ名";
            this.backupNameColumn.Name = "backupNameColumn";
            this.backupNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.backupNameColumn.ShiftJisMaxLength = 124;
            this.backupNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.backupNameColumn.Width = 216;
            // 
            // backupDateColumn
            // 
            this.backupDateColumn.DataPropertyName = "BackupDate";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.backupDateColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.backupDateColumn.HeaderText = "作成日";
            this.backupDateColumn.Name = "backupDateColumn";
            this.backupDateColumn.ReadOnly = true;
            this.backupDateColumn.Width = 140;
            // 
            // byteSizeMBColumn
            // 
            this.byteSizeMBColumn.DataPropertyName = "ByteSizeMB";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.0 MB";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.byteSizeMBColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.byteSizeMBColumn.HeaderText = "サイズ";
            this.byteSizeMBColumn.Name = "byteSizeMBColumn";
            this.byteSizeMBColumn.ReadOnly = true;
            this.byteSizeMBColumn.Width = 80;
            // 
            // cardCountColumn
            // 
            this.cardCountColumn.DataPropertyName = "CardCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0 枚";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cardCountColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.cardCountColumn.HeaderText = "名刺枚数";
            this.cardCountColumn.Name = "cardCountColumn";
            this.cardCountColumn.ReadOnly = true;
            this.cardCountColumn.Width = 80;
            // 
            // backupIdColumn
            // 
            this.backupIdColumn.DataPropertyName = "BackupId";
            this.backupIdColumn.HeaderText = "BackupId";
            this.backupIdColumn.Name = "backupIdColumn";
            this.backupIdColumn.Visible = false;
            // 
            // passwordMarkColumn
            // 
            this.passwordMarkColumn.DataPropertyName = "PasswordMark";
            this.passwordMarkColumn.HeaderText = "PasswordMark";
            this.passwordMarkColumn.Name = "passwordMarkColumn";
            this.passwordMarkColumn.Visible = false;
            // 
            // passwordColumn
            // 
            this.passwordColumn.DataPropertyName = "Password";
            this.passwordColumn.HeaderText = "Password";
            this.passwordColumn.Name = "passwordColumn";
            this.passwordColumn.Visible = false;
            // 
            // backupTypeColumn
            // 
            this.backupTypeColumn.DataPropertyName = "BackupType";
            this.backupTypeColumn.HeaderText = "BackupType";
            this.backupTypeColumn.Name = "backupTypeColumn";
            this.backupTypeColumn.Visible = false;
            // 
            // byteSizeColumn
            // 
            this.byteSizeColumn.DataPropertyName = "ByteSize";
            this.byteSizeColumn.HeaderText = "ByteSize";
            this.byteSizeColumn.Name = "byteSizeColumn";
            this.byteSizeColumn.ReadOnly = true;
            this.byteSizeColumn.Visible = false;
            // 
            // backupMainDataBindingSource
            // 
            this.backupMainDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Catseye2.Catseye2BackupMainData);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(718, 1);
            this.label2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(20, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(718, 1);
            this.label3.TabIndex = 2;
            // 
            // menuPanel
            // 
            this.menuPanel.Controls.Add(this.openButton);
            this.menuPanel.Controls.Add(this.deleteButton);
            this.menuPanel.Controls.Add(this.exitButton);
            this.menuPanel.Controls.Add(this.importButton);
            this.menuPanel.Controls.Add(this.exportButton);
            this.menuPanel.Controls.Add(this.makeButton);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.menuPanel.Location = new System.Drawing.Point(564, 5);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(194, 349);
            this.menuPanel.TabIndex = 1;
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.ImageIndex = 0;
            this.openButton.Location = new System.Drawing.Point(29, 60);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(150, 40);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "バックアップの展開";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.ImageIndex = 0;
            this.deleteButton.Location = new System.Drawing.Point(29, 110);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(150, 40);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "バックアップの削除";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.ImageIndex = 0;
            this.importButton.Location = new System.Drawing.Point(29, 210);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(150, 40);
            this.importButton.TabIndex = 4;
            this.importButton.Text = "PCから取り込み";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ImageIndex = 0;
            this.exportButton.Location = new System.Drawing.Point(29, 160);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(150, 40);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "PCに書き出し";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // makeButton
            // 
            this.makeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.makeButton.ImageIndex = 0;
            this.makeButton.Location = new System.Drawing.Point(29, 10);
            this.makeButton.Name = "makeButton";
            this.makeButton.Size = new System.Drawing.Size(150, 40);
            this.makeButton.TabIndex = 0;
            this.makeButton.Text = "バックアップの作成";
            this.makeButton.UseVisualStyleBackColor = true;
            this.makeButton.Click += new System.EventHandler(this.makeButton_Click);
            // 
            // diskSpaceLabel
            // 
            this.diskSpaceLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.diskSpaceLabel.Location = new System.Drawing.Point(20, 24);
            this.diskSpaceLabel.Name = "diskSpaceLabel";
            this.diskSpaceLabel.Size = new System.Drawing.Size(718, 20);
            this.diskSpaceLabel.TabIndex = 1;
            this.diskSpaceLabel.Text = "空き領域 〇〇GB/〇〇GB";
            this.diskSpaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openBackupToolStripMenuItem,
            this.editBackupNameToolStripMenuItem,
            this.deleteBackupToolStripMenuItem,
            this.exportBackupToolStripMenuItem,
            this.importBackupToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(190, 136);
            // 
            // openBackupToolStripMenuItem
            // 
            this.openBackupToolStripMenuItem.Name = "openBackupToolStripMenuItem";
            this.openBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.openBackupToolStripMenuItem.Text = "バックアップの展開(&O)";
            this.openBackupToolStripMenuItem.Click += new System.EventHandler(this.openButton_Click);
            // 
            // editBackupNameToolStripMenuItem
            // 
            this.editBackupNameToolStripMenuItem.Name = "editBackupNameToolStripMenuItem";
            this.editBackupNameToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.editBackupNameToolStripMenuItem.Text = "バックアップ名の変更(&C)";
            this.editBackupNameToolStripMenuItem.Click += new System.EventHandler(this.editBackupNameToolStripMenuItem_Click);
            // 
            // deleteBackupToolStripMenuItem
            // 
            this.deleteBackupToolStripMenuItem.Name = "deleteBackupToolStripMenuItem";
            this.deleteBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.deleteBackupToolStripMenuItem.Text = "バックアップの削除(&D)";
            this.deleteBackupToolStripMenuItem.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // exportBackupToolStripMenuItem
            // 
            this.exportBackupToolStripMenuItem.Name = "exportBackupToolStripMenuItem";
            this.exportBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportBackupToolStripMenuItem.Text = "PCに書き出し(&E)";
            this.exportBackupToolStripMenuItem.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // importBackupToolStripMenuItem
            // 
            this.importBackupToolStripMenuItem.Name = "importBackupToolStripMenuItem";
            this.importBackupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.importBackupToolStripMenuItem.Text = "PCから取り込み(&I)";
            this.importBackupToolStripMenuItem.Click += new System.EventHandler(this.importButton_Click);
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.dataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.dataGridView;
            this.dataGridViewScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScrollPanel.Location = new System.Drawing.Point(20, 5);
            this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new System.Drawing.Size(544, 349);
            this.dataGridViewScrollPanel.TabIndex = 2;
            // 
            // MaintenanceCatseye2BackupDataPopup
            // 
            this.AcceptButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(764, 443);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "MaintenanceCatseye2BackupDataPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バックアップデータの確認";
            this.Load += new System.EventHandler(this.MaintenanceCatseye2BackupDataPopup_Load);
            this.Shown += new System.EventHandler(this.MaintenanceCatseye2BackupDataPopup_Shown);
            this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupMainDataBindingSource)).EndInit();
            this.menuPanel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.dataGridViewScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Windows.Forms.SButton exitButton;
        private System.Windows.Forms.Label topMessageLabel;
        private Windows.Forms.SDataGridView dataGridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel menuPanel;
        private Windows.Forms.SButton deleteButton;
        private Windows.Forms.SButton importButton;
        private Windows.Forms.SButton exportButton;
        private Windows.Forms.SButton makeButton;
        private System.Windows.Forms.Label diskSpaceLabel;
        private System.Windows.Forms.BindingSource backupMainDataBindingSource;
        private Windows.Forms.SButton openButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editBackupNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importBackupToolStripMenuItem;
        private Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
        private System.Windows.Forms.DataGridViewImageColumn iconColumn;
        private Windows.Forms.STextBoxColumn backupNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byteSizeMBColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordMarkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byteSizeColumn;
    }
}
