using System;
using System.Runtime.InteropServices;										// System.Type

namespace LansaNo.Briterel.Common.Util.Office.Excel
{
	//! <summary>
	//! Excelアプリケーションクラス
	//! </summary>
	public class ExcelApplication : ExcelObjectBase
	{
		//--------------------------------------------------
		// 定数定義
		//--------------------------------------------------
		public const float Ver2000		= 9.0F;								// Excel 2000 バージョン
		public const float VerXP		= 10.0F;							// Excel 2002 バージョン
		public const float Ver2003		= 11.0F;							// Excel 2003 バージョン
		public const float Ver2007		= 12.0F;							// Excel 2007 バージョン

		//--------------------------------------------------
		// フィールド定義
		//--------------------------------------------------
		static private bool initialized = false;							// 初期化済みフラグ
		static private bool isInstalled = false;							// Excel有効フラグ
		static private float version = 0.0F;								// Excelバージョン

		//--------------------------------------------------
		// プロパティ定義
		//--------------------------------------------------
		//! <summary>
		//! プロパティ名： isInstalled
		//! プロパティ説明：アプリケーション有無取得するプロパティ。
		//! </summary>
		/// <exception cref="">なし</exception>
		static public bool IsInstalled
		{
			get
			{
				Initialize();
				return isInstalled;
			}
		}

		//! <summary>
		//! プロパティ名： version
		//! プロパティ説明：アプリケーションバージョン取得するプロパティ。
		//! </summary>
		/// <exception cref="">なし</exception>
		static public float Version
		{
			get
			{
				Initialize();
				return version;
			}
		}

		//! <summary>
		//! プロパティ名： isSupportXlsx
		//! プロパティ説明：xls or xlsx 対応を取得。
		//! </summary>
		/// <exception cref="">なし</exception>
		static public bool IsSupportXlsx
		{
			get
			{
				// Reading Version may launch Excel on first use. With no Excel it is 0, so this
				// returns false.
				if (ExcelApplication.Version >= Excel.ExcelApplication.Ver2007)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}


		//--------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------
		//! <summary>
		//! Excelアプリケーションコンストラクタ
		//! </summary>
		//! <params name="name">Excelオブジェクト名</params>
		//! <params name="obj">Excelオブジェクト</params>
		//! <return>なし</return>
		private ExcelApplication(string name, object obj)
			: base(name, obj)
		{
		}

		//! <summary>
		//! Excelアプリケーションオブジェクト作成関数
		//! </summary>
		//! <return>Excelオブジェクト</return>
		static public ExcelApplication CreateExcelApplication()
		{
			// COM の Excel がない環境（Mono）では置き換え（stubs/Excel の ExcelStandIn.dll）を使う
			Type appType = Type.GetType("Excel.Application, ExcelStandIn") ?? Type.GetTypeFromProgID("Excel.Application");
			// This starts an Excel process. When neither type resolves, appType is null and
			// CreateInstance throws, which Initialize treats as not installed.
			object obj = Activator.CreateInstance(appType);
			return new ExcelApplication("Excel.Application", obj);
		}

		//--------------------------------------------------
		// プライベート関数定義
		//--------------------------------------------------
		//! <summary>
		//! Excel環境初期化関数
		//! </summary>
		static private void Initialize()
		{
			// The probe runs only once per process. A failed probe is cached too, so later calls
			// never retry and keep reporting not installed with version 0.
			if (initialized == false)
			{
				try
				{
					// 実際にプロセスを起動してVersionを取得する
					using (ExcelApplication excel = CreateExcelApplication())
					{
						// バージョン取得
						using (ExcelObjectBase app = excel.GetProperty("Version", null))
						{
							// A value such as "12.0" becomes 12.0F. Any failure from here through
							// Quit lands in the catch and resets to not installed.
							version = float.Parse(app.GetValue().ToString());
						}
						// 処理中断ダイアログ表示を抑止（無いバージョンの場合は例外。だからcatchで拾ってる）
						excel.SetProperty("DisplayAlerts", false, null);

						// Excelを終了させる
						excel.InvokeMethod("Quit", null);

						// Excel有効とフラグを設定する
						isInstalled = true;
					}
				}
				catch
				{
					// Excel無効とフラグを設定する
					isInstalled = false;

					// バージョン0で初期化する
					version = 0.0F;
				}

				// 初期化済みに設定
				initialized = true;
			}
		}
	}
}
