using System.Windows.Forms;

using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    /// <summary>
    /// カテゴリのサムネイルを横にスクロールさせるパネルです。マウスホイールでも横にスクロールします。
    /// </summary>
    public class CategoryThumbnailScrollPanel : SScrollPanel
    {
        /// <summary>
        /// MouseWheel イベントを発生させ、水平方向にスクロールします。
        /// </summary>
        /// <param name="e">イベント データを格納している MouseEventArgs。</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SHScrollBar bar = this.HorizontalScrollBar;
            if (bar.Visible && bar.Enabled)
            {
                int value = bar.Value - e.Delta / 120 * bar.SmallChange;
                bar.Value = System.Math.Max(bar.Minimum, System.Math.Min(value, bar.Maximum - bar.LargeChange + 1));
            }
        }
    }
}
