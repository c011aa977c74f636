// 置き換え（stubs/）: Excel の代わりが .xlsx（Office Open XML のブック）を書き、読むところ。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Excel
{
    internal static class Xlsx
    {
        private static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
        private const long Emu = 12700;   // 1 ポイント

        /// <summary>"B3" や "A2:F9" をセルの範囲にします</summary>
        internal static void ParseAddress(string address, out int row1, out int column1, out int row2, out int column2)
        {
            string[] cells = address.Split(':');
            ParseCell(cells[0], out row1, out column1);
            ParseCell(cells[cells.Length - 1], out row2, out column2);
        }

        private static void ParseCell(string cell, out int row, out int column)
        {
            column = 0;
            int i = 0;
            for (; i < cell.Length && char.IsLetter(cell[i]); i++)
            {
                column = column * 26 + (char.ToUpperInvariant(cell[i]) - 'A' + 1);
            }
            row = int.Parse(cell.Substring(i), CultureInfo.InvariantCulture);
        }

        private static string ColumnName(int column)
        {
            string name = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        internal static void Write(string path, List<Worksheet> sheets)
        {
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                var types = new StringBuilder("<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Default Extension=\"jpg\" ContentType=\"image/jpeg\"/><Default Extension=\"jpeg\" ContentType=\"image/jpeg\"/><Default Extension=\"png\" ContentType=\"image/png\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                var book = new XElement(S + "sheets");
                var bookRels = new XElement("Relationships");
                int image = 0;
                for (int n = 1; n <= sheets.Count; n++)
                {
                    Worksheet sheet = sheets[n - 1];
                    types.AppendFormat("<Override PartName=\"/xl/worksheets/sheet{0}.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>", n);
                    book.Add(new XElement(S + "sheet", new XAttribute("name", sheet.Name ?? "Sheet" + n), new XAttribute("sheetId", n), new XAttribute(R + "id", "rId" + n)));
                    bookRels.Add(Relationship("rId" + n, "worksheet", "worksheets/sheet" + n + ".xml"));

                    var cols = new XElement(S + "cols", sheet.ColumnWidths.OrderBy(c => c.Key).Select(c => new XElement(S + "col",
                        new XAttribute("min", c.Key), new XAttribute("max", c.Key), new XAttribute("width", c.Value), new XAttribute("customWidth", 1))));
                    var data = new XElement(S + "sheetData");
                    foreach (int r in sheet.Values.Keys.Select(k => k.Row).Concat(sheet.RowHeights.Keys).Distinct().OrderBy(r => r))
                    {
                        var row = new XElement(S + "row", new XAttribute("r", r));
                        double height;
                        if (sheet.RowHeights.TryGetValue(r, out height))
                        {
                            row.Add(new XAttribute("ht", height), new XAttribute("customHeight", 1));
                        }
                        foreach (var cell in sheet.Values.Where(v => v.Key.Row == r && v.Value != null).OrderBy(v => v.Key.Column))
                        {
                            string reference = ColumnName(cell.Key.Column) + r;
                            row.Add(cell.Value is string || cell.Value is bool
                                ? new XElement(S + "c", new XAttribute("r", reference), new XAttribute("t", "inlineStr"), new XElement(S + "is", new XElement(S + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), cell.Value.ToString())))
                                : new XElement(S + "c", new XAttribute("r", reference), new XElement(S + "v", Convert.ToString(cell.Value, CultureInfo.InvariantCulture))));
                        }
                        data.Add(row);
                    }
                    var worksheet = new XElement(S + "worksheet", new XAttribute(XNamespace.Xmlns + "r", R.NamespaceName), cols.HasElements ? cols : null, data);

                    if (sheet.Shapes.Pictures.Count > 0)
                    {
                        XNamespace xdr = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
                        XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
                        types.AppendFormat("<Override PartName=\"/xl/drawings/drawing{0}.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.drawing+xml\"/>", n);
                        worksheet.Add(new XElement(S + "drawing", new XAttribute(R + "id", "rId1")));
                        Save(zip, "xl/worksheets/_rels/sheet" + n + ".xml.rels", new XElement("Relationships", Relationship("rId1", "drawing", "../drawings/drawing" + n + ".xml")));
                        var drawing = new XElement(xdr + "wsDr", new XAttribute(XNamespace.Xmlns + "xdr", xdr.NamespaceName), new XAttribute(XNamespace.Xmlns + "a", a.NamespaceName), new XAttribute(XNamespace.Xmlns + "r", R.NamespaceName));
                        var drawingRels = new XElement("Relationships");
                        int id = 0;
                        foreach (Picture picture in sheet.Shapes.Pictures)
                        {
                            id++;
                            image++;
                            string media = "image" + image + "." + picture.Extension;
                            using (Stream stream = zip.CreateEntry("xl/media/" + media).Open())
                            {
                                stream.Write(picture.Data, 0, picture.Data.Length);
                            }
                            drawingRels.Add(Relationship("rId" + id, "image", "../media/" + media));
                            drawing.Add(new XElement(xdr + "absoluteAnchor",
                                new XElement(xdr + "pos", new XAttribute("x", (long)(picture.Left * Emu)), new XAttribute("y", (long)(picture.Top * Emu))),
                                new XElement(xdr + "ext", new XAttribute("cx", (long)(picture.Width * Emu)), new XAttribute("cy", (long)(picture.Height * Emu))),
                                new XElement(xdr + "pic",
                                    new XElement(xdr + "nvPicPr", new XElement(xdr + "cNvPr", new XAttribute("id", id + 1), new XAttribute("name", "Picture " + id)), new XElement(xdr + "cNvPicPr")),
                                    new XElement(xdr + "blipFill", new XElement(a + "blip", new XAttribute(R + "embed", "rId" + id)), new XElement(a + "stretch", new XElement(a + "fillRect"))),
                                    new XElement(xdr + "spPr", new XElement(a + "prstGeom", new XAttribute("prst", "rect"), new XElement(a + "avLst")))),
                                new XElement(xdr + "clientData")));
                        }
                        Save(zip, "xl/drawings/drawing" + n + ".xml", drawing);
                        Save(zip, "xl/drawings/_rels/drawing" + n + ".xml.rels", drawingRels);
                    }
                    Save(zip, "xl/worksheets/sheet" + n + ".xml", worksheet);
                }
                Save(zip, "xl/workbook.xml", new XElement(S + "workbook", new XAttribute(XNamespace.Xmlns + "r", R.NamespaceName), book));
                Save(zip, "xl/_rels/workbook.xml.rels", bookRels);
                Save(zip, "_rels/.rels", new XElement("Relationships", Relationship("rId1", "officeDocument", "xl/workbook.xml")));
                Save(zip, "[Content_Types].xml", XElement.Parse("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" + types + "</Types>"));
            }
        }

        internal static void Read(string path, List<Worksheet> sheets)
        {
            using (ZipArchive zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
            {
                List<string> shared = new List<string>();
                ZipArchiveEntry sharedEntry = zip.GetEntry("xl/sharedStrings.xml");
                if (sharedEntry != null)
                {
                    shared = Load(sharedEntry).Root.Elements(S + "si").Select(si => string.Concat(si.Descendants(S + "t").Select(t => t.Value))).ToList();
                }
                XElement rels = Load(zip.GetEntry("xl/_rels/workbook.xml.rels")).Root;
                Worksheets owner = new Worksheets();
                foreach (XElement item in Load(zip.GetEntry("xl/workbook.xml")).Root.Descendants(S + "sheet"))
                {
                    string target = rels.Elements().First(e => (string)e.Attribute("Id") == (string)item.Attribute(R + "id")).Attribute("Target").Value;
                    target = target.StartsWith("/") ? target.Substring(1) : "xl/" + target;
                    Worksheet sheet = new Worksheet(owner) { Name = (string)item.Attribute("name") };
                    foreach (XElement c in Load(zip.GetEntry(target)).Root.Descendants(S + "c"))
                    {
                        int row, column, row2, column2;
                        ParseAddress((string)c.Attribute("r"), out row, out column, out row2, out column2);
                        string type = (string)c.Attribute("t");
                        string v = (string)c.Element(S + "v");
                        object value;
                        if (type == "inlineStr") value = string.Concat(c.Descendants(S + "t").Select(t => t.Value));
                        else if (v == null) continue;
                        else if (type == "s") value = shared[int.Parse(v, CultureInfo.InvariantCulture)];
                        else if (type == "str" || type == "e") value = v;
                        else if (type == "b") value = v == "1";
                        else value = double.Parse(v, CultureInfo.InvariantCulture);
                        sheet.Values[(row, column)] = value;
                    }
                    sheets.Add(sheet);
                }
            }
        }

        private static XElement Relationship(string id, string type, string target)
        {
            return new XElement("Relationship", new XAttribute("Id", id), new XAttribute("Type", Rel + type), new XAttribute("Target", target));
        }

        private static void Save(ZipArchive zip, string name, XElement root)
        {
            if (root.Name.Namespace == XNamespace.None)
            {
                // Relationships の要素は package の名前空間に置く
                XNamespace p = "http://schemas.openxmlformats.org/package/2006/relationships";
                foreach (XElement e in root.DescendantsAndSelf()) e.Name = p + e.Name.LocalName;
            }
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(stream);
            }
        }

        private static XDocument Load(ZipArchiveEntry entry)
        {
            using (Stream stream = entry.Open())
            {
                return XDocument.Load(stream);
            }
        }
    }
}
