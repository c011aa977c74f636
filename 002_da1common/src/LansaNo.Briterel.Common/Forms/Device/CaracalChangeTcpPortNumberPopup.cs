using System;

namespace LansaNo.Briterel.Common.Forms.Device
{
    /// <summary>
    /// DNX100 との通信に使う TCP ポート番号を変更するポップアップです。
    /// 1～65535 の番号が入力されているときだけ OK を押せます。
    /// </summary>
    public partial class CaracalChangeTcpPortNumberPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力されたポート番号を取得します。
        /// </summary>
        public int PortNumber
        {
            get
            {
                int portNumber;
                return int.TryParse(this.portNumberTextBox.Text, out portNumber) ? portNumber : 0;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="portNumber">現在のポート番号</param>
        public CaracalChangeTcpPortNumberPopup(int portNumber)
        {
            InitializeComponent();
            this.portNumberTextBox.Text = portNumber.ToString();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// ポート番号が 1～65535 のときだけ OK ボタンを有効にします。
        /// </summary>
        private void portNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            int portNumber = this.PortNumber;
            this.okButton.Enabled = portNumber >= 1 && portNumber <= 65535;
        }

        #endregion
    }
}
