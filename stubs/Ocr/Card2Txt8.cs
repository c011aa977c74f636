// 置き換え: 名刺 OCR エンジン（MediaDrive の名刺認識ライブラリ Card2Txt8 とその切り抜き MsScan）の代わり。
// エンジンそのものは手に入らない外部のコードのため、プログラムが動くだけの素直な代わりをする:
// 文字は何も見つけず（認識結果は空）、名刺の位置も見つけず（切り抜きは何も削らない）、
// 製品シリアル番号による認証（ライセンス）は常に拒む。
using System;
using System.Drawing;
using System.IO;

namespace LansaNo.Briterel.Common.Model
{
    /// <summary>
    /// 名刺 OCR エンジン（置き換え）
    /// </summary>
    public static class Card2Txt8
    {
        /// <summary>
        /// 製品シリアル番号でエンジンを認証します。ライセンスがないため常に拒みます。
        /// </summary>
        /// <param name="serialNumber">製品シリアル番号</param>
        /// <returns>常に false</returns>
        public static bool Activate(string serialNumber)
        {
            return false;
        }

        /// <summary>
        /// 名刺画像の文字を認識します。文字は見つけません。
        /// </summary>
        /// <param name="image">名刺画像</param>
        /// <param name="language">文字認識言語</param>
        /// <param name="detectReverse">上下の自動判定を行うか</param>
        /// <returns>認識結果（常に空）</returns>
        public static string Recognize(Image image, int language, bool detectReverse)
        {
            return String.Empty;
        }

        /// <summary>
        /// エンジンを終了します。
        /// </summary>
        public static void Terminate()
        {
        }
    }

    public partial class OcrModel
    {
        /// <summary>
        /// 名刺画像の位置の認識と切り抜き（置き換え）
        /// </summary>
        public static class MsScanClip
        {
            /// <summary>
            /// 名刺の四隅を認識します。名刺の位置は見つけません。
            /// </summary>
            /// <param name="imagePath">画像ファイルのパス</param>
            /// <returns>常に null</returns>
            public static Point[] DetectClipPoints(string imagePath)
            {
                return null;
            }

            /// <summary>
            /// 四隅で名刺を切り抜きます。何も削らずに画像を写します。
            /// </summary>
            /// <param name="sourcePath">元の画像ファイルのパス</param>
            /// <param name="destinationPath">切り抜いた画像を書くパス</param>
            /// <param name="points">四隅</param>
            /// <returns>写せた場合は true</returns>
            public static bool ExecuteClip(string sourcePath, string destinationPath, Point[] points)
            {
                if (!File.Exists(sourcePath))
                {
                    return false;
                }
                if (sourcePath != destinationPath)
                {
                    File.Copy(sourcePath, destinationPath, true);
                }
                return true;
            }
        }
    }
}
