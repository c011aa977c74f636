/*
 * Straightens and crops a scanned document, tests whether a page is blank, and loads, resizes and
 * encodes images. AdjustSlope runs a fixed chain: DetectEdge samples eight border points where the
 * dark surround turns brighter, CalcBeginEndPoint stretches each side into a line across the
 * image, CalcCrossPoint intersects those lines into corners, RotateImage levels the top edge and
 * TrimImage cuts the result out. A null from DetectEdge stops the chain, and AdjustSlope then
 * returns null. IsBlankImage shrinks the page with ResizeImage and judges it from the three-level
 * gray histogram that MakeGrayMap builds. Nothing is kept between calls, and each returned image
 * or array is a new object the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace LansaNo.Briterel.Common.Util
{
    public static class ImageUtility
    {
        #region 指定方向調整

        /// <summary>
        /// Returns a new levelled and cropped image, or null when DetectEdge rejects the page; the
        /// input image is not modified and stays with the caller.
        /// </summary>
        public static Image AdjustSlope(Image image)
        {
            Point p1, p2, p3, p4, p5, p6, p7, p8;
            // DetectEdge yields eight points in this order: left edge upper and lower, top edge
            // left and right, right edge upper and lower, bottom edge left and right; p1 to p8
            // keep that order.
            Point[] points = DetectEdge(image);
            if (points == null)
            {
                return null;
            }

            p1 = points[0]; p2 = points[1];
            p3 = points[2]; p4 = points[3];
            p5 = points[4]; p6 = points[5];
            p7 = points[6]; p8 = points[7];

            //各エッジライン内の対象頂点を特定
            points = CalcBeginEndPoint(image, p1, p2, p3, p4, p5, p6, p7, p8);

            // Each side is now a begin/end pair spanning the image: top and bottom from x = 0 to
            // Width - 1, left and right from y = 0 to Height - 1.
            Point topBP = points[0]; Point topEP = points[1];
            Point bottomBP = points[2]; Point bottomEP = points[3];
            Point leftBP = points[4]; Point leftEP = points[5];
            Point rightBP = points[6]; Point rightEP = points[7];

            // 各エッジの交点を計算
            Point cornerLeftTop = CalcCrossPoint(topBP, topEP, leftBP, leftEP);
            // Each corner is where a horizontal side's line meets a vertical side's line;
            // cornerLeftTop anchors both the rotation and the crop size.
            Point cornerRightTop = CalcCrossPoint(topBP, topEP, rightBP, rightEP);
            Point cornerLeftBottom = CalcCrossPoint(bottomBP, bottomEP, leftBP, leftEP);
            Point cornerRightBottom = CalcCrossPoint(bottomBP, bottomEP, rightBP, rightEP);

            //基準線による原稿回転角度を算定
            using (Image targetImage = RotateImage(image, cornerLeftTop, topBP, topEP))
            {
                //矩型画像作成
                return TrimImage(targetImage, cornerLeftTop, cornerRightTop, cornerLeftBottom, topBP, topEP);
            }
        }

        /// <summary>
        /// エッジ検知
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private static Point[] DetectEdge(Image image)
        {
            Point p1, p2, p3, p4, p5, p6, p7, p8;

            // GetPixel needs a Bitmap, so the image is copied into one; the copy is disposed
            // before the geometry steps below.
            using (Bitmap bitmap = new Bitmap(image))
            {
                //左・右エッジ基準用座標
                int midLeft = image.Width / 3;
                // Columns at one and two thirds of the width are where the top and bottom edges
                // get sampled, e.g. 300 and 600 for a 900-pixel-wide image.
                int midRight = midLeft * 2;
                //上・下エッジ基準用座標
                int topLine = image.Height / 2 - 50;
                // Rows 100 pixels apart around the middle sample the left and right edges; the
                // image must be at least 101 pixels tall, or GetPixel throws
                // ArgumentOutOfRangeException for a negative or too-large row.
                int bottomLine = image.Height / 2 + 50;
                //走査エリア選択用座標
                int horizonScanMax = image.Width / 2;
                // Each scan stops at half the width or height, so each side is searched for only
                // in its own half of the image.
                int verticalScanMax = image.Height / 2;

                // Left and right points start on the two sample rows, and top and bottom points on
                // the two sample columns; the loops below fill in only the scanned coordinate.
                p1 = new Point(0, topLine);
                p2 = new Point(0, bottomLine);
                p3 = new Point(midLeft, 0);
                p4 = new Point(midRight, 0);
                p5 = new Point(0, topLine);
                p6 = new Point(0, bottomLine);
                p7 = new Point(midLeft, 0);
                p8 = new Point(midRight, 0);

                //左上エッジ検知
                for (int i = 1; i < horizonScanMax; i++)
                {
                    // Walks right from x = 1; X is assigned before the test, so it holds the first
                    // pixel whose channel average exceeds 12, or the last column tried (449 for a
                    // 900-wide image) when none does.
                    Color currentColor = bitmap.GetPixel(i, topLine);

                    // Truncated average of R, G and B; e.g. (10, 13, 16) gives 39 / 3 = 13, which
                    // passes the test.
                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（X軸）を取得
                    p1.X = i;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //左下エッジ検知
                for (int i = 1; i < horizonScanMax; i++)
                {
                    // The same scan on the lower sample row gives the left edge's second point.
                    Color currentColor = bitmap.GetPixel(i, bottomLine);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（X軸）を取得
                    p2.X = i;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //右上エッジ検知
                for (int i = image.Width - 2; i >= image.Width - 1 - horizonScanMax; i--)
                {
                    // The right side is scanned leftward from Width - 2 down to Width - 1 -
                    // Width/2; when nothing exceeds 12, the scan ends on the innermost column
                    // tried.
                    Color currentColor = bitmap.GetPixel(i, topLine);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（X軸）を取得
                    p5.X = i;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //右下エッジ検知
                for (int i = image.Width - 2; i >= image.Width - 1 - horizonScanMax; i--)
                {
                    Color currentColor = bitmap.GetPixel(i, bottomLine);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（X軸）を取得
                    p6.X = i;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //左上エッジ検知
                for (int j = 1; j < verticalScanMax; j++)
                {
                    // The top edge is scanned downward along the left-third column, from y = 1 to
                    // just above the middle row.
                    Color currentColor = bitmap.GetPixel(midLeft, j);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（Y軸）を取得
                    p3.Y = j;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //右上エッジ検知
                for (int j = 1; j < verticalScanMax; j++)
                {
                    Color currentColor = bitmap.GetPixel(midRight, j);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（Y軸）を取得
                    p4.Y = j;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //左下エッジ検知
                for (int j = image.Height - 2; j >= image.Height - 2 - verticalScanMax; j--)
                {
                    // The bottom edge is scanned upward from Height - 2 down to Height - 2 -
                    // Height/2.
                    Color currentColor = bitmap.GetPixel(midLeft, j);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（Y軸）を取得
                    p7.Y = j;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }

                //右下エッジ検知
                for (int j = image.Height - 2; j >= image.Height - 2 - verticalScanMax; j--)
                {
                    Color currentColor = bitmap.GetPixel(midRight, j);

                    int currentGray = (int)(((int)currentColor.R + (int)currentColor.G + (int)currentColor.B) / 3);

                    //グレースケール値が12を超える座標（Y軸）を取得
                    p8.Y = j;
                    if (currentGray > 12)
                    {
                        break;
                    }
                }
            }

            //上下エッジの横幅に著しい乖離がある場合はnull
            if (Math.Abs(p5.X - p1.X - (p6.X - p2.X)) > image.Width * 0.05
                || Math.Abs(p7.Y - p3.Y - (p8.Y - p4.Y)) > image.Height * 0.05)
            {
                // The page is rejected when the widths measured on the two rows, or the heights
                // measured on the two columns, differ by more than 5 % of the image size; e.g. on
                // a 1000-wide image, widths of 800 and 860 differ by 60, which is over 50.
                return null;
            }

            // 1.左辺と右辺とを平行にする。
            Point[] parallel = ParallelPoints(p1, p2, p3, p4, p5, p6, p7, p8);
            // ParallelPoints gives each pair of opposite sides the same drift, copied from the
            // side that drifts more.
            p1 = parallel[0]; p2 = parallel[1]; p3 = parallel[2]; p4 = parallel[3];
            p5 = parallel[4]; p6 = parallel[5]; p7 = parallel[6]; p8 = parallel[7];

            // These are two estimates of one tilt: the top edge's dy/dx over the Width/3 column
            // gap, and the left edge's negated dx/dy over its 100-row gap; for a rotated rectangle
            // the two are equal.
            double righSlopeheight2 = (double)(p4.Y - p3.Y) / (double)(p4.X - p3.X);
            double topSlopeheight2 = (double)-(p2.X - p1.X) / (double)(p2.Y - p1.Y);
            // When they differ, the larger magnitude wins and the other edge is rewritten to
            // match; e.g. left 20→17 gives 0.03 and top 40→46 over 300 gives 0.02, so p4.Y becomes
            // 40 + (int)(300 × 0.03) = 49.
            if (topSlopeheight2 != righSlopeheight2)
            {
                if (Math.Abs(topSlopeheight2) > Math.Abs(righSlopeheight2))
                {
                    // Either branch makes the top edge's rise equal to gap × slope; the sign only
                    // decides whether p3 or p4 moves.
                    if (topSlopeheight2 < 0)
                    {
                        p3.Y = p4.Y - (int)((p4.X - p3.X) * topSlopeheight2);
                    }
                    else
                    {
                        p4.Y = p3.Y + (int)((p4.X - p3.X) * topSlopeheight2);
                    }
                }
                else
                {
                    // In the mirror case, one left point moves so that the left edge's negated
                    // dx/dy equals the top edge's slope.
                    if (righSlopeheight2 < 0)
                    {
                        p2.X = p1.X - (int)((p2.Y - p1.Y) * righSlopeheight2);
                    }
                    else
                    {
                        p1.X = p2.X + (int)((p2.Y - p1.Y) * righSlopeheight2);
                    }
                }
            }

            // 2. 上辺と下辺とを平行にする。
            parallel = ParallelPoints(p1, p2, p3, p4, p5, p6, p7, p8);
            // The second pass carries the adjusted left and top drift over to the right and bottom
            // sides.
            p1 = parallel[0]; p2 = parallel[1]; p3 = parallel[2]; p4 = parallel[3];
            p5 = parallel[4]; p6 = parallel[5]; p7 = parallel[6]; p8 = parallel[7];

            //お辞儀角度を求める。
            double radian = Math.Atan(-(p4.Y - p3.Y) / (double)(p4.X - p3.X));
            // The angle of the levelled top edge in degrees, negated for y-down coordinates; e.g.
            // a rise of 9 over 300 gives about -1.7°.
            double angle = radian * 180 / Math.PI;
            // Tilts of 6° or more are refused; over a 300-pixel gap, that is a rise of 32 pixels
            // or more.
            if (Math.Abs(angle) >= 6)
            {
                return null;
            }
            else
            {
                return new Point[] { p1, p2, p3, p4, p5, p6, p7, p8 };
            }
        }
        /// <summary>
        /// エッジ間の平行化処理
        /// </summary>
        /// <param name="lp1"></param>
        /// <param name="lp2"></param>
        /// <param name="tp1"></param>
        /// <param name="tp2"></param>
        /// <param name="rp1"></param>
        /// <param name="rp2"></param>
        /// <param name="bp1"></param>
        /// <param name="bp2"></param>
        /// <returns></returns>
        private static Point[] ParallelPoints(Point lp1, Point lp2, Point tp1, Point tp2, Point rp1, Point rp2, Point bp1, Point bp2)
        {
            // How far the left and right edges shift in x between the two sample rows.
            int horizonWidth1 = Math.Abs(lp1.X - lp2.X);
            int horizonWidth2 = Math.Abs(rp1.X - rp2.X);

            // The side that shifts less is rewritten to shift as much as the other, in the same
            // direction; e.g. left 20→17 and right 880→879 set rp2.X to 880 - 3 = 877. Equal
            // shifts are left alone, even when they point in opposite directions.
            if (horizonWidth1 > horizonWidth2)
            {
                if (lp1.X > lp2.X)
                {
                    rp2.X = rp1.X - horizonWidth1;
                }
                else
                {
                    rp1.X = rp2.X - horizonWidth1;
                }
            }
            else if (horizonWidth1 < horizonWidth2)
            {
                if (rp1.X > rp2.X)
                {
                    lp2.X = lp1.X - horizonWidth2;
                }
                else
                {
                    lp1.X = lp2.X - horizonWidth2;
                }
            }

            // The same rule applies to the top and bottom edges, comparing their y shifts across
            // the two sample columns.
            int verticalWidth1 = Math.Abs(tp1.Y - tp2.Y);
            int verticalWidth2 = Math.Abs(bp1.Y - bp2.Y);

            if (verticalWidth1 > verticalWidth2)
            {
                if (tp1.Y > tp2.Y)
                {
                    bp2.Y = bp1.Y - verticalWidth1;
                }
                else
                {
                    bp1.Y = bp2.Y - verticalWidth1;
                }
            }
            else if (verticalWidth1 < verticalWidth2)
            {
                if (bp1.Y > bp2.Y)
                {
                    tp2.Y = tp1.Y - verticalWidth2;
                }
                else
                {
                    tp1.Y = tp2.Y - verticalWidth2;
                }
            }

            // Points come back in the order they came in; the arguments are struct copies, so the
            // caller sees changes only through this array.
            return new Point[] { lp1, lp2, tp1, tp2, rp1, rp2, bp1, bp2 };
        }
        /// <summary>
        /// エッジ内座標の端点を求める
        /// </summary>
        /// <param name="image"></param>
        /// <param name="lp1">左エッジ検出座標１</param>
        /// <param name="lp2">左エッジ検出座標２</param>
        /// <param name="tp1">上エッジ検出座標１</param>
        /// <param name="tp2">上エッジ検出座標２</param>
        /// <param name="rp1">右エッジ検出座標１</param>
        /// <param name="rp2">右エッジ検出座標２</param>
        /// <param name="bp1">下エッジ検出座標１</param>
        /// <param name="bp2">下エッジ検出座標２</param>
        /// <returns></returns>
        private static Point[] CalcBeginEndPoint(Image image, Point lp1, Point lp2, Point tp1, Point tp2, Point rp1, Point rp2, Point bp1, Point bp2)
        {
            Point topBP = new Point();
            Point topEP = new Point();
            Point bottomBP = new Point();
            Point bottomEP = new Point();
            Point leftBP = new Point();
            Point leftEP = new Point();
            Point rightBP = new Point();
            Point rightEP = new Point();
            //上辺エッジの外枠端点の算出

            if (tp2.Y - tp1.Y == 0 || tp2.X - tp1.X == 0)
            {
                // A pair on one row or one column is taken as an axis-parallel line, which also
                // avoids dividing by a zero gap.
                topBP.X = 0;
                topBP.Y = tp1.Y;

                topEP.X = image.Width - 1;
                topEP.Y = tp1.Y;
            }
            else
            {
                // Slope dy/dx of the top edge; topBP.Y is the line's y at x = 0, e.g. (300, 40)
                // and (600, 49) give 0.03 and 40 - 9 = 31. The casts from decimal to int truncate
                // toward zero.
                decimal topHeight1 = (decimal)(tp2.Y - tp1.Y) / (decimal)(tp2.X - tp1.X);
                decimal topHeight1XMin = (decimal)tp1.Y - topHeight1 * (decimal)tp1.X;
                decimal topHeight1XMax = (decimal)tp2.Y + topHeight1 * (decimal)tp1.X;

                topBP.X = 0;
                topBP.Y = (int)topHeight1XMin;

                topEP.X = image.Width - 1;
                topEP.Y = (int)topHeight1XMax;
            }

            //下辺エッジの外枠端点の算出
            if (bp2.Y - bp1.Y == 0 || bp2.X - bp1.X == 0)
            {
                bottomBP.X = 0;
                bottomBP.Y = bp1.Y;

                bottomEP.X = image.Width - 1;
                bottomEP.Y = bp1.Y;
            }
            else
            {
                // The bottom edge uses the same formulas on its own two points.
                decimal bHeight1 = (decimal)(bp2.Y - bp1.Y) / (decimal)(bp2.X - bp1.X);
                decimal bHeight1XMin = (decimal)bp1.Y - bHeight1 * (decimal)bp1.X;
                decimal bHeight1XMax = (decimal)bp2.Y + bHeight1 * (decimal)bp1.X;

                bottomBP.X = 0;
                bottomBP.Y = (int)bHeight1XMin;

                bottomEP.X = image.Width - 1;
                bottomEP.Y = (int)bHeight1XMax;
            }

            //左辺エッジの外枠端点の算出
            if (lp2.Y - lp1.Y == 0 || lp2.X - lp1.X == 0)
            {
                // A vertical left edge keeps x at lp1.X from the top row to the bottom row.
                leftBP.X = lp1.X;
                leftBP.Y = 0;

                leftEP.X = lp1.X;
                leftEP.Y = image.Height - 1;
            }
            else
            {
                // Side edges are expressed as x against y, so leftBP.X is where the edge meets y =
                // 0; e.g. (20, 400) and (17, 500) give -0.03 and 20 + 12 = 32.
                decimal lWidth1 = (decimal)(lp2.X - lp1.X) / (decimal)(lp2.Y - lp1.Y);
                decimal lWidth1YMin = (decimal)lp1.X - lWidth1 * (decimal)lp1.Y;
                decimal lWidth1YMax = (decimal)lp2.X + lWidth1 * (decimal)lp1.Y;

                leftBP.X = (int)lWidth1YMin;
                leftBP.Y = 0;

                leftEP.X = (int)lWidth1YMax;
                leftEP.Y = image.Height - 1;
            }

            //右辺エッジの外枠端点の算出
            if (rp2.Y - rp1.Y == 0 || rp2.X - rp1.X == 0)
            {
                rightBP.X = rp1.X;
                rightBP.Y = 0;

                rightEP.X = rp1.X;
                rightEP.Y = image.Height - 1;
            }
            else
            {
                // The right edge follows the left edge's formulas.
                decimal rWidth1 = (decimal)(rp2.X - rp1.X) / (decimal)(rp2.Y - rp1.Y);
                decimal rWidth1YMin = (decimal)rp1.X - rWidth1 * (decimal)rp1.Y;
                decimal rWidth1YMax = (decimal)rp2.X + rWidth1 * (decimal)rp1.Y;

                rightBP.X = (int)rWidth1YMin;
                rightBP.Y = 0;

                rightEP.X = (int)rWidth1YMax;
                rightEP.Y = image.Height - 1;
            }

            // Order matters: AdjustSlope reads these back by index as the top, bottom, left and
            // right begin/end pairs.
            return new Point[] { topBP, topEP, bottomBP, bottomEP, leftBP, leftEP, rightBP, rightEP };
        }
        /// <summary> 
        /// 2直線の交点を求める 
        /// </summary> 
        /// <param name="p1">線分１の端点１</param> 
        /// <param name="p2">線分１の端点２</param> 
        /// <param name="p3">線分２の端点１</param> 
        /// <param name="p4">線分２の端点２</param> 
        private static Point CalcCrossPoint(Point p1, Point p2, Point p3, Point p4)
        {
            // d is the cross product of the two direction vectors and is zero only when the lines
            // are parallel; c1 and c2 are the constant terms of the two lines.
            double d = (p2.Y - p1.Y) * (p4.X - p3.X) - (p2.X - p1.X) * (p4.Y - p3.Y);
            double c1 = p3.Y * p4.X - p3.X * p4.Y;
            double c2 = p1.Y * p2.X - p1.X * p2.Y;

            PointF pf = new PointF();
            // This is Cramer's rule; e.g. top (0,10)-(99,10) and left (5,0)-(5,199) give d =
            // -19701, c1 = -995 and c2 = 990, hence (5, 10). The int casts truncate toward zero.
            pf.X = (float)(c1 * (p2.X - p1.X) - c2 * (p4.X - p3.X));
            pf.X /= (float)d;
            pf.Y = (float)(c1 * (p2.Y - p1.Y) - c2 * (p4.Y - p3.Y));
            pf.Y /= (float)d;

            return new Point((int)pf.X, (int)pf.Y);
        }

        /// <summary>
        /// 調整回転処理
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cornerLTP">ターゲットとなる画像矩型の左上座標</param>
        /// <param name="beginTP">上辺エッジ始点座標</param>
        /// <param name="endTP">上辺エッジ終点座標</param>
        /// <returns></returns>
        private static Image RotateImage(Image image, Point cornerLTP, Point beginTP, Point endTP)
        {
            // The output has the input's size and a black fill, so any area the moved image does
            // not cover comes out black; AdjustSlope disposes it after trimming.
            Bitmap newImage = new Bitmap(image.Width, image.Height);

            using (Graphics g = Graphics.FromImage(newImage))
            {
                g.Clear(Color.Black);

                // A top line with no x extent gives no slope, so the image is only shifted by the
                // negated left-top corner.
                if (endTP.X - beginTP.X == 0)
                {
                    float x = (float)-cornerLTP.X;
                    float y = (float)-cornerLTP.Y;

                    g.DrawImage(image, x, y);
                }
                else
                {
                    // The angle of the top line, negated so that drawing along it turns the image
                    // against its tilt; e.g. a slope of 0.03 gives about -0.03 rad, and the top
                    // edge is drawn rising to the right.
                    double radian = Math.Atan(-(endTP.Y - beginTP.Y) / (double)(endTP.X - beginTP.X));

                    float x = (float)-cornerLTP.X;
                    float y = (float)-cornerLTP.Y;
                    // Upper-right = start + Width·(cos, sin); lower-left = start + Height·(-sin,
                    // cos), which is the width vector turned a quarter turn.
                    float width = x + image.Width * (float)Math.Cos(radian);
                    float height = y + image.Width * (float)Math.Sin(radian);
                    float widthMaxHeight = x - image.Height * (float)Math.Sin(radian);
                    float heightMaxHeight = y + image.Height * (float)Math.Cos(radian);

                    // DrawImage maps the source's upper-left, upper-right and lower-left corners
                    // onto these three points, which rotates the whole image by radian about the
                    // negated corner.
                    PointF[] parallelogramPoint = { new PointF(x, y)    //左上
                                                , new PointF(width, height)  //右上
                                                , new PointF(widthMaxHeight,heightMaxHeight) //左下
                                                  };
                    g.DrawImage(image, parallelogramPoint);
                }
            }

            return newImage;
        }
        /// <summary>
        /// [調整回転処理(角度調整)]で作成された画像矩型をトリム処理
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cornerLTP">画像[調整回転処理(角度調整)]で取得したターゲットとなる画像矩型の左上座標</param>
        /// <param name="cornerRTP">画像[調整回転処理(角度調整)]で取得したターゲットとなる画像矩型の右上座標</param>
        /// <param name="cornerLBP">画像[調整回転処理(角度調整)]で取得したターゲットとなる画像矩型の左下座標</param>
        /// <param name="beginTP"></param>
        /// <param name="endTP"></param>
        /// <returns></returns>
        private static Image TrimImage(Image image, Point cornerLTP, Point cornerRTP, Point cornerLBP, Point beginTP, Point endTP)
        {
            Size trimSize = new Size();
            // In the straight case, the crop spans from the left-top corner to the right-top and
            // left-bottom corners, less 10 pixels.
            if (endTP.X - beginTP.X == 0)
            {
                trimSize.Width = cornerRTP.X - cornerLTP.X - 10;
                trimSize.Height = cornerLBP.Y - cornerLTP.Y - 10;
            }
            else
            {
                // In the tilted case, corner positions are scaled by the cosine of the same angle;
                // e.g. corners (20,31), (880,40) and (25,620) at slope 0.03 give 859 - 10 = 849 by
                // 588 - 10 = 578.
                double radian = Math.Atan(-(endTP.Y - beginTP.Y) / (double)(endTP.X - beginTP.X));

                float x = (float)-cornerLTP.X;
                float y = (float)-cornerLTP.Y;
                float width = x + (float)cornerRTP.X * (float)Math.Cos(radian);
                float heightMaxHeight = y + (float)cornerLBP.Y * (float)Math.Cos(radian);

                trimSize.Width = (int)width - 10;
                trimSize.Height = (int)heightMaxHeight - 10;
            }

            // A zero or negative size makes the Bitmap constructor throw ArgumentException.
            Bitmap newImage = new Bitmap(trimSize.Width, trimSize.Height);
            using (Graphics g = Graphics.FromImage(newImage))
            {
                g.Clear(Color.Black);

                // The source block starts 5 pixels in, and the size is 10 smaller, so 5 pixels are
                // cut from each side of the computed span.
                g.DrawImage(image,
                            new Rectangle(0, 0, trimSize.Width, trimSize.Height),
                            new Rectangle(5, 5, trimSize.Width, trimSize.Height),
                            GraphicsUnit.Pixel);
            }

            return newImage;
        }
        /// <summary>
        /// 指定したwidthにリサイズ
        /// </summary>
        /// <param name="image">リサイズする画像</param>
        /// <param name="width">指定した横幅</param>
        /// <returns></returns>
        public static Image ResizeByWidth(Image image, int width)
        {
            // The height keeps the aspect ratio and is truncated; e.g. 1200×800 to width 600 gives
            // 400. A zero-width image throws DivideByZeroException from the decimal division.
            int heightCal = (int)((decimal)image.Height * ((decimal)width / (decimal)image.Width));

            // The Bitmap(Image, int, int) constructor draws a scaled copy and leaves the input
            // untouched.
            return new Bitmap(image, width, heightCal);
        }
        #endregion

        #region 白紙判定

        public static bool IsBlankImage(Image targetImage)
        {
            // A missing image counts as blank.
            if (targetImage == null) { return true; }

            // The image is shrunk to fit 400×240 so the histogram stays cheap; ResizeImage returns
            // a new image even when no shrinking is needed, which is why it can be disposed here.
            using (Image image = ResizeImage(targetImage, 400, 240))
            {
                // The margin is 5 % of the shrunk width and is used on all four sides; e.g. 20
                // pixels for a 400×240 image, leaving 360×200 = 72,000 pixels.
                int margin = (int)(image.Width * 0.05m);
                int tone = 3;

                //グレースケールマップ生成
                Dictionary<int, int> map = MakeGrayMap(image, tone, margin);

                decimal minBright = 99.5m;
                int max = 0;
                int total = 0;

                foreach (int cnt in map.Values)
                {
                    max = (cnt > max) ? cnt : max;
                    total += cnt;
                }

                // Share of the largest gray bucket, in percent; the page is blank above 99.5, e.g.
                // more than 71,640 of 72,000 pixels in one bucket. An empty map leaves total at 0,
                // and the decimal division then throws DivideByZeroException.
                decimal contrant = ((decimal)max / (decimal)total) * 100;

                return (minBright < contrant);
            }
        }

        // 判別対象はBmp.GetPixel(margin, margin)を左上とし
        // width - margin, heightポイント-margin
        // toneはRGB各々の階調数
        private static Dictionary<int, int> MakeGrayMap(Image image, int tone, int margin)
        {
            Dictionary<int, int> grayMap = new Dictionary<int, int>();

            int width = image.Width - (margin * 2);
            int height = image.Height - (margin * 2);
            // Keys are quantized gray levels and values are pixel counts; an inner area of zero or
            // less yields an empty map.
            if (width <= 0 || height <= 0) { return grayMap; }

            // 分析値生成用bitmap
            using (Bitmap detBitmap = new Bitmap(image))
            {
                // Locking as 24bpp RGB gives three bytes per pixel in B, G, R order whatever the
                // source format, and the offset math below relies on that.
                System.Drawing.Imaging.BitmapData bitmapData =
                    detBitmap.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                System.IntPtr ptr = bitmapData.Scan0;

                // トリム後のピクセル座標を走査するループ
                for (int x = margin; x < detBitmap.Width - margin; x++)
                {
                    for (int y = margin; y < detBitmap.Height - margin; y++)
                    {
                        // Byte offset of the pixel: 3 bytes per column plus Stride bytes per row,
                        // because rows may be padded.
                        int pixel = x * 3 + bitmapData.Stride * y;
                        byte B = System.Runtime.InteropServices.Marshal.ReadByte(ptr, pixel);
                        byte G = System.Runtime.InteropServices.Marshal.ReadByte(ptr, pixel + 1);
                        byte R = System.Runtime.InteropServices.Marshal.ReadByte(ptr, pixel + 2);

                        int gray = (R + G + B) / 3;

                        if (tone > 0)
                        {
                            // With tone 3 the step is floor(256/3) = 85, so gray 0–85 maps to 0,
                            // 86–170 to 85, and 171–255 to 170.
                            gray = (int)Math.Floor(((decimal)gray / 256) * tone) * (int)Math.Floor((decimal)256 / tone);
                        }

                        // HACK: グルーピングしてカウントしている
                        // HACK: 階調低減したものでグルーピングしている
                        if (!grayMap.ContainsKey(gray)) { grayMap.Add(gray, 0); }
                        grayMap[gray]++;
                    }
                }
                detBitmap.UnlockBits(bitmapData);
            }
            return grayMap;
        }

        #endregion

        /// <summary>
        /// バイナリデータを画像形式に変換
        /// </summary>
        /// <param name="bin"></param>
        /// <returns></returns>
        public static Image ToImage(byte[] bin)
        {
            using (MemoryStream ms = new MemoryStream(bin))
            using (Image srcImage = Image.FromStream(ms))
            {
                // GDI+ needs a stream to stay open as long as any Image read from it, so the
                // pixels are copied into an independent Bitmap before the stream is disposed.
                return new Bitmap(srcImage);
            }
        }

        #region 読み込み

        public static Image FromFileNoRotate(string fileName)
        {
            Image img = null;

            // A missing file throws ArgumentException rather than FileNotFoundException.
            if (!File.Exists(fileName)) { throw new ArgumentException("ファイルが存在しません。"); }

            try
            {
                // ロック解除のため、FileStreamを使用
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Copying into a new Bitmap lets the file stream close right after decoding.
                    using (Image srcImage = Image.FromStream(fs))
                    {
                        img = new Bitmap(srcImage);
                    }
                    fs.Close();
                }
            }
            catch
            {
                // After any load failure, the Tiff reader is tried only for .tif and .tiff names,
                // in any letter case; for other files the original exception is rethrown with its
                // stack trace.
                if (Path.GetExtension(fileName).ToUpper() == ".TIF" ||
                   Path.GetExtension(fileName).ToUpper() == ".TIFF")
                {
                    //Imageで読めない場合、Tiff.Net（NTiff）を使用
                    using (LansaNo.Briterel.Common.Util.Tiff.Tiff tiff =
                        new LansaNo.Briterel.Common.Util.Tiff.Tiff(fileName))
                    {
                        img = tiff.ToImage();
                    }
                }
                else
                {
                    throw;
                }
            }

            return img;
        }

        public static Image FromBinaryNoRotate(byte[] bin)
        {
            Image img = null;

            // Null or empty input throws ArgumentException here; bytes that do not decode make
            // Image.FromStream throw ArgumentException instead.
            if (bin == null || bin.Length == 0) { throw new ArgumentException("パラメータ不正。空のbyte[]。"); }

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bin))
            {
                using (Image srcImage = Image.FromStream(ms))
                {
                    img = new Bitmap(srcImage);
                }
                ms.Close();
            }
            return img;
        }

        // 横が縦より短いイメージの場合、90度回転して取得
        public static Image FromFile(string fileName)
        {
            Image img = ImageUtility.FromFileNoRotate(fileName);

            // Rotate270FlipNone turns the image a quarter turn counterclockwise in place, so an
            // 800×1200 page comes back 1200×800; square and landscape images are returned as
            // loaded.
            if (img.Width < img.Height) { img.RotateFlip(RotateFlipType.Rotate270FlipNone); }

            return img;
        }

        #endregion

        /// <summary>
        /// maxWidth以下の画像にリサイズしたイメージを返す
        /// </summary>
        /// <param name="image"></param>
        /// <param name="maxWidth"></param>
        /// <param name="maxHeight"></param>
        /// <returns></returns>
        public static Image ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            // Images that already fit are copied and never enlarged, so the caller always gets a
            // new image it may dispose.
            if (image.Width <= maxWidth && image.Height <= maxHeight)
            {
                return new Bitmap(image);
            }

            decimal wRate = (decimal)maxWidth / (decimal)image.Width;
            decimal hRate = (decimal)maxHeight / (decimal)image.Height;
            // The smaller ratio keeps both limits and the aspect ratio; e.g. 2000×1000 into
            // 400×240 gives rates of 0.2 and 0.24, so 400×200. Sizes are truncated.
            decimal rResizeRate = (wRate < hRate) ? wRate : hRate;

            int nResizeWidth = (int)((decimal)image.Width * rResizeRate);
            int nResizeHeight = (int)((decimal)image.Height * rResizeRate);

            return new Bitmap(image, nResizeWidth, nResizeHeight);
        }


        public static byte[] GetBitmapBytes(Image image)
        {
            byte[] data = null;
            using (MemoryStream ms = new MemoryStream())
            {
                int targetWidth;
                int targetHeight;
                decimal resizeRate = 0.0m;

                // リサイズ後サイズ(w:1600px,h:1600px以下で画像の比率を考慮し、40px単位で丸める)算出
                if (image.Width == image.Height)
                {
                    // A square image becomes 1600×1600; otherwise the longer side becomes 1600 and
                    // the shorter side scales with it.
                    targetWidth = 1600;
                    targetHeight = 1600;
                }
                else if (image.Width > image.Height)
                {
                    targetWidth = 1600;
                    resizeRate = 1600 / (decimal)image.Width;
                    // Math.Round on a decimal rounds halves to even; e.g. 3000×2000 gives a rate
                    // of 0.5333… and a height of 1067.
                    targetHeight = (int)Math.Round((image.Height * resizeRate));
                }
                else
                {
                    targetHeight = 1600;
                    resizeRate = 1600 / (decimal)image.Height;
                    targetWidth = (int)Math.Round((image.Width * resizeRate));
                }

                // Each side is raised to the next multiple of 40, so 1067 becomes 1080 and the
                // result is 1600×1080, slightly off the exact ratio; small images are scaled up.
                for (int i = 40; i <= 1600; i += 40)
                {
                    if (targetHeight <= i)
                    {
                        targetHeight = i;
                        break;
                    }
                }
                for (int i = 40; i <= 1600; i += 40)
                {
                    if (targetWidth <= i)
                    {
                        targetWidth = i;
                        break;
                    }
                }

                // Drawing into a fresh 24bpp bitmap stretches the image to the target size and
                // fixes the pixel format of the saved BMP.
                using (Bitmap bitmap = new Bitmap(targetWidth, targetHeight, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                    {
                        g.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);
                    }
                    bitmap.Save(ms, ImageFormat.Bmp);
                }
                data = ms.ToArray();
            }
            return data;
        }

        public static byte[] ToBinary(this Image image)
        {
            // Extension form; encodes as JPEG at quality 90.
            return ToBinary(image, 90);
        }

        public static byte[] ToBinary(Image image, long quality)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // With no matching codec, the image is saved with default JPEG settings and the
                // quality argument is ignored.
                ImageCodecInfo encoder = GetEncoder(ImageFormat.Jpeg);
                if (encoder == null)
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                else
                {
                    using (EncoderParameters encoderParam = new EncoderParameters(1))
                    {
                        using (EncoderParameter encoderQuality
                            = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality))
                        {
                            encoderParam.Param[0] = encoderQuality;
                            image.Save(ms, encoder, encoderParam);
                        }
                    }
                }

                return ms.ToArray();
            }
        }
        /// <summary>
        /// 指定したImageFormatのエンコーダを取得する
        /// </summary>
        /// <param name="format">Imageのフォーマット</param>
        /// <returns>ImageFormatに対応するEncoder。適したEncoderがない場合はnull</returns>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // エンコーダの一覧を取得できます。
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageDecoders();
            // 指定したImageFormatに対応するエンコーダを調べます。
            foreach (ImageCodecInfo encoder in encoders)
            {
                // The first codec whose FormatID equals the format's Guid is returned; null makes
                // ToBinary fall back to a plain save.
                if (encoder.FormatID == format.Guid)
                {
                    return encoder;
                }
            }
            return null;
        }
    }
}
