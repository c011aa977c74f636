namespace LansaNo.Briterel.Common.Forms.NameCard
{
    partial class EditCompanyNamePopup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.topMessageLabel1 = new System.Windows.Forms.Label();
            this.passwordLabel2 = new System.Windows.Forms.Label();
            this.passwordLabel1 = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.companyNameTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.companyNameKanaTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 111);
            this.bottomPanel.Size = new System.Drawing.Size(388, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.companyNameKanaTextBox);
            this.centerPanel.Controls.Add(this.companyNameTextBox);
            this.centerPanel.Controls.Add(this.passwordLabel2);
            this.centerPanel.Controls.Add(this.passwordLabel1);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(388, 81);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel1);
            this.topPanel.Size = new System.Drawing.Size(388, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(388, 161);
            // 
            // topMessageLabel1
            // 
            this.topMessageLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMessageLabel1.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel1.Name = "topMessageLabel1";
            this.topMessageLabel1.Size = new System.Drawing.Size(348, 20);
            this.topMessageLabel1.TabIndex = 0;
            this.topMessageLabel1.Text = "会社名を入力してください。";
            this.topMessageLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel2
            // 
            this.passwordLabel2.AutoSize = true;
            this.passwordLabel2.Location = new System.Drawing.Point(14, 49);
            this.passwordLabel2.Name = "passwordLabel2";
            this.passwordLabel2.Size = new System.Drawing.Size(80, 18);
            this.passwordLabel2.TabIndex = 2;
            this.passwordLabel2.Text = "会社名読み：";
            // 
            // passwordLabel1
            // 
            this.passwordLabel1.AutoSize = true;
            this.passwordLabel1.Location = new System.Drawing.Point(38, 13);
            this.passwordLabel1.Name = "passwordLabel1";
            this.passwordLabel1.Size = new System.Drawing.Size(56, 18);
            this.passwordLabel1.TabIndex = 0;
            this.passwordLabel1.Text = "会社名：";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(194, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(44, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.Pitrec;
            this.companyNameTextBox.Location = new System.Drawing.Point(100, 10);
            this.companyNameTextBox.MaxLength = 97;
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.ShiftJisMaxLength = 48;
            this.companyNameTextBox.Size = new System.Drawing.Size(265, 25);
            this.companyNameTextBox.TabIndex = 3;
            this.companyNameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // companyNameKanaTextBox
            // 
            this.companyNameKanaTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.PitrecKana;
            this.companyNameKanaTextBox.Location = new System.Drawing.Point(100, 46);
            this.companyNameKanaTextBox.MaxLength = 97;
            this.companyNameKanaTextBox.Name = "companyNameKanaTextBox";
            this.companyNameKanaTextBox.ShiftJisMaxLength = 48;
            this.companyNameKanaTextBox.Size = new System.Drawing.Size(265, 25);
            this.companyNameKanaTextBox.TabIndex = 4;
            this.companyNameKanaTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // EditCompanyNamePopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 190);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "EditCompanyNamePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会社名の一括編集";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel1;
        private System.Windows.Forms.Label passwordLabel2;
        private System.Windows.Forms.Label passwordLabel1;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox companyNameKanaTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox companyNameTextBox;
    }
}
