namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// メックル（MQ10）を初めて接続したときに、設備名を入力してもらうポップアップです。
    /// 入力しなかったときは、呼び出し元が製番を設備名にします。
    /// </summary>
    public partial class CoyoteWelcomePopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力された設備名を取得します（前後の空白は除きます）。
        /// </summary>
        public string InputDeviceName
        {
            get { return this.inputTextBox.Text.Trim(); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoyoteWelcomePopup()
        {
            InitializeComponent();
        }

        #endregion
    }
}
