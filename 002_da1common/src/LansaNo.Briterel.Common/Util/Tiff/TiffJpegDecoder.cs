using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// JPEG圧縮（旧形式、Compression=6）のTIFFをデコードするクラスです。
    /// </summary>
    /// <remarks>
    /// TIFFのタグにある量子化テーブル・ハフマンテーブルとストリップの圧縮データから
    /// JpegBuilderでJPEGを組み立てて読み込みます。
    /// </remarks>
    class TiffJpegDecoder : TiffDecoderBase
    {
        internal TiffJpegDecoder(Tiff tiff)
            : base(tiff)
        {
        }

        /// <summary>
        /// TIFFをImageにデコードします。
        /// </summary>
        internal override Image Decode()
        {
            TiffImageFileDirectory directory = tiff.ImageFileDirectories[0];

            JpegBuilder builder = new JpegBuilder();
            builder.Width = (ushort)(int)directory.SearchTagValue(TiffTag.ImageWidth)[0];
            builder.Height = (ushort)(int)directory.SearchTagValue(TiffTag.ImageLength)[0];
            builder.XResolution = (int)(float)directory.SearchTagValue(TiffTag.XResolution)[0];
            builder.YResolution = (int)(float)directory.SearchTagValue(TiffTag.YResolution)[0];
            builder.ResolutionUnit = ToJpegResolutionUnit(directory.SearchTagValue(TiffTag.ResolutionUnit));

            // 輝度のサンプリング係数（省略時は2x2）、色差は1x1
            List<object> subSampling = directory.SearchTagValue(TiffTag.YCbCrSubSampling);
            builder.SampleY_X = subSampling == null ? 2 : (int)subSampling[0];
            builder.SampleY_Y = subSampling == null ? 2 : (int)subSampling[1];
            builder.SampleCb_X = 1;
            builder.SampleCb_Y = 1;
            builder.SampleCr_X = 1;
            builder.SampleCr_Y = 1;

            // 量子化テーブル（64バイト）とハフマンテーブル（16バイトの個数＋符号値）
            List<object> qTables = directory.SearchTagValue(TiffTag.JPEGQTables);
            List<object> dcTables = directory.SearchTagValue(TiffTag.JPEGDCTables);
            List<object> acTables = directory.SearchTagValue(TiffTag.JPEGACTables);
            builder.DqtY = ReadBytes((int)qTables[0], 64);
            builder.DqtUV = ReadBytes((int)qTables[qTables.Count - 1], 64);
            builder.DhtDcY = ReadHuffmanTable((int)dcTables[0]);
            builder.DhtDcUV = ReadHuffmanTable((int)dcTables[dcTables.Count - 1]);
            builder.DhtAcY = ReadHuffmanTable((int)acTables[0]);
            builder.DhtAcUV = ReadHuffmanTable((int)acTables[acTables.Count - 1]);

            // ストリップの圧縮データを連結する
            List<object> offsets = directory.SearchTagValue(TiffTag.StripOffsets);
            List<object> byteCounts = directory.SearchTagValue(TiffTag.StripByteCounts);
            List<byte> data = new List<byte>();
            for (int i = 0; i < offsets.Count; i++)
            {
                data.AddRange(ReadBytes((int)offsets[i], (int)byteCounts[i]));
            }
            builder.Data = data.ToArray();

            using (MemoryStream stream = new MemoryStream(builder.Build()))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// TIFFの解像度の単位をJPEG（JFIF）の単位に変換します。
        /// </summary>
        private JpegResolutionUnit ToJpegResolutionUnit(List<object> value)
        {
            if (value != null && value.Count > 0 && TiffResolutionUnit.Inch.Equals(value[0]))
            {
                return JpegResolutionUnit.Inch;
            }
            if (value != null && value.Count > 0 && TiffResolutionUnit.Centimeter.Equals(value[0]))
            {
                return JpegResolutionUnit.Centimeter;
            }
            return JpegResolutionUnit.Unknown;
        }

        /// <summary>
        /// ハフマンテーブル（16バイトの符号長ごとの個数と、その合計個数の符号値）を読み込みます。
        /// </summary>
        private byte[] ReadHuffmanTable(int offset)
        {
            byte[] counts = ReadBytes(offset, 16);
            int total = 0;
            foreach (byte count in counts)
            {
                total += count;
            }
            return ReadBytes(offset, 16 + total);
        }

        /// <summary>
        /// ファイルの指定位置からバイト列を読み込みます。
        /// </summary>
        private byte[] ReadBytes(int offset, int length)
        {
            tiff.Reader.BaseStream.Seek(offset, SeekOrigin.Begin);
            return tiff.Reader.ReadBytes(length);
        }
    }
}
