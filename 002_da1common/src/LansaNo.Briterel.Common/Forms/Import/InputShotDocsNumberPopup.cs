using System;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// SDNファイルの取り込みに必要な、製品の品番を入力してもらうポップアップです。
    /// 入力が空の間は OK を押せません。入力した値の照合は呼び出し元が行います。
    /// </summary>
    public partial class InputShotDocsNumberPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力された品番を取得します（前後の空白は除きます）。
        /// </summary>
        public string InputProductNumber
        {
            get { return this.inputTextBox.Text.Trim(); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputShotDocsNumberPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 入力されているときだけ OK ボタンを有効にします。
        /// </summary>
        private void inputTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.inputTextBox.Text.Trim().Length > 0;
        }

        #endregion
    }
}
