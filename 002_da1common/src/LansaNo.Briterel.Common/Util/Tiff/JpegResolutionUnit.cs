namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// JPEG（JFIF）の解像度の単位を表します。
    /// </summary>
    public enum JpegResolutionUnit
    {
        /// <summary>単位なし</summary>
        Unknown = 0,
        /// <summary>インチ</summary>
        Inch = 1,
        /// <summary>センチメートル</summary>
        Centimeter = 2,
    }
}
