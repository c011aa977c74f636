/*
 * Assembles a baseline JFIF byte stream from parts set on a JpegBuilder: dimensions, densities,
 * sampling factors for three components, two quantization tables, four Huffman tables and
 * already-coded scan data. Nothing is checked when the properties are set. Build runs
 * CheckCondition first, then writes SOI, an APP0 header, SOF0, two DQT, four DHT, the SOS header,
 * the scan data and EOI, in that order. The GetBytes helpers supply big-endian integers and ASCII
 * text for those segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LansaNo.Briterel.Common.Util.Tiff
{
    /// <summary>
    /// Two-byte marker prefixes used by Build; each is 0xFF followed by the marker code.
    /// </summary>
    internal static class JpegMarker
    {
        internal static readonly byte[] SOI  = { 0xFF, 0xD8 };
        internal static readonly byte[] APP0 = { 0xFF, 0xE0 };
        internal static readonly byte[] DQT  = { 0xFF, 0xDB };
        internal static readonly byte[] DHT  = { 0xFF, 0xC4 };
        internal static readonly byte[] SOF0 = { 0xFF, 0xC0 };
        internal static readonly byte[] SOF1 = { 0xFF, 0xC1 };
        internal static readonly byte[] SOS  = { 0xFF, 0xDA };
        internal static readonly byte[] EOI  = { 0xFF, 0xD9 };
    }

    class JpegBuilder
    {
        private ushort width;
        public ushort Width
        {
            get { return width; }
            set { width = value; }
        }

        private ushort height;
        public ushort Height
        {
            get { return height; }
            set { height = value; }
        }

        private int xResolution;
        public int XResolution
        {
            get { return xResolution; }
            set { xResolution = value; }
        }

        private int yResolution;
        public int YResolution
        {
            get { return yResolution; }
            set { yResolution = value; }
        }

        private JpegResolutionUnit resolutionUnit;
        internal JpegResolutionUnit ResolutionUnit
        {
            get { return resolutionUnit; }
            set { resolutionUnit = value; }
        }

        /// <summary>
        /// Sampling factors per component; Build packs each X/Y pair into one byte and keeps only
        /// the low four bits of each, and CheckCondition rejects zero.
        /// </summary>
        private int sampleY_X;
        public int SampleY_X
        {
            get { return sampleY_X; }
            set { sampleY_X = value; }
        }

        private int sampleY_Y;
        public int SampleY_Y
        {
            get { return sampleY_Y; }
            set { sampleY_Y = value; }
        }
       
        private int sampleCb_X;
        public int SampleCb_X
        {
            get { return sampleCb_X; }
            set { sampleCb_X = value; }
        }

        private int sampleCb_Y;
        public int SampleCb_Y
        {
            get { return sampleCb_Y; }
            set { sampleCb_Y = value; }
        }

        private int sampleCr_X;
        public int SampleCr_X
        {
            get { return sampleCr_X; }
            set { sampleCr_X = value; }
        }
      
        private int sampleCr_Y;
        public int SampleCr_Y
        {
            get { return sampleCr_Y; }
            set { sampleCr_Y = value; }
        }

        /// <summary>
        /// Build appends these scan bytes unchanged between the SOS header and EOI.
        /// </summary>
        private byte[] data;
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The DQT length Build writes is fixed at 67, which fits a table of exactly 64 bytes; DqtY
        /// serves component 0 and DqtUV serves components 1 and 2.
        /// </summary>
        private byte[] dqtY;
        public byte[] DqtY
        {
            get { return dqtY; }
            set { dqtY = value; }
        }

        private byte[] dqtUV;
        public byte[] DqtUV
        {
            get { return dqtUV; }
            set { dqtUV = value; }
        }

        /// <summary>
        /// Huffman tables without their class/id byte; Build sets each DHT length to the array
        /// length plus 3.
        /// </summary>
        private byte[] dhtDcY;
        public byte[] DhtDcY
        {
            get { return dhtDcY; }
            set { dhtDcY = value; }
        }

        private byte[] dhtDcUV;
        public byte[] DhtDcUV
        {
            get { return dhtDcUV; }
            set { dhtDcUV = value; }
        }

        private byte[] dhtAcY;
        public byte[] DhtAcY
        {
            get { return dhtAcY; }
            set { dhtAcY = value; }
        }

        private byte[] dhtAcUV;
        public byte[] DhtAcUV
        {
            get { return dhtAcUV; }
            set { dhtAcUV = value; }
        }
       
        /// <summary>
        /// Every default is zero, null or Unknown, so Build throws until each value that
        /// CheckCondition tests has been set.
        /// </summary>
        public JpegBuilder()
        {
            // default values.
            width      = 0;
            height     = 0;

            xResolution = 0;
            yResolution = 0;

            resolutionUnit = JpegResolutionUnit.Unknown;

            sampleY_X = 0;
            sampleY_Y = 0;

            sampleCb_X = 0;
            sampleCb_Y = 0;

            sampleCr_X = 0;
            sampleCr_Y = 0;

            data = null;

            dqtY      = null;
            dqtUV     = null;

            dhtDcY  = null;
            dhtDcUV = null;

            dhtAcY  = null;
            dhtAcUV = null;
        }

        public byte[] Build()
        {
            // Validation runs before any output is assembled, so a missing table throws
            // InvalidOperationException rather than failing partway through inside AddRange.
            CheckCondition();

            List<byte> jpegData = new List<byte>();

            jpegData.AddRange(JpegMarker.SOI);

            jpegData.AddRange(JpegMarker.APP0);
            // The APP0 length of 16 counts itself plus the identifier, version, unit, both
            // densities and both thumbnail sizes: 2+5+2+1+2+2+2.
            jpegData.AddRange(new byte[]{0x00, 0x10});
            jpegData.AddRange(GetBytes("JFIF\0"));

            jpegData.AddRange(new byte[]{ 0x01, 0x01 });

            jpegData.AddRange(new byte[]{ (byte)resolutionUnit });

            // Each density is written big-endian in two bytes, so 300 becomes 0x01 0x2C and a
            // value above 65535 keeps only its low 16 bits.
            jpegData.AddRange(GetBytes(xResolution, 2));
            jpegData.AddRange(GetBytes(yResolution, 2));

            // Zero thumbnail width and height, so no thumbnail pixels follow.
            jpegData.AddRange(new byte[]{ 0x00, 0x00 });

            // Example: SampleY_X 2 and SampleY_Y 1 give (2<<4)|1 = 0x21; a factor of 16 or more
            // loses its upper bits.
            byte sampleY  = (byte)(((sampleY_X  << 4) & 0xF0) | (sampleY_Y  & 0x0F));
            byte sampleCb = (byte)(((sampleCb_X << 4) & 0xF0) | (sampleCb_Y & 0x0F));
            byte sampleCr = (byte)(((sampleCr_X << 4) & 0xF0) | (sampleCr_Y & 0x0F));

            jpegData.AddRange(JpegMarker.SOF0);
            // SOF0 length 17 = 2 length bytes + precision + height + width + component count (8) +
            // three 3-byte component entries (9).
            jpegData.AddRange(new byte[] { 0x00, 0x11 });
            jpegData.AddRange(new byte[] { 0x08 });
            jpegData.AddRange(GetBytes(height, 2));
            jpegData.AddRange(GetBytes(width, 2));
            jpegData.AddRange(new byte[] { 0x03 });
            // Each entry holds the component id, the packed sampling byte and the quantization
            // table id: component 0 uses table 0, and components 1 and 2 share table 1.
            jpegData.AddRange(new byte[] { 0x00, sampleY, 0x00 });
            jpegData.AddRange(new byte[] { 0x01, sampleCb, 0x01 });
            jpegData.AddRange(new byte[] { 0x02, sampleCr, 0x01 });

            jpegData.AddRange(JpegMarker.DQT);
            // 67 = 2 length bytes + 1 precision/id byte + 64 table bytes; the next byte selects
            // table 0 at 8-bit precision.
            jpegData.AddRange(new byte[] { 0x00, 0x43 });
            jpegData.AddRange(new byte[] { 0x00 });
            jpegData.AddRange(dqtY);

            jpegData.AddRange(JpegMarker.DQT);
            jpegData.AddRange(new byte[] { 0x00, 0x43 });
            jpegData.AddRange(new byte[] { 0x01 });
            jpegData.AddRange(dqtUV);

            jpegData.AddRange(JpegMarker.DHT);
            // The length counts its own two bytes and the class/id byte, so a 28-byte table gives
            // 31 (0x00 0x1F).
            jpegData.AddRange(GetBytes(dhtDcY.Length + 3, 2));
            // In the class/id byte the high nibble is 0 for DC and 1 for AC, and the low nibble is
            // the table id that the SOS selectors refer to.
            jpegData.AddRange(new byte[] { 0x00 });
            jpegData.AddRange(dhtDcY);

            jpegData.AddRange(JpegMarker.DHT);
            jpegData.AddRange(GetBytes(dhtDcUV.Length + 3, 2));
            jpegData.AddRange(new byte[] { 0x01 });
            jpegData.AddRange(dhtDcUV);

            jpegData.AddRange(JpegMarker.DHT);
            jpegData.AddRange(GetBytes(dhtAcY.Length + 3, 2));
            jpegData.AddRange(new byte[] { 0x10 });
            jpegData.AddRange(dhtAcY);

            jpegData.AddRange(JpegMarker.DHT);
            jpegData.AddRange(GetBytes(dhtAcUV.Length + 3, 2));
            jpegData.AddRange(new byte[] { 0x11 });
            jpegData.AddRange(dhtAcUV);

            jpegData.AddRange(JpegMarker.SOS);
            // SOS length 12 = 2 length bytes + component count + three 2-byte selectors + 3
            // spectral bytes.
            jpegData.AddRange(new byte[] { 0x00, 0x0C });
            jpegData.AddRange(new byte[] { 0x03 });
            // Each selector is a component id followed by one byte of DC/AC table ids: component 0
            // uses tables 0/0, and components 1 and 2 use 1/1.
            jpegData.AddRange(new byte[] { 0x00, 0x00 });
            jpegData.AddRange(new byte[] { 0x01, 0x11 });
            jpegData.AddRange(new byte[] { 0x02, 0x11 });
            // The spectral range runs from 0 to 63 with zero approximation, so one scan covers
            // every coefficient.
            jpegData.AddRange(new byte[] { 0x00, 0x3F, 0x00 });

            jpegData.AddRange(data);

            jpegData.AddRange(JpegMarker.EOI);

            return jpegData.ToArray();
        }

        /// <summary>
        /// Throws InvalidOperationException at the first failing field; it rejects only zero, null
        /// and empty, so negative numbers and tables of any nonzero length pass.
        /// </summary>
        private void CheckCondition()
        {
            if (width == 0)
            {
                throw new InvalidOperationException("width is zero.");
            }
            if (height == 0)
            {
                throw new InvalidOperationException("height is zero.");
            }

            if (xResolution == 0)
            {
                throw new InvalidOperationException("xResolution is zero.");
            }
            if (yResolution == 0)
            {
                throw new InvalidOperationException("yResolution is zero.");
            }

            if (sampleY_X == 0 || sampleY_Y == 0)
            {
                throw new InvalidOperationException("sampleY is zero.");
            }
            if (sampleCb_X == 0 || sampleCb_Y == 0)
            {
                throw new InvalidOperationException("sampleCb is zero.");
            }
            if (sampleCr_X == 0 || sampleCr_Y == 0)
            {
                throw new InvalidOperationException("sampleCr is zero.");
            }

            if (data == null)
            {
                throw new InvalidOperationException("data is null.");
            }
            if (data.Length == 0)
            {
                throw new InvalidOperationException("data is empty.");
            }

            if (dqtY == null)
            {
                throw new InvalidOperationException("dqtY is null.");
            }
            if (dqtY.Length == 0)
            {
                throw new InvalidOperationException("dqtY is empty.");
            }
            if (dqtUV == null)
            {
                throw new InvalidOperationException("dqtUV is null.");
            }
            if (dqtUV.Length == 0)
            {
                throw new InvalidOperationException("dqtUV is empty.");
            }

            if (dhtDcY == null)
            {
                throw new InvalidOperationException("dhtDcY is null.");
            }
            if (dhtDcY.Length == 0)
            {
                throw new InvalidOperationException("dhtDcY is empty.");
            }
            if (dhtDcUV == null)
            {
                throw new InvalidOperationException("dhtDcUV is null.");
            }
            if (dhtDcUV.Length == 0)
            {
                throw new InvalidOperationException("dhtDcUV is empty.");
            }

            if (dhtAcY == null)
            {
                throw new InvalidOperationException("dhtAcY is null.");
            }
            if (dhtAcY.Length == 0)
            {
                throw new InvalidOperationException("dhtAcY is empty.");
            }
            if (dhtAcUV == null)
            {
                throw new InvalidOperationException("dhtAcUV is null.");
            }
            if (dhtAcUV.Length == 0)
            {
                throw new InvalidOperationException("dhtAcUV is empty.");
            }
        }

        /// <summary>
        /// Fills the array from its end with the low count bytes of data, big-endian:
        /// GetBytes(0x1234, 2) sets bytes[1] = 0x34, then bytes[0] = 0x12, and any higher bytes are
        /// dropped.
        /// </summary>
        private byte[] GetBytes(int data, int count)
        {
            int val = data;

            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                bytes[count - 1 - i] = (byte)(val & 0xFF);
                val                  = val >> 8;
            }

            return bytes;
        }

        /// <summary>
        /// ASCII encoding; in "JFIF\0" the explicit \0 becomes a fifth byte, a zero terminator.
        /// </summary>
        private byte[] GetBytes(string str)
        {
            return System.Text.Encoding.ASCII.GetBytes(str);
        }
    }
}
