using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Model.Huffman;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>名刺データベースのモデル：ストックの作成、名刺の編集、しおりとボックス、バックアップ</summary>
    public class NameCardModelTests
    {
        private static StockManagementData NewStock(string dir, DeviceIds deviceId, string serialNumber)
        {
            return new StockManagementData { StockId = GuidFactory.CreateNewId(), StockName = "名刺", Path = dir, DeviceId = (int)deviceId, SerialNumber = serialNumber };
        }

        private static NameCardData NewCard(string name)
        {
            return new NameCardData { Name = name, CompanyName = "東京商事", Tel1 = "03-1234-5678", Enabled = true };
        }

        private static LibraryManagementData NewLibrary(string name)
        {
            SystemDatabaseModel.Instance.Initialize();
            var library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = name, Path = TestUtil.NewTempDir(), DisplayOrder = 9 };
            SystemDatabaseModel.Instance.InsertLibraryManagementData(library);
            return library;
        }

        /// <summary>ボックスのあるストックは最初のボックスを開いて、名刺を 1 枚登録する</summary>
        private static void AddCardToFirstBox(NameCardDatabaseModel model, string name)
        {
            model.BoxId = model.BoxList[0].BoxId;
            model.Begin();
            using (Image front = new Bitmap(800, 480))
            {
                model.AddNameCardData(NewCard(name), front, null);
            }
            model.Commit();
        }

        /// <summary>ストックがその機種のもので、最初のボックスにその名前の名刺だけがある</summary>
        private static void AssertFirstBoxHoldsOnly(StockManagementData stock, DeviceIds deviceId, string name)
        {
            Assert.Equal((int)deviceId, stock.DeviceId);
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(stock))
            {
                model.BoxId = model.BoxList[0].BoxId;
                Assert.Equal(name, Assert.Single(model.GetNameCardList()).Name);
            }
        }

        /// <summary>Mono のファイルダイアログで、利用者と同じくファイル名を入れて開く（保存する）</summary>
        private static void ChooseFile(Form dialogForm, string path)
        {
            var dialog = TestUtil.Field<FileDialog>(dialogForm, "owner");
            TestUtil.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            TestUtil.Field<Button>(dialog, "openSaveButton").PerformClick();
        }

        /// <summary>バックアップの展開を、ファイルを選び「新しくストックを作成して、展開する」で行う</summary>
        private static void RestoreAsNewStock(NameCardDatabaseModel current, string backupPath)
        {
            using (ImportExportTests.Drive(new List<string>(), f => ChooseFile(f, backupPath),
                f => { TestUtil.Field<RadioButton>(f, "newCreateStockRadioButton").Checked = true; TestUtil.Field<Button>(f, "okButton").PerformClick(); }))
            {
                Assert.Equal(ProcessResult.Success, new BackupController(null).OpenBackupFile(current, new[] { Path.GetExtension(backupPath).Substring(1) }, BackupExpandMethod.Unknown));
            }
        }

        /// <summary>A2/A4: カラカルのストックを作り、名刺を登録・編集・削除して読み戻す（パスだけで開いた名刺テーブルの DAO でも読める）</summary>
        [Fact]
        public void AddEditDeleteCardInCaracalStock()
        {
            string dir = TestUtil.NewTempDir();
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(NewStock(dir, DeviceIds.Caracal, "C1")))
            {
                model.CreateDatabase();
                model.Begin();
                NameCardData card = NewCard("山田太郎");
                using (Image front = new Bitmap(800, 480))
                {
                    model.AddNameCardData(card, front, null);
                }
                model.Commit();
                Assert.Equal("山田太郎", model.GetNameCardData(card.NameCardId).Name);

                model.Begin();
                card.Name = "山田花子";
                model.EditNameCardData(card);
                model.Commit();
                NameCardData read = model.GetNameCardData(card.NameCardId);
                Assert.Equal("山田花子", read.Name);
                Assert.Equal("03-1234-5678", read.Tel1);
                using (var dao = new NameCardDao(Path.Combine(dir, "名刺.bnc")))
                {
                    dao.Open();
                    Assert.Equal("山田花子", dao.SelectOne(card.NameCardId).Name);
                }

                model.Begin();
                model.DeleteNameCardData(read);
                model.Commit();
                Assert.Empty(model.GetNameCardList());
            }
        }

        /// <summary>A4: キャッツアイ2のマイ名刺を、読み込んだ一覧とは別の名刺情報（元に戻すと同じ）で編集しても戻らず、
        /// 送信対象のマイ名刺を消すと、残りのマイ名刺が送信対象になる</summary>
        [Fact]
        public void Catseye2MyCardEditAndSendTargetDelete()
        {
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(NewStock(TestUtil.NewTempDir(), DeviceIds.Catseye2, "S7")))
            {
                model.CreateDatabase();
                model.CurrentSerialNumber = "S7";
                model.BoxId = model.BoxList[0].BoxId;
                model.Begin();
                foreach (string name in new[] { "送信", "控え" })
                {
                    NameCardData card = NewCard(name);
                    card.MyCard = true;
                    using (Image front = new Bitmap(800, 480))
                    {
                        model.AddNameCardData(card, front, null);
                    }
                }
                model.Commit();
                List<NameCardData> cards = model.GetNameCardList();
                NameCardData sent = cards.Single(c => c.SendTarget);
                NameCardData kept = cards.Single(c => !c.SendTarget);

                NameCardData edited = model.GetNameCardData(kept.NameCardId);
                edited.Name = "変更";
                model.Begin();
                model.EditNameCardData(edited);
                model.Commit();
                Assert.Equal("変更", model.GetNameCardData(kept.NameCardId).Name);

                model.Begin();
                model.DeleteNameCardData(sent);
                model.Commit();
                Assert.True(model.GetNameCardData(kept.NameCardId).SendTarget);
            }
        }

        /// <summary>A2/A4: キャッツアイ2のストックで、しおりを付けた名刺とボックスの追加・変更・削除</summary>
        [Fact]
        public void BookmarkAndBoxInCatseye2Stock()
        {
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(NewStock(TestUtil.NewTempDir(), DeviceIds.Catseye2, "S2")))
            {
                model.CreateDatabase();
                model.CurrentSerialNumber = "S2";
                model.BoxId = model.BoxList[0].BoxId;
                model.Begin();
                model.AddGroup(GroupKind.Bookmark, new List<GroupMasterData> { new GroupMasterData { GroupName = "重要" } });
                NameCardData card = NewCard("佐藤");
                card.BookmarkList.Add(model.GetGroupMasterList(GroupKind.Bookmark)[0]);
                using (Image front = new Bitmap(800, 480))
                {
                    model.AddNameCardData(card, front, null);
                }
                model.Commit();
                NameCardData read = model.GetNameCardData(card.NameCardId);
                Assert.Equal("佐藤", read.Name);
                Assert.Equal("重要", Assert.Single(read.BookmarkList).GroupName);
                Assert.Equal(1, model.NameCardCount);

                model.Begin();
                int boxId = model.AddBox("ボックス２");
                Catseye2BoxDataRename(model, boxId, "取引先");
                model.Commit();
                Assert.Equal("取引先", model.BoxData(boxId).Name);
                Assert.Equal(2, model.BoxList.Count);

                model.Begin();
                model.DeleteBox(model.BoxData(boxId));
                model.Commit();
                Assert.Single(model.BoxList);
            }
        }

        private static void Catseye2BoxDataRename(NameCardDatabaseModel model, int boxId, string name)
        {
            var box = model.BoxData(boxId);
            box.Name = name;
            model.UpdateBox(box);
        }

        /// <summary>A8: ストックをバックアップファイル（bbnc）にして、展開したものを読む</summary>
        [Fact]
        public void BackupStockAndRestore()
        {
            string dir = TestUtil.NewTempDir();
            string backupPath = Path.Combine(dir, "名刺.bbnc");
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(NewStock(dir, DeviceIds.Caracal, "C3")))
            {
                model.CreateDatabase();
                model.Begin();
                using (Image front = new Bitmap(800, 480))
                {
                    model.AddNameCardData(NewCard("鈴木"), front, null);
                }
                model.Commit();

                using (var backup = new BbncBackupDatabaseModel(backupPath))
                {
                    long size = backup.BeginWrite(model.RootPath, model.DeviceId);
                    backup.WriterHeader(model.PartNumber, model.SerialNumber, "pw", model.TotalNameCardCount);
                    for (long written = 0; written < size; )
                    {
                        written += backup.WriteData(1024 * 1024);
                    }
                    backup.EndWrite();
                }
            }

            string restoreDir = TestUtil.NewTempDir();
            using (var backup = new BbncBackupDatabaseModel(backupPath))
            {
                Assert.Equal(DeviceIds.Caracal, backup.DeviceId);
                Assert.False(backup.Auth("xx"));
                Assert.True(backup.Auth("pw"));
                foreach (int offset in backup.Offset)
                {
                    using (BbncBackupEntryData entry = backup.ReadData(offset))
                    {
                        File.WriteAllBytes(Path.Combine(restoreDir, entry.EntryPath), entry.InputStream.ReadBytes(entry.EntrySize));
                    }
                }
            }
            using (NameCardDatabaseModel restored = NameCardDatabaseModel.Initialize(NewStock(restoreDir, DeviceIds.Caracal, "C3")))
            {
                Assert.Equal("鈴木", Assert.Single(restored.GetNameCardList()).Name);
            }
        }

        /// <summary>A4/A6: プログラムと同じくライブラリに MQ10 のストックを作り、名刺を貼り付け（取り込み）て読み戻し、開き直す</summary>
        [Fact]
        public void PasteCardIntoCoyoteStock()
        {
            LibraryManagementData library = NewLibrary("MQ");
            StockManagementData coyote = new StockController(null).AddStock2(library, "MQ10", DeviceIds.Coyote);
            using (NameCardDatabaseModel from = NameCardDatabaseModel.Initialize(NewStock(TestUtil.NewTempDir(), DeviceIds.Caracal, "C5")))
            using (NameCardDatabaseModel to = NameCardDatabaseModel.Initialize(coyote))
            {
                from.CreateDatabase();
                from.Begin();
                using (Image front = new Bitmap(800, 480))
                {
                    from.AddNameCardData(NewCard("伊藤"), front, null);
                }
                from.Commit();
                Assert.Equal(ProcessResult.Success, new ImportController(null).ImportNameCardList(to, from, from.GetNameCardList(), new List<GroupMasterData>(), new List<GroupMasterData>()));
                Assert.Equal("伊藤", Assert.Single(to.GetNameCardList()).Name);
            }

            // 画面と同じくストックを開いて裏で読み込む：読み込みは MEQRU2.DAT を書き直さない（書き直すと画面の読み取りとぶつかる）
            using (NameCardDatabaseModel opened = NameCardDatabaseModel.Initialize(coyote))
            {
                string master = ((CoyoteNameCardDatabaseModel)opened).MasterFilePath;
                System.DateTime written = File.GetLastWriteTimeUtc(master);
                bool loaded = false;
                opened.BeginRead(null, delegate { loaded = true; });
                for (int i = 0; i < 500 && !loaded; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(loaded);
                Assert.Equal(written, File.GetLastWriteTimeUtc(master));
            }
        }

        /// <summary>A2/A8: ストックの作成と同じく DNH11 のストックを作って名刺を入れ、バックアップデータの確認と同じくバックアップを作って
        /// NPBU に書き出し、ほかのストックからバックアップの展開で新しいストックとして展開すると、名刺の入った DNH11 のストックになる</summary>
        [Fact]
        public void Dnh11StockIsBackedUpToNpbuAndRestoredAsNewStock()
        {
            LibraryManagementData library = NewLibrary("NPBU");
            var stockController = new StockController(null);
            string npbu = Path.Combine(TestUtil.NewTempDir(), "控え.npbu");
            using (NameCardDatabaseModel dnh11 = NameCardDatabaseModel.Initialize(stockController.AddStock2(library, "S11", DeviceIds.Catseye2)))
            using (ImportExportTests.Drive(new List<string>(), f => f.Close(), f => f.Close(), f => ChooseFile(f, npbu)))   // パスワードなし、作成の完了、書き出し先
            {
                AddCardToFirstBox(dnh11, "小林");
                var controller = new BackupController(null);
                Assert.Equal(ProcessResult.Success, controller.CreateNpbuBackupFile(dnh11, controller.CreateBudbBackupFile(dnh11)));
            }
            using (NameCardDatabaseModel current = NameCardDatabaseModel.Initialize(stockController.AddStock2(library, "今の名刺", DeviceIds.Jaguar)))
            {
                RestoreAsNewStock(current, npbu);
            }
            AssertFirstBoxHoldsOnly(SystemDatabaseModel.Instance.SelectByStockName("控え", library.LibraryId), DeviceIds.Catseye2, "小林");
        }

        /// <summary>A2/A6: ストックの作成と同じく DNH20 のストックを作って名刺を入れ、そのフォルダをストックデータの取り込みで別のライブラリへ
        /// 取り込むと、そのライブラリのストックの検索が DNH20 のストックとして名刺ごと見つける</summary>
        [Fact]
        public void Dnh20StockIsImportedIntoAnotherLibrary()
        {
            var stockController = new StockController(null);
            LibraryManagementData from = NewLibrary("元"), to = NewLibrary("先");
            using (NameCardDatabaseModel dnh20 = NameCardDatabaseModel.Initialize(stockController.AddStock2(from, "S20", DeviceIds.Catseye3)))
            {
                AddCardToFirstBox(dnh20, "中村");
            }
            Assert.Equal(ProcessResult.Success, new LibraryController(null).ImportDatabaseFile(to, new List<string> { Path.Combine(from.Path, "S20") }));
            AssertFirstBoxHoldsOnly(Assert.Single(stockController.LoadStockList(to)), DeviceIds.Catseye3, "中村");
        }

        /// <summary>A2: DNH20 のストックで今のボックスでないボックスの名前を変えても、今のボックスの最新登録日時はそのボックスに書かれない</summary>
        [Fact]
        public void RenamingOtherCatseye3BoxKeepsItsNewestRegDate()
        {
            using (NameCardDatabaseModel model = NameCardDatabaseModel.Initialize(new StockController(null).AddStock2(NewLibrary("日時"), "S20", DeviceIds.Catseye3)))
            {
                AddCardToFirstBox(model, "中村");
                int first = model.BoxId;
                model.Begin();
                int second = model.AddBox("ボックス２");
                model.Commit();
                string before = model.BoxData(second).NewestRegDate;
                Assert.NotEqual(before, model.BoxData(first).NewestRegDate);

                model.BoxId = first;
                model.Begin();
                Catseye2BoxDataRename(model, second, "取引先");
                model.Commit();
                Assert.Equal(before, model.BoxData(second).NewestRegDate);
            }
        }

        /// <summary>A2: ライブラリのパスに今のフォルダを末尾の区切り付きで入れても、同じフォルダへの移動としてストックの名前を変えない</summary>
        [Fact]
        public void LibraryPathToSameFolderWithTrailingSeparatorKeepsStocks()
        {
            LibraryManagementData library = NewLibrary("同じ");
            new StockController(null).AddStock2(library, "名刺", DeviceIds.Jaguar);
            var seen = new List<string>();
            using (ImportExportTests.Drive(seen, f => f.Close()))
            {
                Assert.Equal(ProcessResult.Cancel, new LibraryController(null).EditLibraryPath(library, library.Path + Path.DirectorySeparatorChar));
            }
            Assert.True(File.Exists(Path.Combine(library.Path, "名刺.bnc")));
            Assert.Empty(seen);
        }

        /// <summary>A8: ストックのバックアップ（bbnc）を、バックアップの展開で新しいストックとして展開する</summary>
        [Fact]
        public void RestoreBbncAsNewStock()
        {
            LibraryManagementData library = NewLibrary("BBNC");
            string bbnc = Path.Combine(TestUtil.NewTempDir(), "控え.bbnc");
            using (NameCardDatabaseModel current = NameCardDatabaseModel.Initialize(new StockController(null).AddStock2(library, "今の名刺", DeviceIds.Jaguar)))
            {
                current.Begin();
                using (Image front = new Bitmap(800, 480)) current.AddNameCardData(NewCard("鈴木"), front, null);
                current.Commit();
                using (var backup = new BbncBackupDatabaseModel(bbnc))
                {
                    long size = backup.BeginWrite(current.RootPath, current.DeviceId);
                    backup.WriterHeader(current.PartNumber, current.SerialNumber, "", current.TotalNameCardCount);
                    for (long written = 0; written < size; ) written += backup.WriteData(1024 * 1024);
                    backup.EndWrite();
                }
                RestoreAsNewStock(current, bbnc);
            }
            using (NameCardDatabaseModel restored = NameCardDatabaseModel.Initialize(SystemDatabaseModel.Instance.SelectByStockName("控え", library.LibraryId)))
            {
                Assert.Equal("鈴木", Assert.Single(restored.GetNameCardList()).Name);
            }
        }

        /// <summary>A8: キャッツアイのバックアップ（PBU）を、バックアップの展開で新しいストックとして展開する。PBU は DA-1 の NC の書き出しで作った
        /// 名刺ファイルを、HuffmanUtility が読む正規ハフマン符号（0 は 1 ビット、ほかの値と終わりの印 256 は 9 ビット）で圧縮して作る</summary>
        [Fact]
        public void RestorePbuAsNewStock()
        {
            string dir = TestUtil.NewTempDir();
            string nc = Path.Combine(dir, "0001_N10A9999999.nc");
            using (var writer = new CatseyeNameCardFileWriter(nc))
            using (Image front = new Bitmap(800, 480))
            {
                writer.CreateFile(new CatseyeNameCardData { SerialNumber = "N10A9999999", MemoNumber = 1, Name = "高橋", CompanyName = "大阪物産" }, front, null);
            }
            byte[] lengths = Enumerable.Range(0, 257).Select(v => (byte)(v == 0 ? 1 : 9)).ToArray();
            List<HuffmanCanonicalData> codes = HuffmanUtility.ReadHeader(lengths.Concat(new byte[1]).ToArray());
            codes.Sort(new HuffmanCanonicalDataComparer(HuffmanCanonicalDataComparerType.CodeLen));
            HuffmanUtility.AssignCanonicalCodes(codes);
            int[][] code = codes.OrderBy(c => c.Value).Select(c => c.BitArray).ToArray();
            List<int> bits = File.ReadAllBytes(nc).Select(b => (int)b).Concat(new[] { 256 }).SelectMany(v => code[v]).ToList();
            byte[] compressed = lengths.Concat(Enumerable.Range(0, bits.Count / 8 + 2)
                .Select(i => (byte)Enumerable.Range(0, 8).Sum(j => 8 * i + j < bits.Count ? bits[8 * i + j] << (7 - j) : 0))).ToArray();
            string pbu = Path.Combine(dir, "旧名刺.pbu");
            using (var w = new BinaryWriter(File.Create(pbu)))
            {
                w.Write(new byte[50]);
                w.Write(Enumerable.Repeat((byte)'\n', 17).ToArray());   // パスワードなし
                w.Write(new byte[201]);
                w.Write((int)new FileInfo(nc).Length); w.Write(compressed.Length); w.Write(1); w.Write(compressed.Length);
                w.Write(new byte[12000]);   // マイリストとしおりはなし
                w.Write(compressed);
            }

            LibraryManagementData library = NewLibrary("PBU");
            using (NameCardDatabaseModel current = NameCardDatabaseModel.Initialize(new StockController(null).AddStock2(library, "今の名刺", DeviceIds.Jaguar)))
            {
                RestoreAsNewStock(current, pbu);
            }
            using (NameCardDatabaseModel restored = NameCardDatabaseModel.Initialize(SystemDatabaseModel.Instance.SelectByStockName("旧名刺", library.LibraryId)))
            {
                NameCardData card = Assert.Single(restored.GetNameCardList());
                Assert.Equal("大阪物産", card.CompanyName);
                Assert.Equal("高橋", card.Name);
            }
        }

        /// <summary>A6: DNH10データの取り込みで名刺データ（NC）のフォルダを選ぶと、キャッツアイの名刺ファイル・しおり・パスワードのフォルダを読み、カラカルのストックへ取り込む</summary>
        [Fact]
        public void ImportCatseyeFolderIntoStock()
        {
            string dir = TestUtil.NewTempDir();
            string folder = Path.Combine(dir, "DNH10");
            Directory.CreateDirectory(folder);
            var bookmark = new CatseyeBookmarkData { Name = "取引先" };
            using (var writer = new CatseyeBookmarkFileWriter(Path.Combine(folder, "bookmark.nc"))) writer.WriteAll(new List<CatseyeBookmarkData> { bookmark });
            using (var writer = new CatseyeMyListFileWriter(Path.Combine(folder, "mylist.nc"))) writer.WriteAll(new List<CatseyeMyListData>());
            using (var writer = new CatseyePasswordFileWriter(Path.Combine(folder, "PITREC_password.nc"))) writer.Write(new CatseyeSerialPasswordData { SerialNumber = "N10A9999999" });
            var data = new CatseyeNameCardData { SerialNumber = "N10A9999999", MemoNumber = 1, Name = "高橋", CompanyName = "大阪物産" };
            data.Bookmark.Add(bookmark);
            using (var writer = new CatseyeNameCardFileWriter(Path.Combine(folder, "0001_N10A9999999.nc")))
            using (Image front = new Bitmap(800, 480))
            {
                writer.CreateFile(data, front, null);
            }

            var seen = new List<string>();
            using (NameCardDatabaseModel to = NameCardDatabaseModel.Initialize(NewStock(dir, DeviceIds.Caracal, "C4")))
            using (ImportExportTests.Drive(seen,
                f => { TestUtil.Field<RadioButton>(f, "ncRadioButton").Checked = true; TestUtil.Field<Button>(f, "okButton").PerformClick(); },
                f => { TestUtil.Field<FolderBrowserDialog>(f, "owner").SelectedPath = folder; f.DialogResult = DialogResult.OK; }))
            {
                to.CreateDatabase();
                Assert.Equal(ProcessResult.Success, new ImportController(null).ImportCatseyeData(to));
                Assert.Equal(new[] { "SelectCatseyeNcOrPbuPopup", "DialogForm" }, seen);
                NameCardData read = Assert.Single(to.GetNameCardList());
                Assert.Equal("高橋", read.Name);
                Assert.Equal("取引先", Assert.Single(read.BookmarkList).GroupName);
            }
        }
    }
}
