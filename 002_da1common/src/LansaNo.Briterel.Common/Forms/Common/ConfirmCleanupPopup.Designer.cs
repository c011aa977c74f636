using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
    partial class ConfirmCleanupPopup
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
            System.Windows.Forms.DataGridViewCellStyle sizeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cleanupDataGridView = new SDataGridView();
            this.checkedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.displayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileKindNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonKindNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.okButton = new SButton();
            this.cancelButton = new SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleanupDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(668, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 310);
            this.bottomPanel.Size = new System.Drawing.Size(668, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.cleanupDataGridView);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.centerPanel.Size = new System.Drawing.Size(668, 260);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(668, 360);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(0, 0);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(668, 50);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "欠落・破損したデータが見つかりました。\r\n削除するデータにチェックを付けて、削除ボタンを押してください。";
            // 
            // cleanupDataGridView
            // 
            this.cleanupDataGridView.AllowUserToAddRows = false;
            this.cleanupDataGridView.AllowUserToDeleteRows = false;
            this.cleanupDataGridView.AllowUserToResizeRows = false;
            this.cleanupDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cleanupDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cleanupDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedColumn,
            this.displayNameColumn,
            this.fileKindNameColumn,
            this.reasonKindNameColumn,
            this.fileSizeColumn});
            this.cleanupDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cleanupDataGridView.ForeColor = System.Drawing.Color.Black;
            this.cleanupDataGridView.Location = new System.Drawing.Point(20, 0);
            this.cleanupDataGridView.MultiSelect = false;
            this.cleanupDataGridView.Name = "cleanupDataGridView";
            this.cleanupDataGridView.RowHeadersVisible = false;
            this.cleanupDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cleanupDataGridView.Size = new System.Drawing.Size(628, 260);
            this.cleanupDataGridView.TabIndex = 0;
            this.cleanupDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cleanupDataGridView_CellValueChanged);
            this.cleanupDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.cleanupDataGridView_CurrentCellDirtyStateChanged);
            // 
            // checkedColumn
            // 
            this.checkedColumn.DataPropertyName = "Checked";
            this.checkedColumn.HeaderText = "削除";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.Width = 50;
            // 
            // displayNameColumn
            // 
            this.displayNameColumn.DataPropertyName = "DisplayName";
            this.displayNameColumn.HeaderText = "名前";
            this.displayNameColumn.Name = "displayNameColumn";
            this.displayNameColumn.ReadOnly = true;
            this.displayNameColumn.Width = 180;
            // 
            // fileKindNameColumn
            // 
            this.fileKindNameColumn.DataPropertyName = "FileKindName";
            this.fileKindNameColumn.HeaderText = "種類";
            this.fileKindNameColumn.Name = "fileKindNameColumn";
            this.fileKindNameColumn.ReadOnly = true;
            this.fileKindNameColumn.Width = 120;
            // 
            // reasonKindNameColumn
            // 
            this.reasonKindNameColumn.DataPropertyName = "ReasonKindName";
            this.reasonKindNameColumn.HeaderText = "理由";
            this.reasonKindNameColumn.Name = "reasonKindNameColumn";
            this.reasonKindNameColumn.ReadOnly = true;
            this.reasonKindNameColumn.Width = 180;
            // 
            // fileSizeColumn
            // 
            this.fileSizeColumn.DataPropertyName = "FileSizeMB";
            sizeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            sizeCellStyle.Format = "#,0.00 MB";
            this.fileSizeColumn.DefaultCellStyle = sizeCellStyle;
            this.fileSizeColumn.HeaderText = "サイズ";
            this.fileSizeColumn.Name = "fileSizeColumn";
            this.fileSizeColumn.ReadOnly = true;
            this.fileSizeColumn.Width = 95;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(180, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "削　除";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(338, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConfirmCleanupPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(674, 389);
            this.Name = "ConfirmCleanupPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "おかたづけ";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cleanupDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private SDataGridView cleanupDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileKindNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonKindNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileSizeColumn;
        private SButton cancelButton;
        private SButton okButton;

    }
}
