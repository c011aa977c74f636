namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 手描きメモの定数を定義します。
    /// </summary>
    public static class FreeHandMemoConstants
    {
        /// <summary>
        /// 描画モード（0 = ペン、1 = 消しゴム）と線幅の番号（0～3）に対応する線幅（ピクセル）を取得します。
        /// </summary>
        public static readonly int[][] LineWidthTable =
        {
            new int[] { 2, 4, 8, 12 },
            new int[] { 8, 16, 24, 32 },
        };
    }
}
