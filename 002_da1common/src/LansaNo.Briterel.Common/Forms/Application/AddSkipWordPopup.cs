using System;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// OCR で読み飛ばす文字列（株式会社など）とその読みを追加するポップアップです。
    /// 両方が入力されているときだけ OK を押せます。
    /// </summary>
    public partial class AddSkipWordPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力された読み飛ばす文字列を取得します。
        /// </summary>
        public string InputSkipWord
        {
            get { return this.skipWordTextBox.Text.Trim(); }
        }

        /// <summary>
        /// 入力された読み飛ばす文字列の読みを取得します。
        /// </summary>
        public string InputSkipwordKana
        {
            get { return this.skipWordKanaTextBox.Text.Trim(); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddSkipWordPopup()
        {
            InitializeComponent();
            this.okButton.Enabled = false;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 文字列と読みが両方入力されているときだけ OK ボタンを有効にします。
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.InputSkipWord.Length > 0 && this.InputSkipwordKana.Length > 0;
        }

        #endregion
    }
}
