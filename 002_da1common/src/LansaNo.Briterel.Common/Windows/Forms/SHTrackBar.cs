using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 目盛りを持たない、細い水平トラックバーです。値の範囲の既定値は 0～100 です。
    /// </summary>
    public class SHTrackBar : TrackBar
    {
        #region コンストラクタ

        /// <summary>
        /// SHTrackBar クラスのインスタンスを初期化します。
        /// </summary>
        public SHTrackBar()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.AutoSize = false;
            this.TickStyle = TickStyle.None;
            this.Orientation = Orientation.Horizontal;
            this.Maximum = 100;
        }

        #endregion
    }
}
