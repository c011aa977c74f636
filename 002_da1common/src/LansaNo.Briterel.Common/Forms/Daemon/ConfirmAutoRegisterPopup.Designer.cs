namespace LansaNo.Briterel.Common.Forms.Daemon
{
    partial class ConfirmAutoRegisterPopup
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.longMessageLabel = new System.Windows.Forms.Label();
            this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.groupBox = new LansaNo.Briterel.Common.Windows.Forms.SGroupBox();
            this.separateLabel = new System.Windows.Forms.Label();
            this.pathChangeButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
            this.confirmImageComboBox = new LansaNo.Briterel.Common.Windows.Forms.SComboBox();
            this.autoStartComboBox = new LansaNo.Briterel.Common.Windows.Forms.SComboBox();
            this.startSoftComboBox = new LansaNo.Briterel.Common.Windows.Forms.SComboBox();
            this.executeOcrComboBox = new LansaNo.Briterel.Common.Windows.Forms.SComboBox();
            this.titleStartSoftLabel = new System.Windows.Forms.Label();
            this.titleConfirmImageLabel = new System.Windows.Forms.Label();
            this.titleAutoRegisterLabel = new System.Windows.Forms.Label();
            this.titleExecuteOcrlabel = new System.Windows.Forms.Label();
            this.childNameLabel = new LansaNo.Briterel.Common.Forms.Main.ToolBar.ToolBarTitleLabel();
            this.titleChildNameLabel = new System.Windows.Forms.Label();
            this.parentPathLabel = new System.Windows.Forms.Label();
            this.titlePathLabel = new System.Windows.Forms.Label();
            this.datasaveLabel = new System.Windows.Forms.Label();
            this.disactionRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.actionRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 393);
            this.bottomPanel.Size = new System.Drawing.Size(463, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.actionRadioButton);
            this.centerPanel.Controls.Add(this.disactionRadioButton);
            this.centerPanel.Controls.Add(this.longMessageLabel);
            this.centerPanel.Controls.Add(this.groupBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Size = new System.Drawing.Size(463, 393);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(463, 0);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(463, 443);
            // 
            // longMessageLabel
            // 
            this.longMessageLabel.AutoSize = true;
            this.longMessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.longMessageLabel.Location = new System.Drawing.Point(20, 5);
            this.longMessageLabel.MaximumSize = new System.Drawing.Size(430, 0);
            this.longMessageLabel.Name = "longMessageLabel";
            this.longMessageLabel.Size = new System.Drawing.Size(428, 36);
            this.longMessageLabel.TabIndex = 0;
            this.longMessageLabel.Text = "「データ自動登録」を設定すると、この本体でデータをスキャンしたときに、最小限の動作で指定したストックに自動で登録を行います。";
            this.longMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(67, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.autoRegisterButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(221, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.separateLabel);
            this.groupBox.Controls.Add(this.pathChangeButton);
            this.groupBox.Controls.Add(this.confirmImageComboBox);
            this.groupBox.Controls.Add(this.autoStartComboBox);
            this.groupBox.Controls.Add(this.startSoftComboBox);
            this.groupBox.Controls.Add(this.executeOcrComboBox);
            this.groupBox.Controls.Add(this.titleStartSoftLabel);
            this.groupBox.Controls.Add(this.titleConfirmImageLabel);
            this.groupBox.Controls.Add(this.titleAutoRegisterLabel);
            this.groupBox.Controls.Add(this.titleExecuteOcrlabel);
            this.groupBox.Controls.Add(this.childNameLabel);
            this.groupBox.Controls.Add(this.titleChildNameLabel);
            this.groupBox.Controls.Add(this.parentPathLabel);
            this.groupBox.Controls.Add(this.titlePathLabel);
            this.groupBox.Controls.Add(this.datasaveLabel);
            this.groupBox.Location = new System.Drawing.Point(18, 97);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.groupBox.Size = new System.Drawing.Size(430, 285);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            // 
            // separateLabel
            // 
            this.separateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.separateLabel.Location = new System.Drawing.Point(13, 96);
            this.separateLabel.Name = "separateLabel";
            this.separateLabel.Size = new System.Drawing.Size(405, 1);
            this.separateLabel.TabIndex = 6;
            // 
            // pathChangeButton
            // 
            this.pathChangeButton.ImageIndex = 0;
            this.pathChangeButton.Location = new System.Drawing.Point(355, 49);
            this.pathChangeButton.MouseDownImage = null;
            this.pathChangeButton.MouseOverImage = null;
            this.pathChangeButton.Name = "pathChangeButton";
            this.pathChangeButton.Size = new System.Drawing.Size(60, 35);
            this.pathChangeButton.TabIndex = 5;
            this.pathChangeButton.Text = "参照";
            this.pathChangeButton.UseVisualStyleBackColor = true;
            this.pathChangeButton.Click += new System.EventHandler(this.pathChangeButton_Click);
            // 
            // confirmImageComboBox
            // 
            this.confirmImageComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.confirmImageComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.confirmImageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.confirmImageComboBox.ForeColor = System.Drawing.Color.White;
            this.confirmImageComboBox.FormattingEnabled = true;
            this.confirmImageComboBox.IntegralHeight = false;
            this.confirmImageComboBox.ItemHeight = 34;
            this.confirmImageComboBox.Items.AddRange(new object[] {
            "確認する",
            "確認しない"});
            this.confirmImageComboBox.Location = new System.Drawing.Point(265, 152);
            this.confirmImageComboBox.Name = "confirmImageComboBox";
            this.confirmImageComboBox.Size = new System.Drawing.Size(150, 40);
            this.confirmImageComboBox.TabIndex = 10;
            // 
            // autoStartComboBox
            // 
            this.autoStartComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.autoStartComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.autoStartComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoStartComboBox.ForeColor = System.Drawing.Color.White;
            this.autoStartComboBox.FormattingEnabled = true;
            this.autoStartComboBox.IntegralHeight = false;
            this.autoStartComboBox.ItemHeight = 34;
            this.autoStartComboBox.Items.AddRange(new object[] {
            "実行する",
            "実行しない"});
            this.autoStartComboBox.Location = new System.Drawing.Point(265, 109);
            this.autoStartComboBox.Name = "autoStartComboBox";
            this.autoStartComboBox.Size = new System.Drawing.Size(150, 40);
            this.autoStartComboBox.TabIndex = 8;
            // 
            // startSoftComboBox
            // 
            this.startSoftComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.startSoftComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.startSoftComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startSoftComboBox.ForeColor = System.Drawing.Color.White;
            this.startSoftComboBox.FormattingEnabled = true;
            this.startSoftComboBox.IntegralHeight = false;
            this.startSoftComboBox.ItemHeight = 34;
            this.startSoftComboBox.Items.AddRange(new object[] {
            "起動する",
            "起動しない"});
            this.startSoftComboBox.Location = new System.Drawing.Point(265, 238);
            this.startSoftComboBox.Name = "startSoftComboBox";
            this.startSoftComboBox.Size = new System.Drawing.Size(150, 40);
            this.startSoftComboBox.TabIndex = 10;
            // 
            // executeOcrComboBox
            // 
            this.executeOcrComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.executeOcrComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.executeOcrComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.executeOcrComboBox.ForeColor = System.Drawing.Color.White;
            this.executeOcrComboBox.FormattingEnabled = true;
            this.executeOcrComboBox.IntegralHeight = false;
            this.executeOcrComboBox.ItemHeight = 34;
            this.executeOcrComboBox.Items.AddRange(new object[] {
            "実行する",
            "実行しない"});
            this.executeOcrComboBox.Location = new System.Drawing.Point(265, 195);
            this.executeOcrComboBox.Name = "executeOcrComboBox";
            this.executeOcrComboBox.Size = new System.Drawing.Size(150, 40);
            this.executeOcrComboBox.TabIndex = 8;
            // 
            // titleStartSoftLabel
            // 
            this.titleStartSoftLabel.AutoSize = true;
            this.titleStartSoftLabel.Location = new System.Drawing.Point(13, 249);
            this.titleStartSoftLabel.Name = "titleStartSoftLabel";
            this.titleStartSoftLabel.Size = new System.Drawing.Size(152, 18);
            this.titleStartSoftLabel.TabIndex = 9;
            this.titleStartSoftLabel.Text = "完了後にソフトを起動する";
            // 
            // titleConfirmImageLabel
            // 
            this.titleConfirmImageLabel.AutoSize = true;
            this.titleConfirmImageLabel.Location = new System.Drawing.Point(13, 163);
            this.titleConfirmImageLabel.Name = "titleConfirmImageLabel";
            this.titleConfirmImageLabel.Size = new System.Drawing.Size(152, 18);
            this.titleConfirmImageLabel.TabIndex = 7;
            this.titleConfirmImageLabel.Text = "取り込んだ画像を確認する";
            // 
            // titleAutoRegisterLabel
            // 
            this.titleAutoRegisterLabel.AutoSize = true;
            this.titleAutoRegisterLabel.Location = new System.Drawing.Point(13, 120);
            this.titleAutoRegisterLabel.Name = "titleAutoRegisterLabel";
            this.titleAutoRegisterLabel.Size = new System.Drawing.Size(224, 18);
            this.titleAutoRegisterLabel.TabIndex = 7;
            this.titleAutoRegisterLabel.Text = "画像データを確認したらすぐに自動登録";
            // 
            // titleExecuteOcrlabel
            // 
            this.titleExecuteOcrlabel.AutoSize = true;
            this.titleExecuteOcrlabel.Location = new System.Drawing.Point(13, 206);
            this.titleExecuteOcrlabel.Name = "titleExecuteOcrlabel";
            this.titleExecuteOcrlabel.Size = new System.Drawing.Size(69, 18);
            this.titleExecuteOcrlabel.TabIndex = 7;
            this.titleExecuteOcrlabel.Text = "OCRの実行";
            // 
            // childNameLabel
            // 
            this.childNameLabel.Location = new System.Drawing.Point(129, 58);
            this.childNameLabel.Name = "childNameLabel";
            this.childNameLabel.Size = new System.Drawing.Size(199, 18);
            this.childNameLabel.TabIndex = 3;
            this.childNameLabel.Text = "ストック／ボックス名";
            this.childNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // titleChildNameLabel
            // 
            this.titleChildNameLabel.AutoSize = true;
            this.titleChildNameLabel.Location = new System.Drawing.Point(57, 58);
            this.titleChildNameLabel.Name = "titleChildNameLabel";
            this.titleChildNameLabel.Size = new System.Drawing.Size(68, 18);
            this.titleChildNameLabel.TabIndex = 3;
            this.titleChildNameLabel.Text = "ストック：";
            this.titleChildNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // parentPathLabel
            // 
            this.parentPathLabel.Location = new System.Drawing.Point(111, 28);
            this.parentPathLabel.Name = "parentPathLabel";
            this.parentPathLabel.Size = new System.Drawing.Size(283, 18);
            this.parentPathLabel.TabIndex = 1;
            this.parentPathLabel.Text = "選択フォルダのパス";
            this.parentPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titlePathLabel
            // 
            this.titlePathLabel.AutoSize = true;
            this.titlePathLabel.Location = new System.Drawing.Point(13, 28);
            this.titlePathLabel.Name = "titlePathLabel";
            this.titlePathLabel.Size = new System.Drawing.Size(92, 18);
            this.titlePathLabel.TabIndex = 1;
            this.titlePathLabel.Text = "選択フォルダ：";
            this.titlePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // datasaveLabel
            // 
            this.datasaveLabel.AutoSize = true;
            this.datasaveLabel.Font = new System.Drawing.Font("メイリオ", 16F);
            this.datasaveLabel.Location = new System.Drawing.Point(25, 53);
            this.datasaveLabel.Name = "datasaveLabel";
            this.datasaveLabel.Size = new System.Drawing.Size(37, 33);
            this.datasaveLabel.TabIndex = 0;
            this.datasaveLabel.Text = "└";
            // 
            // disactionRadioButton
            // 
            this.disactionRadioButton.Location = new System.Drawing.Point(26, 62);
            this.disactionRadioButton.Name = "disactionRadioButton";
            this.disactionRadioButton.Size = new System.Drawing.Size(199, 22);
            this.disactionRadioButton.TabIndex = 2;
            this.disactionRadioButton.TabStop = true;
            this.disactionRadioButton.Text = "データ自動登録を実行しない";
            this.disactionRadioButton.UseVisualStyleBackColor = true;
            this.disactionRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // actionRadioButton
            // 
            this.actionRadioButton.Location = new System.Drawing.Point(26, 95);
            this.actionRadioButton.Name = "actionRadioButton";
            this.actionRadioButton.Size = new System.Drawing.Size(184, 22);
            this.actionRadioButton.TabIndex = 2;
            this.actionRadioButton.TabStop = true;
            this.actionRadioButton.Text = "データ自動登録を実行する";
            this.actionRadioButton.UseVisualStyleBackColor = true;
            this.actionRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // ConfirmAutoRegisterPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(469, 472);
            this.Name = "ConfirmAutoRegisterPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ自動登録設定";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ConfirmAutoRegisterPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label longMessageLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SGroupBox groupBox;
        private System.Windows.Forms.Label separateLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SButton pathChangeButton;
        private LansaNo.Briterel.Common.Windows.Forms.SComboBox startSoftComboBox;
        private LansaNo.Briterel.Common.Windows.Forms.SComboBox executeOcrComboBox;
        private System.Windows.Forms.Label titleStartSoftLabel;
        private System.Windows.Forms.Label titleExecuteOcrlabel;
        private System.Windows.Forms.Label titleChildNameLabel;
        private System.Windows.Forms.Label titlePathLabel;
        private System.Windows.Forms.Label datasaveLabel;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton actionRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SRadioButton disactionRadioButton;
        private LansaNo.Briterel.Common.Windows.Forms.SComboBox confirmImageComboBox;
        private LansaNo.Briterel.Common.Windows.Forms.SComboBox autoStartComboBox;
        private System.Windows.Forms.Label titleConfirmImageLabel;
        private System.Windows.Forms.Label titleAutoRegisterLabel;
        private LansaNo.Briterel.Common.Forms.Main.ToolBar.ToolBarTitleLabel childNameLabel;
        private System.Windows.Forms.Label parentPathLabel;
    }
}
