namespace LansaNo.Briterel.Common.Forms.Common
{
    partial class OcrProgressPopup
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OcrProgressPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(394, 165);
            this.Name = "OcrProgressPopup";
            this.SummaryMessage = "名刺を読み取っています．．．";
            this.Text = "名刺の読み取り";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
