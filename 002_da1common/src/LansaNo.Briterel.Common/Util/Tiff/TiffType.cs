namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// TIFF のフィールドの型を表します。
    /// </summary>
    public enum TiffType
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>8 ビット符号なし整数</summary>
        BYTE = 1,
        /// <summary>7 ビット ASCII 文字列</summary>
        ASCII = 2,
        /// <summary>16 ビット符号なし整数</summary>
        SHORT = 3,
        /// <summary>32 ビット符号なし整数</summary>
        LONG = 4,
        /// <summary>LONG 2 つによる分数</summary>
        RATIONAL = 5,
    }
}
