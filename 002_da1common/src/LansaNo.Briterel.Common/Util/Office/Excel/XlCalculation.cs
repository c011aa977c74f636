namespace LansaNo.Briterel.Common.Util.Office.Excel
{
    /// <summary>
    /// Excel の計算方法（XlCalculation）を表します。
    /// </summary>
    public enum XlCalculation
    {
        /// <summary>手動</summary>
        xlCalculationManual = -4135,
    }
}
