namespace LansaNo.Briterel.Common.Util.Office.Excel
{
    /// <summary>
    /// Excel のセルの縦位置（XlVAlign）を表します。
    /// </summary>
    public enum XlVAlign
    {
        /// <summary>中央揃え</summary>
        xlVAlignCenter = -4108,
    }
}
