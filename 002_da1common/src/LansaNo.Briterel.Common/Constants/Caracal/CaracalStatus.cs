namespace LansaNo.Briterel.Common.Constants.Caracal
{
    /// <summary>
    /// カラカルの状態
    /// </summary>
    public enum CaracalStatus
    {
        /// <summary>不明(未認証・通信異常)</summary>
        Unknown,
        /// <summary>正常</summary>
        Normal,
        /// <summary>スキャン中</summary>
        Scanning,
        /// <summary>取得画像あり</summary>
        HasData,
        /// <summary>アクセスパス認証拒否</summary>
        Denied,
        /// <summary>カバー開封</summary>
        ErrorOpenedCover,
        /// <summary>紙詰まり/空送り</summary>
        JamMissFeed,
        /// <summary>未知の紙サイズ</summary>
        JamSizeError,
        /// <summary>残り紙詰まり</summary>
        JamRemaining,
        /// <summary>AGCエラー</summary>
        ErrorAgc,
        /// <summary>名刺ストレージフル</summary>
        ErrorFullStrageNameCard,
        /// <summary>スキャン成功せずセーブ無し</summary>
        ErrorNothingSavedStrage,
        /// <summary>ログROMフル</summary>
        ErrorFullRomCapacity,
    }
}
