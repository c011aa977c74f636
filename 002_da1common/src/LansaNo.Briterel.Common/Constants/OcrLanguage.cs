namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// OCR認識言語（設定には数値で保存する）
    /// </summary>
    public enum OcrLanguage
    {
        /// <summary>既定（オプションの設定に従う）</summary>
        Default = -1,
        /// <summary>なし</summary>
        None = 0,
        /// <summary>日本語</summary>
        Japanese,
        /// <summary>英語</summary>
        English,
        /// <summary>中国語</summary>
        Chinese,
        /// <summary>韓国語</summary>
        Korean,
        /// <summary>日本語・英語</summary>
        Mixed,
    }
}
