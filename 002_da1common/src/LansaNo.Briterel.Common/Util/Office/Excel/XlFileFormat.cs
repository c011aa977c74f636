namespace LansaNo.Briterel.Common.Util.Office.Excel
{
    /// <summary>
    /// Excel のブックの保存形式（XlFileFormat）を表します。
    /// </summary>
    public enum XlFileFormat
    {
        /// <summary>Excel ブック（.xlsx）</summary>
        xlOpenXMLWorkbook = 51,
        /// <summary>Excel 97-2003 ブック（.xls）</summary>
        xlExcel8 = 56,
    }
}
