/*
 * Decodes the device's reply that carries a scanned name card's front and back images. The parsing
 * constructor reads the response code and stops there if it is non-zero. Otherwise it reads seven
 * 2-byte date-time parts, skips 2 bytes and reads both image sizes. It then copies each image out
 * of the buffer after checking its size against the bytes remaining. DataSize is recomputed from
 * the image arrays on each read.
 */
using System;
using LansaNo.Briterel.Common.Constants.Caracal;


namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 名刺画像取得レスポンスクラス。
    /// </summary>
    [Serializable]
    public class CC18GetNameCardImageResponseTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 応答コード
        /// </summary>
        int responseCode;

        /// <summary>
        /// 取得日時
        /// </summary>
        DateTime dateTime;

        /// <summary>
        /// 名刺イメージ表のサイズ
        /// </summary>
        int frontImageDataSize;

        /// <summary>
        /// 名刺イメージ裏のサイズ
        /// </summary>
        int bkImageDataSize;

        /// <summary>
        /// 名刺イメージ表のデータ
        /// </summary>
        byte[] frontImageData = null;

        /// <summary>
        /// 名刺イメージ裏のデータ
        /// </summary>
        byte[] backImageData = null;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC18GetNameCardImageResponseTelegram()
        {
            CommandId = "CC";
            CommandNumber = "18";
        }

        /// <summary>
        /// パスデータのインスタンスを生成する。
        /// </summary> 
        /// <param name="bin"></param>
        public CC18GetNameCardImageResponseTelegram(byte[] bin)
            : base(bin)
        {

            // 応答コード
            int pos = HEADER_SIZE;
            // The response code is the 4 bytes right after the header.
            this.ResponseCode = GetInt32(bin, pos, 4); pos += 4;

            // 応答コードが異常な時はここで処理を終了する
            if (this.ResponseCode != 0)
            {
                // On a non-zero code nothing further is read. FrontImageData and BackImageData
                // stay null, and DateTime keeps its default value.
                return;
            }

            // 年
            int year = GetInt32(bin, pos, 2); pos += 2;
            // 月
            int month = GetInt32(bin, pos, 2); pos += 2;
            // 日
            int day = GetInt32(bin, pos, 2); pos += 2;
            // 時
            int hour = GetInt32(bin, pos, 2); pos += 2;
            // 分
            int minute = GetInt32(bin, pos, 2); pos += 2;
            // 秒
            int second = GetInt32(bin, pos, 2); pos += 2;
            // ミリ秒
            int milliSeconds = GetInt32(bin, pos, 2); pos += 2;

            // 年月日時分秒を日付に変換
            try
            {
                // Parts are year, month, day, hour, minute, second and millisecond. The
                // millisecond part must be 0 to 999, or the fallback below applies.
                this.dateTime = new DateTime(year, month, day, hour, minute, second, milliSeconds);
            }
            catch
            {
                // 月や日にちなどの値が変な時は指定なしの時刻を入れておく
                this.dateTime = DateTime.MinValue;
            }

            // Skips 2 bytes after the timestamp. The front size therefore starts at HEADER_SIZE +
            // 4 + 14 + 2, which is HEADER_SIZE + 20.
            pos += 2;

            // 名刺イメージ表のサイズ
            this.frontImageDataSize = GetInt32(bin, pos, 4); pos += 4;
            // 名刺イメージ裏のサイズ
            this.bkImageDataSize = GetInt32(bin, pos, 4); pos += 4;

            // 名刺イメージ表のデータ
            if (this.FrontImageDataSize < 0 || this.FrontImageDataSize > bin.Length - pos)
            {
                // The size must be non-negative and fit in the bytes left after the two size
                // fields. With a 100-byte buffer and pos at 40, a front size of 60 is accepted and
                // 61 is rejected.
                throw new ArgumentException("名刺イメージ表のサイズが電文長と一致しません。", "bin");
            }
            // A zero size yields an empty, non-null array. Only the non-zero response-code path
            // leaves the arrays null.
            this.FrontImageData = new byte[this.FrontImageDataSize];
            if (this.FrontImageDataSize > 0)
            {
                Array.Copy(bin, pos, this.FrontImageData, 0, this.FrontImageDataSize);
                // Advancing pos here places the back image immediately after the front image.
                pos += this.FrontImageDataSize;
            }

            // 名刺イメージ裏のデータ
            if (this.BkImageDataSize < 0 || this.BkImageDataSize > bin.Length - pos)
            {
                // Checked against the bytes left after the front image, so the two images together
                // can never run past the end of the buffer. The front image has already been
                // assigned when this throws.
                throw new ArgumentException("名刺イメージ裏のサイズが電文長と一致しません。", "bin");
            }
            this.BackImageData = new byte[this.BkImageDataSize];
            if (this.BkImageDataSize > 0)
            {
                Array.Copy(bin, pos, this.BackImageData, 0, this.BkImageDataSize);
                // Any bytes after the back image are left unread.
                pos += this.BkImageDataSize;
            }
        }

        #region プロパティ

        /// <summary>
        /// 応答コード
        /// </summary>
        public int ResponseCode
        {
            get { return responseCode; }
            set { responseCode = value; }
        }

        /// <summary>
        /// 取得日時
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// 名刺イメージ表のサイズ
        /// </summary>
        public int FrontImageDataSize
        {
            get { return frontImageDataSize; }
            set { frontImageDataSize = value; }
        }

        /// <summary>
        /// 名刺イメージ裏のサイズ
        /// </summary>
        public int BkImageDataSize
        {
            get { return bkImageDataSize; }
            set { bkImageDataSize = value; }
        }

        /// <summary>
        /// 名刺イメージ表のデータ
        /// </summary>
        public byte[] FrontImageData
        {
            get { return frontImageData; }
            set { frontImageData = value; }
        }

        /// <summary>
        /// 名刺イメージ裏のデータ
        /// </summary>
        public byte[] BackImageData
        {
            get { return backImageData; }
            set { backImageData = value; }
        }

        #endregion

        /// <summary>
        /// 受け取った電文をもとにDataSizeを設定する。
        /// </summary>
        public override int DataSize
        {
            get
            {
                // A fixed 26 bytes plus the length of each image array that is present. Images of
                // 1000 and 500 bytes give 1526, and with both arrays null the result is 26.
                int dataSize = 10 + (12) + 4;

                if (FrontImageData != null)
                {
                    dataSize += FrontImageData.Length;
                }

                if (BackImageData != null)
                {
                    dataSize += BackImageData.Length;
                }

                return dataSize;
            }
            set
            {
                // Values assigned here go to the base but are not returned by this getter.
                base.DataSize = value;
            }
        }
    }
}
