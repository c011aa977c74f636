namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// バックアップを展開する方法を表します。
    /// </summary>
    public enum BackupExpandMethod
    {
        /// <summary>未選択</summary>
        Unknown = 0,
        /// <summary>新しいストックを作成</summary>
        NewCreateStock,
        /// <summary>上書き</summary>
        OverWrite,
        /// <summary>追加</summary>
        Add,
    }
}
