namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 検索の方向を表します。
    /// </summary>
    public enum SearchDirection
    {
        /// <summary>次を検索</summary>
        Down,
        /// <summary>前を検索</summary>
        Up,
    }
}
