namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 本体設定変更要求電文
    /// </summary>
    public class CC09ChangeDeviceSettingsRequestTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 変更項目(0:照会のみ 1:デバイス名 2:データ記録件数ビット数 3:給紙カウンタ)
        /// </summary>
        public int Item { get; set; }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// データ記録件数ビット数(8～12)
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// 給紙カウンタ
        /// </summary>
        public int FeedCounter { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC09ChangeDeviceSettingsRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC09;
            this.DataSize = 12 + BinaryUtility.DEVICE_NAME_SIZE;
        }

        /// <summary>
        /// バイトデータ化
        /// </summary>
        /// <returns>バイトデータ</returns>
        public override byte[] ToBinary()
        {
            byte[] bin = new byte[BinaryUtility.HEADER_SIZE + this.DataSize];
            int offset = this.SetHeader(bin);

            // 変更項目
            this.SetInt32(this.Item, bin, offset, 4); offset += 4;
            // デバイス名
            this.SetString(this.DeviceName, bin, offset, BinaryUtility.DEVICE_NAME_SIZE); offset += BinaryUtility.DEVICE_NAME_SIZE;
            // データ記録件数ビット数
            this.SetInt32(this.DataCount, bin, offset, 4); offset += 4;
            // 給紙カウンタ
            this.SetInt32(this.FeedCounter, bin, offset, 4); offset += 4;

            return bin;
        }

        #endregion
    }
}
