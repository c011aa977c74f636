namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class CaracalErrorLogPanel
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.savingImageCountLabel = new System.Windows.Forms.Label();
            this.savingImageCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.errorLogListView = new System.Windows.Forms.ListView();
            this.timeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.errorColumnHeader = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.savingImageCountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // savingImageCountLabel
            // 
            this.savingImageCountLabel.AutoSize = true;
            this.savingImageCountLabel.Location = new System.Drawing.Point(20, 20);
            this.savingImageCountLabel.Name = "savingImageCountLabel";
            this.savingImageCountLabel.TabIndex = 0;
            this.savingImageCountLabel.Text = "保管する画像の枚数";
            // 
            // savingImageCountValueLabel
            // 
            // 
            // savingImageCountUpDown
            // 
            this.savingImageCountUpDown.Location = new System.Drawing.Point(170, 17);
            this.savingImageCountUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.savingImageCountUpDown.Name = "savingImageCountUpDown";
            this.savingImageCountUpDown.Size = new System.Drawing.Size(80, 25);
            this.savingImageCountUpDown.TabIndex = 2;
            // 
            // errorLogListView
            // 
            this.errorLogListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.timeColumnHeader,
            this.errorColumnHeader});
            this.errorLogListView.FullRowSelect = true;
            this.errorLogListView.Location = new System.Drawing.Point(20, 60);
            this.errorLogListView.Name = "errorLogListView";
            this.errorLogListView.Size = new System.Drawing.Size(440, 265);
            this.errorLogListView.TabIndex = 3;
            this.errorLogListView.View = System.Windows.Forms.View.Details;
            // 
            // timeColumnHeader
            // 
            this.timeColumnHeader.Text = "日時";
            this.timeColumnHeader.Width = 160;
            // 
            // errorColumnHeader
            // 
            this.errorColumnHeader.Text = "エラー";
            this.errorColumnHeader.Width = 260;
            this.Controls.Add(this.savingImageCountUpDown);
            this.Controls.Add(this.errorLogListView);
            ((System.ComponentModel.ISupportInitialize)(this.savingImageCountUpDown)).EndInit();
            // 
            // CaracalErrorLogPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.savingImageCountLabel);
            this.Name = "CaracalErrorLogPanel";
            this.Size = new System.Drawing.Size(480, 345);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label savingImageCountLabel;
        private System.Windows.Forms.NumericUpDown savingImageCountUpDown;
        private System.Windows.Forms.ListView errorLogListView;
        private System.Windows.Forms.ColumnHeader timeColumnHeader;
        private System.Windows.Forms.ColumnHeader errorColumnHeader;
    }
}
