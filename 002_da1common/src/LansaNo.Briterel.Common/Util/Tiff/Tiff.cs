/*
 * Opens a TIFF file, parses its header and chain of image file directories into memory, and hands
 * the parsed result to a decoder that builds a System.Drawing image. The constructor reads the
 * 8-byte header first, because the byte order it records controls how ParseInt32 reads every later
 * integer. It then follows each directory's next-offset link until it finds zero. Entries keep
 * their tag, type, count and decoded values, and the tags that name compression, photometric
 * interpretation and resolution unit are turned into enum values. The reader stays open until
 * Dispose, so a decoder can still seek into the file after parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;

// TIFF関連
// 参考：http://partners.adobe.com/public/developer/tiff/index.html
//       http://www.awaresystems.be/imaging/index.html

namespace LansaNo.Briterel.Common.Util.Tiff
{
    public class Tiff : IDisposable
    {
        private string fileName;
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Owns the open file stream for the life of this object. Decoders reach the file through
        /// the Reader property, and only Dispose closes it.
        /// </summary>
        private BinaryReader reader;
        internal BinaryReader Reader
        {
            get { return reader; }
        }

        private TiffImageFileHeader imageFileHeader;
        internal TiffImageFileHeader ImageFileHeader
        {
            get { return imageFileHeader; }
        }

        /// <summary>
        /// Holds one element per directory, in the order the offset chain visits them. GetDecoder
        /// looks only at index 0.
        /// </summary>
        private List<TiffImageFileDirectory> imageFileDirectories;
        internal List<TiffImageFileDirectory> ImageFileDirectories
        {
            get { return imageFileDirectories; }
        }

        /// <summary>
        /// These are the two legal two-character markers at the start of the file. ParseInt32
        /// checks for the little-endian one, and any other value is read big-endian.
        /// </summary>
        private const string ByteOrderLittle = "II"; // リトルエンディアン
        private const string ByteOrderBig    = "MM"; // ビッグエンディアン

        /// <summary>
        /// Parsing runs entirely in the constructor, so a malformed file throws here.
        /// FileShare.ReadWrite lets other processes keep the file open for reading or writing while
        /// it is parsed.
        /// </summary>
        public Tiff(string fileName)
        {
            this.fileName = fileName;

            imageFileHeader      = new TiffImageFileHeader();
            imageFileDirectories = new List<TiffImageFileDirectory>();

            // ファイルを開く
            reader = new BinaryReader(new FileStream(this.fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            // Image File Headerを読み込む
            ReadImageFileHeader(reader);

            // Image File Directoryを読み込む
            ReadImageFileDirectory(reader, imageFileHeader.FirstIfdOffset);
        }

        /// <summary>
        /// TIFFをImageに変換します。
        /// </summary>
        /// <returns>Imageオブジェクト</returns>
        public Image ToImage()
        {
            // Only the compression of the first directory decides the decoder, and any value other
            // than JPEG throws before decoding.
            TiffDecoderBase decoder = GetDecoder();
            Image image = decoder.Decode();

            // A decoder returns null when it cannot produce an image, and that case becomes an
            // ArgumentException.
            if (image == null)
            {
                throw new ArgumentException("画像が表示できません。");
            }

            return image;
        }

        /// <summary>
        /// Tiffのリソースを解放します。
        /// </summary>
        public virtual void Dispose()
        {
            // Closing the BinaryReader also closes the FileStream it wraps.
            if (reader != null)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Tiff情報をダンプします。
        /// </summary>
        /// <returns>ダンプ</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.Append(imageFileHeader.ToString());
            foreach (TiffImageFileDirectory imageFileDirectory in imageFileDirectories)
            {
                str.Append(imageFileDirectory.ToString());
            }

            return str.ToString();
        }

        /// <summary>
        /// Image File Headerを読み込みます。
        /// </summary>
        private void ReadImageFileHeader(BinaryReader reader)
        {
            // The header is 8 bytes: 2 for the byte order, 2 for the value 42, and 4 for the
            // offset of the first directory.
            byte[] bytes = reader.ReadBytes(2);
            Encoding encoding = Encoding.ASCII;
            string byteOrder = encoding.GetString(bytes);

            if (byteOrder != ByteOrderLittle && 
                byteOrder != ByteOrderBig)
            {
                throw new ArgumentException("ファイルフォーマットが不正です。");
            }

            // The byte order must be stored before any ParseInt32 call, because ParseInt32 reads
            // it on every call.
            ImageFileHeader.ByteOrder = byteOrder;

            bytes = reader.ReadBytes(2);
            // With the order set, the bytes 2A 00 read as little-endian, or 00 2A read as
            // big-endian, both give 42, so a byte-order mismatch fails this check.
            if (ParseInt32(bytes) != 42)
            {
                throw new ArgumentException("ファイルフォーマットが不正です。");
            }

            bytes = reader.ReadBytes(4);
            ImageFileHeader.FirstIfdOffset = ParseInt32(bytes);
        }

        /// <summary>
        /// Image File Directoryを読み込みます。
        /// </summary>
        private void ReadImageFileDirectory(BinaryReader reader, int offset)
        {
            // Each directory starts with a 2-byte entry count, then 12-byte entries, then a 4-byte
            // offset to the next directory. For example, at offset 8 with 10 entries, the entries
            // sit at 10, 22, …, 118, and the next offset is at 130.
            reader.BaseStream.Seek(offset, SeekOrigin.Begin);

            TiffImageFileDirectory imageFileDirectory = new TiffImageFileDirectory();
            // The directory is added before its entries are read, so the list stays in chain order
            // across the recursive calls below.
            ImageFileDirectories.Add(imageFileDirectory);

            // Image File Directoryの数を読み込む
            byte[] bytes = reader.ReadBytes(2);
            imageFileDirectory.Count = ParseInt32(bytes);

            for (int i = 0; i < imageFileDirectory.Count; i++)
            {
                TiffImageFileEntry imageFileEntry = new TiffImageFileEntry();
                imageFileDirectory.EntryList.Add(imageFileEntry);

                // The stream is re-positioned for every entry, because reading an out-of-line
                // value moves the stream to another part of the file.
                reader.BaseStream.Seek(offset + 2 + 12 * i, SeekOrigin.Begin);

                // Image File Entryを読み込む
                bytes = reader.ReadBytes(2);
                // Each entry holds a 2-byte tag, a 2-byte type, a 4-byte count, and a 4-byte field
                // with the value itself or an offset to it.
                imageFileEntry.Tag = ToTiffTag(ParseInt32(bytes));

                bytes = reader.ReadBytes(2);
                imageFileEntry.Type = ToTiffType(ParseInt32(bytes));

                bytes = reader.ReadBytes(4);
                imageFileEntry.Count = ParseInt32(bytes);

                // The stream now sits at the 4-byte value field, which GetImageFileDirectoryValue
                // reads from.
                imageFileEntry.Value = GetImageFileDirectoryValue(reader,
                                                                  imageFileEntry.Tag, 
                                                                  imageFileEntry.Type, 
                                                                  imageFileEntry.Count);

                // These three tags get enum values in place of raw numbers, and GetDecoder relies
                // on this when it checks for a TiffCompression. The (int) unboxing expects
                // elements that SHORT or LONG reading produced.
                if (imageFileEntry.Tag == TiffTag.Compression)
                {
                    for (int j = 0; j < imageFileEntry.Value.Count; j++)
                    {
                        imageFileEntry.Value[j] = ToTiffCompression((int)imageFileEntry.Value[j]);
                    }
                }

                if (imageFileEntry.Tag == TiffTag.PhotometricInterpretation)
                {
                    for (int j = 0; j < imageFileEntry.Value.Count; j++)
                    {
                        imageFileEntry.Value[j] = ToTiffPhotometricInterpretation((int)imageFileEntry.Value[j]);
                    }
                }

                if (imageFileEntry.Tag == TiffTag.ResolutionUnit)
                {
                    for (int j = 0; j < imageFileEntry.Value.Count; j++)
                    {
                        imageFileEntry.Value[j] = ToTiffResolutionUnit((int)imageFileEntry.Value[j]);
                    }
                }
            }

            // After the entries, the stream is placed at the next-directory offset, whatever
            // position the value reads left behind.
            reader.BaseStream.Seek(offset + 2 + 12 * imageFileDirectory.Count, SeekOrigin.Begin);
            bytes = reader.ReadBytes(4);
            imageFileDirectory.NextIfdOffset = ParseInt32(bytes);

            // An offset of zero ends the chain. Any other value recurses, so a file with N
            // directories nests N calls.
            if (imageFileDirectory.NextIfdOffset > 0)
            {
                ReadImageFileDirectory(reader, imageFileDirectory.NextIfdOffset);
            }
        }

        /// <summary>
        /// バイト配列を整数に変換します。
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <returns>整数</returns>
        private int ParseInt32(byte[] bytes)
        {
            int integer = 0;

            // Little-endian puts the least significant byte first, so the loop runs from the last
            // byte to the first. For example, {0x10, 0x01} gives 0x01*256 + 0x10 = 272, and the
            // big-endian branch would give 0x10*256 + 0x01 = 4097.
            if (ImageFileHeader.ByteOrder == ByteOrderLittle)
            {
                for (int i = bytes.Length - 1; i >= 0; i--)
                {
                    integer = (integer * 256) + bytes[i];
                }
            }
            else
            {
                for (int i = 0; i <= bytes.Length - 1; i++)
                {
                    integer = (integer * 256) + bytes[i];
                }
            }

            return integer;
        }

        /// <summary>
        /// Typeを取得します。
        /// </summary>
        /// <param name="value">Type</param>
        /// <returns>Type</returns>
        private TiffType ToTiffType(int value)
        {
            // IsDefined checks the numeric value against the enum's members. Codes the enum does
            // not list become Unknown and do not throw, and the next four converters follow the
            // same pattern.
            if (Enum.IsDefined(typeof(TiffType), value) == true)
            {
                string str = value.ToString();
                return (TiffType)Enum.Parse(typeof(TiffType), str);
            }
            else
            {
                return TiffType.Unknown;
            }
        }

        /// <summary>
        /// Tagを取得します。
        /// </summary>
        /// <param name="value">Tag</param>
        /// <returns>Tag</returns>
        private TiffTag ToTiffTag(int value)
        {
            if (Enum.IsDefined(typeof(TiffTag), value) == true)
            {
                string str = value.ToString();
                return (TiffTag)Enum.Parse(typeof(TiffTag), str);
            }
            else
            {
                return TiffTag.Unknown;
            }
        }

        /// <summary>
        /// 圧縮形式を取得します。
        /// </summary>
        /// <param name="value">圧縮形式</param>
        /// <returns>圧縮形式</returns>
        private TiffCompression ToTiffCompression(int value)
        {
            if (Enum.IsDefined(typeof(TiffCompression), value) == true)
            {
                string str = value.ToString();
                return (TiffCompression)Enum.Parse(typeof(TiffCompression), str);
            }
            else
            {
                return TiffCompression.Unknown;
            }
        }

        /// <summary>
        /// PhotometricInterpretationを取得します。
        /// </summary>
        /// <param name="value">PhotometricInterpretationを取得します。</param>
        /// <returns>PhotometricInterpretation</returns>
        private TiffPhotometricInterpretation ToTiffPhotometricInterpretation(int value)
        {
            if (Enum.IsDefined(typeof(TiffPhotometricInterpretation), value) == true)
            {
                string str = value.ToString();
                return (TiffPhotometricInterpretation)Enum.Parse(typeof(TiffPhotometricInterpretation), str);
            }
            else
            {
                return TiffPhotometricInterpretation.Unknown;
            }
        }

        /// <summary>
        /// ResolutionUnitを取得します。
        /// </summary>
        /// <param name="value">ResolutionUnitを取得します。</param>
        /// <returns>ResolutionUnit</returns>
        private TiffResolutionUnit ToTiffResolutionUnit(int value)
        {
            if (Enum.IsDefined(typeof(TiffResolutionUnit), value) == true)
            {
                string str = value.ToString();
                return (TiffResolutionUnit)Enum.Parse(typeof(TiffResolutionUnit), str);
            }
            else
            {
                return TiffResolutionUnit.Unknown;
            }
        }

        /// <summary>
        /// Image File Directory Valueを取得します。
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <param name="tag">Tag</param>
        /// <param name="type">Type</param>
        /// <param name="count">Count</param>
        /// <returns>Image File Directory Value</returns>
        private List<object> GetImageFileDirectoryValue(BinaryReader reader, TiffTag tag, TiffType type, int count)
        {
            // Returns a list for every type: bytes, one string, ints or floats, depending on the
            // type. The reader must sit at the entry's 4-byte value field when this is called.
            List<object> value = new List<object>();

            // Any type outside these five has its 4 raw value-field bytes stored as-is, and the
            // count is ignored.
            if (type != TiffType.BYTE &&
                type != TiffType.ASCII &&
                type != TiffType.SHORT &&
                type != TiffType.LONG &&
                type != TiffType.RATIONAL)
            {
                for (int i = 0; i < 4; i++)
                {
                    value.Add(reader.ReadByte());
                }

                return value;
            }
            
            int size = 0;

            switch (type)
            {
                case TiffType.BYTE:
                    size = 1;
                    break;
                case TiffType.ASCII:
                    size = 1;
                    break;
                case TiffType.SHORT:
                    size = 2;
                    break;
                case TiffType.LONG:
                    size = 4;
                    break;
                case TiffType.RATIONAL:
                    size = 8;
                    break;
                default:
                    break;
            }

            // Values that fit in 4 bytes are stored inline in the value field, and larger ones are
            // stored at the offset that field holds. For example, 2 SHORTs (4 bytes) are read in
            // place, while 3 SHORTs (6 bytes) or any RATIONAL (8 bytes) need a seek.
            if ((size * count) > 4)
            {
                int offset = ParseInt32(reader.ReadBytes(4));
                reader.BaseStream.Seek(offset, SeekOrigin.Begin);
            }

            if (type == TiffType.BYTE)
            {
                for (int i = 0; i < count; i++)
                {
                    value.Add(reader.ReadByte());
                }
            }
            else if (type == TiffType.ASCII)
            {
                // An ASCII value becomes a single string cut at the first NUL. Without a NUL, all
                // count bytes are kept.
                byte[] bytes = reader.ReadBytes(count);
                string str = Encoding.ASCII.GetString(bytes);
                int pos = str.IndexOf("\0");

                if (pos >= 0)
                {
                    str = str.Remove(pos);
                }

                value.Add(str);
            }
            else if (type == TiffType.SHORT)
            {
                for (int i = 0; i < count; i++)
                {
                    byte[] bytes = reader.ReadBytes(2);
                    value.Add(ParseInt32(bytes));
                }
            }
            else if (type == TiffType.LONG)
            {
                for (int i = 0; i < count; i++)
                {
                    byte[] bytes = reader.ReadBytes(4);
                    value.Add(ParseInt32(bytes));
                }
            }
            else if (type == TiffType.RATIONAL)
            {
                for (int i = 0; i < count; i++)
                {
                    byte[] val = reader.ReadBytes(4);
                    byte[] div = reader.ReadBytes(4);
                    // Each RATIONAL is two 4-byte integers, the numerator and then the
                    // denominator, divided as floats. A zero denominator gives infinity or NaN,
                    // not an exception.
                    value.Add((float)ParseInt32(val) / (float)ParseInt32(div));
                }
            }
            
            return value;
        }

        private TiffDecoderBase GetDecoder()
        {
            TiffDecoderBase decoder;

            // The result is null when the first directory has no Compression tag, and the next
            // check turns that into an exception.
            List<object> valueList = ImageFileDirectories[0].SearchTagValue(TiffTag.Compression);

            if (valueList == null || valueList.Count == 0 || !(valueList[0] is TiffCompression))
            {
                throw new ArgumentException("圧縮形式が指定されていません。");
            }

            TiffCompression compression = (TiffCompression)valueList[0];

            // JPEG is the only compression with a decoder, and every other value, Unknown
            // included, throws.
            switch (compression)
            {
                case TiffCompression.JPEG:
                    decoder = new TiffJpegDecoder(this);
                    break;
                default:
                    throw new ArgumentException("非対応の圧縮形式です");
            }

            return decoder;
        }
    }

    /// <summary>
    /// Image File Headerクラスです。
    /// </summary>
    internal class TiffImageFileHeader
    {
        /// <summary>
        /// Holds the byte-order marker read from the header, and stays empty until
        /// ReadImageFileHeader sets it.
        /// </summary>
        private string byteOrder;
        /// <summary>
        /// ByteOrderを取得または設定します。
        /// </summary>
        public string ByteOrder
        {
            get { return this.byteOrder; }
            set { this.byteOrder = value; }
        }

        private int firstIfdOffset;
        /// <summary>
        /// FirstIfdOffsetを取得または設定します。
        /// </summary>
        public int FirstIfdOffset
        {
            get { return this.firstIfdOffset; }
            set { this.firstIfdOffset = value; }
        }
             
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public TiffImageFileHeader()
        {
            this.byteOrder      = string.Empty;
            this.firstIfdOffset =  0;
        }

        /// <summary>
        /// Tiffの情報をダンプします。
        /// </summary>
        /// <returns>Tiffの情報</returns>
        public override string ToString()
        {
            string str = "[Image File Header]         : ByteOrder={0}, FirstIfdOffset={1}";

            return string.Format(str, ByteOrder, FirstIfdOffset);
        }
    }

    /// <summary>
    /// Image File Directoryクラスです。
    /// </summary>
    internal class TiffImageFileDirectory
    {
        /// <summary>
        /// Count is the entry count read from the file, and EntryList receives one entry per count.
        /// </summary>
        private int count;
        /// <summary>
        /// Countを取得または設定します。
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        private List<TiffImageFileEntry> entryList;
        /// <summary>
        /// EntryListを取得または設定します。
        /// </summary>
        internal List<TiffImageFileEntry> EntryList
        {
            get { return entryList; }
            set { entryList = value; }
        }

        private int nextIfdOffset;
        /// <summary>
        /// NextIfdOffsetを取得または設定します。
        /// </summary>
        public int NextIfdOffset
        {
            get { return nextIfdOffset; }
            set { nextIfdOffset = value; }
        }

        public TiffImageFileDirectory()
        {
            count      = 0;
            entryList  = new List<TiffImageFileEntry>();
            nextIfdOffset = 0;
        }

        /// <summary>
        /// Tiffの情報をダンプします。
        /// </summary>
        /// <returns>Tiffの情報</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            string fmt = "[Image File Directory]      : Count={0}, NextIfdOffset={1}";
            str.Append(string.Format(fmt, Count, NextIfdOffset));

            foreach (TiffImageFileEntry imageFileEntry in EntryList)
            {
                str.Append("\n");
                str.Append(imageFileEntry.ToString());
            }

            return str.ToString();
        }

        /// <summary>
        /// Returns the value list of the first entry with the given tag, or null when no entry has
        /// that tag.
        /// </summary>
        internal List<object> SearchTagValue(TiffTag tag)
        {
            foreach (TiffImageFileEntry imageFileEntry in EntryList)
            {
                if (imageFileEntry.Tag == tag)
                {
                    return imageFileEntry.Value;
                }
            }

            return null;
        } 
    }

    /// <summary>Image File Entryクラスです。
    /// </summary>
    internal class TiffImageFileEntry
    {
        private TiffTag tag;
        /// <summary>
        /// Tagを取得または設定します。
        /// </summary>
        public TiffTag Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        private TiffType type;
        /// <summary>
        /// Typeを取得または設定します。
        /// </summary>
        public TiffType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private int count;
        /// <summary>
        /// Countを取得または設定します。
        /// </summary>
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        private List<object> value;
        /// <summary>
        /// Valueを取得または設定します。
        /// </summary>
        public List<object> Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public TiffImageFileEntry()
        {
            Tag   = TiffTag.Unknown;
            Type  = TiffType.Unknown;
            Count = 0;
            value = new List<object>();
        }

        /// <summary>
        /// Tiffの情報をダンプします。
        /// </summary>
        /// <returns>Tiffの情報</returns>
        public override string ToString()
        {
            StringBuilder val = new StringBuilder();

            val.Append("List[");
            // Prints the values as "List[a, b, ...]", starting from Value[0].
            val.Append(Value[0].ToString());

            for (int i = 1; i < Value.Count; i++)
            {
                val.Append(", ");
                val.Append(Value[i].ToString());
            }

            val.Append("]");

            string str = "[Image File Directory Entry]: Tag={0}, Type={1}, Count={2}, Value={3}";

            return string.Format(str, Tag, Type, Count, val.ToString());
        }
    }
}
