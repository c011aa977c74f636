using System;
using System.Globalization;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// 日時文字列の変換を行うユーティリティクラスです。
    /// </summary>
    public static class DateUtil
    {
        #region 定数

        /// <summary>日時文字列の標準書式</summary>
        private const string DefaultFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>読み込める日時文字列の書式</summary>
        private static readonly string[] Formats =
        {
            "yyyy/M/d H:mm:ss", "yyyy/M/d H:mm", "yyyy/M/d", "yyyyMMddHHmmss", "yyyyMMdd",
            "yyyy-M-d H:mm:ss", "yyyy年M月d日　H：mm：ss", "yyyy年M月d日",
        };

        #endregion

        #region プロパティ

        /// <summary>
        /// 現在日時の文字列（yyyyMMddHHmmss）を取得します。
        /// </summary>
        public static string NowString
        {
            get { return DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture); }
        }

        #endregion

        #region 変換

        /// <summary>
        /// 日時文字列を日時に変換します。
        /// </summary>
        /// <param name="str">日時文字列</param>
        /// <param name="result">変換した日時</param>
        /// <returns>変換できた場合はtrue</returns>
        public static bool TryParse(string str, out DateTime result)
        {
            result = DateTime.MinValue;
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            return DateTime.TryParseExact(str.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }

        /// <summary>
        /// 日時文字列を日時に変換します。変換できない場合はDateTime.MinValueです。
        /// </summary>
        public static DateTime ToDate(string str)
        {
            DateTime result;
            TryParse(str, out result);
            return result;
        }

        /// <summary>
        /// 日時を標準書式（yyyy/MM/dd HH:mm:ss）の文字列に変換します。
        /// </summary>
        public static string ToString(DateTime date)
        {
            return ToString(date, DefaultFormat);
        }

        /// <summary>
        /// 日時を指定書式の文字列に変換します。
        /// </summary>
        public static string ToString(DateTime date, string format)
        {
            return date.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日時文字列の書式を変更します。変換できない場合は空文字です。
        /// </summary>
        /// <param name="str">日時文字列</param>
        /// <param name="format">変更後の書式</param>
        public static string ChangeFormat(this string str, string format)
        {
            DateTime date;
            if (!TryParse(str, out date))
            {
                return string.Empty;
            }
            return ToString(date, format);
        }

        #endregion
    }
}
