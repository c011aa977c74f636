using System;

namespace LansaNo.Briterel.Common.Forms.Import
{
    /// <summary>
    /// 名刺の読み取り（OCR）を使うのに必要な、製品のシリアル番号を入力してもらうポップアップです。
    /// 入力が空の間は OK を押せません。入力した値の照合は呼び出し元が行います。
    /// </summary>
    public partial class InputSerialNumberPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力されたシリアル番号を取得します（前後の空白は除きます）。
        /// </summary>
        public string InputSerialNumber
        {
            get { return this.inputTextBox.Text.Trim(); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputSerialNumberPopup()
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
