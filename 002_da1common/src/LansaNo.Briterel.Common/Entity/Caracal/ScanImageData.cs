/*
 * Holds one scanned card's front and back image paths, clip points, checked state and number, and
 * orders instances by front path. The ...PathOrg properties add ".jpeg" to the stored path each
 * time they are read. They therefore follow any later change to FrontImagePath or BackImagePath.
 */
using System;
using System.Drawing;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// スキャン画像管理用クラス
    /// </summary>
    public class ScanImageData : IComparable
    {
        /// <summary>
        /// 表画像のパス
        /// </summary>
        string frontImagePath;

        /// <summary>
        /// 表画像のパス(オリジナル)
        /// </summary>
        public string FrontImagePathOrg
        {
            get
            {
                // Returns the stored front path with ".jpeg" appended, so "scan/0001" gives
                // "scan/0001.jpeg". A null path gives just ".jpeg", because string concatenation
                // treats null as empty.
                return this.frontImagePath + ".jpeg";
            }
        }

        /// <summary>
        /// 表画像の切り出し座標
        /// </summary>
        public Point[] FrontImageClipPoints { get; set; }

        /// <summary>
        /// 裏画像のパス
        /// </summary>
        string backImagePath;

        /// <summary>
        /// 裏画像のパス(オリジナル)
        /// </summary>
        public string BackImagePathOrg
        {
            get
            {
                return this.backImagePath + ".jpeg";
            }
        }

        /// <summary>
        /// 裏画像の切り出し座標
        /// </summary>
        public Point[] BackImageClipPoints { get; set; }

        /// <summary>
        /// チェック状態
        /// </summary>
        bool _checked;

        /// <summary>
        /// 表画像のパス
        /// </summary>
        public string FrontImagePath
        {
            get { return frontImagePath; }
            set { frontImagePath = value; }
        }

        /// <summary>
        /// 裏画像のパス
        /// </summary>
        public string BackImagePath
        {
            get { return backImagePath; }
            set { backImagePath = value; }
        }

        /// <summary>
        /// チェック状態
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// 通通数のときのナンバリング用
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 比較用処理実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Orders by front path alone, using culture-sensitive string comparison. A null or
            // non-ScanImageData argument makes this instance compare greater. Two entries with
            // equal front paths compare as 0 whatever their back paths. If this instance's front
            // path is null, the call throws NullReferenceException.
            ScanImageData cmpData = obj as ScanImageData;

            if (cmpData == null)
            {
                return 1;
            }

            // 比較パス
            int compareResult = this.frontImagePath.CompareTo(cmpData.frontImagePath);
            if (compareResult != 0)
            {
                return compareResult;
            }

            return compareResult;
        }

    }
}
