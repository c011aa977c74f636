namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// SMessageBox の追加動作を表します。
    /// </summary>
    public enum SDialogCustomAction
    {
        /// <summary>なし</summary>
        None,
        /// <summary>閉じるボタンで中止を返す</summary>
        AbortByClose,
        /// <summary>「次回から表示しない」を選べる</summary>
        NotDisplay,
        /// <summary>「次回から表示しない」を選べ、閉じるボタンを隠す</summary>
        NotDisplayAndHiddenCloseBox,
        /// <summary>選んだボタンを記憶できる</summary>
        SaveSelection,
    }
}
