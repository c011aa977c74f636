/*
 * Wraps one late-bound COM object and calls its properties and methods by name through
 * Type.InvokeMember. Every getter or method result comes back in a new ExcelObjectBase named after
 * the member, so each returned wrapper needs its own Dispose call, as does the root object, to
 * release its reference. Failures are rethrown as TargetException carrying the object name, member
 * name and arguments, with the original exception as the inner one.
 */
using System;
using System.Text;
using System.Reflection;													// リフレクション

namespace LansaNo.Briterel.Common.Util.Office.Excel
{
    //! <summary>
    //! Excelオブジェクトベースクラス
    //! </summary>
	public class ExcelObjectBase : IDisposable
	{
        //--------------------------------------------------
        // フィールド定義
        //--------------------------------------------------
		private object excelObject = null;									// Excelオブジェクト
		/// <summary>
		/// Used only in the error messages.
		/// </summary>
		private string name = null;											// オブジェクト名
	
        //! <summary>
        //! Excelオブジェクトベースクラスコンストラクタ
        //! </summary>
        //! <params name="name">Excelオブジェクト名</params>
		//! <params name="obj">Excelオブジェクト</params>
		protected ExcelObjectBase(string name, object obj)
		{
			this.name = name;
			this.excelObject = obj;
		}

        //! <summary>
        //! Excelプロパティ設定関数
        //! </summary>
        //! <params name="propName">プロパティ名</params>
		//! <params name="value">プロパティ値</params>
		//! <params name="index">アクセスオブジェクト添字</params>
		//! <return>なし</return>
		/// <exception cref="System.Reflection.TargetException"></exception>
		public void SetProperty(string propName, object value, params object[] index)
		{
			try
			{
				// リフレクションで任意のExcelオブジェクトにアクセスする
				Type excelTypeData = this.excelObject.GetType();

				// プロパティ設定
				object[] array;

				// アクセスオブジェクトの取り扱い
				if (index == null || index.Length == 0)
				{
					// With no index the only argument is the value; with an index, only index[0]
					// is forwarded, placed before the value.
					array = new object[1] { value };
				}
				else
				{
					int intIndex;

					// An index whose text parses as an integer is passed as an int, e.g. the
					// string "3" becomes 3; anything else, such as "A1", is passed unchanged.
					if (int.TryParse(index[0].ToString(), out intIndex))
					{
						array = new object[2] { intIndex, value };
					}
					else
					{
						array = new object[2] { index[0], value };
					}
				}

				excelTypeData.InvokeMember(propName, BindingFlags.SetProperty, null, this.excelObject, array);
			}
			catch (Exception ex)
			{
				// 例外発生時の処理　例外を中継ぎして上位に返す
				string errStr = string.Format("COMオブジェクト({0})へのプロパティ設定に失敗しました。" +
											"[ property={1}, value={2}, index={3} ]",
											this.name, propName, value, ArrayToStr(index));
				// The value and index are formatted into the message; ArrayToStr renders the
				// index, e.g. {2, "A1"} as [2,A1].
				throw new TargetException(errStr, ex);
			}
		}

        //! <summary>
        //! Excelプロパティ取得関数
        //! </summary>
        //! <params name="propName">プロパティ名</params>
		//! <params name="index">アクセスオブジェクト添字</params>
		//! <return>プロパティ値</return>
		/// <exception cref="System.Reflection.TargetException"></exception>
		public ExcelObjectBase GetProperty(string propName, params object[] index)
		{
			object obj;

			try
			{
				// リフレクションで任意のExcelオブジェクトにアクセスする
				Type excelTypeData = this.excelObject.GetType();

				// プロパティ取得
				obj = excelTypeData.InvokeMember(propName, BindingFlags.GetProperty, null, this.excelObject, index);
			}
			catch (Exception ex)
			{
				// 例外発生時の処理　例外を中継ぎして上位に返す
				string errStr = string.Format("COMオブジェクト({0})からのプロパティ取得に失敗しました。" +
											"[ property={1}, index={2} ]",
											this.name, propName, ArrayToStr(index));
				throw new TargetException(errStr, ex);
			}

			// The result is wrapped even when it is null or a plain value such as a string;
			// GetValue then turns it into text.
			return new ExcelObjectBase(propName, obj);
		}

        //! <summary>
        //! Excelメソッド呼出関数
        //! </summary>
        //! <params name="methodName">メソッド名</params>
		//! <params name="methodParam">メソッド引数</params>
		//! <return>メソッド戻り値</return>
		/// <exception cref="System.Reflection.TargetException"></exception>
		public ExcelObjectBase InvokeMethod(string methodName, params object[] methodParam)
		{
			object obj;

			try
			{
				// リフレクションで任意のExcelオブジェクトにアクセスする
				Type excelTypeData = this.excelObject.GetType();

				// メソッド呼び出し
				obj = excelTypeData.InvokeMember(methodName, BindingFlags.InvokeMethod, null, this.excelObject, methodParam);
			}
			catch (Exception ex)
			{
				// 例外発生時の処理　例外を中継ぎして上位に返す
				string errStr = string.Format("COMオブジェクト({0})のメソッド呼出に失敗しました。" +
											"[ methodName={1}, methodParam={2} ]",
											this.name, methodName, ArrayToStr(methodParam));
				throw new TargetException(errStr, ex);
			}

			// Method results are wrapped the same way, so a method with no return value yields a
			// wrapper around null.
			return new ExcelObjectBase(methodName, obj);
		}

        //! <summary>
        //! Excelオブジェクト取得関数
        //! </summary>
		/// <return>Excelオブジェクト</return>
		public object GetData()
		{
			// Returns the raw object without transferring ownership; this wrapper still releases
			// it on Dispose.
			return (object)this.excelObject;
		}

        //! <summary>
        //! Excelオブジェクト文字列取得関数
        //! </summary>
		/// <return>オブジェクトの文字列</return>
		public string GetValue()
		{
			// Convert.ToString returns an empty string for null and the object's text otherwise;
			// the version lookup in ExcelApplication parses this text.
			return Convert.ToString(this.excelObject);
		}

        //! <summary>
        //! Excelオブジェクト開放関数
        //! </summary>
		public void Dispose()
		{
			// Values that are not COM objects are left alone; after release the field is null, so
			// a second Dispose does nothing and later member calls fail through the catch blocks
			// as TargetException.
			if (this.excelObject != null && this.excelObject.GetType().IsCOMObject)
			{
				// COMオブジェクトを解放し、nullを設定する
				System.Runtime.InteropServices.Marshal.ReleaseComObject(this.excelObject);
				this.excelObject = null;
			}
		}

        //--------------------------------------------------
        // プライベート関数定義
        //--------------------------------------------------
        //! <summary>
        //! Array文字変換関数
        //! </summary>
        //! <params name="array">Object配列データ</params>
		//! <return>str Object配列データの文字文</return>
		private string ArrayToStr(object []array)
		{
			string str = string.Empty;
			StringBuilder sb = new StringBuilder();

			// Object配列データをnull処理
			if (array == null)
			{
				// A null array prints as null, an empty one as [], and any other as
				// comma-separated ToString values in brackets.
				str = "null";
				return str;
			}

            // 文字列構築
            sb.Append("[");
            if (array.Length > 0)
            {
                sb.Append(array[0].ToString());
                for (int i = 1; i < array.Length; i++)
                {
                    sb.Append(",");
                    sb.Append(array[i].ToString());
                }
            }
            sb.Append("]");
            str = sb.ToString();

			return str;
		}
	}
}
