using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class SaveCoyoteDataPopup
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
            this.autoSaveByCompanyRadioButton = new SRadioButton();
            this.autoSaveByNameRadioButton = new SRadioButton();
            this.saveToNewGroupRadioButton = new SRadioButton();
            this.saveToExistsGroupRadioButton = new SRadioButton();
            this.newGroupComboBox = new SComboBox();
            this.existsGroupComboBox = new SComboBox();
            this.fixActionCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new SButton();
            this.cancelButton = new SButton();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(428, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 224);
            this.bottomPanel.Size = new System.Drawing.Size(428, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.autoSaveByCompanyRadioButton);
            this.centerPanel.Controls.Add(this.autoSaveByNameRadioButton);
            this.centerPanel.Controls.Add(this.saveToNewGroupRadioButton);
            this.centerPanel.Controls.Add(this.saveToExistsGroupRadioButton);
            this.centerPanel.Controls.Add(this.newGroupComboBox);
            this.centerPanel.Controls.Add(this.existsGroupComboBox);
            this.centerPanel.Controls.Add(this.fixActionCheckBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(428, 194);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(428, 274);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(0, 0);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(428, 30);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "名刺を保存するときの振り分け方法を選んでください。";
            // 
            // autoSaveByCompanyRadioButton
            // 
            this.autoSaveByCompanyRadioButton.Location = new System.Drawing.Point(21, 8);
            this.autoSaveByCompanyRadioButton.Name = "autoSaveByCompanyRadioButton";
            this.autoSaveByCompanyRadioButton.Size = new System.Drawing.Size(200, 27);
            this.autoSaveByCompanyRadioButton.TabIndex = 0;
            this.autoSaveByCompanyRadioButton.Text = "会社名読みで自動振り分け";
            this.autoSaveByCompanyRadioButton.UseVisualStyleBackColor = true;
            this.autoSaveByCompanyRadioButton.CheckedChanged += new System.EventHandler(this.selection_Changed);
            // 
            // autoSaveByNameRadioButton
            // 
            this.autoSaveByNameRadioButton.Location = new System.Drawing.Point(21, 38);
            this.autoSaveByNameRadioButton.Name = "autoSaveByNameRadioButton";
            this.autoSaveByNameRadioButton.Size = new System.Drawing.Size(200, 27);
            this.autoSaveByNameRadioButton.TabIndex = 1;
            this.autoSaveByNameRadioButton.Text = "氏名読みで自動振り分け";
            this.autoSaveByNameRadioButton.UseVisualStyleBackColor = true;
            this.autoSaveByNameRadioButton.CheckedChanged += new System.EventHandler(this.selection_Changed);
            // 
            // saveToNewGroupRadioButton
            // 
            this.saveToNewGroupRadioButton.Location = new System.Drawing.Point(21, 74);
            this.saveToNewGroupRadioButton.Name = "saveToNewGroupRadioButton";
            this.saveToNewGroupRadioButton.Size = new System.Drawing.Size(200, 27);
            this.saveToNewGroupRadioButton.TabIndex = 2;
            this.saveToNewGroupRadioButton.Text = "新規グループに保存";
            this.saveToNewGroupRadioButton.UseVisualStyleBackColor = true;
            this.saveToNewGroupRadioButton.CheckedChanged += new System.EventHandler(this.selection_Changed);
            // 
            // saveToExistsGroupRadioButton
            // 
            this.saveToExistsGroupRadioButton.Location = new System.Drawing.Point(21, 118);
            this.saveToExistsGroupRadioButton.Name = "saveToExistsGroupRadioButton";
            this.saveToExistsGroupRadioButton.Size = new System.Drawing.Size(200, 27);
            this.saveToExistsGroupRadioButton.TabIndex = 3;
            this.saveToExistsGroupRadioButton.Text = "既存グループに保存";
            this.saveToExistsGroupRadioButton.UseVisualStyleBackColor = true;
            this.saveToExistsGroupRadioButton.CheckedChanged += new System.EventHandler(this.selection_Changed);
            // 
            // newGroupComboBox
            // 
            this.newGroupComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.newGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.newGroupComboBox.Enabled = false;
            this.newGroupComboBox.ItemHeight = 34;
            this.newGroupComboBox.Location = new System.Drawing.Point(228, 68);
            this.newGroupComboBox.MaxDropDownItems = 12;
            this.newGroupComboBox.Name = "newGroupComboBox";
            this.newGroupComboBox.Size = new System.Drawing.Size(180, 40);
            this.newGroupComboBox.TabIndex = 4;
            this.newGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.selection_Changed);
            // 
            // existsGroupComboBox
            // 
            this.existsGroupComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.existsGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.existsGroupComboBox.Enabled = false;
            this.existsGroupComboBox.ItemHeight = 34;
            this.existsGroupComboBox.Location = new System.Drawing.Point(228, 112);
            this.existsGroupComboBox.MaxDropDownItems = 12;
            this.existsGroupComboBox.Name = "existsGroupComboBox";
            this.existsGroupComboBox.Size = new System.Drawing.Size(180, 40);
            this.existsGroupComboBox.TabIndex = 5;
            this.existsGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.selection_Changed);
            // 
            // fixActionCheckBox
            // 
            this.fixActionCheckBox.Location = new System.Drawing.Point(24, 160);
            this.fixActionCheckBox.Name = "fixActionCheckBox";
            this.fixActionCheckBox.Size = new System.Drawing.Size(384, 24);
            this.fixActionCheckBox.TabIndex = 6;
            this.fixActionCheckBox.Text = "次回からは確認せずに、この方法で保存する";
            this.fixActionCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(57, 5);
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
            this.cancelButton.Location = new System.Drawing.Point(221, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SaveCoyoteDataPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 303);
            this.Name = "SaveCoyoteDataPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "名刺の振り分け方法";
            this.Load += new System.EventHandler(this.SaveCoyoteDataPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private SRadioButton autoSaveByCompanyRadioButton;
        private SRadioButton autoSaveByNameRadioButton;
        private SRadioButton saveToNewGroupRadioButton;
        private SRadioButton saveToExistsGroupRadioButton;
        private SComboBox newGroupComboBox;
        private SComboBox existsGroupComboBox;
        private System.Windows.Forms.CheckBox fixActionCheckBox;
        private SButton okButton;
        private SButton cancelButton;
    }
}
