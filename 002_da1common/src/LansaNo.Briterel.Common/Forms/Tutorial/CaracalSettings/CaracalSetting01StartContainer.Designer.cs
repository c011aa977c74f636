namespace LansaNo.Briterel.Common.Forms.Tutorial.CaracalSettings
{
    partial class CaracalSetting01StartContainer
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
            this.titleLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("メイリオ", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.titleLabel.Location = new System.Drawing.Point(23, 149);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(614, 55);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = "●「DNX100」の初期設定";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(24, 213);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(613, 103);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "「DNX100」の初期設定をおこないます。本製品付属のUSBケーブルと、ACアダプタをご用意ください。\r\n初期設定をしない場合は、｢初期設定をしない｣を選択してください。";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CaracalSetting01StartContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Name = "CaracalSetting01StartContainer";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label messageLabel;
    }
}
