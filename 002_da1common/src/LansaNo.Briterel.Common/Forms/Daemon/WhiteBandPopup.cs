/*
 * A fixed help dialog on the black theme that shows a picture of a white band beside text telling
 * the user to adjust the border value until the band is no longer visible. Its only button closes
 * it with DialogResult.OK.
 */
namespace LansaNo.Briterel.Common.Forms.Daemon {
    public class WhiteBandPopup : LansaNo.Briterel.Common.Forms.BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;

        public WhiteBandPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer-created container is released only on an explicit dispose; the base
            // dialog then releases its own panels.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 276);
            this.bottomPanel.Size = new System.Drawing.Size(625, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.pictureBox1);
            this.centerPanel.Controls.Add(this.label3);
            this.centerPanel.Location = new System.Drawing.Point(0, 11);
            this.centerPanel.Size = new System.Drawing.Size(625, 265);
            // 
            // topPanel
            // 
            this.topPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 5);
            this.topPanel.Size = new System.Drawing.Size(625, 11);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(625, 326);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(237, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(407, 8);
            this.label3.MaximumSize = new System.Drawing.Size(200, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 54);
            this.label3.TabIndex = 72;
            this.label3.Text = "白いバンドが図のように入っている場合、バンドが見えなくなるまで、ボーダー値を調節してください。　";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LansaNo.Briterel.Common.Properties.Resources.white_band;
            this.pictureBox1.Location = new System.Drawing.Point(23, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(378, 252);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // WhiteBandPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(631, 355);
            this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
            this.Name = "WhiteBandPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "白いバンドとは";
            this.TopMost = true;
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
