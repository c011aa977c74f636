/*
 * Holds the source image file name, two thumbnail file names and the OCR text for one recognition
 * generation. CompareTo orders instances by OCR text alone. The class declares no interface here,
 * so CompareTo is an ordinary public method.
 */
using System;


namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// 認識世代ごとの連***関連の画像OCRクラス。
    /// </summary>
    public class Catseye2ContinueImageData
    {
        #region プロパティ

        /// <summary>
        /// 認識世代元画像ファイル名。
        /// </summary>
        private string image;

        /// <summary>
        /// 認識世代元画像ファイル名。
        /// </summary>
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// 画像サムネイル(960×180)。
        /// </summary>
        private string thum1;

        /// <summary>
        /// 画像サムネイル(960×180)。
        /// </summary>
        public string Thum1
        {
            get { return thum1; }
            set { thum1 = value; }
        }

        /// <summary>
        /// 画像サムネイル(320×60)。
        /// </summary>
        private string thum6;

        /// <summary>
        /// 画像サムネイル(320×60)。
        /// </summary>
        public string Thum6
        {
            get { return thum6; }
            set { thum6 = value; }
        }

        /// <summary>
        /// 認識世代のOCR結果
        /// </summary>
        private string ocr;

        /// <summary>
        /// 認識世代のOCR結果
        /// </summary>
        public string Ocr
        {
            get { return ocr; }
            set { ocr = value; }
        }
        #endregion

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public Catseye2ContinueImageData()
        {
            // All four strings start empty, so a fresh instance has a non-null Ocr for CompareTo.
            image = string.Empty;
            thum1 = string.Empty;
            thum6 = string.Empty;
            ocr = string.Empty;
        }

        /// <summary>
        /// 引数に指定したエンティティとの比較を行い結果を返す。
        /// </summary>
        /// <param name="obj">比較するエンティティ。</param>
        /// <returns>
        ///  0：現在のクラスと指定したクラスが同じと判定。
        ///  1：現在のクラスのほうが、指定したクラスよりも大きいと判定。 
        /// -1：現在のクラスのほうが、指定したクラスよりも小さいと判定。
        /// </returns>
        public int CompareTo(object obj)
        { 
            Catseye2ContinueImageData src = obj as Catseye2ContinueImageData;
             if (src == null)
            {
                // エンティティが別クラスの場合、このクラスのほうが大きい
                return 1;
            }        

            // OCR結果で比較
            int compareResult = this.Ocr.CompareTo(src.Ocr);
            if (compareResult != 0)
            {
                return compareResult;
            }

            return 0;
        }
    }
}
