using System;

namespace LansaNo.Briterel.Common.Forms.Application
{
    /// <summary>
    /// 名刺の読み取り（OCR）で読み飛ばす語（「株式会社」など）と、その読み仮名を入力するポップアップです。
    /// 両方が入力されているときだけ OK を押せます。
    /// </summary>
    public partial class AddSkipWordPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力された読み飛ばす語を取得します。
        /// </summary>
        public string InputSkipWord
        {
            get { return this.skipWordTextBox.Text.Trim(); }
        }

        /// <summary>
        /// 入力された読み飛ばす語の読み仮名を取得します。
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
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 両方が入力されているときだけ OK ボタンを有効にします。
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.InputSkipWord.Length > 0 && this.InputSkipwordKana.Length > 0;
        }

        #endregion
    }
}
