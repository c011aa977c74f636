/*
 * Holds the file paths of one card from continuous reading, namely a front image, a gray image and
 * a card data file, and derives details from the data file on demand. Each derived property reads
 * the whole file again on every access and picks bytes at fixed positions, so it reflects the
 * file's current content. Any failure, such as an empty path, a missing file or a file too short,
 * is caught and replaced by a fallback value.
 */
using System;
using System.Text;
using System.IO;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
    /// <summary>
    /// Catseye3連続読込 画像データ
    /// </summary>
    public class Catseye3ContinueImageData
    {
        #region ◆ プロパティ

        /// <summary>
        /// 表画像パス
        /// </summary>
        public string FrontImagePath { get; set; }

        /// <summary>
        /// 裏画像パス
        /// </summary>
        public string GrayImagePath { get; set; }

        /// <summary>
        /// cardDataパス
        /// </summary>
        public string CardDataPath { get; set; }

        /// <summary>
        /// 日付情報
        /// </summary>
        public string CreateTime
        {
            get
            {
                try
                {
                    // Returns 19 bytes as text, the same length as the fallback timestamp format;
                    // if reading fails, the current local time is returned.
                    var bin = File.ReadAllBytes(this.CardDataPath);
                    return Encoding.UTF8.GetString(bin, 1596, 19);
                }
                catch
                { return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"); }
            }
        }

        /// <summary>
        /// 連絡日時情報
        /// </summary>
        public string ContactTime
        {
            get
            {
                try
                {
                    // If reading fails, the result is a placeholder of the same 19-character shape
                    // made of # signs.
                    var bin = File.ReadAllBytes(this.CardDataPath);
                    string oldContactTime = Encoding.UTF8.GetString(bin, 1636, 19);

                    return oldContactTime;
                }
                catch
                { return "####/##/## ##:##:##"; }
            }
        }

        /// <summary>
        /// お気に入り情報
        /// </summary>
        public bool Star
        {
            get
            {
                try
                {
                    var bin = File.ReadAllBytes(this.CardDataPath);
                    // True only when that byte is exactly 1; any other value, or a failed read,
                    // gives false.
                    return (bin[1588] == 1);
                }
                catch
                { return false; }
            }
        }

        /// <summary>
        /// 登録不可情報
        /// </summary>
        public bool Enabled
        {
            get
            {
                try
                {
                    var bin = File.ReadAllBytes(this.CardDataPath);
                    // The test is reversed here: a zero byte gives true, any other byte gives
                    // false, and a failed read also gives false.
                    return (bin[1592] == 0);
                }
                catch
                { return false; }
            }
        }
        #endregion

        #region ■ メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye3ContinueImageData()
        {
            this.FrontImagePath = string.Empty;
            this.GrayImagePath = string.Empty;
            this.CardDataPath = string.Empty;
        }

        public int CompareTo(object obj)
        {
            Catseye3ContinueImageData item = obj as Catseye3ContinueImageData;

            if (obj == null)
                return 1;

            // The order depends on GrayImagePath alone, compared with the culture-sensitive
            // string.CompareTo; the front and data paths play no part.
            int resultGrayImagePath = this.GrayImagePath.CompareTo(item.GrayImagePath);

            if (resultGrayImagePath != 0)
                return resultGrayImagePath;

            return 0;
        }
        #endregion

    }
}
