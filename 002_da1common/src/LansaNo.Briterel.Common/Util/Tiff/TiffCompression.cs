namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// TIFF の圧縮形式を表します。
    /// </summary>
    public enum TiffCompression
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>非圧縮</summary>
        None = 1,
        /// <summary>JPEG</summary>
        JPEG = 6,
    }
}
