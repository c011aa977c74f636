namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// ネットワーク設定変更要求電文
    /// </summary>
    public class CC11ChangeNetworkSettingsRequestTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 変更項目(0:照会のみ 1:有効/無効 2:TCPポート番号 8:IPアドレス 16:サブネットマスク・ゲートウェイ、の和)
        /// </summary>
        public int Item { get; set; }

        /// <summary>
        /// 有効/無効(0:無効 1:有効 3:無効化し次回電源ON時に無効)
        /// </summary>
        public int Enabled { get; set; }

        /// <summary>
        /// TCPポート番号
        /// </summary>
        public int TcpPortNumber { get; set; }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string Ipv4 { get; set; }

        /// <summary>
        /// サブネットマスク
        /// </summary>
        public string SubnetMask { get; set; }

        /// <summary>
        /// デフォルトゲートウェイ
        /// </summary>
        public string Gateway { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC11ChangeNetworkSettingsRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC11;
            this.DataSize = 24;
            this.Ipv4 = "0.0.0.0";
            this.SubnetMask = "0.0.0.0";
            this.Gateway = "0.0.0.0";
        }

        /// <summary>
        /// バイトデータ化
        /// </summary>
        /// <returns>バイトデータ</returns>
        public override byte[] ToBinary()
        {
            byte[] bin = new byte[BinaryUtility.HEADER_SIZE + this.DataSize];
            int offset = this.SetHeader(bin);

            this.SetInt32(this.Item, bin, offset, 4); offset += 4;
            this.SetInt32(this.Enabled, bin, offset, 4); offset += 4;
            this.SetInt32(this.TcpPortNumber, bin, offset, 4); offset += 4;
            this.SetIpAddress(this.Ipv4, bin, offset); offset += 4;
            this.SetIpAddress(this.SubnetMask, bin, offset); offset += 4;
            this.SetIpAddress(this.Gateway, bin, offset); offset += 4;

            return bin;
        }

        #endregion
    }
}
