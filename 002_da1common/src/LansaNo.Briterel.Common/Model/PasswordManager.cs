/*
 * Keeps one password per stock ID in a single process-wide static dictionary, so a password stored
 * by SavePassword is returned by GetPassword for the same ID until it is overwritten or the
 * process ends.
 */
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model
{
	/// <summary>ストック認証パスワード管理</summary>
	public static class PasswordManager
	{
		#region メソッド
		/// <summary>認証されたパスワードを取得する</summary>
		/// <param name="stockId">認証するストックのストックID</param>
		/// <returns>認証済みパスワード</returns>
		public static string GetPassword(string stockId)
		{
			// An ID that was never saved gives null.
			if(passwordDictionary.ContainsKey(stockId)){
				return passwordDictionary[stockId];
			}
			return null;
		}

		/// <summary>認証済みパスワードを保存する</summary>
		/// <param name="stockId">ストックID</param>
		/// <param name="password">保存するパスワード</param>
		public static void SavePassword(string stockId, string password)
		{
			// Indexer assignment adds or replaces, so saving twice for one ID keeps only the
			// latest password.
			passwordDictionary[stockId] = password;
		}
		#endregion

		#region フィールド
		private static Dictionary<string, string> passwordDictionary = new Dictionary<string, string>();
		#endregion
	}
}
