/*
 * Writes and reads a single-file backup. The file holds a fixed header, then a table of 4-byte
 * entry offsets, then one entry per folder or file: a zero-terminated UTF-8 path, a 4-byte size
 * and the file bytes. Writing runs BeginWrite to collect paths and sizes, WriterHeader to write
 * the header and a zeroed offset table, repeated WriteData calls that stream data and patch each
 * entry's offset and size, and EndWrite to flush and close. Reading opens the file on first use;
 * ReadHeader parses the header, the properties cache it in headerData, and ReadData positions the
 * shared reader at one entry. All numbers are little-endian.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Backup
{
    /// <summary>
    /// 名刺データバックアップ管理（BBNC形式）クラス
    /// </summary>
    public class BbncBackupDatabaseModel : BackupDatabaseModel
    {
        /// <summary>
        /// Every string written and read uses this encoding, so paths and header text round-trip
        /// only if both sides use it.
        /// </summary>
        private Encoding encoding = Encoding.UTF8;

        private string filePath;

        /// <summary>
        /// Writer over the backup file; while it is non-null a write is in progress, and Dispose
        /// treats that as unfinished and deletes the file.
        /// </summary>
        private BinaryWriter fileWriter = null;

        private BinaryReader fileReader = null;

        /// <summary>
        /// Paths to back up; index 0 is the target itself, and its parent folder is the base for
        /// the stored entry paths.
        /// </summary>
        private List<string> targetPathList;

        /// <summary>
        /// Kept parallel to targetPathList: 0 for a folder, the byte length for a file.
        /// </summary>
        private List<long> targetSizeList;

        /// <summary>
        /// Entry currently being written; it selects both the offset-table slot and the size-field
        /// position.
        /// </summary>
        private int targetIndex;

        /// <summary>
        /// Open source file for the current entry; it is null between entries, which is how
        /// WriteData knows to start a new entry.
        /// </summary>
        private BinaryReader targetFileStream;

        /// <summary>
        /// Stream position of each entry's 4-byte size field, added once per entry including
        /// folders, so it stays in step with targetIndex.
        /// </summary>
        private List<long> entrySizeOffsetList;

        /// <summary>
        /// Header parsed by ReadHeader on first use by a property and reused after that.
        /// </summary>
        BbncBackupHeaderData headerData;

        /// <summary>
        /// Bytes copied so far for the current file; written into its size field at end of file,
        /// then reset.
        /// </summary>
        private long writeLength;

        /// <summary>
        /// BBNC形式の管理クラスを１対１で結ぶコンストラクタ
        /// </summary>
        /// <param name="FilePath">バックアップファイルパス</param>
        public BbncBackupDatabaseModel(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// 書き込み開始処理
        /// </summary>
        /// <param name="targetPath">書き込み対象フォルダ</param>
        /// <returns>（バックアップ対象）ファイルの合計ファイルサイズ</returns>
        public long BeginWrite(string targetPath, DeviceIds deviceId)
        {
            // The writer is created only once, and FileMode.Create empties an existing backup
            // file.
            if (fileWriter == null)
            {
                this.fileWriter = new BinaryWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write));
            }
            this.targetPathList = new List<string>();
            if (Directory.Exists(targetPath))
            {
                this.targetPathList.Add(targetPath);
                // The folder itself becomes the first entry, followed by its contents as listed by
                // FileUtil.GetFileSystemEntries.
                this.targetPathList.AddRange(FileUtil.GetFileSystemEntries(targetPath));

                // オシロットが登録情報フォルダのバックアップを行うときは
                // image.datをバックアップ対象から除外する
                if (deviceId == DeviceIds.Coyote)
                {
                    // Stepping i back after RemoveAt keeps the element that slid into slot i from
                    // being skipped. The match on IMAGE.DAT uses ToUpper, so case is ignored, and
                    // names starting with a dot are dropped too.
                    for (int i = 0; i < this.targetPathList.Count; i++)
                    {
                        string fileName = Path.GetFileName(this.targetPathList[i]);
                        if (!string.IsNullOrEmpty(fileName) && fileName.ToUpper() == "IMAGE.DAT")
                        {
                            this.targetPathList.RemoveAt(i);
                            i--;
                        }
                        else if (!string.IsNullOrEmpty(fileName) && fileName.StartsWith("."))
                        {
                            this.targetPathList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            else if (File.Exists(targetPath))
            {
                this.targetPathList.Add(targetPath);
            }
            else
            {
                // A path that is neither a folder nor a file stops the backup here.
                throw new FileNotFoundException("バックアップ対象ファイルが存在しません。", targetPath);
            }

            long sumSize = 0;
            this.targetSizeList = new List<long>();
            // Example: a folder holding a.jpg of 100 bytes and b.jpg of 50 bytes gives sizes [0,
            // 100, 50] and a return of 150.
            foreach (string p in this.targetPathList)
            {
                if (Directory.Exists(p))
                {
                    this.targetSizeList.Add(0);
                }
                if (File.Exists(p))
                {
                    FileInfo info = new FileInfo(p);
                    long fileSize = info.Length;
                    this.targetSizeList.Add(fileSize);
                    sumSize += fileSize;
                }
            }
            // Reset on each write so entry positions and the byte count start fresh.
            this.entrySizeOffsetList = new List<long>();

            this.writeLength = 0;
            return sumSize;
        }

        /// <summary>
        /// BBN(C)形式のファイルを描くヘッダ
        /// </summary>
        /// <param name="partNumber">型番</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="password">パスワード</param>
        /// <param name="nameCardCount">名刺枚数</param>
        public void WriterHeader(string partNumber, string serialNumber, string password, int nameCardCount)
        {
            // The total is summed again from targetSizeList, so it equals the value BeginWrite
            // returned; BeginWrite must have run first.
            long sumSize = 0;
            foreach (long item in this.targetSizeList)
            {
                sumSize += item;
            }

            // ファイルのヘッダ情報を作成
            this.fileWriter.Seek(0, SeekOrigin.Begin);
            // The fixed header is 32 + 16 + 64 + 32 + 16 + 4 + 4 + 8 = 176 bytes; WriteString pads
            // each field with zeros or cuts it to its width.
            WriteString("KJ NameCard Backup File Format\r\n", 32);
            WriteString(partNumber, 16);
            WriteString(serialNumber, 64);
            // Only the EncoderUtil.Md5Encorder result of serial number plus password is stored;
            // Auth and PasswordCheck recompute it the same way.
            password = EncoderUtil.Md5Encorder(serialNumber + password);
            WriteString(password, 32);
            WriteString(DateUtil.NowString, 16);
            WriteNumber(nameCardCount, 4);
            WriteNumber(this.targetPathList.Count, 4);
            WriteNumber(sumSize, 8);
            // Reserves one zeroed 4-byte offset slot per entry right after the header, and
            // WriteData fills each slot when it starts that entry. Example: 3 entries take bytes
            // 176 to 187.
            WriteNumber(0, 4 * this.targetPathList.Count);
        }

        /// <summary>
        /// 現在のターゲットファイル名を取得する
        /// </summary>
        /// <returns>ターゲットファイル名</returns>
        public string GetCurrentTargetFileName()
        {
            // Once WriteData has finished every entry, this returns an empty string.
            if (this.targetIndex < this.targetPathList.Count)
            {
                return Path.GetFileName(this.targetPathList[this.targetIndex]);
            }
            return string.Empty;
        }

        /// <summary>
        /// 現在のターゲットファイルへのデータ書き込み
        /// </summary>
        /// <param name="writeSize">書き込みサイズ</param>
        /// <returns>書き込んだファイルのバイト数</returns>
        public int WriteData(int writeSize)
        {
            // Copies up to writeSize bytes of source data, moving across entries as files end. A
            // return below writeSize means every entry has been written, so callers loop until
            // then. Path and size bytes are not counted in the return.
            int ret = 0;
            while (ret < writeSize)
            {
                if (this.targetIndex >= this.targetPathList.Count)
                {
                    break;
                }

                string targetFilePath = this.targetPathList[this.targetIndex];
                // Starting a new entry: its offset is the current end of the backup file, stored
                // into slot 176 + 4 × targetIndex (index 2 gives byte 184); the writer then
                // returns to the end to append.
                if (targetFileStream == null)
                {
                    long writeOffset = fileWriter.Seek(0, SeekOrigin.End);
                    fileWriter.Seek(32 + 16 + 64 + 32 + 16 + 4 + 4 + 8 + (4 * targetIndex), SeekOrigin.Begin);
                    WriteNumber(writeOffset, 4);
                    fileWriter.Seek(0, SeekOrigin.End);

                    // Stored paths are relative to the parent of the first target. Example: target
                    // C:\data\card gives card/ for the folder and card/a.jpg for
                    // C:\data\card\a.jpg.
                    string rootPath = Path.GetDirectoryName(this.targetPathList[0]);
                    string targetFilePathWord = FormatFilePath(rootPath, targetFilePath);
                    // A drive root has no parent, so the backup file's name without its extension
                    // becomes the top folder: with backup file D:\save.bak and target C:\, the
                    // root entry is save/.
                    if (rootPath == null)
                    {
                        if (targetFilePathWord == "/")
                        {
                            targetFilePathWord = Path.GetFileNameWithoutExtension(this.filePath) + "/";
                        }
                        else
                        {
                            targetFilePathWord = Path.GetFileNameWithoutExtension(this.filePath) + "/" + targetFilePathWord;
                        }
                    }
                    // Writing one byte more than the encoded length leaves a single zero
                    // terminator, which ReadString(reader) stops on.
                    WriteString(targetFilePathWord, encoding.GetByteCount(targetFilePathWord) + 1);
                    // Records where this entry's size field sits, then writes 0 as a placeholder;
                    // folders keep that 0.
                    this.entrySizeOffsetList.Add(fileWriter.Seek(0, SeekOrigin.Current));
                    WriteNumber(0, 4);

                    // Folders carry no data, so the loop goes straight on to the next entry.
                    if (Directory.Exists(targetFilePath))
                    {
                        this.targetIndex++;
                        continue;
                    }

                    // FileShare.ReadWrite lets the source be opened even while another process has
                    // it open for writing.
                    this.targetFileStream = new BinaryReader(new FileStream(targetFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                }

                // 指定バイト数分データを書き込む
                byte[] buffer = new byte[writeSize - ret];
                // Reads at most the bytes still owed to this call, so one call never returns more
                // than writeSize.
                int readSize = this.targetFileStream.Read(buffer, 0, buffer.Length);
                if (readSize > 0)
                {
                    this.fileWriter.Write(buffer, 0, readSize);
                    this.writeLength += readSize;
                }
                else
                {
                    // A zero-byte read marks the end of the source. The size field is patched with
                    // the byte count in 4 bytes, and the next entry starts. The writer is left
                    // mid-file here, and the next new entry seeks back to the end before it
                    // appends.
                    this.fileWriter.BaseStream.Seek(this.entrySizeOffsetList[this.targetIndex], SeekOrigin.Begin);
                    WriteNumber(writeLength, 4);
                    writeLength = 0;

                    this.targetFileStream.Close();
                    this.targetFileStream.Dispose();
                    this.targetFileStream = null;
                    this.targetIndex++;
                }
                ret += readSize;
            }
            return ret;
        }

        /// <summary>
        /// 書き込みを終了する
        /// </summary>
        public void EndWrite()
        {
            // Closing the writer and setting it to null marks the backup as complete, so a later
            // Dispose keeps the file.
            if (this.targetFileStream != null)
            {
                this.targetFileStream.Close();
                this.targetFileStream.Dispose();
                this.targetFileStream = null;
            }

            if (this.fileWriter != null)
            {
                this.fileWriter.Flush();
                this.fileWriter.Close();
                this.fileWriter.Dispose();
                this.fileWriter = null;
            }
        }

        /// <summary>
        /// 書き込んだ内容をファイルパスから作成する
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string FormatFilePath(string rootPath, string filePath)
        {
            // Cuts the base folder and its separator off the front, adds a trailing slash for
            // folders, and turns backslashes into slashes. With no base folder, only the drive
            // root such as C:\ is cut.
            string str = filePath;
            int startIndex = rootPath == null ? Path.GetPathRoot(filePath).Length : rootPath.Length + 1;
            str = str.Substring(startIndex);
            if (Directory.Exists(filePath))
            {
                str += "/";
            }
            return str.Replace('\\', '/');
        }

        /// <summary>
        /// 文字列をファイルへ書き込む
        /// </summary>
        protected void WriteString(string str, int length)
        {
            // Writes a fixed-width field: bytes past length are cut off, and shorter text is
            // padded with zeros. Example: "DA-1" in 16 bytes is 4 bytes of text followed by 12
            // zeros.
            byte[] bytes = encoding.GetBytes(str);
            int size = bytes.Length;
            if (size > length)
            {
                size = length;
            }
            this.fileWriter.Write(bytes, 0, size);
            if (size < length)
            {
                bytes = new byte[length - size];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = 0;
                }
                this.fileWriter.Write(bytes);
            }
        }

        /// <summary>
        /// 数値をファイルへ書き込む
        /// </summary>
        protected void WriteNumber(long value, int length)
        {
            int i;
            // Writes the value little-endian in exactly length bytes and drops any higher bytes.
            // Example: 0x1234 in 4 bytes is 34 12 00 00.
            byte[] bytes = new byte[length];
            for (i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(value & 0xff);
                value /= 0x100;
            }
            this.fileWriter.Write(bytes);
        }

        #region 名刺バックアップファイルの情報読み込み

        /// <summary>
        /// Like the other header properties, this parses the header on first access, which opens
        /// the reader and leaves it open until EndRead or Dispose.
        /// </summary>
        public string PartNumber
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                return headerData.PartNumber;
            }
        }

        public string SerialNumber
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                return headerData.SerialNumber;
            }
        }

        public string CreateTime
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                return headerData.CreateTime;
            }
        }

        /// <summary>
        /// Offset-table values, one per entry, to pass to ReadData.
        /// </summary>
        public List<int> Offset
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                return headerData.Offset;
            }
        }

        /// <summary>
        /// 読み込み開始処理
        /// </summary>
        public void BeginRead()
        {
            // The reader is opened once and shared by ReadHeader and ReadData.
            if (fileReader == null)
            {
                this.fileReader = new BinaryReader(new FileStream(filePath, FileMode.Open, FileAccess.Read));
            }
        }

        /// <summary>
        /// 読み込みを終了する
        /// </summary>
        public void EndRead()
        {
            if (this.fileReader != null)
            {
                this.fileReader.Close();
                this.fileReader.Dispose();
                this.fileReader = null;
            }
        }

        /// <summary>
        /// Reads the header fields in the same order and widths that WriterHeader writes them.
        /// </summary>
        public BbncBackupHeaderData ReadHeader()
        {
            BeginRead();
            BbncBackupHeaderData header = new BbncBackupHeaderData();
            this.fileReader.BaseStream.Seek(0, SeekOrigin.Begin);

            header.Identify = ReadString(fileReader, 32);
            header.PartNumber = ReadString(fileReader, 16);
            header.SerialNumber = ReadString(fileReader, 64);
            header.Password = ReadString(fileReader, 32);
            header.CreateTime = ReadString(fileReader, 16);
            header.NameCardCount = ReadInt32(fileReader, 4);
            header.FileCount = ReadInt32(fileReader, 4);
            header.BeforeDataSize = ReadInt32(fileReader, 8);

            List<int> offsetList = new List<int>();
            
            // The first offset is where the first entry begins, which is also the end of the
            // offset table, so slots are read until the stream reaches it or the end of the file.
            // Example: a first offset of 188 after the 176-byte header gives three offsets.
            int size = ReadInt32(fileReader, 4);
            offsetList.Add(size);
            while (this.fileReader.BaseStream.Seek(0, SeekOrigin.Current) < Math.Min(size, this.fileReader.BaseStream.Length))
            {
                offsetList.Add(ReadInt32(fileReader, 4));
            }

            header.Offset = offsetList;

            return header;
        }

        /// <summary>
        /// 名刺バックアップファイルのエントリ情報を読み込む
        /// </summary>
        /// <returns></returns>
        public BbncBackupEntryData ReadData(int offset)
        {
            // The reader is returned at the start of the entry's data. The caller must read
            // EntrySize bytes from InputStream before the next ReadData or ReadHeader moves the
            // shared reader.
            this.fileReader.BaseStream.Seek(offset, SeekOrigin.Begin);
            return new BbncBackupEntryData()
            {
                EntryPath = ReadString(fileReader),
                EntrySize = ReadInt32(fileReader, 4),
                InputStream = fileReader
            };
        }

        /// <summary>
        /// 文字列ように読み込み
        /// </summary>
        protected string ReadString(BinaryReader reader, int size)
        {
            // Reads exactly size bytes and cuts the text at the first zero padding byte.
            byte[] bytes = reader.ReadBytes(size);

            string ret = this.encoding.GetString(bytes);
            int nullIndex = ret.IndexOf("\0");
            if (nullIndex >= 0)
            {
                ret = ret.Remove(nullIndex);
            }
            return ret;

        }

        /// <summary>
        /// 数値を指定のサイズで読み込む
        /// </summary>
        protected int ReadInt32(BinaryReader reader, int size)
        {
            byte[] bytes = reader.ReadBytes(size);

            int res = 0;
            // Builds the value from the last byte down, which reads little-endian. Example: bytes
            // 34 12 00 00 give 0x1234, that is 4660.
            for (int i = bytes.Length - 1; i >= 0; i--)
            {
                res = (res * 0x100) + bytes[i];
            }
            return res;
        }

        /// <summary>
        /// 文字列ように読み込み
        /// </summary>
        protected string ReadString(BinaryReader reader)
        {
            List<byte> bytes = new List<byte>();
            byte b;
            // Reads byte by byte up to the zero written after each entry path; the zero is
            // consumed, which leaves the reader on the size field.
            for (b = reader.ReadByte(); b != 0; b = reader.ReadByte())
            {
                bytes.Add(b);
            }

            string ret = this.encoding.GetString(bytes.ToArray());
            int nullIndex = ret.IndexOf("\0");
            if (nullIndex >= 0)
            {
                ret = ret.Remove(nullIndex);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Closes any open streams. If the writer is still open, EndWrite was never reached, so the
        /// partly written backup file is deleted and any error from the delete is ignored.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (this.targetFileStream != null)
            {
                this.targetFileStream.Close();
                this.targetFileStream.Dispose();
                this.targetFileStream = null;
            }

            if (this.fileWriter != null)
            {
                this.fileWriter.Close();
                this.fileWriter.Dispose();
                this.fileWriter = null;

                try
                {
                    //ファイル削除処理
                    File.Delete(filePath);
                }
                catch { }
            }

            if (this.fileReader != null)
            {
                this.fileReader.Close();
                this.fileReader.Dispose();
                this.fileReader = null;
            }
        }

        public override DeviceIds DeviceId
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }

                // Part numbers map to devices; DA-1 and DNX100 both give Caracal, and any other
                // value gives Unknown.
                if (headerData.PartNumber == "MQ10") return DeviceIds.Coyote;
                if (headerData.PartNumber == "DA-1") return DeviceIds.Caracal;
                if (headerData.PartNumber == "DNX100") return DeviceIds.Caracal;
                if (headerData.PartNumber == "DNH20") return DeviceIds.Catseye3;
                return DeviceIds.Unknown;
            }
        }

        /// <summary>
        /// パスワードチェック
        /// </summary>
        public override bool PasswordCheck
        {
            // WriterHeader stores the hash of serial number plus password. A backup made with an
            // empty password therefore matches the hash of the serial number alone and gives
            // false; otherwise this gives true.
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                // パスワード設定されているかどうか
                if (this.headerData.Password != EncoderUtil.Md5Encorder(headerData.SerialNumber))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// パスワードによる認証
        /// </summary>
        /// <param name="password">パスワード</param>
        public override bool Auth(string password)
        {
            if (this.headerData == null)
            {
                headerData = ReadHeader();
            }
            // Uses the same hash as WriterHeader and returns true only when it equals the stored
            // value exactly.
            string encordPassword = EncoderUtil.Md5Encorder(headerData.SerialNumber + password);
            if (encordPassword == this.headerData.Password)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// バックアップファイルの種類
        /// 0 : BBN(C)形式
        /// 1 : ZIP形式
        /// </summary>
        public override int BackupType
        {
            // Always 0 here, the value the summary lists for this format.
            get { return 0; }
        }

        /// <summary>ルートパス</summary>
        public override string RootPath
        {
            // Returns the backup file's own path.
            get { return filePath; }
        }
        /// <summary>バックアップ日付</summary>
        public override string BackupDate
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                return headerData.CreateTime;
            }
        }
        /// <summary>バックアップサイズ</summary>
        public override long ByteSize
        {
            get
            {
                if (this.headerData == null)
                {
                    headerData = ReadHeader();
                }
                // The sum of the backed-up file sizes that WriterHeader recorded in its 8-byte
                // field.
                return headerData.BeforeDataSize;
            }
        }
    } // End CLASS
} // End NAMESPACE
