namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    partial class SelectCategoryTabPopup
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
            this.categoryCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(160, 0);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 120);
            this.bottomPanel.Size = new System.Drawing.Size(160, 0);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.categoryCheckedListBox);
            this.centerPanel.Location = new System.Drawing.Point(0, 0);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(4);
            this.centerPanel.Size = new System.Drawing.Size(160, 120);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientAreaPanel.Size = new System.Drawing.Size(160, 120);
            // 
            // categoryCheckedListBox
            // 
            this.categoryCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.categoryCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.categoryCheckedListBox.CheckOnClick = true;
            this.categoryCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryCheckedListBox.ForeColor = System.Drawing.Color.White;
            this.categoryCheckedListBox.IntegralHeight = false;
            this.categoryCheckedListBox.Location = new System.Drawing.Point(4, 4);
            this.categoryCheckedListBox.Name = "categoryCheckedListBox";
            this.categoryCheckedListBox.Size = new System.Drawing.Size(150, 110);
            this.categoryCheckedListBox.TabIndex = 0;
            this.categoryCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.categoryCheckedListBox_ItemCheck);
            // 
            // SelectCategoryTabPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(160, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectCategoryTabPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "表示するカテゴリー";
            this.Deactivate += new System.EventHandler(this.SelectCategoryTabPopup_Deactivate);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox categoryCheckedListBox;
    }
}
