using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 目盛りを持たない、細い垂直トラックバーです。値の範囲の既定値は 0～100 です。
    /// </summary>
    public class SVTrackBar : TrackBar
    {
        #region コンストラクタ

        /// <summary>
        /// SVTrackBar クラスのインスタンスを初期化します。
        /// </summary>
        public SVTrackBar()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.AutoSize = false;
            this.TickStyle = TickStyle.None;
            this.Orientation = Orientation.Vertical;
            this.Maximum = 100;
        }

        #endregion
    }
}
