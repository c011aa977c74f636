namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// デザインテーマを持つコントロールのインターフェースです。
    /// </summary>
    public interface IDesignTheme
    {
        /// <summary>
        /// デザインテーマを取得・設定します。
        /// </summary>
        LansaNo.Briterel.Common.Drawing.DesignTheme DesignTheme { get; set; }
    }
}
