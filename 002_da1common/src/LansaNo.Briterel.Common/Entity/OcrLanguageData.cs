using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// OCR認識言語データ
    /// </summary>
    public class OcrLanguageData
    {
        /// <summary>
        /// 言語
        /// </summary>
        public OcrLanguage Language { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="language">言語</param>
        /// <param name="displayName">表示名</param>
        public OcrLanguageData(OcrLanguage language, string displayName)
        {
            // Both values are stored exactly as passed, with no checks, so a null display name
            // stays null and both setters remain public.
            Language = language;
            DisplayName = displayName;
        }
    }
}
