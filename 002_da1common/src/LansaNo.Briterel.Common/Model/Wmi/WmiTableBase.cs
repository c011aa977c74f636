/*
 * Base for the WMI table classes: a subclass supplies its column-to-property pairs and builds a
 * query, and ExecuteQuery hands both to a fresh WmiExecutor and returns the typed rows.
 * EscapeQueryValue prepares values that subclasses embed in the quoted object paths of ASSOCIATORS
 * OF queries.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	//------------------------------------------------------------
	/// <summary>
	/// Wmiのクエリー文を実行し、その結果を返すクラスの基底クラス
	/// </summary>
	//------------------------------------------------------------
	public abstract class WmiTableBase
	{
		//--------------------------------------------------
		// 抽象メソッド
		//--------------------------------------------------
#region 抽象メソッド

		/// <summary>
		/// 読み取る列名とプロパティ名のリストを返すメソッド
		/// </summary>
		/// <remarks>
		/// <para>列名とは、Win32が返すWMIインスタンスに含まれる列名。</para>
		/// <para>プロパティ名とは、列オブジェクト(WmiDataBase)クラスに含まれるプロパティの名前。</para>
		/// <para>このメソッドは、継承先クラスで実装される必要がある。</para>
		/// </remarks>
		/// <returns>列名とプロパティ名の一連のリスト</returns>
		protected abstract List<string[]> GetColumnPropertyList();

#endregion

		//--------------------------------------------------
		// プロテクトメソッド
		//--------------------------------------------------
#region 



		/// <summary>
		/// クエリー文を実行し、指定したジェネリック型に対して返します。
		/// </summary>
		/// <typeparam name="T">列オブジェクトの型</typeparam>
		/// <param name="query">クエリー文</param>
		/// <returns>列オブジェクトのリスト</returns>
		protected List<T> ExecuteQuery<T>(string query) where T : WmiDataBase
		{
			// WMIに対して問い合わせを行うクラス
			WmiExecutor executor = new WmiExecutor(query);

			// 列名とプロパティ名を取得
			List<string[]> columnPropList = GetColumnPropertyList();

			// 列名とプロパティ名をクラスに登録
			foreach (string[] array in columnPropList)
			{
				// The column list is fetched anew from the subclass on every query, so each
				// executor gets its own registrations.
				executor.AddReadColumn(array[0], array[1]);
			}

			List<T> list = new List<T>();

			// クエリーを実行
			list = executor.ExecuteReader<T>();

			return list;
		}

		/// <summary>
		/// クエリー文の文字列リテラルに埋め込む値をエスケープします。
		/// </summary>
		/// <param name="value">埋め込む値</param>
		/// <returns>エスケープ済みの値</returns>
		protected static string EscapeQueryValue(string value)
		{
			if (value == null)
			{
				// Null passes through unchanged.
				return value;
			}

			// Backslashes are doubled first, then single quotes get a backslash; in the reverse
			// order the backslash just added would be doubled too. Example: a'b\c becomes a\'b\\c.
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

#endregion

		//--------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------
#region 

		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		protected WmiTableBase()
		{
		}

#endregion
	}
}
