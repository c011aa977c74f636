using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Huffman;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>ユーティリティの規則（A6 取り込み・A8 バックアップ・A9 機器の各ジョブが使う）</summary>
    public class UtilityTests
    {
        [Fact]
        public void HuffmanDecompressesCatseyeData()
        {
            // 符号長: 'A'=1, 'B'=2, 終端(256)=2 → 正規符号 A=1, B=01, 終端=00
            byte[] data = new byte[258];
            // The first 257 bytes are code lengths indexed by symbol, with 0 meaning unused and
            // 256 as the end marker. The compressed bits start at index 257.
            data['A'] = 1;
            data['B'] = 2;
            data[256] = 2;
            data[257] = 0xD0; // 1 1 01 00 = "AAB" + 終端
            Assert.Equal("AAB", Encoding.ASCII.GetString(new HuffmanDecompressModel().Execute(data)));
        }

        [Fact]
        public void TiffDecoderReadsOldJpegTiff()
        {
            string path = Path.Combine(TestUtil.NewTempDir(), "card.tif");
            using (Bitmap bmp = new Bitmap(32, 16))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Red);
                    g.FillRectangle(Brushes.Blue, 16, 0, 16, 16);
                }
                MemoryStream jpeg = new MemoryStream();
                bmp.Save(jpeg, ImageFormat.Jpeg);
                File.WriteAllBytes(path, JpegToTiff(jpeg.ToArray(), 32, 16));
            }
            using (var tiff = new LansaNo.Briterel.Common.Util.Tiff.Tiff(path))
            using (Bitmap image = (Bitmap)tiff.ToImage())
            {
                Assert.Equal(new Size(32, 16), image.Size);
                // The left half is red and the right half blue. Points are sampled away from the
                // edge at x = 16, and the thresholds are loose because JPEG is lossy.
                Assert.True(image.GetPixel(4, 8).R > 200 && image.GetPixel(4, 8).B < 60);
                Assert.True(image.GetPixel(28, 8).B > 200 && image.GetPixel(28, 8).R < 60);
            }
        }

        /// <summary>JPEG を、表と圧縮データをタグに分けた旧形式 JPEG の TIFF（リトルエンディアン）にする</summary>
        private static byte[] JpegToTiff(byte[] jpeg, int width, int height)
        {
            // The DHT class is the high nibble of a table's first byte: 0 for DC and 1 for AC, so
            // 1 + class picks the list.
            var tables = new List<byte[]>[] { new List<byte[]>(), new List<byte[]>(), new List<byte[]>() }; // DQT, DHT DC, DHT AC
            // Parsing starts after the 2-byte SOI marker. 0x22 is the sampling value used if no
            // SOF0 segment is found.
            int pos = 2, sampling = 0x22;
            byte[] scan = null;
            while (scan == null)
            {
                // A segment is FF, the marker, then a big-endian length that counts itself but not
                // the marker, so the next segment starts at pos + 2 + length.
                int marker = jpeg[pos + 1], length = jpeg[pos + 2] * 256 + jpeg[pos + 3], end = pos + 2 + length;
                for (int p = pos + 4; p < end && (marker == 0xDB || marker == 0xC4); )
                {
                    // The table id byte is skipped, and DQT is taken as 64 one-byte entries. A DHT
                    // table is 16 counts plus that many symbols, so counts summing to 12 give a
                    // size of 28 and a step of 29.
                    int size = marker == 0xDB ? 64 : 16;
                    if (marker == 0xC4) for (int i = 0; i < 16; i++) size += jpeg[p + 1 + i];
                    tables[marker == 0xDB ? 0 : 1 + (jpeg[p] >> 4)].Add(Slice(jpeg, p + 1, size));
                    p += 1 + size;
                }
                // In SOF0, pos + 9 holds the component count, pos + 10 the first component id and
                // pos + 11 its sampling byte.
                if (marker == 0xC0) sampling = jpeg[pos + 11];
                // The compressed data runs from the end of the SOS header to just before the
                // 2-byte EOI marker; parsing stops at SOS.
                if (marker == 0xDA) scan = Slice(jpeg, end, jpeg.Length - 2 - end);
                pos = end;
            }
            var body = new MemoryStream();
            // put appends bytes to the body and returns their file offset; the body starts after
            // the 8-byte header.
            Func<byte[], int> put = bytes => { int at = 8 + (int)body.Length; body.Write(bytes, 0, bytes.Length); return at; };
            Func<List<byte[]>, byte[]> offsets = list => { var o = new List<byte>(); foreach (var t in list) o.AddRange(BitConverter.GetBytes(put(t))); return o.ToArray(); };
            // The resolution is the rational 72/1.
            int scanAt = put(scan), resolution = put(new byte[] { 72, 0, 0, 0, 1, 0, 0, 0 });
            byte[] q = offsets(tables[0]), dc = offsets(tables[1]), ac = offsets(tables[2]);
            // Each entry is tag, type, count and value, with types 3 SHORT, 4 LONG and 5 RATIONAL.
            // Tags must stay in ascending order. The sampling value packs horizontal in the low 16
            // bits and vertical in the high 16 bits, so 0x22 becomes 2 and 2.
            var entries = new List<int[]>
            {
                new[] { 256, 3, 1, width }, new[] { 257, 3, 1, height }, new[] { 259, 3, 1, 6 }, new[] { 262, 3, 1, 6 },
                new[] { 273, 4, 1, scanAt }, new[] { 279, 4, 1, scan.Length }, new[] { 282, 5, 1, resolution },
                new[] { 283, 5, 1, resolution }, new[] { 296, 3, 1, 2 }, new[] { 519, 4, 2, put(q) },
                new[] { 520, 4, 2, put(dc) }, new[] { 521, 4, 2, put(ac) }, new[] { 530, 3, 2, (sampling >> 4) | ((sampling & 15) << 16) },
            };
            var tiff = new BinaryWriter(new MemoryStream());
            tiff.Write(Encoding.ASCII.GetBytes("II"));
            tiff.Write((short)42);
            // The single IFD follows right after the body.
            tiff.Write(8 + (int)body.Length);
            tiff.Write(body.ToArray());
            // Each entry is 12 bytes. The value is always written as a 4-byte int; in
            // little-endian a SHORT value then sits in the first two bytes, where TIFF expects it.
            tiff.Write((short)entries.Count);
            foreach (int[] e in entries)
            {
                tiff.Write((short)e[0]);
                tiff.Write((short)e[1]);
                tiff.Write(e[2]);
                tiff.Write(e[3]);
            }
            // A next-IFD offset of 0 means there is only one image.
            tiff.Write(0);
            return ((MemoryStream)tiff.BaseStream).ToArray();
        }

        private static byte[] Slice(byte[] bytes, int start, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(bytes, start, result, 0, length);
            return result;
        }

        private class SleepingThread : BaseThread
        {
            protected override void MainLoop()
            {
                while (running) System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ThreadManagerStopsSleepingThreads()
        {
            var thread = new SleepingThread();
            thread.Start();
            System.Threading.Thread.Sleep(200);
            // The 200 ms wait lets the loop get inside Thread.Sleep, so the thread state is
            // WaitSleepJoin.
            Assert.Equal(System.Threading.ThreadState.WaitSleepJoin, thread.ThreadState);
            ThreadManager.StopAll();
            // StopAll must wait for the thread to end, not only signal it.
            Assert.Equal(System.Threading.ThreadState.Stopped, thread.ThreadState);
        }

        /// <summary>D1: スレッドの停止は、眠っている（Running でない）スレッドも終わるまで待つ（再び Start しても 2 つ目のループが動かない）</summary>
        [Fact]
        public void StopWaitsForTheSleepingThreadToEnd()
        {
            var thread = new SleepingThread();
            thread.Start();
            System.Threading.Thread.Sleep(200);
            // The worker is read from the private field before Stop, so the check concerns the
            // thread that was actually running.
            var worker = TestUtil.Field<System.Threading.Thread>(thread, "thread");
            thread.Stop();
            Assert.False(worker.IsAlive);
        }

        /// <summary>A2: ストック名の変更で上書きを選ぶと、同じ名前の中身のあるフォルダを消して名前を変える</summary>
        [Fact]
        public void RenameDirectoryOverwritesFolderThatHoldsFiles()
        {
            string dir = TestUtil.NewTempDir();
            Directory.CreateDirectory(Path.Combine(dir, "A"));
            File.WriteAllText(Path.Combine(dir, "A", "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(dir, "B"));
            File.WriteAllText(Path.Combine(dir, "B", "b.txt"), "b");
            // With overwrite, the existing B is replaced, not merged, so b.txt is gone.
            Assert.True(FileUtil.RenameDirectory(Path.Combine(dir, "A"), "B", true));
            Assert.True(File.Exists(Path.Combine(dir, "B", "a.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "B", "b.txt")));
        }

        /// <summary>A9: MQ10 のヘッダーに書いたシリアル番号（GUID）は、読むと同じ文字列に戻る</summary>
        [Fact]
        public void GuidBytesAndGuidStringRoundTrip()
        {
            string id = GuidFactory.CreateNewId();
            Assert.Equal(id, GuidFactory.GuidString(GuidFactory.GuidBytes(id)));
        }

        /// <summary>A6/A8: キャッツアイの特殊文字の変換は、半角文字の後ろでも 2 バイト文字の区切りに合わせる</summary>
        [Fact]
        public void CatseyeSpecialCharsAfterHalfWidthCharacters()
        {
            byte[] text = Encoding.GetEncoding("Shift_JIS").GetBytes("1ｇア");
            // After the single-byte "1", the next two bytes form one character; converting from
            // the wrong offset would treat a trail byte as a lead byte. Text with no special
            // characters must come back unchanged.
            Assert.Equal(text, CatseyeSpecialCharConverter.FromShiftJIS((byte[])text.Clone()));
            // The single byte 0x31 is kept, the following pair is mapped as one character, and the
            // zero padding is left as it is.
            Assert.Equal(new byte[] { 0x31, 0x87, 0x83, 0, 0 }, CatseyeSpecialCharConverter.ToShiftJIS(new byte[] { 0x31, 0x81, 0xD0, 0, 0 }));
        }

        [Fact]
        public void CatseyePasswordHashIsMd5OfSerialAndPassword()
        {
            // パスワードなしの機器はシリアル番号だけのハッシュを持つ
            Assert.Equal("6285c445e711fc47b8c366b2a9acac40", EncoderUtil.Md5Encorder("N11A0000001"));
            Assert.Equal("1c16efd84628cdd3576d454a802d804f", EncoderUtil.Md5Encorder("N11A0000001" + "パス"));
        }

        [Fact]
        public void CipherStoresCardEncryptedAndLeavesCallerCopyPlain()
        {
            var cipher = new DBCipher("N11A0000001");
            var card = new NameCardData { CompanyName = "株式会社テスト", Memo = "" };
            // Encrypting returns another object; the caller's card must keep its plain text.
            NameCardData stored = cipher.EncryptNameCardData(card);
            Assert.NotEqual("株式会社テスト", stored.CompanyName);
            Assert.Equal("株式会社テスト", card.CompanyName);
            // A new cipher with the same serial decrypts, so nothing but the serial is carried
            // over from the encrypting instance.
            Assert.Equal("株式会社テスト", new DBCipher("N11A0000001").DecryptNameCardData(stored).CompanyName);
            byte[] image = { 0xFF, 0xD8, 1, 2 };
            Assert.Equal(image, cipher.DecryptImage(cipher.EncryptImage(image)));
        }

        [Fact]
        public void Catseye2FileNamesOfBoxesAndBackups()
        {
            string db = Catseye2FileNameUtility.GetNameCardFileName("N11A0000001", 3);
            Assert.Equal("N11A0000001_3_DB1.db", db);
            Assert.Equal("N11A0000001", Catseye2FileNameUtility.GetSerialNumberFromNameCardFileName(Path.Combine("root", db)));
            Assert.Equal(3, Catseye2FileNameUtility.GetBoxIdFromNameCardFileName(Path.Combine("root", db)));
            // A name that lacks the serial and box parts gives null rather than 0.
            Assert.Null(Catseye2FileNameUtility.GetBoxIdFromNameCardFileName("budb.db"));
            // バックアップはシリアル番号の代わりに「budb_{バックアップID}」を使う
            Assert.Equal("budb_7_3_DB2.db", Catseye2FileNameUtility.GetNameCardFileName2("budb_7", 3));
            Assert.Equal("budb_7_3_DB2.db", Catseye2FileNameUtility.GetBackupFileName2("budb_7_3"));
            Assert.Equal("7", Catseye2FileNameUtility.GetBackupIdFromBackupFileName("budb_7_3_DB2.db"));
            Assert.Equal(Path.Combine("root", "budb", "budb.db"), Catseye2FileNameUtility.GetBackupFilePath("root"));
        }

        [Fact]
        public void StringUtilityConversions()
        {
            Assert.Equal("ＡＢ　１ガパ", StringUtility.ConvertToFullWidth("AB 1ｶﾞﾊﾟ"));
            Assert.Equal("03-1234 a", StringUtility.ConvertToHalfWidth("０３－１２３４　ａ"));
            // Voicing marks and small kana are removed and katakana becomes hiragana.
            Assert.Equal("かつこう", StringUtility.ConvertToSeion("ガッコウ"));
            // ConvertToConsonant drops only the voicing of the first character, while
            // ConvertToKanaIndex reduces it to the head of its row.
            Assert.Equal("き", StringUtility.ConvertToConsonant("ギンコウ"));
            Assert.Equal("か", StringUtility.ConvertToKanaIndex("ギンコウ"));
            Assert.Equal("A", StringUtility.ConvertToConsonant2("ａｂｃ"));
            // A first character that is not kana falls into "他".
            Assert.Equal("他", StringUtility.ConvertToConsonant("123"));
            // "a" counts 1 byte and "あ" counts 2, giving 3.
            Assert.Equal(3, StringUtility.ByteCount("aあ"));
            // "あい" is 4 bytes; adding "う" would make 6, so the cut stops before it and never
            // splits a character.
            Assert.Equal("あい", StringUtility.SubstringByBytes("あいう", 5));
            Assert.Equal("Ａ？", StringUtility.ReplaceAcceptTextOnly("Ａ①", '？'));
            Assert.False(StringUtility.IsAcceptTextKana("ｶﾅ"));
            Assert.True(StringUtility.IsAcceptTextAllKana("ｶﾅ カナ"));
            Assert.Equal("2024/01/02 03:04:05", "20240102030405".ChangeFormat("yyyy/MM/dd HH:mm:ss"));
            // Text that is not a valid date gives an empty string rather than an exception.
            Assert.Equal("", "####/##/##".ChangeFormat("yyyyMMdd"));
        }
    }
}
