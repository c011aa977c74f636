namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// ウィンドウメッセージの定数を定義します。
    /// </summary>
    public static class MessageConstants
    {
        /// <summary>
        /// キーが押されたことを表すメッセージ（WM_KEYDOWN）を取得します。
        /// </summary>
        public const int WM_KEYDOWN = 0x0100;
    }
}
