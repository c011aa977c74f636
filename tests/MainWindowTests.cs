using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Forms.Group;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Main.DetailView;
using LansaNo.Briterel.Common.Forms.Main.ListView;
using LansaNo.Briterel.Common.Forms.Main.SideBar;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>メイン画面：プログラムと同じように起動し、サイドバー・カテゴリ・詳細・メニューからジョブを動かす</summary>
    public class MainWindowTests
    {
        /// <summary>次に開いたモーダルダイアログ T を操作する（ShowDialog のメッセージループの中で動くタイマー）</summary>
        private static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // The timer is disposed before the action runs, so it fires once. The action may
                // open another modal, and this timer must not pick that up.
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>非公開のイベント発生メソッド（OnLostFocus など）を呼ぶ</summary>
        private static void Raise(Control control, string method, EventArgs e = null)
        {
            // Protected OnXxx methods are called by reflection. A null argument becomes
            // EventArgs.Empty, so mouse events must pass their own MouseEventArgs.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        /// <summary>キーを押す：ウィンドウと同じく、フォーカスのあるコントロールの ProcessCmdKey から親へたどる</summary>
        private static void Press(Control form, Keys keys)
        {
            // Descendants includes each control itself, so a focused direct child is found too.
            // The assert fails when nothing has focus, for example when no click selected a card
            // first.
            Control focused = form.Controls.Cast<Control>().SelectMany(Descendants).FirstOrDefault(c => c.Focused);
            Assert.NotNull(focused);
            // The message carries only the key code. The modifier keys travel in keyData, the
            // second argument.
            Message keyDown = Message.Create(focused.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(focused, new object[] { keyDown, keys });
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));
        }

        /// <summary>A1: 起動の初期化をし、ライブラリとストック（名刺 2 枚）を用意してメイン画面を開く</summary>
        private static MainForm StartWithStock(string stockName, params NameCardData[] cards)
        {
            Assert.Equal(ProcessResult.Success, new ApplicationController(null).InitializeApplication(new string[0]));
            SystemDatabaseModel system = SystemDatabaseModel.Instance;
            // Libraries left by earlier tests are removed, so the side bar holds exactly one stock
            // node, as Single below requires.
            foreach (LibraryManagementData old in system.SelectAllLibrary())
            {
                system.DeleteStockDataByLibraryId(old.LibraryId);
                system.DeleteLibraryManagementData(old);
            }
            var library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = "テスト", Path = TestUtil.NewTempDir(), DisplayOrder = 1 };
            system.InsertLibraryManagementData(library);
            Assert.Equal(ProcessResult.Success, new StockController(null).AddStock(library, stockName, DeviceIds.Jaguar));
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(system.SelectByStockName(stockName, library.LibraryId)))
            {
                model.Begin();
                foreach (NameCardData card in cards)
                {
                    using (Image front = new Bitmap(800, 480))
                    {
                        model.AddNameCardData(card, front, null);
                    }
                }
                model.Commit();
            }

            var mainForm = new MainForm();
            mainForm.Show();
            // DoEvents lets the form finish loading and build the side bar before it is read.
            Application.DoEvents();
            SideBarStockNode node = TestUtil.Field<Panel>(mainForm, "sideBarPanel").Controls.OfType<SideBarStockNode>().Single();
            // Selecting the node opens the stock. The DoEvents after it lets the category and
            // detail views fill.
            node.Selected = true;
            Application.DoEvents();
            return mainForm;
        }

        /// <summary>メイン画面が開いている名刺データベース</summary>
        private static NameCardDatabaseModel Model(MainForm mainForm)
        {
            return (NameCardDatabaseModel)typeof(MainForm).GetProperty("CurrentNameCardDatabaseModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mainForm);
        }

        private static NameCardData Card(string name, string company)
        {
            return new NameCardData { Name = name, CompanyName = company, Enabled = true };
        }

        /// <summary>A2/A3/A4: ストックを開くとカテゴリと詳細に名刺が出る。リスト表示のセルでの会社名の編集（右クリックでメニュー）を元に戻し、名刺をコピーして貼り付け、空の名前ではストック名を変えない</summary>
        [Fact]
        public void StockOpensAndCardIsEditedUndoneAndPasted()
        {
            using (MainForm mainForm = StartWithStock("名刺", Card("山田太郎", "東京商事"), Card("佐藤花子", "大阪物産")))
            {
                NameCardDatabaseModel model = Model(mainForm);
                Assert.Equal(2, model.NameCardCount);
                Assert.Equal(2, TestUtil.Field<Control>(mainForm, "categoryThumbnailContainer").Controls.Count);

                TestUtil.Field<CategoryNameCardContainer>(mainForm, "categoryNameCatdContainer").CurrentIndex = 0;
                Application.DoEvents();
                NameCardData current = mainForm.Current;
                Assert.NotNull(current);
                string company = current.CompanyName;

                // 会社名はリスト表示のセルで編集する。現在のセルの右クリックでリスト編集のメニューが開く
                TestUtil.Field<ToolStripMenuItem>(mainForm, "changeToListViewToolStripMenuItem").PerformClick();
                Application.DoEvents();
                var list = TestUtil.Field<ListDataGridView>(mainForm, "listDataGridView");
                int row = list.Rows.Cast<DataGridViewRow>().Single(r => ((NameCardData)r.DataBoundItem).NameCardId == current.NameCardId).Index;
                list.CurrentCell = list[TestUtil.Field<DataGridViewColumn>(mainForm, "companyNameDataGridViewTextBoxColumn").Index, row];
                // The right click lands 5 px inside the current cell, so it hits the cell and not
                // its border.
                TestUtil.RightClick(list, list.GetCellDisplayRectangle(list.CurrentCell.ColumnIndex, row, false).Location + new Size(5, 5));
                ContextMenuStrip menu = TestUtil.Field<ContextMenuStrip>(mainForm, "listEditContextMenuStrip");
                Assert.True(menu.Visible && TestUtil.Field<ToolStripMenuItem>(mainForm, "listEditCopyToolStripMenuItem").Visible);
                menu.Close();
                Assert.True(list.BeginEdit(true));
                list.EditingControl.Text = "名古屋工業";
                Assert.True(list.EndEdit());
                // EndEdit writes through to the database at once, which is the value the undo
                // below must restore.
                Assert.Equal("名古屋工業", model.GetNameCardData(current.NameCardId).CompanyName);
                TestUtil.Field<ToolStripMenuItem>(mainForm, "undoToolStripMenuItem").PerformClick();
                Assert.Equal(company, Model(mainForm).GetNameCardData(current.NameCardId).CompanyName);
                TestUtil.Field<ToolStripMenuItem>(mainForm, "changeToCategoryViewToolStripMenuItem").PerformClick();

                // 利用者と同じく、取り込み完了のメッセージを閉じたあとで名刺をクリックし、Ctrl+C でコピーして編集メニューから貼り付ける
                WhenShown<SMessageBox>(box => box.Close());
                MessagePopup.InfoCompleteImportCsv(mainForm);
                CategoryNameCardNode card = TestUtil.Field<FlowLayoutPanel>(TestUtil.Field<CategoryNameCardContainer>(mainForm, "categoryNameCatdContainer"), "flowLayoutPanel")
                    .Controls.OfType<CategoryNameCardNode>().First();
                // Down and up together make the click that selects the card and gives it focus,
                // which Press below needs.
                Raise(card, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Raise(card, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Press(mainForm, Keys.Control | Keys.C);
                ToolStripMenuItem edit = TestUtil.Field<ToolStripMenuItem>(mainForm, "editToolStripMenuItem");
                // The Edit menu is opened, as a user would, before Enabled is read.
                edit.ShowDropDown();
                Assert.True(TestUtil.Field<ToolStripMenuItem>(mainForm, "pasteToolStripMenuItem").Enabled);
                TestUtil.Field<ToolStripMenuItem>(mainForm, "pasteToolStripMenuItem").PerformClick();
                edit.HideDropDown();
                // The two cards plus the pasted copy.
                Assert.Equal(3, Model(mainForm).NameCardCount);

                SideBarStockNode node = (SideBarStockNode)mainForm.SelectedNode;
                node.BeginEdit();
                TextBox textBox = TestUtil.Field<TextBox>(node, "textBox");
                // An empty name committed by losing focus is rejected, so the stock keeps 名刺.
                textBox.Text = "";
                Raise(textBox, "OnLostFocus");
                Assert.Equal("名刺", ((SideBarStockNode)mainForm.SelectedNode).BindData.StockName);
            }
        }

        /// <summary>A4: リスト表示で郵便番号のセルを切り取って別の名刺に貼り付けると、郵便番号は切り取った名刺から貼り付けた名刺へ移る</summary>
        [Fact]
        public void CutZipCodeIsMovedByPaste()
        {
            using (MainForm mainForm = StartWithStock("郵便", new NameCardData { Name = "山田太郎", CompanyName = "東京商事", ZipCode1 = "100", Enabled = true }, Card("佐藤花子", "大阪物産")))
            {
                TestUtil.Field<ToolStripMenuItem>(mainForm, "changeToListViewToolStripMenuItem").PerformClick();
                Application.DoEvents();
                var list = TestUtil.Field<ListDataGridView>(mainForm, "listDataGridView");
                int zip = TestUtil.Field<DataGridViewColumn>(mainForm, "zipCode1DataGridViewTextBoxColumn").Index;
                Func<string, DataGridViewCell> cell = name => list[zip, list.Rows.Cast<DataGridViewRow>().Single(r => ((NameCardData)r.DataBoundItem).Name == name).Index];
                Func<string, string> stored = name => Model(mainForm).GetNameCardList().Single(c => c.Name == name).ZipCode1;
                list.CurrentCell = cell("山田太郎");
                Assert.True(list.Cut());
                list.CurrentCell = cell("佐藤花子");
                Assert.True(list.Paste(Model(mainForm)));
                // The cut leaves an empty string, not the old value, in the source card.
                Assert.Equal("", stored("山田太郎"));
                Assert.Equal("100", stored("佐藤花子"));
            }
        }

        /// <summary>画面に見えている一覧の項目にチェックの印があるか（チェックボックスの内側に黒い点があるか）</summary>
        private static bool SeenTicked(CheckedListBox list, int index)
        {
            // The tick mark is read from screen pixels, so the list must be painted and visible
            // when this runs.
            Rectangle item = list.RectangleToScreen(list.GetItemRectangle(index));
            using (var shot = new Bitmap(item.Height, item.Height))
            {
                using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(item.Location, Point.Empty, shot.Size);
                // Worked example: an item 17 px high gives top = 3, so x 4..10 and y 6..12 are
                // scanned for a dark pixel.
                int top = (item.Height - 11) / 2;
                for (int x = 4; x <= 10; x++)
                    for (int y = top + 3; y <= top + 9; y++)
                        if (shot.GetPixel(x, y).GetBrightness() < 0.2f) return true;
            }
            return false;
        }

        /// <summary>A4: 名刺をマイリストとしおりに入れる：グループの編集で名前を打って追加するとチェック付きで見え、OK で名刺とグループの関係が保存される</summary>
        [Fact]
        public void CardIsPutIntoMyListAndBookmark()
        {
            using (MainForm mainForm = StartWithStock("グループ", Card("山田太郎", "東京商事"), Card("佐藤花子", "大阪物産")))
            {
                NameCardData card = Model(mainForm).GetNameCardList()[0];
                var seen = new List<string>();
                foreach (GroupKind kind in new[] { GroupKind.MyList, GroupKind.Bookmark })
                {
                    WhenShown<EditGroupRelationPopup>(popup =>
                    {
                        // About 200 ms of message pumping, so the popup is painted before typing.
                        // SeenTicked reads the screen.
                        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }   // 利用者が打つ前に画面は描き終わっている
                        STextBox name = TestUtil.Field<STextBox>(popup, "nameTextBox");
                        // The name typed is "Key" plus the kind, for example "KeyMyList".
                        foreach (char c in "Key" + kind)
                        {
                            Message m = Message.Create(name.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);   // WM_CHAR：打った文字
                            // WndProc is called directly, so the box handles each character as
                            // typed input.
                            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(name, new object[] { m });
                        }
                        TestUtil.Field<SButton>(popup, "addButton").PerformClick();
                        Application.DoEvents();
                        CheckedListBox list = TestUtil.Field<CheckedListBox>(popup, "groupCheckedListBox");
                        // An empty list is recorded as "", so the assert shows that nothing was
                        // added.
                        seen.Add(list.Items.Count == 0 ? "" : list.Items[0] + (SeenTicked(list, 0) ? " ✓" : ""));
                        TestUtil.Field<SButton>(popup, "okButton").PerformClick();
                    });
                    new GroupMasterController(mainForm, kind).EditGroupRelation(Model(mainForm), card);
                }
                Assert.Equal(new[] { "KeyMyList ✓", "KeyBookmark ✓" }, seen);

                // A new model on the same stock reads the relations back from storage, not from
                // the open model.
                using (NameCardDatabaseModel reopened = NameCardDatabaseModel.Initialize((StockManagementData)Model(mainForm).StockOrDeviceData))
                {
                    NameCardData read = reopened.GetNameCardData(card.NameCardId);
                    Assert.Equal("KeyMyList", Assert.Single(read.MylistList).GroupName);
                    Assert.Equal("KeyBookmark", Assert.Single(read.BookmarkList).GroupName);
                }
            }
        }

        /// <summary>A5: ツールメニューの重複名刺の検索は、同じ会社名と氏名の名刺だけを並べる</summary>
        [Fact]
        public void DuplicateSearchShowsOnlyTheSameCards()
        {
            using (MainForm mainForm = StartWithStock("重複", Card("山田太郎", "東京商事"), Card("山田太郎", "東京商事"), Card("佐藤花子", "大阪物産")))
            {
                TestUtil.Field<ToolStripMenuItem>(mainForm, "searchByDuplicationToolStripMenuItem").PerformClick();
                Application.DoEvents();
                List<NameCardData> shown = TestUtil.Field<Control>(mainForm, "categoryThumbnailContainer").Controls.OfType<CategoryThumbnailNode>()
                    .SelectMany(n => n.CategoryData.NameCardList).ToList();
                // Only the two identical cards are shown. The third has a different name and
                // company.
                Assert.Equal(2, shown.Count);
                Assert.All(shown, c => Assert.Equal("山田太郎", c.Name));
            }
        }

        /// <summary>A8: バックアップを展開するとき、違うパスワードには警告して聞き直し、正しいパスワードで通す</summary>
        [Fact]
        public void WrongBackupPasswordIsAskedAgain()
        {
            string dir = TestUtil.NewTempDir();
            string backupPath = System.IO.Path.Combine(dir, "名刺.bbnc");
            var stock = new StockManagementData { StockId = GuidFactory.CreateNewId(), StockName = "名刺", Path = dir, DeviceId = (int)DeviceIds.Caracal, SerialNumber = "B1" };
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(stock))
            using (var backup = new BbncBackupDatabaseModel(backupPath))
            {
                model.CreateDatabase();
                long size = backup.BeginWrite(model.RootPath, model.DeviceId);
                backup.WriterHeader(model.PartNumber, model.SerialNumber, "pass1234", model.TotalNameCardCount);
                // Data is written in 1 MiB chunks until the total returned by WriteData reaches
                // the size BeginWrite reported.
                for (long written = 0; written < size; )
                {
                    written += backup.WriteData(1024 * 1024);
                }
                backup.EndWrite();
            }

            var typed = new Queue<string>(new[] { "wrong99", "pass1234" });
            int warnings = 0;
            // Declared null first so the lambda can refer to itself and re-arm for the repeated
            // prompt.
            Action<ConfirmPasswordPopup> answer = null;
            answer = popup =>
            {
                TestUtil.Field<TextBox>(popup, "passwordTextBox").Text = typed.Dequeue();
                if (typed.Count > 0)
                {
                    // Only the first, wrong password sets up this warning watcher. It re-arms the
                    // answer before closing the box, because closing it leads to the next prompt.
                    WhenShown<SMessageBox>(box => { warnings++; WhenShown(answer); box.Close(); });
                }
                TestUtil.Field<Button>(popup, "okButton").PerformClick();
            };
            WhenShown(answer);
            using (var backup = new BbncBackupDatabaseModel(backupPath))
            {
                Assert.True(new BackupController(null).AuthPassword(backup));
            }
            // One warning for the one wrong password. The empty queue shows both passwords were
            // used.
            Assert.Equal(1, warnings);
            Assert.Empty(typed);
        }

        /// <summary>
        /// A1: 半分で切れた user.config で DA-1.exe を起動すると、読み込めなかったそのファイルを消して起動し直し、次の起動は既定の設定で進む
        /// （/Q で画面を開かずに終わる。常駐プログラムを起動しないように、常駐プログラムのないフォルダへプログラムを写して起動する）
        /// </summary>
        [Fact]
        public void A1_BrokenUserConfigIsDeletedAndTheRestartReadsDefaults()
        {
            // The build output path is taken relative to the test assembly. Files starting with
            // da-1_daemon are left out of the copy.
            string bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location), "../../../../bin/Debug"));
            string dir = TestUtil.NewTempDir();
            foreach (string file in Directory.GetFiles(bin).Where(f => !Path.GetFileName(f).StartsWith("da-1_daemon")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            // Started through mono with /Q. Each run must exit within 60 s.
            Func<Process> start = () => Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "DA-1.exe") + "\" /Q") { UseShellExecute = false });
            Assert.True(start().WaitForExit(60000));
            // The newest user.config is taken in case several settings folders exist.
            string config = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local/share/DA-1"), "user.config", SearchOption.AllDirectories)
                .OrderBy(File.GetLastWriteTime).Last();
            string text = File.ReadAllText(config);
            // Cutting the file in half leaves XML that cannot be loaded.
            File.WriteAllText(config, text.Substring(0, text.Length / 2));

            Assert.True(start().WaitForExit(60000));
            // The restart may still be writing the file after the launched process exits, so the
            // file is polled for up to 60 s until it loads as XML.
            DateTime limit = DateTime.Now.AddSeconds(60);
            Func<bool> readable = () => { try { XDocument.Load(config); return true; } catch { return false; } };
            while (!readable() && DateTime.Now < limit) System.Threading.Thread.Sleep(500);
            Assert.True(readable());
        }

        /// <summary>A1/A11: 起動時のアップデートの確認は、サーバーの答えがどれも成功でなくても 1 回で終わる（問い合わせを繰り返さない）</summary>
        [Fact]
        public void A1_VersionCheckEndsWhenNoResultIsSuccessful()
        {
            // Port 0 lets the system pick a free port. The probe is stopped so HttpListener can
            // take that port.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            int requests = 0;
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        requests++;
                        // Every request gets the same result value, and that value must still end
                        // the check after one request.
                        byte[] body = System.Text.Encoding.UTF8.GetBytes("<response><result>1</result></response>");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }   // listener.Stop で終わる
            }) { IsBackground = true }.Start();
            object oldUrl = TestUtil.Settings()["VersionCheckUrl"];
            TestUtil.Settings()["VersionCheckUrl"] = url;
            try
            {
                using (var owner = new Form())
                {
                    ProcessResult result = ProcessResult.Unknown;
                    // Runs on its own thread, so a check that keeps looping fails at the 20 s Join
                    // instead of hanging the test run.
                    var check = new System.Threading.Thread(() => result = new ApplicationController(owner).ConfirmSoftwareUpdate(VersionCheckMode.Auto)) { IsBackground = true };
                    check.Start();
                    Assert.True(check.Join(20000));
                    Assert.Equal(ProcessResult.Success, result);
                    Assert.Equal(1, requests);
                }
            }
            finally
            {
                // The setting is restored and the listener stopped even when an assert fails.
                // Stopping makes GetContext throw, which ends the serving thread.
                TestUtil.Settings()["VersionCheckUrl"] = oldUrl;
                listener.Stop();
            }
        }

        /// <summary>A3: DNH11 の詳細（メモのタブ）は、メモをまだ入れる前に描いても止まらない</summary>
        [Fact]
        public void MemoTabIsPaintedBeforeAnyMemoIsSet()
        {
            using (var container = new DetailCatseye2tab3Container())
            {
                MethodInfo paint = typeof(DetailCatseye2tab3Container).GetMethod("memoTextLabel_Paint", BindingFlags.Instance | BindingFlags.NonPublic);
                // Painted on another thread with a 10 s Join, so a paint that never returns fails
                // the test instead of blocking it. The sender passed is null.
                var thread = new System.Threading.Thread(() =>
                {
                    using (var bitmap = new Bitmap(200, 40))
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        paint.Invoke(container, new object[] { null, new PaintEventArgs(g, new Rectangle(0, 0, 200, 40)) });
                    }
                }) { IsBackground = true };
                thread.Start();
                Assert.True(thread.Join(10000));
            }
        }
    }
}
