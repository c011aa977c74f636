using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    partial class SelectCatseye2BackupExpandMethodPopup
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
            this.addToBoxRadioButton = new SRadioButton();
            this.addToFolderRadioButton = new SRadioButton();
            this.overwriteToFolderRadioButton = new SRadioButton();
            this.okButton = new SButton();
            this.cancelButton = new SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(428, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 131);
            this.bottomPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.overwriteToFolderRadioButton);
            this.centerPanel.Controls.Add(this.addToFolderRadioButton);
            this.centerPanel.Controls.Add(this.addToBoxRadioButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(428, 101);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 181);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(388, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "どの展開方法を実行しますか？";
            // 
            // addToBoxRadioButton
            // 
            this.addToBoxRadioButton.AutoEllipsis = true;
            this.addToBoxRadioButton.Location = new System.Drawing.Point(21, 7);
            this.addToBoxRadioButton.Name = "addToBoxRadioButton";
            this.addToBoxRadioButton.Size = new System.Drawing.Size(390, 27);
            this.addToBoxRadioButton.TabIndex = 0;
            this.addToBoxRadioButton.Text = "ボックスに追加する";
            this.addToBoxRadioButton.UseVisualStyleBackColor = true;
            this.addToBoxRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // addToFolderRadioButton
            // 
            this.addToFolderRadioButton.AutoEllipsis = true;
            this.addToFolderRadioButton.Location = new System.Drawing.Point(21, 37);
            this.addToFolderRadioButton.Name = "addToFolderRadioButton";
            this.addToFolderRadioButton.Size = new System.Drawing.Size(390, 27);
            this.addToFolderRadioButton.TabIndex = 1;
            this.addToFolderRadioButton.Text = "ストックに追加する";
            this.addToFolderRadioButton.UseVisualStyleBackColor = true;
            this.addToFolderRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // overwriteToFolderRadioButton
            // 
            this.overwriteToFolderRadioButton.AutoEllipsis = true;
            this.overwriteToFolderRadioButton.Location = new System.Drawing.Point(21, 67);
            this.overwriteToFolderRadioButton.Name = "overwriteToFolderRadioButton";
            this.overwriteToFolderRadioButton.Size = new System.Drawing.Size(390, 27);
            this.overwriteToFolderRadioButton.TabIndex = 2;
            this.overwriteToFolderRadioButton.Text = "ストックのデータを上書きする";
            this.overwriteToFolderRadioButton.UseVisualStyleBackColor = true;
            this.overwriteToFolderRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(63, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(216, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectCatseye2BackupExpandMethodPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 210);
            this.Name = "SelectCatseye2BackupExpandMethodPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データの展開";
            this.Load += new System.EventHandler(this.SelectCatseye2BackupExpandMethodPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private SRadioButton addToBoxRadioButton;
        private SRadioButton addToFolderRadioButton;
        private SRadioButton overwriteToFolderRadioButton;
        private SButton cancelButton;
        private SButton okButton;

    }
}
