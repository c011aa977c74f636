using System;
using System.Text;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// 文字列の変換・判定を行うユーティリティクラスです。
    /// </summary>
    public static class StringUtility
    {
        #region 定数

        /// <summary>Shift_JIS（変換できない文字は?）</summary>
        private static readonly Encoding ShiftJIS = Encoding.GetEncoding("Shift_JIS",
            new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));

        /// <summary>半角カナ（U+FF61～U+FF9F）</summary>
        private const string HalfWidthKana = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";

        /// <summary>半角カナに対応する全角文字</summary>
        private const string FullWidthKana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";

        /// <summary>濁音・半濁音・小書きのひらがな</summary>
        private const string VoicedHiragana = "がぎぐげござじずぜぞだぢづでどばびぶべぼぱぴぷぺぽぁぃぅぇぉっゃゅょゎゔゕゖゐゑ";

        /// <summary>清音にしたひらがな</summary>
        private const string SeionHiragana = "かきくけこさしすせそたちつてとはひふへほはひふへほあいうえおつやゆよわうかけいえ";

        /// <summary>五十音の行（先頭文字が行の見出し）</summary>
        private static readonly string[] KanaRows = { "あいうえお", "かきくけこ", "さしすせそ", "たちつてと", "なにぬねの", "はひふへほ", "まみむめも", "やゆよ", "らりるれろ", "わをん" };

        /// <summary>頭文字が仮名・英字でない場合の子音</summary>
        private const string OtherConsonant = "他";

        #endregion

        #region 長さ・切り出し

        /// <summary>
        /// 文字数を取得します。nullは0文字です。
        /// </summary>
        public static int Length(string str)
        {
            return str == null ? 0 : str.Length;
        }

        /// <summary>
        /// 文字列の範囲を超えないように部分文字列を取得します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="length">最大文字数</param>
        public static string Substring(string str, int startIndex, int length)
        {
            if (str == null)
            {
                return str;
            }
            if (startIndex >= str.Length)
            {
                return string.Empty;
            }
            return str.Substring(startIndex, Math.Min(length, str.Length - startIndex));
        }

        /// <summary>
        /// Shift_JISでのバイト数を取得します。
        /// </summary>
        public static int ByteCount(string str)
        {
            return string.IsNullOrEmpty(str) ? 0 : ShiftJIS.GetByteCount(str);
        }

        /// <summary>
        /// Shift_JISで指定バイト数に収まる先頭部分を取得します（文字の途中では切りません）。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="byteCount">最大バイト数</param>
        public static string SubstringByBytes(string str, int byteCount)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            int bytes = 0;
            for (int i = 0; i < str.Length; i++)
            {
                bytes += ShiftJIS.GetByteCount(str.Substring(i, 1));
                if (bytes > byteCount)
                {
                    return str.Substring(0, i);
                }
            }
            return str;
        }

        #endregion

        #region 全角・半角・ひらがな・カタカナ

        /// <summary>
        /// 半角英数記号・空白・半角カナを全角に変換します。
        /// </summary>
        public static string ConvertToFullWidth(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                int kana = HalfWidthKana.IndexOf(c);
                if (c == ' ')
                {
                    sb.Append('　');
                }
                else if (c == '"')
                {
                    sb.Append('”');
                }
                else if (c == '\'')
                {
                    sb.Append('’');
                }
                else if ('!' <= c && c <= '~')
                {
                    sb.Append((char)(c - '!' + '！'));
                }
                else if (kana >= 0)
                {
                    char full = FullWidthKana[kana];
                    char next = i + 1 < str.Length ? str[i + 1] : '\0';
                    // 濁点・半濁点は前の文字と合成する
                    if (next == 'ﾞ' && (full == 'ウ' || ("カキクケコサシスセソタチツテトハヒフヘホ".IndexOf(full) >= 0)))
                    {
                        full = full == 'ウ' ? 'ヴ' : (char)(full + 1);
                        i++;
                    }
                    else if (next == 'ﾟ' && "ハヒフヘホ".IndexOf(full) >= 0)
                    {
                        full = (char)(full + 2);
                        i++;
                    }
                    sb.Append(full);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 全角英数記号・全角空白を半角に変換します（仮名は変換しません）。
        /// </summary>
        public static string ConvertToHalfWidth(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (c == '　')
                {
                    sb.Append(' ');
                }
                else if (c == '”' || c == '“')
                {
                    sb.Append('"');
                }
                else if (c == '’' || c == '‘')
                {
                    sb.Append('\'');
                }
                else if ('！' <= c && c <= '～')
                {
                    sb.Append((char)(c - '！' + '!'));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// ひらがなをカタカナに変換します。
        /// </summary>
        public static string ConvertToKatakana(string str)
        {
            return ShiftKana(str, 'ぁ', 'ゖ', 'ァ' - 'ぁ');
        }

        /// <summary>
        /// カタカナをひらがなに変換します。
        /// </summary>
        public static string ConvertToHiragana(string str)
        {
            return ShiftKana(str, 'ァ', 'ヶ', 'ぁ' - 'ァ');
        }

        /// <summary>
        /// 指定範囲の文字のコードをずらします。
        /// </summary>
        private static string ShiftKana(string str, char first, char last, int offset)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            char[] chars = str.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (first <= chars[i] && chars[i] <= last)
                {
                    chars[i] = (char)(chars[i] + offset);
                }
            }
            return new string(chars);
        }

        #endregion

        #region 読み（清音・子音・インデックス）

        /// <summary>
        /// 読みを並べ替え用の清音（全角・ひらがな、濁点・半濁点・小書きなし）に変換します。
        /// </summary>
        public static string ConvertToSeion(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            char[] chars = ConvertToHiragana(ConvertToFullWidth(str)).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int index = VoicedHiragana.IndexOf(chars[i]);
                if (index >= 0)
                {
                    chars[i] = SeionHiragana[index];
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// 読みの頭文字の子音（清音のひらがな1文字、半角英大文字、それ以外は「他」）を取得します。
        /// </summary>
        public static string ConvertToConsonant(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return OtherConsonant;
            }
            char c = ConvertToSeion(str.Substring(0, 1))[0];
            if ('あ' <= c && c <= 'ん')
            {
                return c.ToString();
            }
            c = char.ToUpperInvariant(ConvertToHalfWidth(c.ToString())[0]);
            if ('A' <= c && c <= 'Z')
            {
                return c.ToString();
            }
            return OtherConsonant;
        }

        /// <summary>
        /// 読みの頭文字の行（「あかさたなはまやらわ」、半角英大文字、それ以外は「他」）を取得します。
        /// </summary>
        public static string ConvertToConsonant2(string str)
        {
            string consonant = ConvertToConsonant(str);
            return consonant == OtherConsonant ? consonant : ConvertToKanaIndex(consonant);
        }

        /// <summary>
        /// 子音をインデックス（行の見出し「あかさたなはまやらわ」、半角英大文字、それ以外は「?」）に変換します。
        /// </summary>
        public static string ConvertToKanaIndex(string str)
        {
            string consonant = ConvertToConsonant(str);
            foreach (string row in KanaRows)
            {
                if (row.IndexOf(consonant[0]) >= 0)
                {
                    return row.Substring(0, 1);
                }
            }
            return consonant == OtherConsonant ? "?" : consonant;
        }

        #endregion

        #region 文字種の判定

        /// <summary>
        /// ASCIIの表示可能文字（空白～チルダ）かどうかを判定します。
        /// </summary>
        public static bool IsAsciiChar(char c)
        {
            return ' ' <= c && c <= '~';
        }

        /// <summary>
        /// Shift_JISで表せる文字かどうかを判定します。
        /// </summary>
        private static bool IsShiftJISChar(char c)
        {
            string str = c.ToString();
            return ShiftJIS.GetString(ShiftJIS.GetBytes(str)) == str;
        }

        /// <summary>
        /// 外字環境フォントで受け入れ可能な文字（JIS X 0208の全角文字）かどうかを判定します。
        /// </summary>
        public static bool IsAcceptChar(char c)
        {
            if (!IsShiftJISChar(c))
            {
                return false;
            }
            byte[] bytes = ShiftJIS.GetBytes(c.ToString());
            return bytes.Length == 2 &&
                ((0x81 <= bytes[0] && bytes[0] <= 0x84) || (0x88 <= bytes[0] && bytes[0] <= 0x9F) || (0xE0 <= bytes[0] && bytes[0] <= 0xEA));
        }

        /// <summary>
        /// 読み（全角）として受け入れ可能な文字（全角カタカナ・長音・全角空白・全角英数字）かどうかを判定します。
        /// </summary>
        private static bool IsAcceptCharKana(char c)
        {
            return IsAcceptChar(c) &&
                (('ァ' <= c && c <= 'ヶ') || c == 'ー' || c == '　' ||
                 ('０' <= c && c <= '９') || ('Ａ' <= c && c <= 'Ｚ') || ('ａ' <= c && c <= 'ｚ'));
        }

        /// <summary>
        /// 読み（全角・半角）として受け入れ可能な文字（カタカナ・長音・空白・英数字）かどうかを判定します。
        /// </summary>
        private static bool IsAcceptCharAllKana(char c)
        {
            return IsAcceptCharKana(c) || ('ｦ' <= c && c <= 'ﾟ') ||
                c == ' ' || ('0' <= c && c <= '9') || ('A' <= c && c <= 'Z') || ('a' <= c && c <= 'z');
        }

        /// <summary>ASCIIの表示可能文字だけかどうかを判定します。</summary>
        public static bool IsAsciiText(string str)
        {
            return IsText(str, IsAsciiChar);
        }

        /// <summary>Shift_JISで表せる文字だけかどうかを判定します。</summary>
        public static bool IsShiftJISText(string str)
        {
            return IsText(str, IsShiftJISChar);
        }

        /// <summary>外字環境フォントで受け入れ可能な文字だけかどうかを判定します。</summary>
        public static bool IsAcceptText(string str)
        {
            return IsText(str, IsAcceptChar);
        }

        /// <summary>読み（全角）として受け入れ可能な文字だけかどうかを判定します。</summary>
        public static bool IsAcceptTextKana(string str)
        {
            return IsText(str, IsAcceptCharKana);
        }

        /// <summary>読み（全角・半角）として受け入れ可能な文字だけかどうかを判定します。</summary>
        public static bool IsAcceptTextAllKana(string str)
        {
            return IsText(str, IsAcceptCharAllKana);
        }

        /// <summary>
        /// すべての文字が条件を満たすかどうかを判定します。nullと空文字は真です。
        /// </summary>
        private static bool IsText(string str, Predicate<char> accept)
        {
            if (str == null)
            {
                return true;
            }
            foreach (char c in str)
            {
                if (!accept(c))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 受け入れ可能な文字への変換

        /// <summary>ASCIIの表示可能文字以外を置換文字に置き換えます。</summary>
        public static string ReplaceAsciiTextOnly(string str, char replaceChar)
        {
            return Filter(str, IsAsciiChar, replaceChar);
        }

        /// <summary>Shift_JISで表せない文字を置換文字に置き換えます。</summary>
        public static string ReplaceShiftJISTextOnly(string str, char replaceChar)
        {
            return Filter(str, IsShiftJISChar, replaceChar);
        }

        /// <summary>外字環境フォントで受け入れできない文字を置換文字に置き換えます。</summary>
        public static string ReplaceAcceptTextOnly(string str, char replaceChar)
        {
            return Filter(str, IsAcceptChar, replaceChar);
        }

        /// <summary>読み（全角）として受け入れできない文字を置換文字に置き換えます。</summary>
        public static string ReplaceAcceptTextKanaOnly(string str, char replaceChar)
        {
            return Filter(str, IsAcceptCharKana, replaceChar);
        }

        /// <summary>読み（全角・半角）として受け入れできない文字を置換文字に置き換えます。</summary>
        public static string ReplaceAcceptTextAllKanaOnly(string str, char replaceChar)
        {
            return Filter(str, IsAcceptCharAllKana, replaceChar);
        }

        /// <summary>Shift_JISで表せない文字を取り除きます。</summary>
        public static string ConvertToShiftJISText(string str)
        {
            return Filter(str, IsShiftJISChar, null);
        }

        /// <summary>外字環境フォントで受け入れできない文字を取り除きます。</summary>
        public static string ConvertToAcceptText(string str)
        {
            return Filter(str, IsAcceptChar, null);
        }

        /// <summary>読み（全角）として受け入れできない文字を取り除きます。</summary>
        public static string ConvertToKanaAcceptCharOnly(string str)
        {
            return Filter(str, IsAcceptCharKana, null);
        }

        /// <summary>読み（全角・半角）として受け入れできない文字を取り除きます。</summary>
        public static string ConvertToAllKanaAcceptCharOnly(string str)
        {
            return Filter(str, IsAcceptCharAllKana, null);
        }

        /// <summary>
        /// 条件を満たさない文字を置換文字に置き換えます（置換文字がnullなら取り除きます）。
        /// </summary>
        private static string Filter(string str, Predicate<char> accept, char? replaceChar)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (accept(c))
                {
                    sb.Append(c);
                }
                else if (replaceChar.HasValue)
                {
                    sb.Append(replaceChar.Value);
                }
            }
            return sb.ToString();
        }

        #endregion
    }
}
