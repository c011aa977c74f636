namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 手描きメモ非対応の形式へ名刺を移すときの手描きメモの移行方法を表します。
    /// </summary>
    public enum FreeHandMemoMoveMode
    {
        /// <summary>未選択</summary>
        Unknown = 0,
    }
}
