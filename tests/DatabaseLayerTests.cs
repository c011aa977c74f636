using System.Drawing;
using System.IO;
using System.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Backup;
using LansaNo.Briterel.Common.Util;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>データベース層：システムデータベースとバックアップファイル</summary>
    public class DatabaseLayerTests
    {
        /// <summary>A2: ライブラリとストックを作り、読み、消す（システムデータベース）</summary>
        [Fact]
        public void LibraryWithStockInSystemDatabase()
        {
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            model.Initialize();
            string dir = TestUtil.NewTempDir();
            // Max display order + 1 places the new library after any libraries left by earlier
            // tests.
            var library = new LibraryManagementData { LibraryId = GuidFactory.CreateNewId(), LibraryName = "テスト", Path = dir, DisplayOrder = model.GetLibraryMaxDisplayOrder() + 1 };
            model.InsertLibraryManagementData(library);
            var stock = new StockManagementData { StockId = GuidFactory.CreateNewId(), StockName = "名刺", LibraryId = library.LibraryId, DeviceId = (int)DeviceIds.Caracal, SerialNumber = "S1", DisplayOrder = 1 };
            model.InsertStockManagementData(stock);

            Assert.Equal(library.LibraryId, model.SelectByLibraryPath(dir).LibraryId);
            Assert.Single(model.SelectAllStock(library.LibraryId));
            Assert.Equal(dir, model.SelectByStockName("名刺", library.LibraryId).Path);

            // Stocks are deleted before their library, inside one transaction.
            model.Begin();
            model.DeleteStockDataByLibraryId(library.LibraryId);
            model.DeleteLibraryManagementData(library);
            model.Commit();
            Assert.Null(model.SelectLibraryData(library.LibraryId));
            Assert.Empty(model.SelectAllStock(library.LibraryId));
        }

        /// <summary>A9: 機器を登録し、読み、更新し、消す</summary>
        [Fact]
        public void RegisteredDevice()
        {
            SystemDatabaseModel model = SystemDatabaseModel.Instance;
            model.Initialize();
            var device = new DeviceManagementData { SerialNumber = GuidFactory.CreateNewId(), DeviceId = (int)DeviceIds.Caracal, DeviceName = "受付" };
            model.InsertDeviceManagementData(device);
            device.DeviceName = "会議室";
            model.UpdateDeviceManagementData(device);

            Assert.Equal("会議室", model.GetDeviceManagement(device.SerialNumber).DeviceName);
            model.DeleteDeviceData(device);
            Assert.Null(model.GetDeviceManagement(device.SerialNumber));
        }

        /// <summary>A8: ボックスのデータベースを NPBU バックアップに分割して入れ、読み戻す</summary>
        [Fact]
        public void NpbuBackupHoldsBoxDatabase()
        {
            string dir = TestUtil.NewTempDir();
            string boxDb = Path.Combine(dir, "S2_1_DB1.db");
            // Disposing the dao closes the file before its bytes are read below.
            using (var dao = new Catseye2DBSetDao(boxDb, "main"))
            {
                dao.Open();
                dao.CreateTable();
                dao.Insert(new Catseye2DBSetData { SerialNumber = "S2", HashId = "H" });
            }
            byte[] bytes = File.ReadAllBytes(boxDb);

            using (var backup = new NpbuBackupDatabaseModel(Path.Combine(dir, "b.npbu")))
            {
                backup.Begin();
                backup.CreateDatabase("S2");
                // The stored password is the MD5 of serial + pass, here of "S21234", so
                // Auth("1234") matches and Auth("0000") does not.
                var main = new Catseye2BackupMainData { PasswordMark = 1, Password = EncoderUtil.Md5Encorder("S2" + "1234"), BackupName = "定期", CardCount = 3 };
                backup.InsertBackupMain(main);
                backup.InsertBackupSub(new Catseye2BackupSubData { BackupId = main.BackupId, BoxId = 1, BoxName = "ボックス１", CardCount = 3 });
                // The whole box file is stored as file 1, part 1, and ReadFileData(id, 1, 1, 1)
                // reads that same part back.
                backup.InsertBackupFile(new Catseye2BackupFileData { BackupId = main.BackupId, BoxId = 1, FileNumber = 1, PartNumber = 1, FileData = bytes });
                backup.Commit();
            }

            // A new model is opened, so every value checked here comes from the file rather than
            // from memory.
            using (var backup = new NpbuBackupDatabaseModel(Path.Combine(dir, "b.npbu")))
            {
                Assert.Equal("S2", backup.SerialNumber);
                Assert.True(backup.PasswordCheck);
                Assert.False(backup.Auth("0000"));
                Assert.True(backup.Auth("1234"));
                Assert.Equal("ボックス１", backup.ReadOne().SubList[0].BoxName);
                Assert.Equal(bytes, backup.ReadFileData(backup.ReadOne().BackupId, 1, 1, 1).FileData);
            }
        }

        /// <summary>A6/A8: テストで作ったキャッツアイのバックアップ（PBU）を読む</summary>
        [Fact]
        public void ReadsCatseyePbuBackup()
        {
            var sjis = Encoding.GetEncoding("Shift_JIS");
            var file = new MemoryStream();
            var w = new BinaryWriter(file);
            // The layout is 50 bytes, a 17-byte pass, a 20-byte mark and 181 bytes: 268 bytes
            // before the ints, where 1000 is read as ByteSize.
            w.Write(new byte[50]);
            w.Write(Fixed(sjis.GetBytes("4321"), 17));
            w.Write(Fixed(sjis.GetBytes("PBU"), 20));
            w.Write(new byte[181]);
            w.Write(1000); w.Write(500); w.Write(2);
            // These two ints are the sizes expected in SizeList.
            w.Write(300); w.Write(200);
            // Each list block is 6000 bytes: 50 + 5950 here, and 50 + 50 + 5900 for the two
            // bookmarks below.
            w.Write(Fixed(sjis.GetBytes("取引先"), 50)); w.Write(new byte[5950]);
            w.Write(Fixed(sjis.GetBytes("重要"), 50)); w.Write(Fixed(sjis.GetBytes("至急"), 50)); w.Write(new byte[5900]);
            string path = Path.Combine(TestUtil.NewTempDir(), "old.pbu");
            File.WriteAllBytes(path, file.ToArray());

            using (var backup = new PbuBackupDatabaseModel(path))
            {
                Assert.Equal(DeviceIds.Catseye, backup.DeviceId);
                Assert.True(backup.PasswordCheck);
                Assert.False(backup.Auth("1234"));
                Assert.True(backup.Auth("4321"));
                Assert.Equal(1000, backup.ByteSize);
                Assert.Equal(new[] { 300, 200 }, backup.BackupData.SizeList);
                Assert.Equal("取引先", backup.BackupData.MyList[0].Name);
                // The bookmarks are expected in the reverse of the order they were written.
                Assert.Equal(new[] { "至急", "重要" }, backup.BackupData.Bookmark.ConvertAll(b => b.Name));
            }
        }

        /// <summary>A8: バックアップでないファイルのヘッダーは読み終わる（復元はそこでエラーになる）</summary>
        [Fact]
        public void ReadingFileThatIsNotBackupEnds()
        {
            string path = Path.Combine(TestUtil.NewTempDir(), "not.bbnc");
            // The file holds 300 'x' bytes and is not a backup. Reading its header must still end,
            // with fewer than 100 offsets.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(new string('x', 300)));
            using (var backup = new BbncBackupDatabaseModel(path))
            {
                Assert.True(backup.ReadHeader().Offset.Count < 100);
            }
        }

        /// <summary>A6: キャッツアイの名刺ファイルの画像（赤と青を入れ替えたRGB565）を書いて読み戻す</summary>
        [Fact]
        public void CatseyeNameCardFileKeepsImageColours()
        {
            string path = Path.Combine(TestUtil.NewTempDir(), "0001_N10A9999999.nc");
            using (var front = new Bitmap(800, 480))
            using (var writer = new CatseyeNameCardFileWriter(path))
            {
                // The card is filled with pure red. If red and blue were swapped only one way, the
                // pixel would read back blue.
                using (Graphics g = Graphics.FromImage(front)) g.Clear(Color.Red);
                writer.CreateFile(new CatseyeNameCardData { SerialNumber = "N10A9999999", MemoNumber = 1, Name = "高橋" }, front, null);
            }
            using (var reader = new CatseyeNameCardFileReader(path))
            {
                Assert.Equal("高橋", reader.Read().Name);
                Color c = ((Bitmap)reader.ReadFrontImage()).GetPixel(400, 240);
                // The margins allow for RGB565 losing low bits. Red 255 is stored as 31 in 5 bits
                // and comes back as 248 or 255.
                Assert.True(c.R > 240 && c.G < 10 && c.B < 10, c.ToString());
            }
        }

        /// <summary>
        /// The result is zero-padded to length. Array.Copy throws if bytes is longer than length.
        /// </summary>
        private static byte[] Fixed(byte[] bytes, int length)
        {
            byte[] result = new byte[length];
            System.Array.Copy(bytes, result, bytes.Length);
            return result;
        }
    }
}
