using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Common
{
    partial class SelectVisibleColumnPopup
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
            this.columnCheckedListBox = new System.Windows.Forms.CheckedListBox();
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
            this.centerPanel.Controls.Add(this.columnCheckedListBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.centerPanel.Size = new System.Drawing.Size(348, 340);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(348, 420);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMessageLabel.Location = new System.Drawing.Point(0, 0);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Padding = new System.Windows.Forms.Padding(17, 5, 0, 0);
            this.topMessageLabel.Size = new System.Drawing.Size(348, 30);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "表示する項目にチェックを付けてください。";
            // 
            // columnCheckedListBox
            // 
            this.columnCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.columnCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.columnCheckedListBox.CheckOnClick = true;
            this.columnCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnCheckedListBox.ForeColor = System.Drawing.Color.White;
            this.columnCheckedListBox.FormattingEnabled = true;
            this.columnCheckedListBox.Location = new System.Drawing.Point(20, 0);
            this.columnCheckedListBox.Name = "columnCheckedListBox";
            this.columnCheckedListBox.Size = new System.Drawing.Size(308, 340);
            this.columnCheckedListBox.TabIndex = 0;
            this.columnCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.columnCheckedListBox_ItemCheck);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(20, 5);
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
            this.cancelButton.Location = new System.Drawing.Point(178, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectVisibleColumnPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(354, 449);
            this.Name = "SelectVisibleColumnPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表示項目の選択";
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.CheckedListBox columnCheckedListBox;
        private SButton cancelButton;
        private SButton okButton;

    }
}
