using System;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// DNX100 のパスワードを使うかどうかと、新しいパスワードを入力するポップアップです。
    /// パスワードを使うときは、新しいパスワードと確認用の両方が入力されていないと OK を押せません。
    /// 二つが一致するかは呼び出し元が確かめます。
    /// </summary>
    public partial class CaracalChangeAccessPassPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// パスワードを使うかどうかを取得・設定します。
        /// </summary>
        public bool IsUsePassword
        {
            get { return this.usePasswordRadioButton.Checked; }
            set
            {
                this.usePasswordRadioButton.Checked = value;
                this.notUsePasswordRadioButton.Checked = !value;
            }
        }

        /// <summary>
        /// 新しいパスワードを取得・設定します。
        /// </summary>
        public string NewPassword
        {
            get { return this.newPasswordTextBox.Text; }
            set { this.newPasswordTextBox.Text = value; }
        }

        /// <summary>
        /// 確認用のパスワードを取得・設定します。
        /// </summary>
        public string ConfirmPassword
        {
            get { return this.confirmPasswordTextBox.Text; }
            set { this.confirmPasswordTextBox.Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaracalChangeAccessPassPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 入力の状態に合わせて、パスワード欄と OK ボタンの有効・無効を切り替えます。
        /// </summary>
        private void input_Changed(object sender, EventArgs e)
        {
            bool usePassword = this.usePasswordRadioButton.Checked;
            this.newPasswordTextBox.Enabled = usePassword;
            this.confirmPasswordTextBox.Enabled = usePassword;
            this.okButton.Enabled = !usePassword
                || (this.newPasswordTextBox.Text.Length > 0 && this.confirmPasswordTextBox.Text.Length > 0);
        }

        #endregion
    }
}
