namespace LansaNo.Briterel.Common.Model.Huffman
{
    /// <summary>
    /// HuffmanCanonicalDataComparer の並べ替えの基準を表します。
    /// </summary>
    public enum HuffmanCanonicalDataComparerType
    {
        /// <summary>ハフマン符号長の順</summary>
        CodeLen,
    }
}
