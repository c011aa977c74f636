namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// ソフトウェア更新の確認方法を表します。
    /// </summary>
    public enum VersionCheckMode
    {
        /// <summary>起動時の自動確認</summary>
        Auto,
        /// <summary>メニューからの確認</summary>
        Manual,
        /// <summary>メッセージを表示しない確認</summary>
        Silent,
    }
}
