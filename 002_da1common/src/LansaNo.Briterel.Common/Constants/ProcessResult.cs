namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 処理結果を表します。
    /// </summary>
    public enum ProcessResult
    {
        /// <summary>不明</summary>
        Unknown,
        /// <summary>成功</summary>
        Success,
        /// <summary>失敗</summary>
        Fail,
        /// <summary>キャンセル</summary>
        Cancel,
        /// <summary>エラー</summary>
        Error,
    }
}
