namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// SMessageBox の戻り値を表します。
    /// </summary>
    public enum SDialogResult
    {
        /// <summary>なし</summary>
        None,
        /// <summary>OK ボタン</summary>
        OK,
        /// <summary>キャンセル ボタン</summary>
        Cancel,
        /// <summary>中止（閉じるボタン）</summary>
        Abort,
        /// <summary>代替ボタン</summary>
        Alternate,
    }
}
