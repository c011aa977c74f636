namespace LansaNo.Briterel.Common.Util.Office.Core
{
    /// <summary>
    /// Office の三状態の値（MsoTriState）を表します。
    /// </summary>
    public enum MsoTriState
    {
        /// <summary>偽</summary>
        msoFalse = 0,
        /// <summary>真（1）</summary>
        msoCTrue = 1,
    }
}
