namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// TIFF の色空間を表します。
    /// </summary>
    public enum TiffPhotometricInterpretation
    {
        /// <summary>不明</summary>
        Unknown = -1,
        /// <summary>白が 0 のグレースケール</summary>
        WhiteIsZero = 0,
        /// <summary>黒が 0 のグレースケール</summary>
        BlackIsZero = 1,
        /// <summary>RGB</summary>
        RGB = 2,
        /// <summary>YCbCr</summary>
        YCbCr = 6,
    }
}
