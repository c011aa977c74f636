namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 機器の言語モードを表します。
    /// </summary>
    public enum LanguageMode
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>日本語</summary>
        Japanese,
        /// <summary>英語</summary>
        English,
    }
}
