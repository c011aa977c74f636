/*
 * Runs one WMI query through ManagementObjectSearcher and turns each returned object into a new T
 * by copying the registered columns into same-named properties with reflection. Callers register
 * columns with AddReadColumn before calling ExecuteReader.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace LansaNo.Briterel.Common.Model.Wmi
{
	/// <summary>
	/// WMIへクエリーを実行するクラス
	/// </summary>
	public class WmiExecutor
	{
		private string query;
		/// <summary>
		/// Each entry is {column, property}; ExecuteReader reads only the first element, using it
		/// both for the WMI property and for the C# property.
		/// </summary>
		private List<string[]> columnPropList;

		/// <summary>
		/// オブジェクトを初期化します
		/// </summary>
		/// <param name="query">クエリー文</param>
		public WmiExecutor(string query)
		{
			this.query = query;

			// 列と列オブジェクトのマッピング用リスト
			this.columnPropList = new List<string[]>();
		}

		/// <summary>
		/// クエリーを実行して、その結果を返します
		/// </summary>
		/// <typeparam name="T">列オブジェクトの型</typeparam>
		/// <returns>列オブジェクトのリスト</returns>
		public List<T> ExecuteReader<T>() where T : WmiDataBase
		{
			Type OBJT = typeof(T);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(this.query);

			List<T> list = new List<T>();

			foreach (System.Management.ManagementObject queryObj in searcher.Get())
			{
				// T needs a public parameterless constructor, since Activator.CreateInstance
				// builds each row object.
				T dataObj = (T)Activator.CreateInstance(OBJT);

				foreach (string[] readColumn in this.columnPropList)
				{
					// クエリーの結果からオブジェクトに列の値をセットしていく
					// この段階ではWMI専用の変数型（例 : BOOL型（値はTRUE/FALSE)）になっている
					object setObj = queryObj.Properties[readColumn[0]].Value;

					// BOOL型をC#の型に合わせるため、一度リフレクションデータの取得
					PropertyInfo pi = OBJT.GetProperty(readColumn[0]);

					// GetProperty returns null if T has no property with that name, in which case
					// reading PropertyType throws and the whole query fails.
					Type t = pi.PropertyType;

					// WMIの型(BOOL型)をCSで使用される型(bool型)に変換
					setObj = Convert.ChangeType(setObj, t);

					// ここでWMIで確認されているプロパティの値、或いは ChangeType で型に合った値をオブジェクトに設定
					pi.SetValue(dataObj, setObj, null);
				}

				list.Add(dataObj);
			}

			// リソースの解放
			searcher.Dispose();

			return list;
		}

		/// <summary>
		/// 読み取りの列を追加する
		/// </summary>
		/// <param name="columnName">取得テーブルの列名</param>
		/// <param name="propertyName">取得テーブルのプロパティ名</param>
		public void AddReadColumn(string columnName, string propertyName)
		{
			string[] nameset = new string[] { columnName, propertyName };
			this.columnPropList.Add(nameset);
		}
	}
}
