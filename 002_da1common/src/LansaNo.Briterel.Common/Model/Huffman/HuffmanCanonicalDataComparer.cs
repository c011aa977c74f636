using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Huffman
{
    /// <summary>
    /// 正規ハフマンデータの比較クラスです。
    /// </summary>
    public class HuffmanCanonicalDataComparer : IComparer<HuffmanCanonicalData>
    {
        /// <summary>比較の種類</summary>
        private HuffmanCanonicalDataComparerType comparerType;

        /// <summary>
        /// 比較の種類を指定してインスタンスを生成します。
        /// </summary>
        /// <param name="comparerType">比較の種類</param>
        public HuffmanCanonicalDataComparer(HuffmanCanonicalDataComparerType comparerType)
        {
            this.comparerType = comparerType;
        }

        #region IComparer<HuffmanCanonicalData> メンバ

        /// <summary>
        /// 符号長の昇順、同じ符号長では値の昇順に並べます。
        /// </summary>
        public int Compare(HuffmanCanonicalData x, HuffmanCanonicalData y)
        {
            int rc = 0;
            if (comparerType == HuffmanCanonicalDataComparerType.CodeLen)
            {
                rc = x.CodeLength.CompareTo(y.CodeLength);
            }
            if (rc != 0)
            {
                return rc;
            }
            return x.Value.CompareTo(y.Value);
        }

        #endregion
    }
}
