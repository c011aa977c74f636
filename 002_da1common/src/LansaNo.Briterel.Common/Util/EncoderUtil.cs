/*
 * Hashes a string with MD5 over its Shift-JIS bytes and returns the digest as lowercase
 * hexadecimal text. Null or empty input returns an empty string instead of the digest of zero
 * bytes.
 */
using System.Text;
using System.Security.Cryptography;

namespace LansaNo.Briterel.Common.Util
{
	public static class EncoderUtil
	{
		/// <summary>
		/// 文字列(half)→md5(16進数32byte).
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string Md5Encorder(string text)
		{
			//文字列なし
			if (text == null || text == "") { return ""; }

			//Shift-JISへ符号化
			//※Unicodeでも同じだが、日本語がShift-JISの
			//　中に入ることが予想されるので、こっちの方はShift-JISだけを想定

			using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
			{
				// 文字列をbyte型配列に変換する
				byte[] data = System.Text.Encoding.GetEncoding("SHIFT_JIS").GetBytes(text);
				// byte型配列を変換
				byte[] result = md5.ComputeHash(data);

				// byte型配列を16進数の文字列に変換
				StringBuilder sb = new StringBuilder();
				// The 16-byte digest becomes 32 characters, two per byte, with the bytes in digest
				// order; for example byte 0x0A is written as "0a".
				for (int i = 0; i < result.Length; i++)
				{
					// byteを16進数のstringに変換
					sb.Append(result[i].ToString("x2"));
				}

				return sb.ToString();
			}
		}
	}
}
