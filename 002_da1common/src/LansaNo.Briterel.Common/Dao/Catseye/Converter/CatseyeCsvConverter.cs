using System;
using System.Linq;
using System.Text;

namespace LansaNo.Briterel.Common.Dao.Catseye.Converter
{
    /// <summary>
    /// CSV形式変換クラスです。
    /// </summary>
    public static class CatseyeCsvConverter
    {
        /// <summary>
        /// CSV形式の文字列を作成します。
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>CSV形式の文字列</returns>
        public static string Format(params object[] data)
        {
            StringBuilder sb = new StringBuilder();
            string str;
            for (int i = 0; i < data.Length; i++)
            {
                if (i != 0) sb.Append(",");

                // Every field is quoted and inner quotes are doubled, so a"b becomes "a""b". An
                // empty argument list yields an empty string.
                str = data[i].ToString();
                str = str.Replace("\"", "\"\"");

                sb.Append("\"");
                sb.Append(str);
                sb.Append("\"");
            }
            return sb.ToString();
        }
    }
}
