namespace LansaNo.Briterel.Common.Drawing
{
    /// <summary>
    /// コントロールのデザインテーマです。
    /// </summary>
    public enum DesignTheme
    {
        /// <summary>黒（既定）</summary>
        Black,
    }
}
