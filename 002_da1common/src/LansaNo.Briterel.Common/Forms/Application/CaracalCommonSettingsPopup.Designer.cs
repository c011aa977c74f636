namespace LansaNo.Briterel.Common.Forms.Application
{
    partial class CaracalCommonSettingsPopup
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
            this.blankImageJudgeCheckBox = new System.Windows.Forms.CheckBox();
            this.slopeImageAdjustCheckBox = new System.Windows.Forms.CheckBox();
            this.showNotifyCheckBox = new System.Windows.Forms.CheckBox();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 160);
            this.bottomPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.showNotifyCheckBox);
            this.centerPanel.Controls.Add(this.slopeImageAdjustCheckBox);
            this.centerPanel.Controls.Add(this.blankImageJudgeCheckBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 50);
            this.centerPanel.Size = new System.Drawing.Size(408, 110);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(408, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(408, 210);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 18);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(360, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "DNX100 から受け取る画像の扱いを設定します。";
            // 
            // blankImageJudgeCheckBox
            // 
            this.blankImageJudgeCheckBox.AutoSize = true;
            this.blankImageJudgeCheckBox.Location = new System.Drawing.Point(30, 12);
            this.blankImageJudgeCheckBox.Name = "blankImageJudgeCheckBox";
            this.blankImageJudgeCheckBox.Size = new System.Drawing.Size(300, 22);
            this.blankImageJudgeCheckBox.TabIndex = 0;
            this.blankImageJudgeCheckBox.Text = "白紙の裏面画像を判定する";
            this.blankImageJudgeCheckBox.UseVisualStyleBackColor = true;
            // 
            // slopeImageAdjustCheckBox
            // 
            this.slopeImageAdjustCheckBox.AutoSize = true;
            this.slopeImageAdjustCheckBox.Location = new System.Drawing.Point(30, 44);
            this.slopeImageAdjustCheckBox.Name = "slopeImageAdjustCheckBox";
            this.slopeImageAdjustCheckBox.Size = new System.Drawing.Size(300, 22);
            this.slopeImageAdjustCheckBox.TabIndex = 1;
            this.slopeImageAdjustCheckBox.Text = "名刺画像の傾きを補正する";
            this.slopeImageAdjustCheckBox.UseVisualStyleBackColor = true;
            // 
            // showNotifyCheckBox
            // 
            this.showNotifyCheckBox.AutoSize = true;
            this.showNotifyCheckBox.Location = new System.Drawing.Point(30, 76);
            this.showNotifyCheckBox.Name = "showNotifyCheckBox";
            this.showNotifyCheckBox.Size = new System.Drawing.Size(300, 22);
            this.showNotifyCheckBox.TabIndex = 2;
            this.showNotifyCheckBox.Text = "未取得の画像があるときに通知する";
            this.showNotifyCheckBox.UseVisualStyleBackColor = true;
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
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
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
            // CaracalCommonSettingsPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 239);
            this.Name = "CaracalCommonSettingsPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DNX100 共通設定";
            this.Load += new System.EventHandler(this.CaracalCommonSettingsPopup_Load);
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
        private System.Windows.Forms.CheckBox blankImageJudgeCheckBox;
        private System.Windows.Forms.CheckBox slopeImageAdjustCheckBox;
        private System.Windows.Forms.CheckBox showNotifyCheckBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
