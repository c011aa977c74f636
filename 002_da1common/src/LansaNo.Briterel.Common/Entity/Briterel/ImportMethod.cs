namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 名刺を取り込む方法を表します。
    /// </summary>
    public enum ImportMethod
    {
        /// <summary>未選択</summary>
        Unknown = 0,
        /// <summary>新規作成</summary>
        Create,
        /// <summary>追加</summary>
        Add,
        /// <summary>上書き</summary>
        Overwrite,
    }
}
