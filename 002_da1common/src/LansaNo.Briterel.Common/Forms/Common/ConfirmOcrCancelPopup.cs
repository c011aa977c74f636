namespace LansaNo.Briterel.Common.Forms.Common
{
    /// <summary>
    /// 名刺の読み取り（OCR）を中止するかどうかを確認するダイアログです。
    /// 「はい」は Abort（すべて中止）、「いいえ」は Ignore（読み取った分で終了）、
    /// 「キャンセル」は Cancel（読み取りを続ける）を返します。
    /// </summary>
    public partial class ConfirmOcrCancelPopup : BaseDialog
    {
        #region コンストラクタ

        /// <summary>
        /// ConfirmOcrCancelPopup クラスのインスタンスを初期化します。
        /// </summary>
        public ConfirmOcrCancelPopup()
        {
            InitializeComponent();
        }

        #endregion
    }
}
