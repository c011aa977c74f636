using System;

namespace LansaNo.Briterel.Common.Dao.Catseye.Converter
{
    /// <summary>
    /// キャッツアイ特殊文字のコンバータークラスです。
    /// </summary>
    public static class CatseyeSpecialCharConverter
    {
        /// <summary>
        /// 渡されたByte配列に含まれるキャッツアイ特殊文字をシフトJISに変換したByte配列を返します。
        /// </summary>
        /// <param name="bytes">キャッツアイ特殊文字を含むByte配列</param>
        /// <returns>シフトJISのByte配列</returns>
        public static byte[] ToShiftJIS(byte[] bytes)
        {
            // Stops one byte short of the end so bytes[i + 1] is always in range, and a lone final
            // byte is never examined. Stepping 2 past a lead byte keeps a trail byte such as the
            // 0x81 in 0x88 0x81 from being read as a new lead. A null array throws.
            for (int i = 0; i < bytes.Length - 1; i += IsLeadByte(bytes[i]) ? 2 : 1)
            {
                // The step reads bytes[i] after the rewrite below. 0x81 and 0x87 are both lead
                // bytes, so a converted pair is still skipped as one character.
                if (bytes[i] == 0x81)
                {
                    // These five pairs must stay the exact inverse of those in FromShiftJIS, so
                    // that a round trip gives back the input.
                    if (bytes[i + 1] == 0xd0)
                    {
                        // マイナス
                        bytes[i] = 0x87;
                        bytes[i + 1] = 0x83;
                    }
                    else if (bytes[i + 1] == 0xd1)
                    {
                        // 二乗
                        bytes[i] = 0x87;
                        bytes[i + 1] = 0x84;
                    }
                    else if (bytes[i + 1] == 0xd2)
                    {
                        // ファイ
                        bytes[i] = 0x87;
                        bytes[i + 1] = 0x8A;
                    }
                    else if (bytes[i + 1] == 0xd3)
                    {
                        // オーム
                        bytes[i] = 0x87;
                        bytes[i + 1] = 0x8B;
                    }
                    else if (bytes[i + 1] == 0xd4)
                    {
                        // 斜線
                        bytes[i] = 0x87;
                        bytes[i + 1] = 0x8c;
                    }
                }
                else if (bytes[i] == 0x00 && bytes[i + 1] == 0x00)
                {
                    // ヌル文字
                    break;
                }
            }
            // The input array is rewritten in place and the same instance is returned. Its length
            // never changes.
            return bytes;
        }

        /// <summary>
        /// 渡されたByte配列に含まれるシフトJIS文字をキャッツアイ特殊文字に変換したByte配列を返します。
        /// </summary>
        /// <param name="bytes">シフトJISのByte配列</param>
        /// <returns>キャッツアイ特殊文字を含むByte配列</returns>
        public static byte[] FromShiftJIS(byte[] bytes)
        {
            // Unlike ToShiftJIS, this scan does not stop at a 0x00 0x00 pair, so bytes after it
            // are converted too.
            for (int i = 0; i < bytes.Length - 1; i += IsLeadByte(bytes[i]) ? 2 : 1)
            {
                if (bytes[i] == 0x87)
                {
                    if (bytes[i + 1] == 0x83)
                    {
                        // マイナス
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xd0;
                    }
                    else if (bytes[i + 1] == 0x84)
                    {
                        // 二乗
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xd1;
                    }
                    else if (bytes[i + 1] == 0x8a)
                    {
                        // ファイ
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xd2;
                    }
                    else if (bytes[i + 1] == 0x8b)
                    {
                        // オーム
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xd3;
                    }
                    else if (bytes[i + 1] == 0x8c)
                    {
                        // 斜線
                        bytes[i] = 0x81;
                        bytes[i + 1] = 0xd4;
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// シフトJISの2バイト文字の第1バイトかどうかを返します。
        /// </summary>
        private static bool IsLeadByte(byte b)
        {
            // These are the Shift JIS lead ranges 0x81-0x9F and 0xE0-0xFC. For example, 0x41 steps
            // the scan by 1 and 0x87 steps it by 2.
            return (b >= 0x81 && b <= 0x9f) || (b >= 0xe0 && b <= 0xfc);
        }
    }
}
