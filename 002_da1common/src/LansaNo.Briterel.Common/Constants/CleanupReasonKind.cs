namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// おかたづけの対象となった理由を表します。
    /// </summary>
    public enum CleanupReasonKind
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>ファイルが見つからない</summary>
        FileMissing,
        /// <summary>壊れているデータ</summary>
        MalformedData,
        /// <summary>未定義のボックスID</summary>
        UnknownBoxID,
        /// <summary>未定義のバックアップID</summary>
        UnknownBackupID,
        /// <summary>不正なファイル名</summary>
        InvalidFileName,
    }
}
