namespace LansaNo.Briterel.Common.Forms.Application
{
    partial class AddSkipWordPopup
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
            this.skipWordLabel = new System.Windows.Forms.Label();
            this.skipWordTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.skipWordKanaLabel = new System.Windows.Forms.Label();
            this.skipWordKanaTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 140);
            this.bottomPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.skipWordKanaTextBox);
            this.centerPanel.Controls.Add(this.skipWordKanaLabel);
            this.centerPanel.Controls.Add(this.skipWordTextBox);
            this.centerPanel.Controls.Add(this.skipWordLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(408, 90);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(408, 190);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 18);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "読み飛ばす文字列とその読みを入力してください。";
            // 
            // skipWordLabel
            // 
            this.skipWordLabel.AutoSize = true;
            this.skipWordLabel.Location = new System.Drawing.Point(30, 15);
            this.skipWordLabel.Name = "skipWordLabel";
            this.skipWordLabel.Size = new System.Drawing.Size(80, 18);
            this.skipWordLabel.TabIndex = 0;
            this.skipWordLabel.Text = "文字列：";
            // 
            // skipWordTextBox
            // 
            this.skipWordTextBox.Location = new System.Drawing.Point(120, 12);
            this.skipWordTextBox.MaxLength = 32;
            this.skipWordTextBox.Name = "skipWordTextBox";
            this.skipWordTextBox.Size = new System.Drawing.Size(250, 25);
            this.skipWordTextBox.TabIndex = 1;
            this.skipWordTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // skipWordKanaLabel
            // 
            this.skipWordKanaLabel.AutoSize = true;
            this.skipWordKanaLabel.Location = new System.Drawing.Point(30, 52);
            this.skipWordKanaLabel.Name = "skipWordKanaLabel";
            this.skipWordKanaLabel.Size = new System.Drawing.Size(80, 18);
            this.skipWordKanaLabel.TabIndex = 2;
            this.skipWordKanaLabel.Text = "読み：";
            // 
            // skipWordKanaTextBox
            // 
            this.skipWordKanaTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.AllKana;
            this.skipWordKanaTextBox.Location = new System.Drawing.Point(120, 49);
            this.skipWordKanaTextBox.MaxLength = 32;
            this.skipWordKanaTextBox.Name = "skipWordKanaTextBox";
            this.skipWordKanaTextBox.Size = new System.Drawing.Size(250, 25);
            this.skipWordKanaTextBox.TabIndex = 3;
            this.skipWordKanaTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(51, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(208, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AddSkipWordPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 219);
            this.Name = "AddSkipWordPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "読み飛ばす文字列の追加";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label skipWordLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox skipWordTextBox;
        private System.Windows.Forms.Label skipWordKanaLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox skipWordKanaTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
