namespace LansaNo.Briterel.Common.Forms.Library
{
    partial class LibraryPropertyPopup
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.stockCountLabel = new System.Windows.Forms.Label();
            this.displayStockCountLabel = new System.Windows.Forms.Label();
            this.nameCardCountLabel = new System.Windows.Forms.Label();
            this.displayNameCardCountLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.displaySizeLabel = new System.Windows.Forms.Label();
            this.creationTimeLabel = new System.Windows.Forms.Label();
            this.displayCreationTimeLabel = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.stockCountLabel);
            this.topPanel.Controls.Add(this.displayStockCountLabel);
            this.topPanel.Controls.Add(this.nameCardCountLabel);
            this.topPanel.Controls.Add(this.displayNameCardCountLabel);
            this.topPanel.Controls.Add(this.sizeLabel);
            this.topPanel.Controls.Add(this.displaySizeLabel);
            this.topPanel.Controls.Add(this.creationTimeLabel);
            this.topPanel.Controls.Add(this.displayCreationTimeLabel);
            this.topPanel.Size = new System.Drawing.Size(392, 110);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(392, 251);
            // 
            // stockCountLabel
            // 
            this.stockCountLabel.Location = new System.Drawing.Point(18, 12);
            this.stockCountLabel.Name = "stockCountLabel";
            this.stockCountLabel.Size = new System.Drawing.Size(80, 18);
            this.stockCountLabel.TabIndex = 0;
            this.stockCountLabel.Text = "ストック数";
            this.stockCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayStockCountLabel
            // 
            this.displayStockCountLabel.Location = new System.Drawing.Point(105, 12);
            this.displayStockCountLabel.Name = "displayStockCountLabel";
            this.displayStockCountLabel.Size = new System.Drawing.Size(229, 18);
            this.displayStockCountLabel.TabIndex = 1;
            // 
            // nameCardCountLabel
            // 
            this.nameCardCountLabel.Location = new System.Drawing.Point(18, 36);
            this.nameCardCountLabel.Name = "nameCardCountLabel";
            this.nameCardCountLabel.Size = new System.Drawing.Size(80, 18);
            this.nameCardCountLabel.TabIndex = 2;
            this.nameCardCountLabel.Text = "名刺の総数";
            this.nameCardCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayNameCardCountLabel
            // 
            this.displayNameCardCountLabel.Location = new System.Drawing.Point(105, 36);
            this.displayNameCardCountLabel.Name = "displayNameCardCountLabel";
            this.displayNameCardCountLabel.Size = new System.Drawing.Size(229, 18);
            this.displayNameCardCountLabel.TabIndex = 3;
            // 
            // sizeLabel
            // 
            this.sizeLabel.Location = new System.Drawing.Point(18, 60);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(80, 18);
            this.sizeLabel.TabIndex = 4;
            this.sizeLabel.Text = "サイズ";
            this.sizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displaySizeLabel
            // 
            this.displaySizeLabel.Location = new System.Drawing.Point(105, 60);
            this.displaySizeLabel.Name = "displaySizeLabel";
            this.displaySizeLabel.Size = new System.Drawing.Size(229, 18);
            this.displaySizeLabel.TabIndex = 5;
            // 
            // creationTimeLabel
            // 
            this.creationTimeLabel.Location = new System.Drawing.Point(18, 84);
            this.creationTimeLabel.Name = "creationTimeLabel";
            this.creationTimeLabel.Size = new System.Drawing.Size(80, 18);
            this.creationTimeLabel.TabIndex = 6;
            this.creationTimeLabel.Text = "作成日時";
            this.creationTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayCreationTimeLabel
            // 
            this.displayCreationTimeLabel.Location = new System.Drawing.Point(105, 84);
            this.displayCreationTimeLabel.Name = "displayCreationTimeLabel";
            this.displayCreationTimeLabel.Size = new System.Drawing.Size(229, 18);
            this.displayCreationTimeLabel.TabIndex = 7;
            // 
            // LibraryPropertyPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(398, 280);
            this.Name = "LibraryPropertyPopup";
            this.Text = "ライブラリのプロパティ";
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label stockCountLabel;
        private System.Windows.Forms.Label displayStockCountLabel;
        private System.Windows.Forms.Label nameCardCountLabel;
        private System.Windows.Forms.Label displayNameCardCountLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label displaySizeLabel;
        private System.Windows.Forms.Label creationTimeLabel;
        private System.Windows.Forms.Label displayCreationTimeLabel;
    }
}
