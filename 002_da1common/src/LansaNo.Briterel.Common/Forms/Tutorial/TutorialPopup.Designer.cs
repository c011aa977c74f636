namespace LansaNo.Briterel.Common.Forms.Tutorial
{
    partial class TutorialPopup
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
            this.prevButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.nextButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.alternateButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.bottomPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.alternateButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Controls.Add(this.prevButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 380);
            this.bottomPanel.Size = new System.Drawing.Size(660, 50);
            this.bottomPanel.TabIndex = 1;
            this.bottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.bottomPanel_Paint);
            // 
            // centerPanel
            // 
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(0);
            this.centerPanel.Size = new System.Drawing.Size(660, 380);
            this.centerPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(660, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(660, 430);
            // 
            // prevButton
            // 
            this.prevButton.ImageIndex = 0;
            this.prevButton.Location = new System.Drawing.Point(331, 5);
            this.prevButton.MouseDownImage = null;
            this.prevButton.MouseOverImage = null;
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(150, 40);
            this.prevButton.TabIndex = 1;
            this.prevButton.Text = "戻る";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.ImageIndex = 0;
            this.nextButton.Location = new System.Drawing.Point(487, 5);
            this.nextButton.MouseDownImage = null;
            this.nextButton.MouseOverImage = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(150, 40);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "次へ";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // alternateButton
            // 
            this.alternateButton.ImageIndex = 0;
            this.alternateButton.Location = new System.Drawing.Point(23, 5);
            this.alternateButton.MouseDownImage = null;
            this.alternateButton.MouseOverImage = null;
            this.alternateButton.Name = "alternateButton";
            this.alternateButton.Size = new System.Drawing.Size(150, 40);
            this.alternateButton.TabIndex = 0;
            this.alternateButton.Text = "その他";
            this.alternateButton.UseVisualStyleBackColor = true;
            this.alternateButton.Click += new System.EventHandler(this.alternateButton_Click);
            // 
            // TutorialPopup
            // 
            this.AcceptButton = this.nextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(666, 459);
            this.Name = "TutorialPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabByEnter = false;
            this.Load += new System.EventHandler(this.TutorialPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private LansaNo.Briterel.Common.Windows.Forms.SButton prevButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton nextButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton alternateButton;
    }
}
