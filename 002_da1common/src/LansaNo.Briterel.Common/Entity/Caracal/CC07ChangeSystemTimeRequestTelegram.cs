namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 時刻設定変更要求電文
    /// </summary>
    public class CC07ChangeSystemTimeRequestTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>年</summary>
        public int Year { get; set; }
        /// <summary>月</summary>
        public int Month { get; set; }
        /// <summary>日</summary>
        public int Day { get; set; }
        /// <summary>時</summary>
        public int Hour { get; set; }
        /// <summary>分</summary>
        public int Minute { get; set; }
        /// <summary>秒</summary>
        public int Second { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC07ChangeSystemTimeRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC07;
            this.DataSize = 12;
        }

        /// <summary>
        /// バイトデータ化
        /// </summary>
        /// <returns>バイトデータ</returns>
        public override byte[] ToBinary()
        {
            byte[] bin = new byte[BinaryUtility.HEADER_SIZE + this.DataSize];
            int offset = this.SetHeader(bin);

            // 年月日時分秒(各2バイト)
            this.SetInt32(this.Year, bin, offset, 2); offset += 2;
            this.SetInt32(this.Month, bin, offset, 2); offset += 2;
            this.SetInt32(this.Day, bin, offset, 2); offset += 2;
            this.SetInt32(this.Hour, bin, offset, 2); offset += 2;
            this.SetInt32(this.Minute, bin, offset, 2); offset += 2;
            this.SetInt32(this.Second, bin, offset, 2); offset += 2;

            return bin;
        }

        #endregion
    }
}
