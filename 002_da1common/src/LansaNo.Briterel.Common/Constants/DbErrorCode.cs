namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// データベース（SQLite）のエラーコードを表します。
    /// </summary>
    public enum DbErrorCode
    {
        /// <summary>SQL エラーまたはデータベースが見つからない</summary>
        Error = 1,
        /// <summary>アクセス権限がない</summary>
        Perm = 3,
        /// <summary>データベースファイルが使用中</summary>
        Busy = 5,
        /// <summary>テーブルがロックされている</summary>
        Locked = 6,
        /// <summary>データベースファイルを開けない</summary>
        CantOpen = 14,
        /// <summary>データベースファイルではない</summary>
        NotADatabase = 26,
    }
}
