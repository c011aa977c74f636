/*
 * Base class for TIFF decoders. Each subclass gets the parsed Tiff through the protected field and
 * implements Decode. Subclasses also share two helpers: one turns YCbCr samples into a clamped RGB
 * Color, and one copies raw pixel bytes into a new 24-bit bitmap.
 */
using System;

using System.Drawing;
using System.Runtime.InteropServices; // Marshal

namespace LansaNo.Briterel.Common.Util.Tiff
{
    abstract class TiffDecoderBase
    {
        protected Tiff tiff;

        internal TiffDecoderBase(Tiff tiff)
        {
            this.tiff = tiff;
        }

        internal abstract Image Decode();

        internal Color ColorFromYCbCr(double colorY, double colorCb, double colorCr)
        {
            // Y has 128 added, so it is expected centered on zero, while Cb and Cr are taken as
            // centered on 128. Each channel is rounded up. For example, Y=0, Cb=128 and Cr=128
            // give gray (128,128,128).
            int red   = (int)Math.Ceiling(colorY + 128.0 + (1.402 *      (colorCr - 128.0)));
            int green = (int)Math.Ceiling(colorY + 128.0 - (0.34414 *    (colorCb - 128.0)) - (0.71414 * (colorCr - 128.0)));
            int blue  = (int)Math.Ceiling(colorY + 128.0 + (1.772 *      (colorCb - 128.0)));

            // Results outside 0..255 are clamped, because Color.FromArgb throws for channel values
            // out of that range.
            if (red < 0)
            {
                red = 0;
            }
            if (green < 0)
            {
                green = 0;
            }
            if (blue < 0)
            {
                blue = 0;
            }

            if (red > 255)
            {
                red = 255;
            }
            if (green > 255)
            {
                green = 255;
            }
            if (blue > 255)
            {
                blue = 255;
            }

            return Color.FromArgb(red, green, blue);
        }

        protected Image ImageFromRgbBytes(int width, int height, byte[] rgbBytes)
        {
            // rgbBytes is copied into the bitmap memory byte for byte, so the caller must supply
            // rows in the bitmap's stride layout and in the blue-green-red byte order that 24bpp
            // GDI+ bitmaps use.
            Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            System.Drawing.Imaging.BitmapData bmpData = null;
            try
            {
                bmpData = bmp.LockBits(new Rectangle(0, 0, width, height),
                                       System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                       System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                Marshal.Copy(rgbBytes, 0, bmpData.Scan0, rgbBytes.Length);
            }
            finally
            {
                // UnlockBits runs in finally, so the bitmap is unlocked even when the copy throws.
                if (bmpData != null)
                {
                    bmp.UnlockBits(bmpData);
                }
            }

            return bmp;
        }
    }
}
