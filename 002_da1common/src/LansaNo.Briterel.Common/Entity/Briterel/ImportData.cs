/*
 * Reads a CSV or Excel file into rows of strings and turns those rows into name-card objects by
 * using a column-to-item mapping. Setting FilePath releases any workbook that was open before and,
 * for .xls or .xlsx, opens the new one in an Excel instance owned by this object. ExcelSheetNumber
 * then picks the sheet and its cells. Load parses the current file into RecordList and skips
 * further work until FilePath or ExcelSheetNumber changes. GetNameCardList walks RecordList from
 * the chosen start row and applies each AssignItemList entry to fill a NameCardData. The
 * constructor creates the Excel instance when Excel is installed, and Dispose releases it and
 * restores its remote-request setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Import;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Util.Office.Excel;
using Microsoft.VisualBasic.FileIO;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
  /// <summary>
  /// インポートするファイルを管理するエンティティ
  /// </summary>
  public class ImportData : IDisposable
  {
    #region === 列挙型定義 ===
    /// <summary>
    /// インポートファイルの種類を表します。
    /// </summary>
    public enum ImportFileType
    {
      /// <summary>
      /// Returned for a null path and for any extension other than .csv, .xls or .xlsx, compared
      /// without regard to case.
      /// </summary>
      Unknown,
      Csv,
      Xls,
      Xlsx
    }
    #endregion

    #region === 共通 ===
    /// <summary>
    /// Raw load flag; it counts only while FilePath still equals loadedPath, which the IsLoaded
    /// getter checks.
    /// </summary>
    private bool isLoaded = false;
    /// <summary>
    /// Path that was current at the last successful Load; IsLoaded compares it with FilePath.
    /// </summary>
    private string loadedPath = "";
    /// <summary>
    /// インポートする方法を取得または設定します。
    /// </summary>
    public ImportMethod ImportMethod { get; set; }
    /// <summary>
    /// カンマ区切りファイルの場合、1行目を項目名として扱うかどうか
    /// </summary>
    public bool SkipFirstRow { get; set; }
    /// <summary>
    /// データの開始行（ファイルに二行目以降の場合に使用する。
    /// </summary>
    public int DataStartRow { get; set; }
    /// <summary>
    /// ファイルパスを保持します。
    /// </summary>
    private string filePath;
    /// <summary>
    /// ファイルの種類を取得または設定します。
    /// </summary>
    public FileType FileType { get; set; }
    /// <summary>
    /// GetNameCardListは FilePath/ExcelSheetNumber 以外が変更されても再処理されないので
    /// 呼ぶ前に RecordList を明示的に更新した方がいい。
    /// </summary>
    public List<string[]> RecordList { get; private set; }
    /// <summary>
    /// インポートファイルの項目を自アプリの項目に割り当てた文字列リストを取得または設定します。
    /// </summary>
    public List<AssignData> AssignItemList { get; set; }
    /// <summary>
    /// 編集後の名刺リストを取得または設定します。
    /// </summary>
    public List<NameCardData> EditedNameCardList { get; set; }
    #endregion

    #region === 非共通 ===
    /// <summary>
    /// コンストラクタ
    ///  メンバー変数の初期化も行います。
    /// </summary>
    public ImportData()
    {
      //メンバの初期化＋null値はあり得ないので要素なしの値設定
      FilePath = "";
      // The FilePath assignment above runs the setter; an empty path has no extension and so maps
      // to Unknown, which keeps the setter from touching excelApplication before it exists.
      ImportMethod = ImportMethod.Unknown;
      SkipFirstRow = true; //１行目を項目名として扱う
      DataStartRow = 1;     //データ開始行
      IsLoaded = false;     //未読み込み

      // With loadedPath null, IsLoaded cannot report true until Load has recorded a path.
      loadedPath = null;
      RecordList = null;

      //--- Excel関連のメンバ初期化 ---
      excelApplication = null;
      excelWorkbooks = null;
      excelWorkbook = null;
      excelWorksheets = null;
      excelWorksheet = null;
      excelCells = null;

      // When Excel is not installed, excelApplication stays null, so only CSV files can be used
      // with this instance.
      if (ExcelApplication.IsInstalled)   //エクセルがインストールされてる時のみ
      {
        //Excelの取得と設定値
        excelApplication = ExcelApplication.CreateExcelApplication();
        // DisplayAlerts and ScreenUpdating are turned off so that opening and closing workbooks in
        // the background raises no prompts or redraws.
        excelApplication.SetProperty("DisplayAlerts", false, null);
        excelApplication.SetProperty("ScreenUpdating", false, null);

        // The original IgnoreRemoteRequests value is kept so Dispose can restore it; while this
        // object owns Excel the setting is forced to true.
        IgnoreRemoteRequests = bool.Parse(excelApplication.GetProperty("IgnoreRemoteRequests", null).GetValue());
        if (!IgnoreRemoteRequests)
        {
          excelApplication.SetProperty("IgnoreRemoteRequests", true, null);
        }
      }
    }
    #endregion

    #region === ファイルパス, 名刺リスト関係 ===
    /// <summary>
    /// 読み込み済みかどうかを取得します。
    /// ファイルパスが変わった場合、または Excelシートナンバーが変わった場合は未読み込みになります。
    /// </summary>
    public bool IsLoaded
    {
      get {
          // Besides reporting, the getter clears the raw flag when the path has changed since the
          // last Load, so later reads stay false even if FilePath is set back.
          if (isLoaded && FilePath == loadedPath)
          {
              return true;
          }
          isLoaded = false;
          return false;
      }
      private set {
          isLoaded = value;
      }
    }
    /// <summary>
    /// ファイルを読み込む
    /// </summary>
    public void Load()
    {
      // A second Load on an unchanged path and sheet keeps the existing RecordList and mapping.
      if (IsLoaded)
      {
        return;
      }
      // Parse runs before loadedPath is updated, so if parsing throws, the object stays unloaded.
      RecordList = Parse();
      loadedPath = FilePath;
      // The old column mapping is dropped because it may not fit the new columns; AssignItemList
      // must be set again before GetNameCardList is called.
      AssignItemList = null;

      IsLoaded = true;
      // Every fresh load resets the row options to their defaults (header row skipped, data from
      // row 1), so callers change them after Load.
      SkipFirstRow = true;
      DataStartRow = 1;
    }
    /// <summary>
    /// ファイルのインポートを行い、レコードのリストを返します。
    /// </summary>
    /// <returns></returns>
    private List<string[]> Parse()
    {
      List<string[]> recordList = new List<string[]>();
      // CSV files are decoded as Shift_JIS; a file in another encoding is read with wrong
      // characters rather than rejected.
      if (GetImportFileType == ImportFileType.Csv)
      {
        using (TextFieldParser parser = new TextFieldParser(FilePath, Encoding.GetEncoding("Shift_JIS")))
        {
          // Only the comma separates fields; quoted fields are left to TextFieldParser's default
          // quote handling.
          parser.Delimiters = new string[] { "," };

          while (!parser.EndOfData)
          {
            string[] fields = parser.ReadFields();
            // Records that come back with no fields are not added, so RecordList indexes can
            // differ from file line numbers.
            if (fields.Length > 0)
            {
              recordList.Add(fields);
            }
          } //end_while
          parser.Close();
        } //end_using
      }
      else if (GetImportFileType == ImportFileType.Xls || GetImportFileType == ImportFileType.Xlsx)
      {
        #region Excelファイルの場合データを取得する。
        int usedColumns;
        int usedRows;
        // Needs excelCells, which exists only after ExcelSheetNumber has been set for the open
        // workbook. The last used cell gives the extent of the data: its column is the width and
        // its row the height.
        using (ExcelObjectBase usedRange = excelCells.InvokeMethod("SpecialCells", new object[] { 11 }))  //VBのxlCellTypeLastCellに相当した値
        {
            using (ExcelObjectBase columns = usedRange.GetProperty("Column", null))
            using (ExcelObjectBase rows = usedRange.GetProperty("Row", null))
            {
              usedColumns = int.Parse(columns.GetValue());
              usedRows = int.Parse(rows.GetValue());
            }
        }

        // Example: a last cell at column 28, row 5 gives NumToAlpha(28) = "AB", so the range is A1
        // through AB5.
        using (ExcelObjectBase range = excelCells.GetProperty("Range", new object[] { "A1", NumToAlpha(usedColumns) + usedRows.ToString() }))
        using (ExcelObjectBase value = range.GetProperty("Value2", null))
        {
          object[,] values = value.GetData() as object[,];
          // When the data is not a two-dimensional array, no records are added and RecordList ends
          // up empty.
          if (values != null)
          {
            // Each sheet row becomes one record of exactly usedColumns strings, including rows
            // above or left of the data, because the range starts at A1.
            for (int i = 1; i <= usedRows; i++)  //Excelから取って来た値は２次元配列の１オリジンになる
            {
              string[] record = new string[usedColumns];
              for (int j = 1; j <= usedColumns; j++)
              {
                // Empty cells arrive as null and are stored as empty strings, so record entries
                // are never null.
                record[j - 1] = (values[i, j] ?? "").ToString();
              }
              recordList.Add(record);
            }
          }
        }
        #endregion
      }
      else
      {
        // Unknown file types produce an empty list rather than an error.
        recordList = new List<string[]>();
      }
      return recordList;
    }

    /// <summary>
    /// インポートファイルのパスを取得または設定します。
    /// </summary>
    public string FilePath
    {
      get
      {
        return this.filePath;
      } //end_get
      set
      {
        // Assigning the same path again does nothing, so the workbook stays open and the load
        // state is kept.
        if (this.filePath != value)
        {
          CleanUp();                  //異なるExcelファイルが使われる場合、事前にCleanUp()を掛けておかないとハンドルが解放されなくて
                                      //ファイルの削除とかすると怒られる
          this.filePath = value;
          isLoaded = false;           //ファイルパスが変わってしまったら一旦読み込みを解除する。

          // Only the workbook and its sheet collection are opened here; excelWorksheet and
          // excelCells stay null until ExcelSheetNumber is assigned.
          if (GetImportFileType == ImportFileType.Xls || GetImportFileType == ImportFileType.Xlsx)
          {
            //# Excel用メンバ変数の操作
            excelWorkbooks = excelApplication.GetProperty("WorkBooks", null);
            excelWorkbook = excelWorkbooks.InvokeMethod("Open", new object[] { value });
            excelWorksheets = excelWorkbook.GetProperty("WorkSheets", null);
          }
        }
      } //end_set
    }

    /// <summary>
    /// インポートファイルのExcelシートナンバーを取得または設定する。
    /// </summary>
    public int ExcelSheetNumber
    {
      get
      {
        return excelSheetNumber;
      }
      set {
          excelSheetNumber = value;
          // The load is invalidated even if the same number is assigned again.
          isLoaded = false;       //ワークシートが変わってしまったら一旦読み込みを解除する。
          if (GetImportFileType == ImportFileType.Xls || GetImportFileType == ImportFileType.Xlsx)
          {
            //# Excel用メンバ変数の操作
            if (excelWorksheet != null)
            {
              // The previous sheet and cells objects are released before new ones are taken, so
              // only one sheet is held at a time.
              excelWorksheet.Dispose();
              excelWorksheet = null;
            }
            if (excelCells != null)
            {
              excelCells.Dispose();
              excelCells = null;
            }
            // Sheet numbers are Excel collection indexes starting at 1, in the same order as
            // ExcelSheetNameList.
            excelWorksheet = excelWorkbook.GetProperty("WorkSheets", new object[] { excelSheetNumber });
            excelCells = excelWorksheet.GetProperty("Cells", null);
          }
      }
    }

    private ImportFileType GetImportFileType
    {
      get
      {
        if (FilePath == null)
        {
          return ImportFileType.Unknown;
        }
        // The extension is uppercased before comparing; for example "list.Csv" gives ".CSV" and is
        // treated as Csv.
        string extension = Path.GetExtension(FilePath).ToUpper();
        if (extension == ".CSV")
        {
          return ImportFileType.Csv;
        }
        else if (extension == ".XLS")
        {
          return ImportFileType.Xls;
        }
        else if (extension == ".XLSX")
        {
          return ImportFileType.Xlsx;
        }
        return ImportFileType.Unknown;
      } //end_get
    }

    /// <summary>
    /// インポートするExcelファイルに含まれているシート名リストを取得します。
    /// </summary>
    public List<string> ExcelSheetNameList
    {
      get
      {
        List<string> list = null;
        // Returns null instead of an empty list when no workbook is open, as for CSV files or
        // before FilePath is set.
        if (excelWorksheets != null)
        {
          list = new List<string>();
          using (ExcelObjectBase count = excelWorksheets.GetProperty("Count", null))
          {
            for (int i = 1; i <= int.Parse(count.GetValue()); i++)
            {
              // Item i of the sheet collection, read in order from 1 to Count, so list index k
              // matches sheet number k + 1.
              using (ExcelObjectBase worksheet = excelWorksheets.GetProperty("Item", new object[] { i }))
              using (ExcelObjectBase name = worksheet.GetProperty("Name", null))
              {
                list.Add(name.GetValue());
              }
            }
          }
        }
        return list;
      }
    }
    #endregion

    #region === 互換用変数 ===
    /// <summary>
    /// インポートファイルのExcelシートナンバー（番号）
    /// </summary>
    public int excelSheetNumber;
    /// <summary>
    /// Excelアプリケーションを取得または設定します。
    /// </summary>
    private ExcelApplication excelApplication = null;
    /// <summary>
    /// Excelブックの一覧を取得または設定します。
    /// </summary>
    private ExcelObjectBase excelWorkbooks = null;
    /// <summary>
    /// Excelブックを取得または設定します。
    /// </summary>
    private ExcelObjectBase excelWorkbook = null;
    /// <summary>
    /// Excelシートの一覧を取得または設定します。
    /// </summary>
    private ExcelObjectBase excelWorksheets = null;
    /// <summary>
    /// Excelシートを取得または設定します。
    /// </summary>
    private ExcelObjectBase excelWorksheet = null;
    /// <summary>
    /// Excelセルを取得または設定します。
    /// </summary>
    private ExcelObjectBase excelCells = null;
    /// <summary>
    /// 元々リモート要求が無視されていたかどうか
    /// </summary>
    private bool IgnoreRemoteRequests = false;
    #endregion

    #region === 破棄 ===
    /// <summary>
    /// リソースのクリーンアップ
    /// </summary>
    public void Dispose()
    {
      // Workbooks are closed and released before Excel is told to quit.
      CleanUp();

      if (excelApplication != null)
      {
        // IgnoreRemoteRequests holds the value read in the constructor, so Excel is returned to
        // false only if it was false originally.
        if (!IgnoreRemoteRequests)     //元々リモートが静かだった時は静かにさせておく
        {
          excelApplication.SetProperty("IgnoreRemoteRequests", false, null);
        }
        excelApplication.InvokeMethod("Quit", null);
        excelApplication.Dispose();
        excelApplication = null;
      }
    }
    #endregion

    #region === Excel処理 ===
    /// <summary>
    /// 管理しているExcelのリソースを開放する。
    /// Excelハンドルを解放しないと被参照中扱いになって不便。
    /// </summary>
    private void CleanUp()
    {
      // Objects are released from the innermost (cells) to the outermost (workbooks); each field
      // is nulled, so repeated calls skip what is already gone.
      if (excelCells != null)
      {
        excelCells.Dispose();
        excelCells = null;
      }
      if (excelWorksheet != null)
      {
        excelWorksheet.Dispose();
        excelWorksheet = null;
      }
      if (excelWorksheets != null)
      {
        excelWorksheets.Dispose();
        excelWorksheets = null;
      }
      if (excelWorkbook != null)
      {
        // The workbook is closed before its wrapper is released, so the file is no longer held
        // open by Excel.
        excelWorkbook.InvokeMethod("Close", null);
        excelWorkbook.Dispose();
        excelWorkbook = null;
      }
      if (excelWorkbooks != null)
      {
        excelWorkbooks.InvokeMethod("Close", null);
        excelWorkbooks.Dispose();
        excelWorkbooks = null;
      }
    }

    /// <summary>
    /// 数値型を独自のアルファベット列にして返す。
    /// </summary>
    private static string NumToAlpha(int num)
    {
      // Converts a 1-based column number to Excel letters in bijective base 26; zero or negative
      // input gives an empty string.
      StringBuilder str = new StringBuilder();
      char chr;
      int div = 26;

      while (num > 0)
      {
        // Decrementing first maps 1 to 26 onto A to Z. Example: 28 becomes 27, giving 'B' with 1
        // left; 1 becomes 0, giving 'A'; the result is "AB". 26 gives "Z".
        num--;
        chr = (char)('A' + num % div);
        str.Insert(0, chr);
        num /= div;
      }

      return str.ToString();
    }
    #endregion

    #region === 名刺リスト取得 ===
    /// <summary>
    /// インポートした情報をNameCardDataのリストで返す。
    /// </summary>
    /// <returns></returns>
    public List<NameCardData> GetNameCardList()
    {
      #region === 準備 ===
      // startRow is a 0-based RecordList index. Example: DataStartRow 1 with SkipFirstRow true
      // gives 0 + 1 = 1, so the second record is the first card.
      int startRow = DataStartRow - 1;
      if (SkipFirstRow)
      {
        startRow++;
      }
      #endregion


      #region === レコード毎に名刺を作成 ===
      List<NameCardData> nameCardList = new List<NameCardData>();
      // RecordList must already be filled by Load; each remaining record yields exactly one card,
      // even if no column maps to anything.
      for (; startRow < RecordList.Count; startRow++)
      {
        string[] record = RecordList[startRow];
        NameCardData nameCard = new NameCardData();

        #region === 項目割り当て ===
        // Mapping entries are applied in list order, and a later entry for the same card field
        // overwrites an earlier one.
        foreach (AssignData assignItem in AssignItemList)
        {
          // A negative or too-large column index leaves that item unset, so a mapping entry can
          // stay unassigned.
          if (assignItem.CsvColumnIndex >= 0 && assignItem.CsvColumnIndex < record.Length)
            {
              string value = record[assignItem.CsvColumnIndex];

              if (assignItem.AppItemName == "No.")
              {
                nameCard.Number = Int32Value(value);
              }
              else if (assignItem.AppItemName == "マイ名刺設定")
              {
                // The value is widened and uppercased before it is compared, so variants of the
                // keyword can match; any other text leaves MyCard unchanged.
                value = StringUtility.ConvertToFullWidth(value).ToUpper();
                if (IsMatch(value, new string[] { "ＭＹ名刺", "Ｍｙ名刺", "ｍｙ名刺", "マイ名刺", "MY名刺", "My名刺", "my名刺", "ﾏｲ名刺" }))
                {
                  nameCard.MyCard = true;
                }
              }
              else if (assignItem.AppItemName == "マイ名刺番号")
              {
                nameCard.DisplayOrder = Int32Value(value);
              }
              else if (assignItem.AppItemName == "送信対象")
              {
                // Only an exact "●" marks the card as a send target; any other text leaves the
                // flag unchanged.
                if (IsMatch(value, new string[] { "●" }))
                {
                  nameCard.SendTarget = true;
                }
              }
              else if (assignItem.AppItemName == "スター")
              {
                if (IsMatch(value, new string[] { "☆", "★" }))
                {
                  nameCard.Star = true;
                }
              }
              else if (assignItem.AppItemName == "会社名")
              {
                nameCard.CompanyName = value;
              }
              else if (assignItem.AppItemName == "会社名読み")
              {
                nameCard.CompanyNameKana = value;
              }
              else if (assignItem.AppItemName == "氏名")
              {
                nameCard.Name = value;
              }
              else if (assignItem.AppItemName == "氏名読み")
              {
                nameCard.NameKana = value;
              }
              else if (assignItem.AppItemName == "部署")
              {
                nameCard.Department = value;
              }
              else if (assignItem.AppItemName == "肩書き")
              {
                nameCard.Title = value;
              }
              else if (assignItem.AppItemName == "郵便番号")
              {
                // A cell can hold several values joined by " ::: ". Example: "100-0001 :::
                // 200-0002" sets ZipCode1 and ZipCode2; a missing piece becomes a single space.
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.ZipCode1 = values.Length > 0 ? values[0] : " ";
                  nameCard.ZipCode2 = values.Length > 1 ? values[1] : " ";
                }
                else
                {
                  nameCard.ZipCode1 = value;
                }
              }
              else if (assignItem.AppItemName == "住所")
              {
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.Address1 = values.Length > 0 ? values[0] : " ";
                  nameCard.Address2 = values.Length > 1 ? values[1] : " ";
                }
                else
                {
                  nameCard.Address1 = value;
                }
              }
              else if (assignItem.AppItemName == "郵便番号２")
              {
                // Fills the second zip code only if it is still empty or whitespace, which
                // includes the single-space placeholder left by a one-part split.
                if (string.IsNullOrWhiteSpace(nameCard.ZipCode2))
                {
                  nameCard.ZipCode2 = value;
                }
              }
              else if (assignItem.AppItemName == "住所２")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Address2))
                {
                  nameCard.Address2 = value;
                }
              }
              else if (assignItem.AppItemName == "電話番号")
              {
                // Up to three numbers are taken from a " ::: " list. Example: "03-1111 :::
                // 03-2222" gives Tel1 "03-1111", Tel2 "03-2222" and Tel3 " ".
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.Tel1 = values.Length > 0 ? values[0] : " ";
                  nameCard.Tel2 = values.Length > 1 ? values[1] : " ";
                  nameCard.Tel3 = values.Length > 2 ? values[2] : " ";
                }
                else
                {
                  nameCard.Tel1 = value;
                }
              }
              else if (assignItem.AppItemName == "電話番号２")
              {
                // Filled only while Tel2 is still blank, so a value from a split "電話番号" column
                // wins when that column is applied first.
                if (string.IsNullOrWhiteSpace(nameCard.Tel2))
                {
                  nameCard.Tel2 = value;
                }
              }
              else if (assignItem.AppItemName == "電話番号３")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Tel3))
                {
                  nameCard.Tel3 = value;
                }
              }
              else if (assignItem.AppItemName == "FAX番号")
              {
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.Fax1 = values.Length > 0 ? values[0] : " ";
                  nameCard.Fax2 = values.Length > 1 ? values[1] : " ";
                  nameCard.Fax3 = values.Length > 2 ? values[2] : " ";
                }
                else
                {
                  nameCard.Fax1 = value;
                }
              }
              else if (assignItem.AppItemName == "FAX番号２")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Fax2))
                {
                  nameCard.Fax2 = value;
                }
              }
              else if (assignItem.AppItemName == "FAX番号３")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Fax3))
                {
                  nameCard.Fax3 = value;
                }
              }
              else if (assignItem.AppItemName == "URL")
              {
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.Url1 = values.Length > 0 ? values[0] : " ";
                  nameCard.Url2 = values.Length > 1 ? values[1] : " ";
                }
                else
                {
                  nameCard.Url1 = value;
                }
              }
              else if (assignItem.AppItemName == "URL２")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Url2))
                {
                  nameCard.Url2 = value;
                }
              }
              else if (assignItem.AppItemName == "Eメール")
              {
                if (value.IndexOf(" ::: ") >= 0)
                {
                  var values = value.Split(new string[] { " ::: " }, StringSplitOptions.RemoveEmptyEntries);
                  nameCard.Mail1 = values.Length > 0 ? values[0] : " ";
                  nameCard.Mail2 = values.Length > 1 ? values[1] : " ";
                }
                else
                {
                  nameCard.Mail1 = value;
                }
              }
              else if (assignItem.AppItemName == "Eメール２")
              {
                if (string.IsNullOrWhiteSpace(nameCard.Mail2))
                {
                  nameCard.Mail2 = value;
                }
              }
              else if (assignItem.AppItemName == "登録日")
              {
                // Date columns are passed to DateUtil.ChangeFormat with the target pattern
                // "yyyy/MM/dd HH:mm:ss".
                nameCard.CreateTime = DateUtil.ChangeFormat(value, "yyyy/MM/dd HH:mm:ss");
              }
              else if (assignItem.AppItemName == "メモ")
              {
                nameCard.Memo = value;
              }
              else if (assignItem.AppItemName == "しおり")
              {
                nameCard.BookmarkString = value;
              }
              else if (assignItem.AppItemName == "倉庫設定")
              {
                // Unlike the other flags, this one is set both ways: only an exact "倉庫" disables
                // the card, and any other value enables it.
                if (IsMatch(value, new string[] { "倉庫" }))
                {
                  nameCard.Enabled = false;
                }
                else 
                {
                  nameCard.Enabled = true;
                }              }
              else if (assignItem.AppItemName == "マイリスト")
              {
                nameCard.MyListString = value;
              }
              else if (assignItem.AppItemName == "裏面")
              {
                // Only exact "あり", "有り" or "有" mark a back image; other values leave HasBackImage
                // unchanged.
                if (IsMatch(value, new string[] { "あり", "有り", "有" }))
                {
                  nameCard.HasBackImage = true;
                }
              }
              else if (assignItem.AppItemName == "閲覧履歴" || assignItem.AppItemName == "閲覧日")
              {
                // Both item names fill UpdateTime, and whichever mapping comes later wins.
                nameCard.UpdateTime = DateUtil.ChangeFormat(value, "yyyy/MM/dd HH:mm:ss");
              }
              else if (assignItem.AppItemName == "会った日")
              {
                nameCard.ContactTime = DateUtil.ChangeFormat(value, "yyyy/MM/dd HH:mm:ss");
              }
              else if (assignItem.AppItemName == "表面縦横")
              {
                // Only multiples of 90 are kept. Example: "45" is ignored, "180" is stored, and
                // "abc" parses to 0 and is stored as 0.
                int intValue = Int32Value(value);
                if (intValue % 90 == 0)
                {
                  nameCard.FrontImageAngle = intValue;
                }
              }
              else if (assignItem.AppItemName == "裏面縦横")
              {
                int intValue = Int32Value(value);
                if (intValue % 90 == 0)
                {
                  nameCard.BackImageAngle = intValue;
                }
              }
              else if (assignItem.AppItemName == "名刺画像ファイル名（表面）")
              {
                nameCard.ExportFrontImagePath = value;
              }
              else if (assignItem.AppItemName == "名刺画像ファイル名（裏面）")
              {
                nameCard.ExportBackImagePath = value;
              }
              else if (assignItem.AppItemName == "手描きメモデータファイル名")
              {
                nameCard.ExportFreeHandMemoDataPath = value;
              }
              else if (assignItem.AppItemName == "お気に入り")
              {
                if (IsMatch(value, new string[] { "☆", "★" }))
                {
                  nameCard.Star = true;
                }
              }
              else if (assignItem.AppItemName == "インデックス")
              {
                // Both index names are derived from the same cell value through two different
                // StringUtility conversions.
                string rowName = StringUtility.ConvertToConsonant2(value);
                string subIndexName = StringUtility.ConvertToConsonant(value);
                nameCard.CoyoteRowName = rowName;
                nameCard.CoyoteSubIndexName = subIndexName;
              }
              else if (assignItem.AppItemName == "グループ")
              {
                nameCard.CoyoteGroupIndex = Int32Value(value);
              }
              else if (assignItem.AppItemName == "グループ内番号")
              {
                nameCard.CoyoteNameCardIndex = Int32Value(value);
              }
              else if (assignItem.AppItemName == "お気に入り順")
              {
                nameCard.CoyoteStarIndex = Int32Value(value);
              }
              else if (assignItem.AppItemName == "登録日番号")
              {
                nameCard.CoyoteCreateDateIndex = Int32Value(value);
              }
            } //endif
          } //end_foreach
        #endregion

        #region === リストに追加 ===
        // ダミーでいいので選択状態にする
        nameCard.Selected = true;

        nameCardList.Add(nameCard);
        #endregion
      } //end_for
      #endregion

      return nameCardList;
    }
    #endregion

    #region === ファイルパス生成 ===
    /// <summary>
    /// フルパスとファイル名から、相対パスを解決してフルパスを生成する
    /// </summary>
    /// <param name="fullPath"></param>
    /// <param name="imageName"></param>
    /// <returns></returns>
    public static string ConvertToFullPath(string fullPath, string imageName)
    {
      // A blank import path or image name yields an empty string.
      if (string.IsNullOrWhiteSpace(fullPath) || string.IsNullOrWhiteSpace(imageName))
      {
        return "";
      }

      string convertedFullPath = "";

      fullPath = Path.GetFullPath(fullPath);
      string folderPath = Path.GetDirectoryName(fullPath);

      string imageFolder = Path.GetDirectoryName(imageName);
      string imageFile = Path.GetFileName(imageName);

      string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fullPath);

      // A bare file name is looked up first in a folder named after the import file, then beside
      // it. Example: C:\data\list.csv with "a.jpg" tries C:\data\list\a.jpg, then C:\data\a.jpg.
      if (imageFolder == null || imageFolder == string.Empty)
      {
        convertedFullPath = Path.Combine(folderPath + Path.DirectorySeparatorChar + fileNameWithoutExtension, imageName);
        if (File.Exists(convertedFullPath))
        {
          return convertedFullPath;
        }

        convertedFullPath = Path.Combine(folderPath, imageName);
        if (File.Exists(convertedFullPath))
        {
          return convertedFullPath;
        }
      }
      else
      {
        // A name that includes a folder is first resolved as a URI against the import file's
        // folder, so "img/a.jpg" with C:\data\list.csv tries C:\data\img\a.jpg before falling back
        // to the bare file name.
        var baseUri = new Uri(folderPath + Path.DirectorySeparatorChar);
        var resultUri = new Uri(baseUri, imageName);
        convertedFullPath = resultUri.LocalPath;
        if (File.Exists(convertedFullPath))
        {
          return convertedFullPath;
        }

        convertedFullPath = Path.Combine(folderPath + Path.DirectorySeparatorChar + fileNameWithoutExtension, Path.GetFileName(imageName));
        if (File.Exists(convertedFullPath))
        {
          return convertedFullPath;
        }

        convertedFullPath = Path.Combine(folderPath, Path.GetFileName(imageName));
        if (File.Exists(convertedFullPath))
        {
          return convertedFullPath;
        }
      }

      // If no candidate exists, the name is returned unchanged, so callers cannot tell a resolved
      // path from an unresolved one without checking the file.
      return imageName;
    }
    #endregion

    #region === インポート使用関数2種 ===
    /// <summary>
    /// int型のパースを行う。
    /// NG時は0を返す。
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private int Int32Value(string str)
    {
      // Null or empty input gives 0 without parsing.
      if (string.IsNullOrEmpty(str))
      {
        return 0;
      }
      int value;
      // The TryParse result is ignored because a failed parse sets value to 0. Example: "12a"
      // gives 0 and " 7" gives 7.
      int.TryParse(str, out value);
      return value;
    }

    /// <summary>
    /// キーワードに一致するか調べる
    /// </summary>
    /// <param name="target">調べる文字列</param>
    /// <param name="keywords">キーワード配列</param>
    /// <returns></returns>
    private bool IsMatch(string target, string[] keywords)
    {
      bool result = false;
      // Comparison is exact and case-sensitive; a null target matches nothing.
      foreach (string keyword in keywords)
      {
        if (target == keyword)
        {
          result = true;
          break;
        }
      }
      return result;
    }
    #endregion

  }
}
