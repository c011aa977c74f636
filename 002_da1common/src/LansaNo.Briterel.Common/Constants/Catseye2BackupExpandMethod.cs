namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// DNH11 のバックアップを展開する方法を表します。
    /// </summary>
    public enum Catseye2BackupExpandMethod
    {
        /// <summary>未選択</summary>
        Unknown = 0,
        /// <summary>ボックスに追加</summary>
        AddToBox,
        /// <summary>フォルダーに追加</summary>
        AddToFolder,
        /// <summary>フォルダーに上書き</summary>
        OverwriteToFolder,
    }
}
