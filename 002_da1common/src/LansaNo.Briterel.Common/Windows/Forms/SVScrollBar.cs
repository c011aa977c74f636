using System;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// SScrollPanel などで使う垂直スクロールバーです。
    /// 値はスクロールできる範囲に収めて設定します。
    /// </summary>
    public class SVScrollBar : VScrollBar
    {
        #region プロパティ

        /// <summary>
        /// スクロール位置を取得・設定します。範囲外の値は端の値になります。
        /// </summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(this.Minimum, Math.Min(value, this.Maximum - this.LargeChange + 1)); }
        }

        #endregion
    }
}
