namespace LansaNo.Briterel.Common.Forms.Import
{
    partial class SelectImportTypePopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label topMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton nextButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton BackButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton addRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton overwriteRadioButton;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.nextButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.BackButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.addRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.overwriteRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.label2);
            this.bottomPanel.Controls.Add(this.BackButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 111);
            this.bottomPanel.Size = new System.Drawing.Size(638, 55);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.addRadioButton);
            this.centerPanel.Controls.Add(this.overwriteRadioButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 35);
            this.centerPanel.Size = new System.Drawing.Size(638, 76);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(638, 35);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(638, 166);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(598, 25);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = " [ Step 2 / 4 ]\u3000データ取り込みの種類を選択してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(475, 10);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.nextButton.Enabled = false;
            this.nextButton.ImageIndex = 0;
            this.nextButton.Location = new System.Drawing.Point(325, 10);
            this.nextButton.MouseDownImage = null;
            this.nextButton.MouseOverImage = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(150, 40);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "次へ";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.button_Click);
            // 
            // BackButton
            // 
            this.BackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BackButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.BackButton.ImageIndex = 0;
            this.BackButton.Location = new System.Drawing.Point(175, 10);
            this.BackButton.MouseDownImage = null;
            this.BackButton.MouseOverImage = null;
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(150, 40);
            this.BackButton.TabIndex = 0;
            this.BackButton.Text = "戻る";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.button_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(598, 1);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(20, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(598, 1);
            this.label2.TabIndex = 7;
            // 
            // addRadioButton
            // 
            this.addRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.addRadioButton.Location = new System.Drawing.Point(20, 40);
            this.addRadioButton.Name = "addRadioButton";
            this.addRadioButton.Size = new System.Drawing.Size(598, 35);
            this.addRadioButton.TabIndex = 4;
            this.addRadioButton.Text = "”{0}” に追加";
            this.addRadioButton.UseVisualStyleBackColor = true;
            this.addRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // overwriteRadioButton
            // 
            this.overwriteRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.overwriteRadioButton.Location = new System.Drawing.Point(20, 5);
            this.overwriteRadioButton.Name = "overwriteRadioButton";
            this.overwriteRadioButton.Size = new System.Drawing.Size(598, 35);
            this.overwriteRadioButton.TabIndex = 3;
            this.overwriteRadioButton.Text = "現在開いている「{0}」の内容をすべて書き換える。";
            this.overwriteRadioButton.UseVisualStyleBackColor = true;
            this.overwriteRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // SelectImportTypePopup
            // 
            this.AcceptButton = this.nextButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(644, 195);
            this.Name = "SelectImportTypePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ取り込み：取り込み種類選択";
            this.Load += new System.EventHandler(this.SelectImportTypePopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
