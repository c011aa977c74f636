using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Group
{
    partial class EditGroupRelationPopup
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

        private void InitializeComponent()
        {
            this.topMessageLabel = new System.Windows.Forms.Label();
            this.groupCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.nameTextBox = new STextBox();
            this.addButton = new SButton();
            this.renameButton = new SButton();
            this.deleteButton = new SButton();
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
            this.topPanel.Size = new System.Drawing.Size(348, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 370);
            this.bottomPanel.Size = new System.Drawing.Size(348, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.groupCheckedListBox);
            this.centerPanel.Controls.Add(this.nameTextBox);
            this.centerPanel.Controls.Add(this.addButton);
            this.centerPanel.Controls.Add(this.renameButton);
            this.centerPanel.Controls.Add(this.deleteButton);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(348, 340);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(348, 420);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(348, 30);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "名刺を入れるグループにチェックを付けてください。";
            // 
            // groupCheckedListBox
            // 
            this.groupCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupCheckedListBox.CheckOnClick = true;
            this.groupCheckedListBox.ForeColor = System.Drawing.Color.White;
            this.groupCheckedListBox.Location = new System.Drawing.Point(20, 0);
            this.groupCheckedListBox.Name = "groupCheckedListBox";
            this.groupCheckedListBox.Size = new System.Drawing.Size(308, 250);
            this.groupCheckedListBox.TabIndex = 0;
            this.groupCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupCheckedListBox_ItemCheck);
            this.groupCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.groupCheckedListBox_SelectedIndexChanged);
            // 
            // nameTextBox
            // 
            this.nameTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.All;
            this.nameTextBox.Location = new System.Drawing.Point(20, 260);
            this.nameTextBox.MaxLength = 20;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(308, 25);
            this.nameTextBox.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(20, 295);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(98, 40);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "追加";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // renameButton
            // 
            this.renameButton.Location = new System.Drawing.Point(125, 295);
            this.renameButton.Name = "renameButton";
            this.renameButton.Size = new System.Drawing.Size(98, 40);
            this.renameButton.TabIndex = 3;
            this.renameButton.Text = "名称変更";
            this.renameButton.Click += new System.EventHandler(this.renameButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(230, 295);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(98, 40);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(20, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O　K";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(178, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            // 
            // EditGroupRelationPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(354, 449);
            this.Name = "EditGroupRelationPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EditGroupRelationPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.CheckedListBox groupCheckedListBox;
        private STextBox nameTextBox;
        private SButton addButton;
        private SButton renameButton;
        private SButton deleteButton;
        private SButton okButton;
        private SButton cancelButton;
    }
}
