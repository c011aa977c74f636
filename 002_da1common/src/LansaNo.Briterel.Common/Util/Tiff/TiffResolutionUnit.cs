namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// TIFF の解像度の単位を表します。
    /// </summary>
    public enum TiffResolutionUnit
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>単位なし</summary>
        None = 1,
        /// <summary>インチ</summary>
        Inch = 2,
        /// <summary>センチメートル</summary>
        Centimeter = 3,
    }
}
