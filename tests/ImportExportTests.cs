using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Ocelot;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Export;
using LansaNo.Briterel.Common.Forms.Import;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>取り込み（A6）と書き出し（A7）を、コントローラが開くダイアログを利用者のように操作して行う</summary>
    public class ImportExportTests
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 開いたダイアログを、次に来るはずの順に操作する（モーダルの間も UI スレッドで動くタイマー）。
        /// 表示された次のティックで操作し、操作した画面の種類の名前を順に記録する。進捗画面は自分で閉じるので操作しない。
        /// 30 秒たっても終わらなければ開いている画面を閉じる（テストが止まらないように）。
        /// </summary>
        internal static Timer Drive(List<string> seen, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var done = new HashSet<Form>();
            Form shown = null;
            int ticks = 0;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (++ticks > 200) { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); return; }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !done.Contains(f) && !(f is ProgressPopup));
                if (form == null || queue.Count == 0) return;
                if (form != shown) { shown = form; return; }
                done.Add(form);
                seen.Add(form.GetType().Name);
                Action<Form> step = queue.Dequeue();
                form.BeginInvoke((Action)(() => step(form)));   // ティックの外で操作する（操作が開く画面の間もタイマーが動くように）
            };
            timer.Start();
            return timer;
        }

        private static T Field<T>(Form form, string name) { return TestUtil.Field<T>(form, name); }

        private static void Click(Form form, string button) { Field<Button>(form, button).PerformClick(); }

        private static NameCardDatabaseModel NewCaracalStock(string dir)
        {
            SystemDatabaseModel.Instance.Initialize();
            var stock = new StockManagementData { StockId = GuidFactory.CreateNewId(), StockName = "名刺", Path = dir, DeviceId = (int)DeviceIds.Caracal, SerialNumber = "C1" };
            NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(stock);
            model.CreateDatabase();
            return model;
        }

        /// <summary>A6: 書いた CSV を、取り込みファイル選択・取り込み種類・項目割り当て・プレビューを経てストックへ取り込み、名刺を読み戻す</summary>
        [Fact]
        public void A6_ImportCsvWithAssignedColumnsIntoStock()
        {
            string dir = TestUtil.NewTempDir();
            string csv = Path.Combine(dir, "取り込み.csv");
            File.WriteAllText(csv, "社名,お名前,TEL,画像\r\n東京商事,山田太郎,03-1234-5678,front.jpg\r\n", ShiftJis);
            Directory.CreateDirectory(Path.Combine(dir, "取り込み"));   // 画像は取り込みファイルと同じ名前のフォルダに置く
            using (var image = new Bitmap(800, 480))
            {
                using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Red);
                image.Save(Path.Combine(dir, "取り込み", "front.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            var seen = new List<string>();
            using (NameCardDatabaseModel model = NewCaracalStock(dir))
            using (Drive(seen,
                f => { Field<TextBox>(f, "importTextBox").Text = csv; Click(f, "NextButton"); },
                f => { Field<RadioButton>(f, "addRadioButton").Checked = true; Click(f, "nextButton"); },
                f =>
                {
                    // 見出しが標準の名前でないので、利用者が項目ごとに列を選び直す
                    foreach (AssignData assign in Field<List<AssignData>>(f, "assignList"))
                    {
                        assign.CsvColumnIndex = Array.IndexOf(new[] { "会社名", "氏名", "電話番号", "名刺画像ファイル名（表面）" }, assign.AppItemName);
                    }
                    Click(f, "NextButton");
                },
                f => Click(f, "ImportButton"),
                f => f.Close()))
            {
                ProcessResult result = new ImportController(null).ImportCsvXls(model);

                Assert.Equal(ProcessResult.Success, result);
                Assert.Equal(new[] { "SelectTargetFilePopup", "SelectImportTypePopup", "AssignItemPopup", "ImportPreviewPopup", "SMessageBox" }, seen);
                NameCardData card = Assert.Single(model.GetNameCardList());
                Assert.Equal("東京商事", card.CompanyName);
                Assert.Equal("山田太郎", card.Name);
                Assert.Equal("03-1234-5678", card.Tel1);
                using (var front = (Bitmap)model.GetFrontImageOrg(card))
                {
                    Assert.True(front.GetPixel(front.Width / 2, front.Height / 2).R > 200);
                }
            }
        }

        /// <summary>A6: 中身のない取り込みファイルは警告し、項目割り当てから先へ進めない（何も取り込まない）</summary>
        [Fact]
        public void A6_EmptyImportFileIsRefused()
        {
            string dir = TestUtil.NewTempDir();
            string csv = Path.Combine(dir, "空.csv");
            File.WriteAllText(csv, "");
            var seen = new List<string>();
            bool nextEnabled = true;
            using (NameCardDatabaseModel model = NewCaracalStock(dir))
            using (Drive(seen,
                f => { Field<TextBox>(f, "importTextBox").Text = csv; Click(f, "NextButton"); },
                f => { Field<RadioButton>(f, "addRadioButton").Checked = true; Click(f, "nextButton"); },
                f => f.Close(),
                f => { nextEnabled = Field<Button>(f, "NextButton").Enabled; Click(f, "cancelButton"); }))
            {
                ProcessResult result = new ImportController(null).ImportCsvXls(model);

                Assert.Equal(ProcessResult.Cancel, result);
                Assert.Equal("SMessageBox", seen[2]);
                Assert.False(nextEnabled);
                Assert.Empty(model.GetNameCardList());
            }
        }

        /// <summary>A6: CSV を選んだあとで取り込めない種類のファイルを入れると「次へ」は押せない（前の CSV を取り込まない）</summary>
        [Fact]
        public void A6_UnsupportedFileAfterCsvCannotGoNext()
        {
            string dir = TestUtil.NewTempDir();
            string csv = Path.Combine(dir, "取り込み.csv");
            string txt = Path.Combine(dir, "メモ.txt");
            File.WriteAllText(csv, "社名,お名前\r\n東京商事,山田太郎\r\n", ShiftJis);
            File.WriteAllText(txt, "memo");
            bool nextEnabled = true;
            using (NameCardDatabaseModel model = NewCaracalStock(dir))
            using (Drive(new List<string>(), f =>
            {
                Field<TextBox>(f, "importTextBox").Text = csv;
                Field<TextBox>(f, "importTextBox").Text = txt;
                nextEnabled = Field<Button>(f, "NextButton").Enabled;
                f.Close();
            }))
            {
                Assert.Equal(ProcessResult.Cancel, new ImportController(null).ImportCsvXls(model));
                Assert.False(nextEnabled);
            }
        }

        /// <summary>A6: SDN ファイル（ShotDocs の画像の暗号付き zip）を、製品番号を入れずに取得画像の確認から「登録」で取り込む。
        /// 呼び出し側（メイン画面）の開いているストックのモデルは、取り込みのあとも開いたまま</summary>
        [Fact]
        public void A6_ImportSdnFileKeepsCallersModelOpen()
        {
            string dir = TestUtil.NewTempDir();
            string sdn = Path.Combine(dir, "撮影.sdn");
            using (var image = new Bitmap(800, 480))
            using (var stream = new MemoryStream())
            using (var zip = new Ionic.Zip.ZipFile())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                zip.Password = "SDN_ARCHIVE_PASSWORD";
                zip.AddEntry("ShotDocs1/17122026120000.jpg", stream.ToArray());
                zip.Save(sdn);
            }
            var seen = new List<string>();
            using (NameCardDatabaseModel model = NewCaracalStock(dir))
            using (Drive(seen, f => Click(f, "cancelButton"), f => Click(f, "registerButton"), f => f.Close()))
            {
                Assert.Equal(ProcessResult.Success, new ImportController(null).ImportSdnFile(model, sdn));
                Assert.Equal(new[] { "InputShotDocsNumberPopup", "ScanImageListPopup", "SMessageBox" }, seen);
                Assert.Single(model.GetNameCardList());
                using (NameCardDatabaseModel again = NameCardDatabaseModel.Initialize(TestUtil.Field<StockManagementData>(model, "stockData")))
                {
                    Assert.Same(model, again);
                }
            }
        }

        /// <summary>A7: ストックの名刺を、書き出し形式の選択で選べる形式（.xls のほか）で書き出し、ファイルを確かめる。
        /// 各社の CSV は新しいストックへ取り込むと、項目割り当てがその形式と見分け、会社名・氏名・電話番号・Eメールが入る</summary>
        [Fact]
        public void A7_ExportCardsToCsvVCardAndExcel()
        {
            string dir = TestUtil.NewTempDir();
            using (NameCardDatabaseModel model = NewCaracalStock(dir))
            {
                model.Begin();
                using (Image front = new Bitmap(800, 480))
                {
                    model.AddNameCardData(new NameCardData { Name = "山田太郎", CompanyName = "東京商事", Tel1 = "03-1234-5678", Mail1 = "yamada@example.jp", Enabled = true }, front, null);
                }
                model.Commit();

                foreach (string format in new[] { "csvRadioButton", "vCard21RadioButton", "xlsxRadioButton", "vCard30RadioButton", "gmailRadioButton", "yahooRadioButton", "outlookRadioButton", "winVista7RadioButton", "ymfpRadioButton" })
                {
                    string path = Path.Combine(dir, format);
                    var seen = new List<string>();
                    using (Drive(seen,
                        f => { Field<TextBox>(f, "exportFileTextBox").Text = path; Field<RadioButton>(f, format).Checked = true; Click(f, "exportButton"); },
                        f => f.Close()))
                    {
                        Assert.Equal(ProcessResult.Success, new ExportController(null).ExportFile(model, "名刺"));
                    }
                    Assert.Equal(new[] { "SelectExportFileFormatPopup", "SMessageBox" }, seen);
                }

                string[] csv = File.ReadAllLines(Path.Combine(dir, "csvRadioButton.csv"), ShiftJis);
                Assert.Equal(string.Join(",", PitrecCsvFileConstants.HeaderText.Select(h => "\"" + h + "\"")), csv[0]);
                Assert.StartsWith("\"1\",\"\",\"東京商事\",\"\",\"山田太郎\"", csv[1]);
                Assert.EndsWith("\"00001_front.jpg\",\"\"", csv[1]);
                Assert.True(File.Exists(Path.Combine(dir, "csvRadioButton", "00001_front.jpg")));

                string vcf = File.ReadAllText(Path.Combine(dir, "vCard21RadioButton.vcf"), ShiftJis);
                Assert.StartsWith("BEGIN:VCARD\r\nVERSION:2.1\r\nN;CHARSET=shift_jis:山田太郎\r\n", vcf);
                Assert.Contains("\r\nORG;CHARSET=shift_jis:東京商事\r\nTEL;WORK;VOICE:03-1234-5678\r\n", vcf);
                Assert.Contains("\r\nPHOTO;TYPE=JPEG;ENCODING=BASE64:\r\n /9j/", vcf);
                Assert.EndsWith("END:VCARD\r\n", vcf);

                string vcf30 = File.ReadAllText(Path.Combine(dir, "vCard30RadioButton.vcf"), Encoding.UTF8);
                Assert.StartsWith("BEGIN:VCARD\r\nVERSION:3.0\r\nN:山田太郎\r\n", vcf30);
                Assert.Contains("\r\nORG:東京商事\r\nTEL;TYPE=WORK,VOICE:03-1234-5678\r\nEMAIL;TYPE=PREF,INTERNET:yamada@example.jp\r\n", vcf30);
                Assert.Contains("\r\nPHOTO;TYPE=JPEG;ENCODING=b:\r\n /9j/", vcf30);

                var csvFormats = new Dictionary<string, FileType> { { "gmailRadioButton", FileType.GmailCsv }, { "yahooRadioButton", FileType.YahooMailCsv },
                    { "outlookRadioButton", FileType.OutlookCsv }, { "winVista7RadioButton", FileType.WinAddressBookCsv }, { "ymfpRadioButton", FileType.YmfpCsv } };
                foreach (KeyValuePair<string, FileType> format in csvFormats)
                {
                    var seen = new List<string>();
                    FileType recognised = FileType.Unknown;
                    using (NameCardDatabaseModel stock = NewCaracalStock(TestUtil.NewTempDir()))
                    using (Drive(seen,
                        f => { Field<TextBox>(f, "importTextBox").Text = Path.Combine(dir, format.Key + ".csv"); Click(f, "NextButton"); },
                        f => { Field<RadioButton>(f, "addRadioButton").Checked = true; Click(f, "nextButton"); },
                        f => { recognised = Field<FileType>(f, "fileType"); Click(f, "NextButton"); },
                        f => Click(f, "ImportButton"),
                        f => f.Close()))
                    {
                        Assert.Equal(ProcessResult.Success, new ImportController(null).ImportCsvXls(stock));
                        Assert.Equal(format.Value, recognised);
                        NameCardData card = Assert.Single(stock.GetNameCardList());
                        Assert.Equal(new[] { "東京商事", "山田太郎", "03-1234-5678", "yamada@example.jp" }, new[] { card.CompanyName, card.Name, card.Tel1, card.Mail1 });
                    }
                }

                // Excel のブックは取り込みと同じ読み方（ImportData）で読む
                using (ImportData excel = new ImportData())
                {
                    excel.FilePath = Path.Combine(dir, "xlsxRadioButton.xlsx");
                    Assert.Equal(new List<string> { "xlsxRadioButton" }, excel.ExcelSheetNameList);
                    excel.ExcelSheetNumber = 1;
                    excel.Load();
                    Assert.Equal("会社名", excel.RecordList[0][2]);
                    Assert.Equal(new[] { "1", "", "東京商事", "", "山田太郎" }, excel.RecordList[1].Take(5));
                }
            }
        }

        /// <summary>A7: 「DA-1モバイルを利用する」と同じく作り、サイドバーと同じく読み出したモバイルストックを DMS の書き出し画面から書き出すと、
        /// 取り込みと同じパスワードの zip に名刺の JSON と画像が入る</summary>
        [Fact]
        public void A7_ExportMobileStockToDms()
        {
            SystemDatabaseModel.Instance.Initialize();
            string dir = TestUtil.NewTempDir();
            Directory.CreateDirectory(FileNameConstants.OcelotDatabaseFolderPath);
            var stockController = new StockController(null);
            string stockId = stockController.AddStock2(OcelotConstants.OcelotLibraryData, "モバイル", DeviceIds.Ocelot).StockId;
            StockManagementData stock = stockController.LoadStockList(OcelotConstants.OcelotLibraryData).Single(s => s.StockId == stockId);
            using (var model = (OcelotNameCardDatabaseModel)NameCardDatabaseModel.Initialize(stock))
            {
                model.Begin();
                using (Image front = new Bitmap(800, 480))
                {
                    model.AddNameCardData(new NameCardData { Name = "山田太郎", CompanyName = "東京商事", Enabled = true }, front, null);
                }
                model.Commit();

                var seen = new List<string>();
                using (var popup = new ExportDmsPopup(model))
                using (Drive(seen,
                    f => { Field<TextBox>(f, "saveDirTextBox").Text = dir; Field<TextBox>(f, "fileNameTextBox").Text = "mobile.dms"; Click(f, "okButton"); },
                    f => f.Close()))
                {
                    Assert.Equal(DialogResult.OK, popup.ShowDialog());
                }
                Assert.Equal(new[] { "ExportDmsPopup", "SMessageBox" }, seen);

                string path = Path.Combine(dir, "mobile.dms");
                Assert.True(Ionic.Zip.ZipFile.CheckZipPassword(path, EncoderUtil.Md5Encorder("504b")));
                using (var zip = Ionic.Zip.ZipFile.Read(path))
                using (var json = new MemoryStream())
                {
                    zip.Password = EncoderUtil.Md5Encorder("504b");
                    zip["root/namecards.json"].Extract(json);
                    string text = Encoding.UTF8.GetString(json.ToArray());
                    Assert.Contains("\"name\":\"山田太郎\"", text);
                    Assert.Contains("_front.jpg\"", text);
                    Assert.Equal(1, zip.Entries.Count(e => e.FileName.StartsWith("root/images/") && e.FileName.EndsWith("_front.jpg")));
                }
            }
        }

        /// <summary>OCR の認証: 製品シリアル番号を入れても認証されず（ライセンスは通らない）、取りやめると Cancel</summary>
        [Fact]
        public void OcrSerialNumberIsRefused()
        {
            SystemDatabaseModel.Instance.Initialize();
            var seen = new List<string>();
            using (Drive(seen,
                f => { Field<TextBox>(f, "inputTextBox").Text = "DA1-0000-0000"; Click(f, "okButton"); },
                f => f.Close(),
                f => Click(f, "cancelButton")))
            {
                OcrModel ocrModel = new OcrModel();
                Assert.Equal(ProcessResult.Cancel, new ImportController(null).OcrAuthenticated(ocrModel));
                Assert.False(ocrModel.IsActivated);
            }
            Assert.Equal(new[] { "InputSerialNumberPopup", "SMessageBox", "InputSerialNumberPopup" }, seen);
        }
    }
}
