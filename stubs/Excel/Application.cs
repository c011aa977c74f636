// 置き換え（stubs/）: Microsoft Excel（COM の Excel.Application）の代わり。
// Excel はこの環境にないホストのプログラムのため、DA-1 が Util.Office.Excel の包み（ExcelObjectBase）から
// リフレクションで呼ぶプロパティとメソッドだけを、同じ名前で持つ。ブックは本物の .xlsx（Office Open XML）として
// 書き（セルの値、列の幅、行の高さ、貼った画像）、.xlsx を読む（取り込みのシート名とセルの値）。
// 罫線・色・書式などの見た目の指定は受け取るだけでファイルには書かない。
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Excel
{
    /// <summary>Excel.Application の代わり</summary>
    public class Application
    {
        public string Version { get { return "16.0"; } }
        public bool DisplayAlerts { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool IgnoreRemoteRequests { get; set; }
        public object Calculation { get; set; }
        public object EnableEvents { get; set; }
        public Workbooks WorkBooks { get; } = new Workbooks();
        public void Quit() { }
    }

    /// <summary>Workbooks の代わり</summary>
    public class Workbooks
    {
        public Workbook Add()
        {
            Workbook book = new Workbook();
            book.WorkSheets.Add();
            return book;
        }

        public Workbook Open(string fileName)
        {
            Workbook book = new Workbook();
            book.Path = fileName;
            Xlsx.Read(fileName, book.WorkSheets.List);
            return book;
        }

        public void Close() { }
    }

    /// <summary>Workbook の、引数のない WorkSheets</summary>
    public class WorkbookBase
    {
        public Worksheets WorkSheets { get; } = new Worksheets();
    }

    /// <summary>Workbook の代わり（WorkSheets(番号) は 1 から数える）</summary>
    public class Workbook : WorkbookBase
    {
        internal string Path;

        [IndexerName("WorkSheets")]
        public Worksheet this[int index] { get { return this.WorkSheets[index]; } }

        public void SaveAs(string fileName) { this.Path = fileName; this.Save(); }
        public void SaveAs(string fileName, object fileFormat) { this.SaveAs(fileName); }
        public void Save() { Xlsx.Write(this.Path, this.WorkSheets.List); }
        public void Close() { }
    }

    /// <summary>Worksheets の代わり</summary>
    public class Worksheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public int Count { get { return this.List.Count; } }

        public Worksheet this[int index] { get { return this.List[index - 1]; } }

        /// <summary>シートを先頭に足します（Excel は作業中のシートの前に足す）</summary>
        public Worksheet Add()
        {
            Worksheet sheet = new Worksheet(this) { Name = "Sheet" + (this.List.Count + 1) };
            this.List.Insert(0, sheet);
            return sheet;
        }
    }

    /// <summary>Worksheet の代わり</summary>
    public class Worksheet
    {
        private readonly Worksheets owner;
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int, int), object>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();

        internal Worksheet(Worksheets owner)
        {
            this.owner = owner;
            this.Cells = new Range(this, 1, 1, 1048576, 16384);
        }

        public string Name { get; set; }
        public Range Cells { get; }
        public Shapes Shapes { get; } = new Shapes();
        public object EnableCalculation { get; set; }
        public void Delete() { this.owner.List.Remove(this); }

        /// <summary>列の左端（ポイント）。幅は文字数で、Excel と同じく 1 文字 7 ピクセルと余白 5 ピクセル</summary>
        internal double Left(int column)
        {
            double left = 0;
            for (int c = 1; c < column; c++)
            {
                double width;
                left += ((this.ColumnWidths.TryGetValue(c, out width) ? width : 8.43) * 7 + 5) * 0.75;
            }
            return left;
        }

        /// <summary>行の上端（ポイント、既定の行の高さは 15）</summary>
        internal double Top(int row)
        {
            double top = 0;
            for (int r = 1; r < row; r++)
            {
                double height;
                top += this.RowHeights.TryGetValue(r, out height) ? height : 15;
            }
            return top;
        }
    }

    /// <summary>Range の代わり（Cells もこれ）</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row1, column1, row2, column2;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            this.sheet = sheet;
            this.row1 = row1; this.column1 = column1; this.row2 = row2; this.column2 = column2;
        }

        [IndexerName("Range")]
        public Range this[string address] { get { return this[address, address]; } }

        [IndexerName("Range")]
        public Range this[string cell1, string cell2]
        {
            get
            {
                int r1, c1, r2, c2, r3, c3, r4, c4;
                Xlsx.ParseAddress(cell1, out r1, out c1, out r2, out c2);
                Xlsx.ParseAddress(cell2, out r3, out c3, out r4, out c4);
                return new Range(this.sheet, Math.Min(r1, r3), Math.Min(c1, c3), Math.Max(r2, r4), Math.Max(c2, c4));
            }
        }

        public int Row { get { return this.row1; } }
        public int Column { get { return this.column1; } }
        public float Left { get { return (float)this.sheet.Left(this.column1); } }
        public float Top { get { return (float)this.sheet.Top(this.row1); } }
        public Format Interior { get; } = new Format();
        public Format Borders { get; } = new Format();
        public object NumberFormatLocal { get; set; }
        public object VerticalAlignment { get; set; }
        public object WrapText { get; set; }

        public object ColumnWidth
        {
            set { for (int c = this.column1; c <= this.column2; c++) this.sheet.ColumnWidths[c] = Convert.ToDouble(value); }
        }

        public object RowHeight
        {
            set { for (int r = this.row1; r <= this.row2; r++) this.sheet.RowHeights[r] = Convert.ToDouble(value); }
        }

        /// <summary>値。2 次元配列は範囲の左上から置く</summary>
        public object Value
        {
            get { return this.Value2; }
            set
            {
                Array values = value as Array;
                if (values == null || values.Rank != 2)
                {
                    this.sheet.Values[(this.row1, this.column1)] = value;
                    return;
                }
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    for (int k = 0; k < values.GetLength(1); k++)
                    {
                        object v = values.GetValue(i + values.GetLowerBound(0), k + values.GetLowerBound(1));
                        this.sheet.Values[(this.row1 + i, this.column1 + k)] = v;
                    }
                }
            }
        }

        /// <summary>値（1 つのセルなら値、範囲なら 1 から数える 2 次元配列）</summary>
        public object Value2
        {
            get
            {
                object v;
                if (this.row1 == this.row2 && this.column1 == this.column2)
                {
                    return this.sheet.Values.TryGetValue((this.row1, this.column1), out v) ? v : null;
                }
                Array values = Array.CreateInstance(typeof(object),
                    new[] { this.row2 - this.row1 + 1, this.column2 - this.column1 + 1 }, new[] { 1, 1 });
                foreach (var cell in this.sheet.Values)
                {
                    if (cell.Key.Row >= this.row1 && cell.Key.Row <= this.row2 && cell.Key.Column >= this.column1 && cell.Key.Column <= this.column2)
                    {
                        values.SetValue(cell.Value, cell.Key.Row - this.row1 + 1, cell.Key.Column - this.column1 + 1);
                    }
                }
                return values;
            }
        }

        /// <summary>SpecialCells(11: xlCellTypeLastCell) の代わり: 値のある最後の行と列のセル</summary>
        public Range SpecialCells(int type)
        {
            int row = 1, column = 1;
            foreach (var key in this.sheet.Values.Keys)
            {
                row = Math.Max(row, key.Row);
                column = Math.Max(column, key.Column);
            }
            return new Range(this.sheet, row, column, row, column);
        }
    }

    /// <summary>Interior, Borders, Border の代わり（指定を受け取るだけ）</summary>
    public class Format
    {
        public object Color { get; set; }
        public object LineStyle { get; set; }
        public Format this[int index] { get { return this; } }
    }

    /// <summary>Shapes の代わり</summary>
    public class Shapes
    {
        internal readonly List<Picture> Pictures = new List<Picture>();

        /// <summary>画像を貼ります（ファイルはすぐ読む。呼び出し側は直後に消す）</summary>
        public Picture AddPicture(string fileName, object linkToFile, object saveWithDocument, object left, object top, object width, object height)
        {
            Picture picture = new Picture
            {
                Data = File.ReadAllBytes(fileName),
                Extension = System.IO.Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant(),
                Left = Convert.ToDouble(left), Top = Convert.ToDouble(top),
                Width = Convert.ToDouble(width), Height = Convert.ToDouble(height),
            };
            this.Pictures.Add(picture);
            return picture;
        }
    }

    /// <summary>貼った画像（位置と大きさはポイント）</summary>
    public class Picture
    {
        internal byte[] Data;
        internal string Extension;
        internal double Left, Top, Width, Height;
    }
}
