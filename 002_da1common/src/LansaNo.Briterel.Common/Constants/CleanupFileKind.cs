namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// おかたづけの対象となるファイルの種類を表します。
    /// </summary>
    public enum CleanupFileKind
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>名刺データ</summary>
        NameCardData,
        /// <summary>連続撮影データ</summary>
        ContinuePictureData,
        /// <summary>バックアップデータ</summary>
        BackupData,
    }
}
