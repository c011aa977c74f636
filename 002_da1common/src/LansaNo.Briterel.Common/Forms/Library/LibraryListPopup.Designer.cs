namespace LansaNo.Briterel.Common.Forms.Library
{
    partial class LibraryListPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.newCreateLibraryButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.libraryDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.libraryNameDataGridViewTextBoxColumn = new LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn();
            this.pathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectFolderColumn = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewButtonColumn();
            this.libraryIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.libraryManagementDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.libraryLilstContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLibraryNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.dataGridViewScrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.libraryDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraryManagementDataBindingSource)).BeginInit();
            this.libraryLilstContextMenuStrip.SuspendLayout();
            this.dataGridViewScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 232);
            this.bottomPanel.Size = new System.Drawing.Size(578, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 5);
            this.centerPanel.Size = new System.Drawing.Size(578, 182);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.newCreateLibraryButton);
            this.topPanel.Size = new System.Drawing.Size(578, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(578, 282);
            // 
            // newCreateLibraryButton
            // 
            this.newCreateLibraryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newCreateLibraryButton.ImageIndex = 0;
            this.newCreateLibraryButton.Location = new System.Drawing.Point(406, 8);
            this.newCreateLibraryButton.MouseDownImage = null;
            this.newCreateLibraryButton.MouseOverImage = null;
            this.newCreateLibraryButton.Name = "newCreateLibraryButton";
            this.newCreateLibraryButton.Size = new System.Drawing.Size(150, 40);
            this.newCreateLibraryButton.TabIndex = 0;
            this.newCreateLibraryButton.Text = "新規作成";
            this.newCreateLibraryButton.UseVisualStyleBackColor = true;
            this.newCreateLibraryButton.Click += new System.EventHandler(this.newCreateLibraryButton_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "ライブラリ保存先フォルダの選択";
            // 
            // libraryDataGridView
            // 
            this.libraryDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.libraryDataGridView.AutoGenerateColumns = false;
            this.libraryDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.libraryDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            headerCellStyle.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            headerCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            headerCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.libraryDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.libraryDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.libraryNameDataGridViewTextBoxColumn,
            this.pathDataGridViewTextBoxColumn,
            this.selectFolderColumn,
            this.libraryIdDataGridViewTextBoxColumn,
            this.displayOrderDataGridViewTextBoxColumn});
            this.libraryDataGridView.DataSource = this.libraryManagementDataBindingSource;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            defaultCellStyle.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.libraryDataGridView.DefaultCellStyle = defaultCellStyle;
            this.libraryDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.libraryDataGridView.IsBusy = false;
            this.libraryDataGridView.Location = new System.Drawing.Point(0, 0);
            this.libraryDataGridView.Name = "libraryDataGridView";
            this.libraryDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.libraryDataGridView.Size = new System.Drawing.Size(536, 175);
            this.libraryDataGridView.TabIndex = 0;
            this.libraryDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.libraryDataGridView_CellContentClick);
            this.libraryDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.libraryDataGridView_CellContextMenuStripNeeded);
            this.libraryDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.libraryDataGridView_CellEndEdit);
            this.libraryDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.libraryDataGridView_CellPainting);
            // 
            // libraryNameDataGridViewTextBoxColumn
            // 
            this.libraryNameDataGridViewTextBoxColumn.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
            this.libraryNameDataGridViewTextBoxColumn.DataPropertyName = "LibraryName";
            this.libraryNameDataGridViewTextBoxColumn.HeaderText = "ライブラリ名";
            this.libraryNameDataGridViewTextBoxColumn.Name = "libraryNameDataGridViewTextBoxColumn";
            this.libraryNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.libraryNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.libraryNameDataGridViewTextBoxColumn.Width = 125;
            // 
            // pathDataGridViewTextBoxColumn
            // 
            this.pathDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pathDataGridViewTextBoxColumn.DataPropertyName = "Path";
            this.pathDataGridViewTextBoxColumn.HeaderText = "場所";
            this.pathDataGridViewTextBoxColumn.Name = "pathDataGridViewTextBoxColumn";
            this.pathDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // selectFolderColumn
            // 
            this.selectFolderColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.selectFolderColumn.HeaderText = "";
            this.selectFolderColumn.Name = "selectFolderColumn";
            this.selectFolderColumn.ReadOnly = true;
            this.selectFolderColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.selectFolderColumn.Text = "...";
            this.selectFolderColumn.UseColumnTextForButtonValue = true;
            this.selectFolderColumn.Width = 40;
            // 
            // libraryIdDataGridViewTextBoxColumn
            // 
            this.libraryIdDataGridViewTextBoxColumn.DataPropertyName = "LibraryId";
            this.libraryIdDataGridViewTextBoxColumn.HeaderText = "LibraryId";
            this.libraryIdDataGridViewTextBoxColumn.Name = "libraryIdDataGridViewTextBoxColumn";
            this.libraryIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // displayOrderDataGridViewTextBoxColumn
            // 
            this.displayOrderDataGridViewTextBoxColumn.DataPropertyName = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.HeaderText = "DisplayOrder";
            this.displayOrderDataGridViewTextBoxColumn.Name = "displayOrderDataGridViewTextBoxColumn";
            this.displayOrderDataGridViewTextBoxColumn.Visible = false;
            // 
            // libraryManagementDataBindingSource
            // 
            this.libraryManagementDataBindingSource.DataSource = typeof(LansaNo.Briterel.Common.Entity.Briterel.LibraryManagementData);
            // 
            // libraryLilstContextMenuStrip
            // 
            this.libraryLilstContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.libraryLilstContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.editLibraryNameToolStripMenuItem});
            this.libraryLilstContextMenuStrip.Name = "contextMenuStrip1";
            this.libraryLilstContextMenuStrip.ShowImageMargin = false;
            this.libraryLilstContextMenuStrip.Size = new System.Drawing.Size(160, 48);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deleteToolStripMenuItem.Text = "削除";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // editLibraryNameToolStripMenuItem
            // 
            this.editLibraryNameToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editLibraryNameToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.editLibraryNameToolStripMenuItem.Name = "editLibraryNameToolStripMenuItem";
            this.editLibraryNameToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.editLibraryNameToolStripMenuItem.Text = "ライブラリ名の編集";
            this.editLibraryNameToolStripMenuItem.Click += new System.EventHandler(this.editLibraryNameToolStripMenuItem_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(213, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.libraryDataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.libraryDataGridView;
            this.dataGridViewScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScrollPanel.Location = new System.Drawing.Point(20, 0);
            this.dataGridViewScrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new System.Drawing.Size(538, 177);
            this.dataGridViewScrollPanel.TabIndex = 1;
            // 
            // LibraryListPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(584, 311);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "LibraryListPopup";
            this.Resizable = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライブラリの編集";
            this.Load += new System.EventHandler(this.EditLibraryPopup_Load);
            this.Controls.SetChildIndex(this.ClientAreaPanel, 0);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.libraryDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraryManagementDataBindingSource)).EndInit();
            this.libraryLilstContextMenuStrip.ResumeLayout(false);
            this.dataGridViewScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LansaNo.Briterel.Common.Windows.Forms.SButton newCreateLibraryButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView libraryDataGridView;
        private System.Windows.Forms.BindingSource libraryManagementDataBindingSource;
        private System.Windows.Forms.ContextMenuStrip libraryLilstContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editLibraryNameToolStripMenuItem;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewScrollPanel dataGridViewScrollPanel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBoxColumn libraryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pathDataGridViewTextBoxColumn;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridViewButtonColumn selectFolderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn libraryIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayOrderDataGridViewTextBoxColumn;
    }
}
