using System.Collections.Generic;
using System.Drawing;

namespace LansaNo.Briterel.Common.Util.Collections
{
    /// <summary>
    /// 座標を行（Y）、列（X）の順に比較するクラスです。
    /// </summary>
    public class PointComparer : IComparer<Point>
    {
        #region IComparer<Point> メンバ

        /// <summary>
        /// X &lt; Y ならば負の数、X = Y ならば 0、X &gt; Y ならば正の数を返す。
        /// </summary>
        public int Compare(Point x, Point y)
        {
            int rc = x.Y.CompareTo(y.Y);
            if (rc != 0)
            {
                return rc;
            }
            return x.X.CompareTo(y.X);
        }

        #endregion
    }
}
