using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Forms.Device;
using LansaNo.Briterel.Common.Forms.Library;
using LansaNo.Briterel.Common.Forms.Main.CategoryView;
using LansaNo.Briterel.Common.Forms.Stock;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Util;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>振り分け・取り込み・表示の選択を返すダイアログを、呼び出し元と同じように開いて操作する</summary>
    public class SettingDialogTests
    {
        /// <summary>
        /// Shown is hooked before ShowDialog, so the action runs inside the modal loop. ShowDialog
        /// returns only after the action closes the form, for example by clicking OK; an action
        /// that never closes it blocks the test.
        /// </summary>
        private static DialogResult ShowAndDo(Form form, System.Action action)
        {
            form.Shown += (s, e) => action();
            return form.ShowDialog();
        }

        /// <summary>ファイルをドロップする（エクスプローラーからのドラッグ＆ドロップ）</summary>
        private static void Drop(Control target, params string[] paths)
        {
            // FileDrop data holds the paths as a string array, the way Explorer supplies dropped
            // files.
            var data = new DataObject(DataFormats.FileDrop, paths);
            var args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // OnDragDrop is protected, so it is called by reflection to raise DragDrop without a
            // real drag. The key state and the drop point are all zero.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { args });
        }

        /// <summary>A2/A9: MQ10 の振り分け方法。新規グループはその行の既存グループの次の番号になる</summary>
        [Fact]
        public void CoyoteImportMethodIsTheChosenOne()
        {
            // The existing group sits on row 27 with group index 3, so a new group on row 27 must
            // get index 4, the next number after it.
            var group = new CategoryData { CoyoteRowIndex = 27, CoyoteSubIndex = 27, CoyoteGroupIndex = 3 };
            using (var form = new SaveCoyoteDataPopup(false))
            {
                form.ExistsGroupList = new List<CategoryData> { group };
                form.LanguageMode = LanguageMode.Japanese;
                form.SelectedImportMethodData = new CoyoteImportMethodData();
                var ok = TestUtil.Field<Button>(form, "okButton");
                // This starts as true, so the assert further down proves that OK was found
                // disabled before any choice was made.
                bool enabledBeforeChoice = true;
                DialogResult result = ShowAndDo(form, () =>
                {
                    enabledBeforeChoice = ok.Enabled;
                    TestUtil.Field<RadioButton>(form, "saveToNewGroupRadioButton").Checked = true;
                    // Index 27 picks row 27, which is the RowIndex asserted below.
                    TestUtil.Field<ComboBox>(form, "newGroupComboBox").SelectedIndex = 27;
                    ok.PerformClick();
                });
                Assert.False(enabledBeforeChoice);
                Assert.Equal(DialogResult.OK, result);
                CoyoteImportMethodData data = form.SelectedImportMethodData;
                Assert.Equal(CoyoteImportMethods.SaveToNewGroup, data.ImportMethod);
                Assert.Equal(27, data.RowIndex);
                Assert.Equal(4, data.GroupIndex);
                Assert.False(form.FixAction);
            }
        }

        /// <summary>A6: ライブラリ・ストックへの取り込み。ドロップしたものだけが取り込み一覧になり、空では取り込めない。.bnc のストックへドロップした .bnc は名刺が画像ごと入る</summary>
        [Fact]
        public void ImportListsHoldWhatWasDropped()
        {
            // SystemDatabaseModel is a shared instance. The library added here is removed together
            // with its stocks in finally, so later tests see the same data.
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            model.Initialize();
            string dir = TestUtil.NewTempDir();
            string stockDir = Directory.CreateDirectory(Path.Combine(dir, "stock")).FullName;
            // One past the current maximum display order puts the new library last.
            var library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = "取り込み先", Path = dir, DisplayOrder = model.GetLibraryMaxDisplayOrder() + 1 };
            model.InsertLibraryManagementData(library);
            try
            {
                // 呼び出し元と同じくモードレスで開き、閉じたときに結果を読む
                var form = new ImportToLibraryPopup { TargetLibrary = library };
                DialogResult closedWith = DialogResult.None;
                List<string> paths = null;
                string targetId = null;
                // The popup is modeless, so its results are captured in FormClosed rather than
                // right after Show returns.
                form.FormClosed += (s, e) => { closedWith = form.DialogResult; paths = form.ImportPathList; targetId = form.TargetLibrary.LibraryId; };
                form.Show();
                var ok = TestUtil.Field<Button>(form, "okButton");
                Assert.False(ok.Enabled);
                // An existing folder and a path that does not exist are dropped; only the existing
                // folder is expected in the list.
                Drop(TestUtil.Field<ListBox>(form, "importPathListBox"), stockDir, Path.Combine(dir, "none"));
                ok.PerformClick();
                // DoEvents lets the close started by the OK click finish, so FormClosed has run
                // before the asserts.
                Application.DoEvents();
                Assert.Equal(DialogResult.OK, closedWith);
                Assert.Equal(library.LibraryId, targetId);
                Assert.Equal(new List<string> { stockDir }, paths);

                var controller = new StockController(null);
                // StockA is filled with one card and then dropped as a .bnc file; StockB is the
                // import target.
                StockManagementData from = controller.AddStock2(library, "StockA", DeviceIds.Jaguar);
                StockManagementData stock = controller.AddStock2(library, "StockB", DeviceIds.Jaguar);
                using (NameCardDatabaseModel fromModel = NameCardDatabaseModel.Initialize(from))
                using (Image front = new Bitmap(800, 480))
                {
                    fromModel.Begin();
                    fromModel.AddNameCardData(new NameCardData { Name = "山田太郎", Enabled = true }, front, null);
                    fromModel.Commit();
                }
                // The dropped file is the library folder's StockA.bnc, the file behind the first
                // stock.
                string bnc = Path.Combine(dir, "StockA.bnc");
                var stockForm = new ImportToStockPopup { TargetStock = stock };
                List<string[]> stockPaths = null;
                stockForm.FormClosed += (s, e) => stockPaths = stockForm.ImportPathList;
                stockForm.Show();
                Drop(TestUtil.Field<ListBox>(stockForm, "importPathListBox"), bnc);
                TestUtil.Field<Button>(stockForm, "okButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(DialogResult.OK, stockForm.DialogResult);
                Assert.Same(stock, stockForm.TargetStock);
                // Each list entry is a pair; for a dropped .bnc the second element is null.
                Assert.Equal(new string[] { bnc, null }, stockPaths[0]);

                // 呼び出し元と同じく、閉じたときの取り込み先と一覧で取り込む
                Assert.Equal(ProcessResult.Success, controller.ImportStockData(stockForm.TargetStock, stockPaths));
                using (NameCardDatabaseModel toModel = NameCardDatabaseModel.Initialize(stock))
                {
                    // Exactly one card must arrive, and its front image must come with it.
                    NameCardData card = Assert.Single(toModel.GetNameCardList());
                    Assert.Equal("山田太郎", card.Name);
                    using (Image image = toModel.GetFrontImageOrg(card)) Assert.NotNull(image);
                }
            }
            finally
            {
                // Stocks are deleted by library id before the library row itself.
                model.DeleteStockDataByLibraryId(library.LibraryId);
                model.DeleteLibraryManagementData(library);
            }
        }

        /// <summary>A2: ライブラリのプロパティ。保存先を変えると名前はそのフォルダー名になる</summary>
        [Fact]
        public void LibraryPropertyTakesTheNewFolder()
        {
            string dir = TestUtil.NewTempDir();
            string moved = Path.Combine(dir, "移動先");
            using (var form = new LibraryPropertyPopup { InputLibraryName = "名刺データ", InputPath = dir, StockCount = 2 })
            {
                DialogResult result = ShowAndDo(form, () =>
                {
                    var path = TestUtil.Field<TextBox>(form, "libraryPathTextBox");
                    path.Text = moved;
                    // OnLeave is protected. Calling it stands in for focus leaving the path box,
                    // which is when the name is taken from the new folder.
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(path, new object[] { System.EventArgs.Empty });
                    TestUtil.Field<Button>(form, "okButton").PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("移動先", form.InputLibraryName);
                Assert.Equal(moved, form.InputPath);
            }
        }

        /// <summary>A3: 表示するカテゴリーのタブ。外したタブはストックの設定から消え、変更が知らされる</summary>
        [Fact]
        public void CategoryTabChoiceIsSavedPerStock()
        {
            SystemDatabaseModel.Instance.Initialize();
            // A fresh stock id keeps the saved tab choice apart from every other stock's settings.
            string stockId = GuidFactory.CreateNewId();
            using (var form = new SelectCategoryTabPopup(stockId, DeviceIds.Catseye3))
            {
                int changed = 0;
                form.SelectionChanged += (s, e) => changed++;
                ShowAndDo(form, () =>
                {
                    var list = TestUtil.Field<CheckedListBox>(form, "categoryCheckedListBox");
                    // The item is found by its displayed text; unchecking it must raise
                    // SelectionChanged exactly once.
                    list.SetItemChecked(list.Items.IndexOf("氏名"), false);
                    form.Close();
                });
                Assert.Equal(1, changed);
            }
            // This is read after the form is disposed, so the choice must have been stored per
            // stock, not only held by the form.
            List<CategoryKind> visible = CommonSettings.GetVisibleCategoryKind(stockId, DeviceIds.Catseye3);
            Assert.DoesNotContain(CategoryKind.Name, visible);
            Assert.Contains(CategoryKind.ContactTime, visible);
        }
    }
}
