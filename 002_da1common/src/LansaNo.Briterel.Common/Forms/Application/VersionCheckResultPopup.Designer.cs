namespace LansaNo.Briterel.Common.Forms.Application
{
    partial class VersionCheckResultPopup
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.versionDataGridView = new LansaNo.Briterel.Common.Windows.Forms.SDataGridView();
            this.productNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentVersionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.latestVersionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.closeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.versionDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 210);
            this.bottomPanel.Size = new System.Drawing.Size(628, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.versionDataGridView);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.centerPanel.Size = new System.Drawing.Size(628, 180);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(628, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(628, 260);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(400, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "ソフトウェアとファームウェアのバージョンを確認しました。";
            // 
            // versionDataGridView
            // 
            this.versionDataGridView.AllowUserToAddRows = false;
            this.versionDataGridView.AllowUserToDeleteRows = false;
            this.versionDataGridView.AllowUserToResizeRows = false;
            this.versionDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.versionDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.versionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productNameColumn,
            this.currentVersionColumn,
            this.latestVersionColumn,
            this.stateColumn,
            this.actionColumn});
            this.versionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.versionDataGridView.ForeColor = System.Drawing.Color.Black;
            this.versionDataGridView.Location = new System.Drawing.Point(20, 0);
            this.versionDataGridView.MultiSelect = false;
            this.versionDataGridView.Name = "versionDataGridView";
            this.versionDataGridView.ReadOnly = true;
            this.versionDataGridView.RowHeadersVisible = false;
            this.versionDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.versionDataGridView.Size = new System.Drawing.Size(588, 180);
            this.versionDataGridView.TabIndex = 0;
            this.versionDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.versionDataGridView_CellContentClick);
            // 
            // productNameColumn
            // 
            this.productNameColumn.HeaderText = "製品";
            this.productNameColumn.Name = "productNameColumn";
            this.productNameColumn.Width = 120;
            // 
            // currentVersionColumn
            // 
            this.currentVersionColumn.HeaderText = "現在のバージョン";
            this.currentVersionColumn.Name = "currentVersionColumn";
            this.currentVersionColumn.Width = 110;
            // 
            // latestVersionColumn
            // 
            this.latestVersionColumn.HeaderText = "最新のバージョン";
            this.latestVersionColumn.Name = "latestVersionColumn";
            this.latestVersionColumn.Width = 110;
            // 
            // stateColumn
            // 
            this.stateColumn.HeaderText = "状態";
            this.stateColumn.Name = "stateColumn";
            this.stateColumn.Width = 150;
            // 
            // actionColumn
            // 
            this.actionColumn.HeaderText = "";
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.Width = 95;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ImageIndex = 0;
            this.closeButton.Location = new System.Drawing.Point(239, 5);
            this.closeButton.MouseDownImage = null;
            this.closeButton.MouseOverImage = null;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(150, 40);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // VersionCheckResultPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(634, 289);
            this.Name = "VersionCheckResultPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ソフトウェアの更新の確認";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.versionDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SDataGridView versionDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentVersionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn latestVersionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateColumn;
        private System.Windows.Forms.DataGridViewButtonColumn actionColumn;
        private LansaNo.Briterel.Common.Windows.Forms.SButton closeButton;
    }
}
