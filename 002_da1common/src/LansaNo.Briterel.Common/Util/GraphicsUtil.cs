/*
 * Draws a stretchable rounded box from a small source image, and a row of icon-and-text items.
 * DrawBackgroundImage copies the image's four corners unscaled and tiles its edge strips along the
 * sides. It then fills the inside with the colour of the image pixel at (roundWidth, roundWidth).
 * DrawIconedTextList moves a shrinking rectangle from left to right, drawing an optional dot, the
 * icon tinted by an optional [RRGGBB] prefix on the item, and then the item text. It stops as soon
 * as no width is left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace LansaNo.Briterel.Common.Util
{
    public static class GraphicsUtil
    {
        /// <summary>
        /// 角丸の背景画像を描画する
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="image">背景画像(この画像(width=height=9)に設定)</param>
        /// <param name="rect">描画矩形</param>
        public static void DrawBackgroundImage(Graphics g, Image image, Rectangle rect)
        {
            // With a corner size of 7, the image's middle strips are image.Width - 14 and
            // image.Height - 14 pixels long. The image must therefore be larger than 14 pixels in
            // each direction, or an exception is thrown after the corners have been drawn.
            DrawBackgroundImage(g, image, rect, 7);
        }

        //roundWidthは描画の(一辺の)サイズ(3~..)
        public static void DrawBackgroundImage(Graphics g, Image image, Rectangle rect, int roundWidth)
        {
            //Clip領域を保存
            RectangleF tmpClip = g.ClipBounds;

            //左上の円弧
            Rectangle r = new Rectangle(rect.X, rect.Y, roundWidth, roundWidth);
            // Each corner is copied from the matching corner of the image at the same size, so
            // corners are never scaled.
            Rectangle im = new Rectangle(0, 0, roundWidth, roundWidth);
            g.DrawImage(image, r, im, GraphicsUnit.Pixel);
            //右上の円弧
            r = new Rectangle(rect.X + rect.Width - roundWidth, rect.Y, roundWidth, roundWidth);
            im = new Rectangle(image.Width - roundWidth, 0, roundWidth, roundWidth);
            g.DrawImage(image, r, im, GraphicsUnit.Pixel);
            //左下の円弧
            r = new Rectangle(rect.X, rect.Y + rect.Height - roundWidth, roundWidth, roundWidth);
            im = new Rectangle(0, image.Height - roundWidth, roundWidth, roundWidth);
            g.DrawImage(image, r, im, GraphicsUnit.Pixel);
            //右下の円弧
            r = new Rectangle(rect.X + rect.Width - roundWidth, rect.Y + rect.Height - roundWidth, roundWidth, roundWidth);
            im = new Rectangle(image.Width - roundWidth, image.Height - roundWidth, roundWidth, roundWidth);
            g.DrawImage(image, r, im, GraphicsUnit.Pixel);

            //左右の垂直線
            int ty = rect.Y + roundWidth;
            int my = rect.Y + rect.Height - roundWidth;
            int w;

            // Edge pieces come from the image between its corners. Each piece is at most that
            // middle length, so the sides are tiled with repeated pieces rather than stretched.
            w = image.Height - (roundWidth * 2);
            if (w <= 0)
                throw new System.Exception("描画できない");
            while (ty < my)
            {
                // Example: rect Y 0, height 100, roundWidth 7 and image height 20 give ty from 7
                // to 93 in 6-pixel pieces. After 14 pieces ty is 91, and the last piece shrinks to
                // 2.
                if (ty + w > my)
                    w = my - ty;
                //左の垂直線
                r = new Rectangle(rect.X, ty, roundWidth, w);
                im = new Rectangle(0, roundWidth, roundWidth, w);
                g.DrawImage(image, r, im, GraphicsUnit.Pixel);
                //右の垂直線
                r = new Rectangle(rect.X + rect.Width - roundWidth, ty, roundWidth, w);
                im = new Rectangle(image.Width - roundWidth, roundWidth, roundWidth, w);
                g.DrawImage(image, r, im, GraphicsUnit.Pixel);
                ty += w;
            }

            //左右の水平線
            int tx = rect.X + roundWidth;
            int mx = rect.X + rect.Width - roundWidth;
            // Top and bottom strips use the image width, so a non-square image tiles the sides and
            // the top and bottom with pieces of different lengths.
            w = image.Width - (roundWidth * 2);
            if (w <= 0)
                throw new System.Exception("描画できない");
            while (tx < mx)
            {
                if (tx + w > mx)
                    w = mx - tx;
                //上の水平線
                r = new Rectangle(tx, rect.Y, w, roundWidth);
                im = new Rectangle(roundWidth, 0, w, roundWidth);
                g.DrawImage(image, r, im, GraphicsUnit.Pixel);
                //下の水平線
                r = new Rectangle(tx, rect.Y + rect.Height - roundWidth, w, roundWidth);
                im = new Rectangle(roundWidth, image.Height - roundWidth, w, roundWidth);
                g.DrawImage(image, r, im, GraphicsUnit.Pixel);
                tx += w;
            }

            //背景を描く
            //bgの色を取得する
            using (Bitmap bgimg = new Bitmap(image))
            {
                Color bg = bgimg.GetPixel(roundWidth, roundWidth);
                //上で取得したbgを使ってrectを塗る
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(bg))
                {

                    // Only the area inside the borders is filled. For example, a 100 x 40 rect
                    // with corner 7 is filled 86 x 26 at offset (7, 7).
                    r = new Rectangle(rect.X + roundWidth, rect.Y + roundWidth, rect.Width - roundWidth * 2, rect.Height - roundWidth * 2);
                    g.FillRectangle(brush, r);
                }
            }

            //　元のClipに戻しておく
            g.SetClip(tmpClip);
        }
        /// <summary>
        /// アイコン付きの文字列の一覧を描画する
        /// </summary>
        /// <param name="g">描画対象</param>
        /// <param name="baseRect">描画する基準とする描画領域</param>
        /// <param name="icon">描画するアイコン</param>
        /// <param name="textList">描画する文字列の一覧</param>
        /// <param name="font">描画する文字列のフォント情報</param>
        /// <param name="textColor">描画する文字列のフォント色</param>
        /// <param name="isDrawDot">項目の先頭に「・」を描画するか</param>
        public static void DrawIconedTextList(Graphics g, Rectangle baseRect, Image icon, string[] textList, Font font, Color textColor, bool isDrawDot = true)
        {
            //アイコン下側の余白
            int iconMarginUnder = 2;

            //アイコンのY座標
            int iconY = baseRect.Y + (baseRect.Height - icon.Height) / 2;

            //描画領域を更新(左に2ドットずらす)
            Rectangle iconedTextRect = baseRect;
            // The 2-pixel value is also the row's left indent. Rectangle is a struct, so changing
            // this copy leaves baseRect as it was.
            iconedTextRect.X += iconMarginUnder;
            iconedTextRect.Width -= iconMarginUnder;

            //アイコンの描画領域
            Rectangle iconRect = new Rectangle(0, iconY, icon.Width, icon.Height);

            //フォントのフォーマット
            System.Windows.Forms.TextFormatFlags textFormat = System.Windows.Forms.TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;

            // dotWidth stays 0 when dots are off. It is measured once because the same dot comes
            // before every item.
            int dotWidth = 0;
            if (isDrawDot)
            {
                //Dotの幅を取得する
                Size dotSize = System.Windows.Forms.TextRenderer.MeasureText("・", font);
                dotWidth = dotSize.Width;
            }

            //項目の描画
            foreach (string itemname in textList)
            {
                //色制御コード([RRGGBB])がついていたら・・・

                string tmpItemName = itemname;

                //RGBの色を保持する変数
                float myR = 1.0F;
                // All three factors start at 1.0, which leaves the icon's colours unchanged when
                // the item has no valid prefix.
                float myB = 1.0F;
                float myG = 1.0F;

                // A prefix needs '[' at index 0, ']' at index 7 and at least one more character
                // after it. So "[FF0000]" on its own is drawn as plain text.
                if (
                    tmpItemName.Length > (1 + 6 + 1) &&
                    tmpItemName[0] == '[' && tmpItemName[7] == ']'
                    )
                {
                    bool isColorCode = true;
                    // Indices 1 to 6 must all be hex digits, in either case. One bad digit leaves
                    // the whole item as it is, brackets included.
                    for (int i = 1; i < 6 + 1; i++)
                    {
                        if (('0' <= tmpItemName[i] && tmpItemName[i] <= '9') == false &&
                            (('a' <= tmpItemName[i] && tmpItemName[i] <= 'f') == false) &&
                            (('A' <= tmpItemName[i] && tmpItemName[i] <= 'F') == false))
                        {
                            isColorCode = false;
                        }
                    }
                    if (isColorCode)
                    {
                        // Example: "[FF8000]Name" gives r = 255, g = 128, b = 0, which become
                        // factors 1.0, about 0.502 and 0.0, and the shown text Name.
                        int r = int.Parse(tmpItemName.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        int g1 = int.Parse(tmpItemName.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        int b = int.Parse(tmpItemName.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                        myR = r / 255.0F;
                        myG = g1 / 255.0F;
                        myB = b / 255.0F;
                        // Substring(8) removes the eight-character prefix, so only the text after
                        // ']' is measured and drawn.
                        tmpItemName = tmpItemName.Substring(8);
                    }
                }

                //アイテム名の幅を取得する
                Size itemnameSize = System.Windows.Forms.TextRenderer.MeasureText(tmpItemName, font);
                int itemnameWidth = itemnameSize.Width;

                if (isDrawDot)
                {
                    //テキスト(Dotの描画)
                    System.Windows.Forms.TextRenderer.DrawText(g, "・", font, iconedTextRect, textColor, textFormat);

                    //次の描画のために描画幅等を設定
                    iconedTextRect.X += dotWidth - 4;
                    // Each dot moves the row on by its measured width minus 4, so the icon starts
                    // 4 pixels inside the dot's measured box. For a 12-pixel dot the step is 8.
                    iconedTextRect.Width -= dotWidth - 4;
                    //描画領域がなくなってしまったらやめる
                    if (iconedTextRect.Width <= 0) break;
                }

                //アイコンのカラー変換
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]{
				        new float[]{myR,    0.0f,   0.0f, 0.0f, 0.0f},
				        new float[]{0.0f,   myG,    0.0f, 0.0f, 0.0f},
				        new float[]{0.0f,   0.0f,   myB, 0.0f, 0.0f},
				        new float[]{0.0f,   0.0f,   0.0f, 1.0f, 0.0f},
				        new float[]{0.0f,   0.0f,   0.0f, 0.0f, 1.0f}});
                // The matrix multiplies each icon pixel's red, green and blue by the factors and
                // keeps alpha. For [FF8000], a white pixel becomes about (255, 128, 0).
                ImageAttributes imgAttr = new ImageAttributes();
                imgAttr.SetColorMatrix(colorMatrix);

                //描画領域の追加設定
                iconRect.X = iconedTextRect.X;

                // Only a tinted icon gets a backing. The rounded shape built below is filled with
                // white at alpha 192 under the icon.
                if (myR != 1.0f || myB != 1.0f || myG != 1.0f)
                {
                    //アイコンの網掛けを行う場合
                    {
                        GraphicsPath myPath = new GraphicsPath();
                        {
                            //左端位置
                            float left = iconRect.X;
                            //上端位置
                            float top = iconRect.Y;
                            //幅
                            float width = iconRect.Width;
                            //高さ
                            float height = iconRect.Height;
                            //膨らみ幅
                            float radius = Math.Min(iconRect.Width / 16, 8);
                            //膨らみの大きさの計算に使う
                            float alpha = (float)(0.5522847466666668 * radius);

                            // The corner radius is a sixteenth of the icon width using integer
                            // division, capped at 8. For a 32-pixel icon it is 2, and any icon
                            // narrower than 16 pixels gets 0, which gives square corners.
                            myPath.StartFigure();

                            // Each corner is one cubic Bezier whose control points sit alpha =
                            // 0.5523 x radius from its ends along the edges, the usual
                            // approximation of a quarter circle. The path runs clockwise from the
                            // top-left.
                            myPath.AddBezier(left, top + radius, left, top + radius - alpha, left + radius - alpha, top, left + radius, top);
                            myPath.AddLine(left + radius, top, left + width - radius, top);
                            myPath.AddBezier(left + width - radius, top, left + width - radius + alpha, top, left + width, top + radius - alpha, left + width, top + radius);
                            myPath.AddLine(left + width, top + radius, left + width, top + height - radius);
                            myPath.AddBezier(left + width, top + height - radius, left + width, top + height - radius + alpha, left + width - radius + alpha, top + height, left + width - radius, top + height);
                            myPath.AddLine(left + width - radius, top + height, left + radius, top + height);
                            myPath.AddBezier(left + radius, top + height, left + radius - alpha, top + height, left, top + height - radius + alpha, left, top + height - radius);
                            myPath.AddLine(left, top + height - radius, left, top + radius);

                            myPath.CloseFigure();
                        }

                        //角丸を適用
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        //角丸四角を下地色で塗る
                        using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(192, 255, 255, 255)))
                        {
                            // Antialiasing is on only while the path is filled; afterward the mode
                            // is set back to Default.
                            g.FillPath(myBrush, myPath);
                        }

                        //角丸の設定を元に戻す
                        g.SmoothingMode = SmoothingMode.Default;
                    }
                }
                //アイコンの描画
                g.DrawImage(icon, iconRect, 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, imgAttr);

                //次の描画のために描画幅等を設定
                iconedTextRect.X += iconRect.Width;
                // The icon is drawn at full size before the width check, so when space runs out it
                // is the text that is dropped. Text that only partly fits is shortened with an
                // ellipsis.
                iconedTextRect.Width -= iconRect.Width;
                //描画領域がなくなってしまったらやめる
                if (iconedTextRect.Width <= 0) break;

                //テキストの描画
                System.Windows.Forms.TextRenderer.DrawText(g, tmpItemName, font, iconedTextRect, textColor, textFormat);

                //次の描画のために描画幅等を設定
                iconedTextRect.X += itemnameWidth + iconMarginUnder + 8;
                // After the text, the row moves on by the measured text width plus 10 pixels.
                // Example: baseRect X 0 and width 200, a 12-pixel dot, a 16-pixel icon and
                // 50-pixel text put the dot at 2, the icon at 10 and the text at 26. The next item
                // then starts at 86 with 114 pixels left.
                iconedTextRect.Width -= itemnameWidth + iconMarginUnder + 8;
                //描画領域がなくなってしまったらやめる
                if (iconedTextRect.Width <= 0) break;
            }
        }
    }
}
