namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// 名刺画像の読み取り（OCR）をバックグラウンドで実行し、その進捗を表示するダイアログです。
    /// ReportProgress の UserState に { 何枚目, 全枚数 } を渡すと枚数を表示します。
    /// </summary>
    public partial class OcrProgressPopup : ProgressPopup
    {
        #region プロパティ

        /// <summary>
        /// 読み取りの代わりに表示するメッセージを取得・設定します（null のときは読み取り中のメッセージ）。
        /// </summary>
        public string DisplayMessage
        {
            get
            {
                return this.displayMessage;
            }
            set
            {
                this.displayMessage = value;
                if (value != null)
                {
                    this.SummaryMessage = value;
                }
            }
        }
        private string displayMessage;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// OcrProgressPopup クラスのインスタンスを初期化します。
        /// </summary>
        public OcrProgressPopup()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 進捗の通知内容を表示します。{ 何枚目, 全枚数 } のときは枚数を表示します。
        /// </summary>
        /// <param name="userState">進捗の通知内容</param>
        protected override void ShowProgressState(object userState)
        {
            int[] counts = userState as int[];
            if (counts != null && counts.Length >= 2)
            {
                this.DetailMessage = string.Format("{0}枚中{1}枚目", counts[1], counts[0]);
                return;
            }
            base.ShowProgressState(userState);
        }

        #endregion
    }
}
