using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Stock
{
    partial class ImportToStockPopup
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
            this.targetLabel = new System.Windows.Forms.Label();
            this.targetStockLabel = new System.Windows.Forms.Label();
            this.importPathListBox = new System.Windows.Forms.ListBox();
            this.addFolderButton = new SButton();
            this.addFileButton = new SButton();
            this.removeButton = new SButton();
            this.okButton = new SButton();
            this.cancelButton = new SButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(528, 50);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 280);
            this.bottomPanel.Size = new System.Drawing.Size(528, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.targetLabel);
            this.centerPanel.Controls.Add(this.targetStockLabel);
            this.centerPanel.Controls.Add(this.importPathListBox);
            this.centerPanel.Controls.Add(this.addFolderButton);
            this.centerPanel.Controls.Add(this.addFileButton);
            this.centerPanel.Controls.Add(this.removeButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(528, 230);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(528, 330);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(0, 0);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(528, 50);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "取り込むストックデータ（フォルダー・ファイル）を追加してください。\r\n一覧へドラッグ＆ドロップしても追加できます。";
            // 
            // targetLabel
            // 
            this.targetLabel.Location = new System.Drawing.Point(20, 11);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(90, 18);
            this.targetLabel.TabIndex = 0;
            this.targetLabel.Text = "取り込み先";
            // 
            // targetStockLabel
            // 
            this.targetStockLabel.AutoEllipsis = true;
            this.targetStockLabel.Location = new System.Drawing.Point(110, 11);
            this.targetStockLabel.Name = "targetStockLabel";
            this.targetStockLabel.Size = new System.Drawing.Size(290, 18);
            this.targetStockLabel.TabIndex = 1;
            // 
            // importPathListBox
            // 
            this.importPathListBox.AllowDrop = true;
            this.importPathListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.importPathListBox.ForeColor = System.Drawing.Color.White;
            this.importPathListBox.HorizontalScrollbar = true;
            this.importPathListBox.IntegralHeight = false;
            this.importPathListBox.Location = new System.Drawing.Point(20, 48);
            this.importPathListBox.Name = "importPathListBox";
            this.importPathListBox.Size = new System.Drawing.Size(380, 172);
            this.importPathListBox.TabIndex = 2;
            this.importPathListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.importPathListBox_DragDrop);
            this.importPathListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.importPathListBox_DragEnter);
            // 
            // addFolderButton
            // 
            this.addFolderButton.ImageIndex = 0;
            this.addFolderButton.Location = new System.Drawing.Point(408, 48);
            this.addFolderButton.Name = "addFolderButton";
            this.addFolderButton.Size = new System.Drawing.Size(110, 36);
            this.addFolderButton.TabIndex = 3;
            this.addFolderButton.Text = "フォルダー追加";
            this.addFolderButton.UseVisualStyleBackColor = true;
            this.addFolderButton.Click += new System.EventHandler(this.addFolderButton_Click);
            // 
            // addFileButton
            // 
            this.addFileButton.ImageIndex = 0;
            this.addFileButton.Location = new System.Drawing.Point(408, 90);
            this.addFileButton.Name = "addFileButton";
            this.addFileButton.Size = new System.Drawing.Size(110, 36);
            this.addFileButton.TabIndex = 4;
            this.addFileButton.Text = "ファイル追加";
            this.addFileButton.UseVisualStyleBackColor = true;
            this.addFileButton.Click += new System.EventHandler(this.addFileButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.ImageIndex = 0;
            this.removeButton.Location = new System.Drawing.Point(408, 132);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(110, 36);
            this.removeButton.TabIndex = 5;
            this.removeButton.Text = "削除";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(107, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "取り込む";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(271, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "取り込むストックデータのフォルダーを選んでください。";
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "名刺データファイル (*.bnc;*.mbnc)|*.bnc;*.mbnc|すべてのファイル (*.*)|*.*";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "取り込むファイルを選択する";
            // 
            // ImportToStockPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(534, 359);
            this.Name = "ImportToStockPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ストックへの取り込み";
                        this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.Label targetStockLabel;
        private System.Windows.Forms.ListBox importPathListBox;
        private SButton addFolderButton;
        private SButton addFileButton;
        private SButton removeButton;
        private SButton okButton;
        private SButton cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
