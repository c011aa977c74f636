namespace LansaNo.Briterel.Common.Controller.Daemon
{
    /// <summary>
    /// カラカル制御スレッドへの要求コード
    /// </summary>
    public enum CaracalRequestCode
    {
        /// <summary>要求なし</summary>
        None,
        /// <summary>名刺画像取得</summary>
        GetNameCardImage,
        /// <summary>未取得画像取得</summary>
        GetTemporaryImage,
    }
}
