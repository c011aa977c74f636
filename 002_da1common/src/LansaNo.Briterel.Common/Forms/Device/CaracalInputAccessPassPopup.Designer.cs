namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalInputAccessPassPopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.accessPassLabel = new System.Windows.Forms.Label();
            this.accessPassTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 81);
            this.bottomPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.accessPassTextBox);
            this.centerPanel.Controls.Add(this.accessPassLabel);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(408, 51);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(408, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(408, 131);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(368, 20);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "DNX100 のパスワードを入力してください。";
            this.topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // accessPassLabel
            // 
            this.accessPassLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.accessPassLabel.AutoSize = true;
            this.accessPassLabel.Location = new System.Drawing.Point(44, 17);
            this.accessPassLabel.Name = "accessPassLabel";
            this.accessPassLabel.Size = new System.Drawing.Size(80, 18);
            this.accessPassLabel.TabIndex = 0;
            this.accessPassLabel.Text = "パスワード：";
            this.accessPassLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // accessPassTextBox
            // 
            this.accessPassTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.HalfWidth;
            this.accessPassTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.accessPassTextBox.Location = new System.Drawing.Point(142, 14);
            this.accessPassTextBox.MaxLength = 131071;
            this.accessPassTextBox.Name = "accessPassTextBox";
            this.accessPassTextBox.PasswordChar = '●';
            this.accessPassTextBox.Size = new System.Drawing.Size(228, 25);
            this.accessPassTextBox.TabIndex = 1;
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
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // CaracalInputAccessPassPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 160);
            this.Name = "CaracalInputAccessPassPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DA-1";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.Label accessPassLabel;
        private LansaNo.Briterel.Common.Windows.Forms.STextBox accessPassTextBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
    }
}
