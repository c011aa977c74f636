using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Backup
{
    partial class SelectBackupExpandMethodPopup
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
            this.stockExpandRadioButton = new SRadioButton();
            this.newCreateStockRadioButton = new SRadioButton();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 101);
            this.bottomPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.newCreateStockRadioButton);
            this.centerPanel.Controls.Add(this.stockExpandRadioButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(428, 71);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 151);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(388, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "どの展開方法を実行しますか？";
            // 
            // stockExpandRadioButton
            // 
            this.stockExpandRadioButton.Location = new System.Drawing.Point(21, 7);
            this.stockExpandRadioButton.Name = "stockExpandRadioButton";
            this.stockExpandRadioButton.Size = new System.Drawing.Size(350, 27);
            this.stockExpandRadioButton.TabIndex = 0;
            this.stockExpandRadioButton.Text = "ストックのデータを上書きする";
            this.stockExpandRadioButton.UseVisualStyleBackColor = true;
            this.stockExpandRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // newCreateStockRadioButton
            // 
            this.newCreateStockRadioButton.Location = new System.Drawing.Point(21, 37);
            this.newCreateStockRadioButton.Name = "newCreateStockRadioButton";
            this.newCreateStockRadioButton.Size = new System.Drawing.Size(350, 27);
            this.newCreateStockRadioButton.TabIndex = 1;
            this.newCreateStockRadioButton.Text = "新しくストックを作成して、展開する";
            this.newCreateStockRadioButton.UseVisualStyleBackColor = true;
            this.newCreateStockRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(216, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectBackupExpandMethodPopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 180);
            this.Name = "SelectBackupExpandMethodPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データの展開";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private SRadioButton newCreateStockRadioButton;
        private SRadioButton stockExpandRadioButton;
        private SButton cancelButton;
        private SButton okButton;

    }
}
