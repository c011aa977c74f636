namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// SScrollPanel のスクロールバーを表示する条件を表します。
    /// </summary>
    public enum ScrollBarVisibleMode
    {
        /// <summary>ドキュメントが表示領域に収まらないときだけ表示する</summary>
        Auto,
        /// <summary>常に表示する</summary>
        Always,
    }
}
