using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using LansaNo.Briterel.Common.Entity.Catseye;
using System.IO;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Dao.Catseye.Converter
{
    /// <summary>
    /// 名刺画像のコンバーターです。
    /// </summary>
    public static class CatseyeNameCardImageConverter
    {
        /// <summary>
        /// 渡された画像をキャッツアイで使われるRGB565形式のByte配列に変換します。
        /// </summary>
        /// <param name="image">変換するイメージ</param>
        /// <param name="size">変換後のサイズ</param>
        /// <param name="isReverse">色情報を逆順に並べるかどうか</param>
        /// <returns>変換後のRGB565形式のByte配列</returns>
        public static byte[] ToRGB565ByteArray(Image image, Size size, bool isReverse = true)
        {
            byte[] byteArray = null;
            BitmapData bmpDataIn = null;
            BitmapData bmpDataOut = null;

            // 縮小後、RGB565に変換する
            using (Bitmap bitmapOut = new Bitmap(size.Width, size.Height, PixelFormat.Format16bppRgb565))
            using (Bitmap bitmapIn = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb))
            {
                using(Graphics graphics = Graphics.FromImage(bitmapIn))
                {
                    // 画像を縮小
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // Both rectangles shift by the same half pixel, so the scale stays at size
                    // divided by image size.
                    graphics.DrawImage(
                        image,
                        new RectangleF(-0.5f, -0.5f, size.Width, size.Height),
                        new RectangleF(-0.5f, -0.5f, image.Width, image.Height),
                        GraphicsUnit.Pixel);
                }

                try
                {
                    bmpDataIn = bitmapIn.LockBits(new Rectangle(0, 0, size.Width, size.Height),
                        ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

                    // RGB565の画素値はByte配列に直接格納する（16bppのLockBitsはMonoのGDI+が扱えない）
                    byteArray = new Byte[size.Width * size.Height * 2];

                    IntPtr ipIn = bmpDataIn.Scan0;

                    // Input rows are read through Stride, but output rows are packed at width×2
                    // bytes with no padding.
                    for (int x = 0; x < bitmapIn.Width; x++)
                    {
                        for (int y = 0; y < bitmapIn.Height; y++)
                        {
                            // メモリ上にある24bppRgbの画素値を取得する
                            int indexIn = x * 3 + bmpDataIn.Stride * y;
                            // 24bppRgb keeps each pixel in memory as blue, green, red.
                            Byte b = Marshal.ReadByte(ipIn, indexIn);
                            Byte g = Marshal.ReadByte(ipIn, indexIn + 1);
                            Byte r = Marshal.ReadByte(ipIn, indexIn + 2);

                            // 新しい画像のインデックスを計算
                            int indexOut = x * 2 + size.Width * 2 * y;

                            // 24bppRgbの画素値をRGB565に変換
                            Int16 red = (Int16)Math.Floor(((float)r) / 8);
                            // Flooring a non-negative division equals integer division, so 255
                            // becomes 31 for red and blue and 63 for green.
                            Int16 green = (Int16)Math.Floor(((float)g) / 4);
                            Int16 blue = (Int16)Math.Floor(((float)b) / 8);

                            // 逆順にしない場合は赤と青を入れ替える
                            if (!isReverse)
                            {
                                // With false, red lands in the high 5 bits as standard RGB565. The
                                // default true gives the order that ReadImage swaps back.
                                Int16 tmp = red;
                                red = blue;
                                blue = tmp;
                            }

                            // 5bit:6bit:5bitに格納（上位に青、下位に赤）
                            Int16 output = (Int16)((blue << 11) + (green << 5) + red);

                            // 新しい画像に格納する
                            byteArray[indexOut] = (byte)output;
                            // Blue 31 gives 0xF800, which wraps negative as Int16; the byte casts
                            // keep only the bits, giving 00 F8 with the low byte first. Pure red
                            // in the default order gives 1F 00.
                            byteArray[indexOut + 1] = (byte)(output >> 8);
                        }
                    }
                }
                finally
                {
                    if (bmpDataOut != null)
                        bitmapOut.UnlockBits(bmpDataOut);
                    // Unlocks only what was locked; if LockBits threw, bmpDataIn is still null.
                    if (bmpDataIn != null)
                        bitmapIn.UnlockBits(bmpDataIn);
                }
            }
            return byteArray;
         }

        /// <summary>
        /// キャッツアイのRGB565で表現されたByte配列をRGB565画像に変換します。
        /// </summary>
        /// <param name="byteImage">RGB565形式で格納されたByte配列</param>
        /// <param name="width">Formatを16bppRgb565とし再現する際の横サイズ</param>
        /// <param name="height">Formatを16bppRgb565とし再現する際の縦サイズ</param>
        /// <returns>RGB565画像</returns>
        public static Image ToRGB565Image(byte[] byteImage, int width, int height)
        {
            // キャッツアイの画像は赤と青の格納位置が逆なので
            // ここで入れ替える
            Byte tmpLow, tmpHigh, swapLow, swapHigh;
            // Swaps in place, so the caller's array changes and a second call undoes it. The
            // length must be even and at least width×height×2.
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
                pixels[i] = unchecked((int)0xff000000) | ((v & 0xf800) << 8) | ((v & 0x07e0) << 5) | ((v & 0x001f) << 3);
            }
            Bitmap output = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData data = output.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // A 32bpp row is width×4 bytes with no padding, so one flat copy fills the bitmap.
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            output.UnlockBits(data);
            return output;
        }

        /// <summary>
        /// 渡されたByte配列を名刺データに格納します。
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <param name="byteSmallImage">小名刺のデータの格納されたByte配列</param>
        /// <param name="byteMiddleImage">中名刺のデータの格納されたByte配列</param>
        /// <param name="byteLargeImage">大名刺のデータの格納されたByte配列</param>
        public static void WriteCard(CatseyeNameCardData data, byte[] byteSmallImage, byte[] byteMiddleImage, byte[] byteLargeImage)
        {
            // FileMode.Open needs the file to exist. Only the three front image regions are
            // overwritten; the header and the back image are left as they are.
            using (FileStream writer = new FileStream(data.FileName, FileMode.Open,FileAccess.Write))
            {
                // 小名刺はファイルの12638バイト目から格納される
                writer.Seek(12638, System.IO.SeekOrigin.Begin);
                // Each array must hold at least its fixed count (84×50×2, 208×125×2, 800×480×2
                // bytes), or Write throws.
                writer.Write(byteSmallImage, 0, 8400);

                // 中名刺はファイルの21038バイト目から格納される
                writer.Seek(21038, System.IO.SeekOrigin.Begin);
                writer.Write(byteMiddleImage, 0, 52000);

                // 大名刺はファイルの73038バイト目から格納される
                writer.Seek(73038, System.IO.SeekOrigin.Begin);
                writer.Write(byteLargeImage, 0, 768000);
            }
        }
    }
}
