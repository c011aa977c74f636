using System;
using System.IO;
using System.IO.Ports;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye.Converter;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace LansaNo.Briterel.Common.Dao.Catseye
{
    /// <summary>
    /// 交換用キャッツアイ個人情報ファイルの読み込みクラスです。
    /// </summary>
    public class CatseyeNameCardFileReader : CatseyeFileReaderBase<CatseyeNameCardData>
    {
        /// <summary>
        /// インスタンを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public CatseyeNameCardFileReader(string fileName) : base(fileName, "Shift_JIS") { }

        /// <summary>
        /// fileを開いてすぐにファイルの全バイトを返します。
        /// </summary>
        /// <returns>ファイルのByte全配列</returns>
        public byte[] ReadAllBytes()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            // Read and ReadImage move the position, so rewind first. The int cast limits this to
            // files under 2 GB.
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            return reader.ReadBytes((int)reader.BaseStream.Length);
        }

        /// <summary>
        /// 個人情報ファイルを読み込みCatseyeNameCardDataオブジェクトを作成します。
        /// </summary>
        /// <returns>CatseyeNameCardDataオブジェクト</returns>
        public override CatseyeNameCardData Read()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            // The first 12638 bytes are the personal data, and the small image starts right after
            // them.
            byte[] byteArray = reader.ReadBytes(12638);

            CatseyeNameCardData data = CatseyeNameCardDataConverter.FromByteArray(byteArray);
            // ファイル名をセット
            data.FileName = FileName;

            return data;
        }

        /// <summary>
        /// ファイルの表面の画像を読み込みImageオブジェクトを作成します。
        /// </summary>
        /// <returns>Imageオブジェクト</returns>
        public Image ReadFrontImage()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            // 800×480 pixels × 2 bytes = 768000, ending at 841038, where the back image starts.
            Image image = ReadImage(73038, 800,
                            480, 768000);

            return image;
        }

        /// <summary>
        /// ファイルの中サイズの表面の画像を読み込みImageオブジェクトを作成します。
        /// </summary>
        /// <returns>Imageオブジェクト</returns>
        public Image ReadFrontImageM()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            // 208×125×2 = 52000 bytes, running from 21038 up to the large image at 73038.
            Image image = ReadImage(21038, 208,
                                125, 52000);
            return image;
        }

        /// <summary>
        /// ファイルの小サイズの表面の画像を読み込みImageオブジェクトを作成します。
        /// </summary>
        /// <returns>Imageオブジェクト</returns>
        public Image ReadFrontImageS()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            // 84×50×2 = 8400 bytes, running from 12638 up to the middle image at 21038.
            Image image = ReadImage(12638, 84,
                            50, 8400);

            return image;
        }

        /// <summary>
        /// ファイルの裏の画像を読み込みImageオブジェクトを作成します。
        /// </summary>
        /// <returns>Imageオブジェクト</returns>
        public Image ReadBackImage()
        {
            // ファイルが開かれていなければ開く
            if (isOpen != true)
            {
                Open();
            }

            // 400×240×2 = 192000 bytes, ending at 1033038. A file cut to 841038 bytes has no back
            // image, so this returns null.
            Image image = ReadImage(841038, 400,
                            240, 192000);

            return image;
        }

        /// <summary>
        /// ファイルの画像を読み込みImageオブジェクトを作成します。
        /// </summary>
        /// <param name="startPosition">バイナリを読込む開始位置</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="imageSize">画像サイズ</param>
        /// <returns>Imageオブジェクト</returns>
        private Image ReadImage(int startPosition, int width, int height, int imageSize)
        {
            // 読込位置にシーク
            reader.BaseStream.Seek(startPosition, SeekOrigin.Begin);

            // Byte配列で読込
            Byte[] byteImage = reader.ReadBytes(imageSize);
            // A short file gives null rather than a partial image.
            if (byteImage.Length != imageSize)
            {
                // 読み込んだサイズが足りていない場合は画像データなし
                return null;
            }

            // キャッツアイの画像は赤と青の格納位置が逆なので
            // ここで入れ替える
            Byte tmpLow, tmpHigh, swapLow, swapHigh;
            // Swaps the low 5 bits and the top 5 bits of each little-endian 16-bit pixel and keeps
            // the 6 green bits. For example, bytes 1F 00 (0x001F) become 00 F8 (0xF800).
            for (int i = 0; i < byteImage.Length; i += 2)
            {
                tmpLow = byteImage[i];
                tmpHigh = byteImage[i + 1];
                swapLow = (byte)(tmpLow & 0x1f);
                swapHigh = (byte)((tmpHigh & 0xf8) >> 3);
                tmpLow = (byte)((tmpLow & 0xe0) | swapHigh);
                tmpHigh = (byte)((tmpHigh & 0x07) | ((swapLow << 3) & 0xf8));
                byteImage[i] = tmpLow;
                byteImage[i + 1] = tmpHigh;
            }

            // RGB565の画素値を32bppに展開する（16bppのLockBitsはMonoのGDI+が扱えない）
            int[] pixels = new int[width * height];
            for (int i = 0; i < pixels.Length; i++)
            {
                int v = byteImage[i * 2] | (byteImage[i * 2 + 1] << 8);
                // Each channel moves to the top of its byte with zero low bits, so 0xF800 becomes
                // 0xFFF80000 (red 248, not 255).
                pixels[i] = unchecked((int)0xff000000) | ((v & 0xf800) << 8) | ((v & 0x07e0) << 5) | ((v & 0x001f) << 3);
            }
            Bitmap output = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData data = output.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // A 32bpp stride is always width×4, so one flat copy fills every row.
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            output.UnlockBits(data);
            return output;
        }
    }
}
