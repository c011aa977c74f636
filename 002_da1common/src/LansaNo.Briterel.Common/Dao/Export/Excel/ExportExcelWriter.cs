/*
 * Writes name card records to an Excel workbook by driving Excel over COM, and places each card's
 * front, back and hand-written memo images as pictures next to its row. `Open` starts Excel,
 * builds a one-sheet workbook saved under `FileName` and turns off screen updates, events and
 * calculation. `OnWriteHeader` sets column widths, records where the image columns start and
 * queues the header row. `OnWrite` inserts the images at once, but the row's text only enters the
 * shared `buffer`, and `Flush` writes all buffered rows in one block starting at `nextStartRow`.
 * `Close` turns sheet calculation back on, saves, quits Excel and releases every COM wrapper it
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LansaNo.Briterel.Common.Entity.Briterel;
using System.IO;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Util.Office.Excel;
using LansaNo.Briterel.Common.Util.Office.Core;
using System.Drawing;
using System.Drawing.Imaging;

namespace LansaNo.Briterel.Common.Dao.Export.Excel
{
    /// <summary>
    /// Excelファイルの書き込みクラス
    /// </summary>
    public abstract class ExportExcelWriter : ExportFileWriter
    {

        /// <summary>
        /// 見出しテキスト一覧配列
        /// </summary>
        protected abstract string[] HeaderText { get; }

        /// <summary>
        /// 見出し幅一覧配列
        /// </summary>
        protected abstract string[] HeaderWidth { get; }

        /// <summary>
        /// 表面画像の見出しのカラムインデックス
        /// </summary>
        protected abstract int FrontImageColumnIndex { get; }

        /// <summary>
        /// 裏面画像の見出しのカラムインデックス
        /// </summary>
        protected abstract int BackImageColumnIndex { get; }

        /// <summary>
        /// 手書きメモ画像の見出しのカラムインデックス(-1は手書きメモ未対応の意味)
        /// </summary>
        protected virtual int FreeHandMemoImageColumnIndex => -1;
        
        /// <summary>
        /// バッファ
        /// </summary>
        private List<string[]> buffer;

        // 次の書き込み行
        private int nextStartRow = 1;

        // Excel系
        private ExcelApplication excelApp;
        /// <summary>
        /// COM wrappers are opened in `Open` and released in `Close`, from the innermost object
        /// (shapes, cells) out to the application.
        /// </summary>
        private ExcelObjectBase excelVersion;
        private ExcelObjectBase excelBooks;
        private ExcelObjectBase excelBook;
        private ExcelObjectBase excelSheet;
        private ExcelObjectBase excelCells;
        private ExcelObjectBase excelShapes;

        /// <summary>
        /// Thumbnail size for landscape images, 300x180 pixels; for portrait images width and
        /// height are swapped to 180x300.
        /// </summary>
        private static readonly Size jpegSize = new Size(300, 180);

        /// <summary>
        /// Holds Excel's own `IgnoreRemoteRequests` value read in `Open`, so that `Close` turns the
        /// setting off again only if this writer was the one that turned it on.
        /// </summary>
        private bool IgnoreRemoteRequests = false;

        // 表、裏、メモ画像の左位置
        private float omoteImageLeft;
        /// <summary>
        /// Left offsets in points for the back and memo images, taken from their column's `Left`
        /// plus 5 in `OnWriteHeader`, so pictures sit just inside their column.
        /// </summary>
        private float uraImageLeft;
        private float memoImageLeft;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">暗黙知モデルインスタンス</param>
        /// <param name="fileName">出力ファイル名</param>
        public ExportExcelWriter(NameCardDatabaseModel nameCardmodel, string fileName) : 
            base(nameCardmodel, fileName, string.Empty)
        {
            // Rows collect here until `Flush` writes them in one range assignment, which saves one
            // COM call per cell.
            buffer = new List<string[]>();   
        }

        /// <summary>
        /// オープンメソッド
        /// </summary>
        /// <param name="fileMode">ファイルモード</param>
        protected override void Open(FileMode fileMode)
        {

            // Opening a second time would start another Excel instance, so a writer that is
            // already open does nothing.
            if (this.isOpen)
            {
                return;
            }

            // Excel起動
            this.excelApp = ExcelApplication.CreateExcelApplication();
            // With alerts off, Excel shows no dialogs that would stop automated calls such as
            // `SaveAs` or `Close`.
            this.excelApp.SetProperty("DisplayAlerts", false);
            // 高速化のため画面更新を停止
            this.excelApp.SetProperty("ScreenUpdating", false);
            // 高速化のため "IgnoreRemoteRequests" を有効化
            string ignoreRemoteRequests = this.excelApp.GetProperty("IgnoreRemoteRequests").GetValue();
            // The value is read before it is changed so that `Close` can put it back.
            this.IgnoreRemoteRequests = bool.Parse(ignoreRemoteRequests);
            if (!this.IgnoreRemoteRequests)
            {
                this.excelApp.SetProperty("IgnoreRemoteRequests", true);
            }

            // The existing output file is removed further down, and a new workbook is added to
            // this collection.
            this.excelBooks = this.excelApp.GetProperty("WorkBooks");

            // ファイルを新規作成
            if (File.Exists(this.FileName))
            {
                File.Delete(this.FileName);
            }
            // A new workbook is added instead of opening the old file, so a previous export is
            // replaced, not appended to.
            this.excelBook = this.excelBooks.InvokeMethod("Add");
            
            // シート名を変更
            using (ExcelObjectBase sheets = this.excelBook.GetProperty("WorkSheets"))
            {
                // One sheet is added, then every sheet after index 1 is deleted, always at index
                // 2, because each deletion shifts the later sheets down. This leaves exactly one
                // sheet.
                sheets.InvokeMethod("Add");
                using (ExcelObjectBase range = sheets.GetProperty("Count"))
                {
                    for (int i = 2; i <= int.Parse(range.GetValue()); i++)
                    {
                        // Each deleted sheet's wrapper is disposed here. The field is then set
                        // again to sheet 1 below.
                        using (this.excelSheet = this.excelBook.GetProperty("WorkSheets", 2))
                        {
                            this.excelSheet.InvokeMethod("Delete");
                        }
                    }
                }

                // The sheet is named after the output file without its extension, for example
                // "cards" for "C:\out\cards.xlsx".
                this.excelSheet = this.excelBook.GetProperty("WorkSheets", 1);
                this.excelSheet.SetProperty("Name"
                    , System.IO.Path.GetFileNameWithoutExtension(this.FileName).ToString());

                // オブジェクトを取得する
                // セル
                this.excelCells = this.excelSheet.GetProperty("Cells");
                // 図形
                this.excelShapes = this.excelSheet.GetProperty("Shapes");
            }

            // Excel versions under 12 save in their default format. Newer versions take an
            // explicit format for `.xls` or `.xlsx`, and save in the default format for any other
            // extension.
            if (ExcelApplication.Version < 12)
            {
                this.excelBook.InvokeMethod("SaveAs", this.FileName);
            }
            else
            {
                // The extension is upper-cased so that `.xlsx`, `.XLSX` and mixed case all match.
                string extension = Path.GetExtension(this.FileName).ToUpper();              
                if (extension == ".XLS")
                {
                    this.excelBook.InvokeMethod("SaveAs", this.FileName, XlFileFormat.xlExcel8);
                }
                else if (extension == ".XLSX")
                {
                    this.excelBook.InvokeMethod("SaveAs", this.FileName, XlFileFormat.xlOpenXMLWorkbook);
                }
                else
                {
                    this.excelBook.InvokeMethod("SaveAs", this.FileName);
                }
            }

            // Manual calculation, no events and sheet calculation off keep Excel from
            // recalculating after each cell or picture is written. `Close` turns sheet calculation
            // back on before saving.
            this.excelApp.SetProperty("Calculation", (int)XlCalculation.xlCalculationManual);
            this.excelApp.SetProperty("EnableEvents", false);
            this.excelSheet.SetProperty("EnableCalculation", false);

            isOpen = true;
        }

        /// <summary>
        /// 終了メソッド
        /// </summary>
        protected override void Close()
        {
            // Work that needs Excel runs only while open, but the release steps below always run,
            // so a second `Close` finds every field null and only collects.
            string filePath = this.FileName;

            if (this.isOpen)
            {
                this.excelSheet.SetProperty("EnableCalculation", true);

                this.excelBook.InvokeMethod("Save");
                this.excelBook.InvokeMethod("Close");
                this.excelBooks.InvokeMethod("Close");

                // The setting is reset only when its original value was false, meaning `Open`
                // switched it on.
                if (!this.IgnoreRemoteRequests)
                {
                    this.excelApp.SetProperty("IgnoreRemoteRequests", false);
                }

                // Quit runs after the workbooks are closed, and only then are the COM wrappers
                // disposed.
                this.excelApp.InvokeMethod("Quit");
            }

            // リソースの解放
            if (this.excelShapes != null)
            {
                this.excelShapes.Dispose();
                this.excelShapes = null;
            }
            if (this.excelCells != null)
            {
                this.excelCells.Dispose();
                this.excelCells = null;
            }
            if (this.excelSheet != null)
            {
                this.excelSheet.Dispose();
                this.excelSheet = null;
            }
            if (this.excelBook != null)
            {
                this.excelBook.Dispose();
                this.excelBook = null;
            }
            if (this.excelBooks != null)
            {
                this.excelBooks.Dispose();
                this.excelBooks = null;
            }
            if (this.excelVersion != null)
            {
                this.excelVersion.Dispose();
                this.excelVersion = null;
            }
            if (this.excelApp != null)
            {
                this.excelApp.Dispose();
                this.excelApp = null;
            }

            // Forces a garbage collection once every wrapper has been disposed and nulled.
            GC.Collect();
            isOpen = false;
        }

        /// <summary>
        /// バッファのフラッシュメソッド
        /// </summary>
        public override void Flush()
        {
            // With nothing buffered, no range is fetched and `nextStartRow` stays the same.
            if (buffer.Count == 0)
            {
                return;
            }
            // The block spans from `nextStartRow` for `buffer.Count` rows across
            // `HeaderText.Length` columns. For example, with row 1, 3 buffered rows and 24
            // headers, the range is A1:X3, and the next flush starts at row 4.
            int end = this.nextStartRow + buffer.Count - 1;
            using (ExcelObjectBase range = this.excelCells.GetProperty("Range", "A" + nextStartRow.ToString()
                , NumToAlpha(HeaderText.Length) + end.ToString()))
            {
                // Cells past the end of a shorter row stay null and are written empty. A row
                // longer than `HeaderText` would index past the array's second dimension.
                object[,] vals = new object[buffer.Count, HeaderText.Length];
                for (int i = 0; i < buffer.Count; i++)
                {
                    for (int k = 0; k < buffer[i].Length; k++)
                    {
                        vals[i, k] = buffer[i][k];
                    }
                }
                range.SetProperty("Value", vals);
            }
            // Moving the row pointer and clearing the buffer after the write lets each row be
            // written exactly once.
            this.nextStartRow = end + 1;
            buffer.Clear();
        }

        /// <summary>
        /// ヘッダー出力メソッド
        /// </summary>
        public override void OnWriteHeader(int count)
        {
            // Unlike `OnWrite`, which throws when closed, the header call opens the workbook
            // itself, so it must be the first write.
            if (!this.isOpen)
            {
                this.Open(FileMode.Open);
            }

            string[] headers = this.HeaderText;
            string[] widths = this.HeaderWidth;

            // Columns are numbered from 1 for `NumToAlpha`, so header index 0 is column A.
            for (int i = 0; i < widths.Length; i++)
            {
                using (ExcelObjectBase range = this.excelCells.GetProperty("Range", NumToAlpha(i + 1) + "1"))
                {
                    range.SetProperty("ColumnWidth", widths[i]);

                    // 画像左位置
                    switch (i)
                    {
                        // Pattern guards compare the loop index with each image column. The first
                        // match wins, and a memo index of -1 never matches because i starts at 0.
                        case int front when front == this.FrontImageColumnIndex:
                            using (ExcelObjectBase left = range.GetProperty("Left"))
                            {
                                // Excel returns `Left` as text. The 5 point offset is added so the
                                // picture does not touch the column's left border.
                                omoteImageLeft = float.Parse(left.GetValue()) + 5f;
                            }
                            break;
                        case int back when back == this.BackImageColumnIndex:
                            using (ExcelObjectBase left = range.GetProperty("Left"))
                            {
                                uraImageLeft = float.Parse(left.GetValue()) + 5f;
                            }
                            break;
                        case int memo when memo == this.FreeHandMemoImageColumnIndex:
                            using (ExcelObjectBase left = range.GetProperty("Left"))
                            {
                                this.memoImageLeft = float.Parse(left.GetValue()) + 5f;
                            }
                            break;
                    }
                }
            }

            // Only row 1 across all header columns gets the interior colour.
            using (ExcelObjectBase range = this.excelCells.GetProperty("Range", "A1"
                , NumToAlpha(this.HeaderText.Length) + "1"))
            {
                using (ExcelObjectBase interior = range.GetProperty("Interior"))
                {
                    interior.SetProperty("Color", "13434828");
                }
            }

            // The header is buffered like a data row, so it reaches row 1 only on the first
            // `Flush`.
            buffer.Add(headers);
            // `Format` is given the record count so it can style row 1 through row count+1 before
            // any data is written.
            Format(count);
        }

        /// <summary>
        /// 出力に使用するデータ一覧の取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>出力対象データ文字列配列</returns>
        protected abstract string[] GetDataString(NameCardData data);

        /// <summary>
        /// 書き込み時の処理
        /// </summary>
        /// <param name="data">名刺データ</param>
        public override void  OnWrite(NameCardData data)
        {
            if (!this.isOpen)
            {
                // `OnWrite` needs the COM objects that `Open` creates, so it throws if
                // `OnWriteHeader` has not opened the workbook first.
                throw new InvalidOperationException();
            }

            WriteImage(data);
            string[] datas = this.GetDataString(data);

            int m, p;
            object[] args;

            // Thumbnails are written as `tmp.jpg` inside the path formed by the output file name
            // without its extension, then deleted once Excel has embedded them.
            string path1 = System.IO.Path.ChangeExtension(FileName, null);

            // The front image is placed only when its file exists, while the back and memo images
            // depend on flags on the data instead.
            if (File.Exists(data.ExportFrontImagePath))
            {
                using (System.Drawing.Bitmap orgOmote1 = new System.Drawing.Bitmap(data.ExportFrontImagePath))
                {
                    // Orientation decides the thumbnail size. A 1000x600 image gives m=300, p=180,
                    // and a 600x1000 image gives m=180, p=300.
                    m = orgOmote1.Width >= orgOmote1.Height ? jpegSize.Width : jpegSize.Height;
                    p = orgOmote1.Width >= orgOmote1.Height ? jpegSize.Height : jpegSize.Width;
                    using (Image workOmote1 = orgOmote1.GetThumbnailImage(m, p, () => { return false; }, IntPtr.Zero))
                    {
                        workOmote1.Save(System.IO.Path.Combine(path1, "tmp.jpg"), ImageFormat.Jpeg);
                    }

                    // 画像の表示サイズ
                    if (m < p)
                    {
                        m = 72;
                        p = 120;
                    }
                    else
                    {
                        m = 200;
                        p = 120;
                    }
                }
                // Row 1 holds the header, so the front image goes on row `LineCount + 1`.
                using (ExcelObjectBase range = this.excelCells.GetProperty("Range", NumToAlpha(FrontImageColumnIndex + 1) + (this.LineCount + 1).ToString()))
                {
                    using (ExcelObjectBase top = range.GetProperty("Top"))
                    {
                        // The arguments follow `Shapes.AddPicture`: file, not linked, saved with
                        // the document, left, the cell's top plus 5, width, height.
                        args = new object[]{System.IO.Path.Combine(path1, "tmp.jpg")
                                , MsoTriState.msoFalse, MsoTriState.msoCTrue, this.omoteImageLeft
                                    , float.Parse(top.GetValue().ToString()) + 5, m, p};
                        using (ExcelObjectBase workOmote1 = this.excelShapes.InvokeMethod("AddPicture", args))
                        {
                            // なにもしない
                        }
                    }
                }
                // The temporary file can be deleted once the picture is embedded, and the same
                // name is then reused for the back and memo images.
                File.Delete(System.IO.Path.Combine(path1, "tmp.jpg"));
            }

            int x, y;
            if (data.HasBackImage)
            {
                // The back image path is joined to the folder formed from the output file name,
                // unlike the front image path, which is used as given.
                string backPath = System.IO.Path.Combine(path1, data.ExportBackImagePath);
                using (System.Drawing.Bitmap orgUra1 = new System.Drawing.Bitmap(backPath))
                {
                    x = orgUra1.Width >= orgUra1.Height ? jpegSize.Width : jpegSize.Height;
                    y = orgUra1.Width >= orgUra1.Height ? jpegSize.Height : jpegSize.Width;
                    using (Image workUra1 = orgUra1.GetThumbnailImage(x, y, () => { return false; }, IntPtr.Zero))
                    {
                        workUra1.Save(System.IO.Path.Combine(path1, "tmp.jpg"), ImageFormat.Jpeg);
                    }

                    // 画像の表示サイズ
                    if (x < y)
                    {
                        x = 72;
                        y = 120;
                    }
                    else
                    {
                        x = 200;
                        y = 120;
                    }
                }

                // The back image row comes from `data.Number + 1`, which also allows for the
                // header row.
                using (ExcelObjectBase range = this.excelCells.GetProperty("Range", NumToAlpha(this.BackImageColumnIndex + 1) + (data.Number + 1).ToString()))
                {
                    using (ExcelObjectBase top = range.GetProperty("Top"))
                    {
                        args = new object[]{System.IO.Path.Combine(path1, "tmp.jpg")
                                , MsoTriState.msoFalse, MsoTriState.msoCTrue, this.uraImageLeft
                                    , float.Parse(top.GetValue().ToString()) + 5, x, y };
                        using (ExcelObjectBase workUra1 = this.excelShapes.InvokeMethod("AddPicture", args))
                        {
                            // なにもしない
                        }
                    }
                }
                File.Delete(System.IO.Path.Combine(path1, "tmp.jpg"));
            }

            // A memo image is placed only when the card has one, the model supports memos and the
            // subclass supplies a column (the default index is -1).
            if (data.HasFreeHandMemo && nameCardModel.IsSupportFreeHandMemo && FreeHandMemoImageColumnIndex >= 0)
            {
                string memoPath = System.IO.Path.Combine(path1, data.ExportFreeHandMemoImagePath);
                using (System.Drawing.Bitmap orgFree = new System.Drawing.Bitmap(memoPath))
                {
                    x = orgFree.Width >= orgFree.Height ? jpegSize.Width : jpegSize.Height;
                    y = orgFree.Width >= orgFree.Height ? jpegSize.Height : jpegSize.Width;
                    using (Image workFree = orgFree.GetThumbnailImage(x, y, () => { return false; }, IntPtr.Zero))
                    {
                        workFree.Save(System.IO.Path.Combine(path1, "tmp.jpg"), ImageFormat.Jpeg);
                    }

                    // 画像の表示サイズ
                    if (x < y)
                    {
                        x = 72;
                        y = 120;
                    }
                    else
                    {
                        x = 200;
                        y = 120;
                    }

                }

                using (ExcelObjectBase range = this.excelCells.GetProperty("Range", NumToAlpha(FreeHandMemoImageColumnIndex + 1) + (data.Number + 1).ToString()))
                {
                    using (ExcelObjectBase top = range.GetProperty("Top"))
                    {
                        args = new object[]{System.IO.Path.Combine(path1, "tmp.jpg")
                                , MsoTriState.msoFalse, MsoTriState.msoCTrue, memoImageLeft
                                   , float.Parse(top.GetValue().ToString()) + 5, x, y };
                        using (ExcelObjectBase workUra1 = this.excelShapes.InvokeMethod("AddPicture", args))
                        {
                            // なにもしない
                        }
                    }
                }
                File.Delete(System.IO.Path.Combine(path1, "tmp.jpg"));
            }

            // The text row is only buffered here. It reaches the sheet on the next `Flush`, while
            // the pictures above are already on the sheet.
            this.buffer.Add(datas);
        }

        /// <summary>
        /// 書式
        /// </summary>
        /// <param name="recordCount">レコード件数</param>
        public void Format(int recordCount)
        {
            // Row 1 is the header, so `recordCount` records end at row `recordCount + 1`. For
            // example, 10 records format A1 through row 11.
            int end = recordCount + 1;

            using (ExcelObjectBase cells = this.excelCells.GetProperty("Range",
                "A1",
                NumToAlpha(HeaderText.Length) + end.ToString()))
            {
                // テキストフォーマットに変更
                cells.SetProperty("NumberFormatLocal", "@");

                // 中央寄せ
                cells.SetProperty("VerticalAlignment", (int)XlVAlign.xlVAlignCenter);
                cells.SetProperty("WrapText", "True");

                // 罫線
                using (ExcelObjectBase borders = cells.GetProperty("Borders"))
                {
                    // Six border items of the range, 7 through 12, are each given line style 1.
                    using (ExcelObjectBase border1 = borders.GetProperty("Item", 7))
                    using (ExcelObjectBase border2 = borders.GetProperty("Item", 8))
                    using (ExcelObjectBase border3 = borders.GetProperty("Item", 9))
                    using (ExcelObjectBase border4 = borders.GetProperty("Item", 10))
                    using (ExcelObjectBase border5 = borders.GetProperty("Item", 11))
                    using (ExcelObjectBase border6 = borders.GetProperty("Item", 12))
                    {
                        border1.SetProperty("LineStyle", 1);
                        border2.SetProperty("LineStyle", 1);
                        border3.SetProperty("LineStyle", 1);
                        border4.SetProperty("LineStyle", 1);
                        border5.SetProperty("LineStyle", 1);
                        border6.SetProperty("LineStyle", 1);
                    }
                }
            }

            // 高さ
            if (recordCount > 0)
            {
                using (ExcelObjectBase range = this.excelCells.GetProperty("Range", "A2:"
                    + NumToAlpha(HeaderText.Length) + end.ToString()))
                {
                    range.SetProperty("RowHeight", 130);
                }
            }
        }

        /// <summary>
        /// アルファベット数値化
        /// </summary>
        /// <param name="num">数値</param>
        /// <returns>番号位置のアルファベットの文字</returns>
        private static string NumToAlpha(int num)
        {
            // The conversion is bijective base 26 with no zero digit. 1 gives "A", 26 gives "Z",
            // and 28 gives "AB" (27 % 26 = 1 → 'B', then 1 → 0 → 'A'). Zero or a negative number
            // gives an empty string.
            StringBuilder sb = new StringBuilder();
            var offSet = 26;
            while (num > 0)
            {
                // Decrementing first maps 1..26 onto 0..25, so 26 gives 'Z' and does not carry
                // into another letter.
                num--;
                var chr = (char)('A' + (num % offSet));
                // Digits come out least significant first, so each one is inserted at the front.
                sb.Insert(0, chr);
                num /= offSet;
            }
            return sb.ToString();
        }
    }
}
