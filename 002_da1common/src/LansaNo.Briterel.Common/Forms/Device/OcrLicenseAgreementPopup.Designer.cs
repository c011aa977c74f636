namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class OcrLicenseAgreementPopup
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcrLicenseAgreementPopup));
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.licenseAgreementTextBox = new System.Windows.Forms.TextBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.radioButtonPanel = new System.Windows.Forms.Panel();
            this.printButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.disagreeRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.agreeRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.backButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.nextButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.scrollPanel = new LansaNo.Briterel.Common.Windows.Forms.SScrollPanel();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.radioButtonPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.backButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 303);
            this.bottomPanel.Size = new System.Drawing.Size(488, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.radioButtonPanel);
            this.centerPanel.Controls.Add(this.scrollPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(488, 273);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.messageLabel);
            this.topPanel.Size = new System.Drawing.Size(488, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(488, 353);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(348, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // licenseAgreementTextBox
            // 
            this.licenseAgreementTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.licenseAgreementTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.licenseAgreementTextBox.ForeColor = System.Drawing.Color.White;
            this.licenseAgreementTextBox.Location = new System.Drawing.Point(0, 0);
            this.licenseAgreementTextBox.MaximumSize = new System.Drawing.Size(430, 65535);
            this.licenseAgreementTextBox.Multiline = true;
            this.licenseAgreementTextBox.Name = "licenseAgreementTextBox";
            this.licenseAgreementTextBox.ReadOnly = true;
            this.licenseAgreementTextBox.Size = new System.Drawing.Size(430, 194);
            this.licenseAgreementTextBox.TabIndex = 0;
            this.licenseAgreementTextBox.TabStop = false;
            this.licenseAgreementTextBox.Text = resources.GetString("licenseAgreementTextBox.Text");
            // 
            // messageLabel
            // 
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Location = new System.Drawing.Point(20, 5);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(448, 20);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "次の使用許諾契約書をご確認ください。";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonPanel
            // 
            this.radioButtonPanel.Controls.Add(this.printButton);
            this.radioButtonPanel.Controls.Add(this.disagreeRadioButton);
            this.radioButtonPanel.Controls.Add(this.agreeRadioButton);
            this.radioButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonPanel.Location = new System.Drawing.Point(20, 199);
            this.radioButtonPanel.Name = "radioButtonPanel";
            this.radioButtonPanel.Size = new System.Drawing.Size(448, 69);
            this.radioButtonPanel.TabIndex = 1;
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.ImageIndex = 0;
            this.printButton.Location = new System.Drawing.Point(350, 21);
            this.printButton.MouseDownImage = null;
            this.printButton.MouseOverImage = null;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 33);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // disagreeRadioButton
            // 
            this.disagreeRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.disagreeRadioButton.Location = new System.Drawing.Point(6, 34);
            this.disagreeRadioButton.Name = "disagreeRadioButton";
            this.disagreeRadioButton.Size = new System.Drawing.Size(231, 28);
            this.disagreeRadioButton.TabIndex = 0;
            this.disagreeRadioButton.TabStop = true;
            this.disagreeRadioButton.Text = "使用許諾契約の条項に同意しません";
            this.disagreeRadioButton.UseVisualStyleBackColor = true;
            this.disagreeRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // agreeRadioButton
            // 
            this.agreeRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agreeRadioButton.Location = new System.Drawing.Point(6, 6);
            this.agreeRadioButton.Name = "agreeRadioButton";
            this.agreeRadioButton.Size = new System.Drawing.Size(231, 28);
            this.agreeRadioButton.TabIndex = 0;
            this.agreeRadioButton.TabStop = true;
            this.agreeRadioButton.Text = "使用許諾契約の条項に同意します";
            this.agreeRadioButton.UseVisualStyleBackColor = true;
            this.agreeRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "使用許諾契約書";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.backButton.ImageIndex = 0;
            this.backButton.Location = new System.Drawing.Point(96, 5);
            this.backButton.MouseDownImage = null;
            this.backButton.MouseOverImage = null;
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 6;
            this.backButton.Text = "戻　る";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.nextButton.Enabled = false;
            this.nextButton.ImageIndex = 0;
            this.nextButton.Location = new System.Drawing.Point(222, 5);
            this.nextButton.MouseDownImage = null;
            this.nextButton.MouseOverImage = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(120, 40);
            this.nextButton.TabIndex = 5;
            this.nextButton.Text = "進　む";
            this.nextButton.UseVisualStyleBackColor = true;
            // 
            // scrollPanel
            // 
            this.scrollPanel.Controls.Add(this.licenseAgreementTextBox);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.scrollPanel.Document = this.licenseAgreementTextBox;
            this.scrollPanel.Location = new System.Drawing.Point(20, 5);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.ShowVeticalScrollBar = true;
            this.scrollPanel.Size = new System.Drawing.Size(448, 194);
            this.scrollPanel.SuspendLayoutFlag = false;
            this.scrollPanel.TabIndex = 2;
            this.scrollPanel.VerticalSmallChange = 10;
            // 
            // OcrLicenseAgreementPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(494, 382);
            this.Name = "OcrLicenseAgreementPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用許諾契約";
            this.Load += new System.EventHandler(this.OcrLicenseAgreementPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.radioButtonPanel.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private System.Windows.Forms.TextBox licenseAgreementTextBox;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Panel radioButtonPanel;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton disagreeRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton agreeRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton printButton;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private LansaNo.Briterel.Common.Windows.Forms.SButton backButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton nextButton;
        private LansaNo.Briterel.Common.Windows.Forms.SScrollPanel scrollPanel;
    }
}
