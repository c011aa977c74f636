using System;

namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// パスワードのかかったデータを開くときに、パスワードを入力してもらうポップアップです。
    /// 入力が空の間は OK を押せません。入力したパスワードの照合は呼び出し元が行います。
    /// </summary>
    public partial class ConfirmPasswordPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力されたパスワードを取得します。
        /// </summary>
        public string InputPassword
        {
            get { return this.passwordTextBox.Text; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmPasswordPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// パスワードが入力されているときだけ OK ボタンを有効にします。
        /// </summary>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.passwordTextBox.Text.Length > 0;
        }

        #endregion
    }
}
