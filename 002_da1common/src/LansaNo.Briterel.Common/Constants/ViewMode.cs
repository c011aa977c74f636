namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 名刺の表示モードを表します。
    /// </summary>
    public enum ViewMode
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>カテゴリービュー</summary>
        CategoryView,
        /// <summary>リストビュー</summary>
        ListView,
    }
}
