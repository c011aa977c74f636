namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    partial class SelectCategorySubIndexPopup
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
            this.indexListBox = new System.Windows.Forms.ListBox();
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
            this.bottomPanel.Location = new System.Drawing.Point(0, 250);
            this.bottomPanel.Size = new System.Drawing.Size(348, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.indexListBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.centerPanel.Size = new System.Drawing.Size(348, 220);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel);
            this.topPanel.Size = new System.Drawing.Size(348, 30);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(348, 300);
            // 
            // topMessageLabel
            // 
            this.topMessageLabel.AutoSize = true;
            this.topMessageLabel.Location = new System.Drawing.Point(20, 8);
            this.topMessageLabel.Name = "topMessageLabel";
            this.topMessageLabel.Size = new System.Drawing.Size(300, 18);
            this.topMessageLabel.TabIndex = 0;
            this.topMessageLabel.Text = "移動先の小インデックスを選んでください。";
            // 
            // indexListBox
            // 
            this.indexListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.indexListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.indexListBox.ColumnWidth = 38;
            this.indexListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexListBox.ForeColor = System.Drawing.Color.White;
            this.indexListBox.IntegralHeight = false;
            this.indexListBox.ItemHeight = 20;
            this.indexListBox.Location = new System.Drawing.Point(20, 0);
            this.indexListBox.MultiColumn = true;
            this.indexListBox.Name = "indexListBox";
            this.indexListBox.Size = new System.Drawing.Size(308, 220);
            this.indexListBox.TabIndex = 0;
            this.indexListBox.SelectedIndexChanged += new System.EventHandler(this.indexListBox_SelectedIndexChanged);
            this.indexListBox.DoubleClick += new System.EventHandler(this.indexListBox_DoubleClick);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(20, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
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
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectCategorySubIndexPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(354, 329);
            this.Name = "SelectCategorySubIndexPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabByEnter = false;
            this.Text = "小インデックスの選択";
            this.Load += new System.EventHandler(this.SelectCategorySubIndexPopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label topMessageLabel;
        private System.Windows.Forms.ListBox indexListBox;
        private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
        private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
    }
}
