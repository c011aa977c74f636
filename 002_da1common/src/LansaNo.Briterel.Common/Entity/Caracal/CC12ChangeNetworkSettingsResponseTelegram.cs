using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// ネットワーク設定変更応答電文(変更後のネットワーク設定を返す)
    /// </summary>
    [Serializable()]
    public class CC12ChangeNetworkSettingsResponseTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// 有効/無効(0:無効 1:有効 3:IPアドレス自動取得)
        /// </summary>
        public int Exchange { get; set; }

        /// <summary>
        /// TCPポート番号
        /// </summary>
        public int TcpPortNumber { get; set; }

        /// <summary>
        /// 設定されたIPアドレス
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

        /// <summary>
        /// 取得済みIPアドレス
        /// </summary>
        public string FormattedIpAddress { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC12ChangeNetworkSettingsResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC12;
            this.DataSize = 28;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC12ChangeNetworkSettingsResponseTelegram(byte[] bin)
            : base(bin)
        {
            int offset = BinaryUtility.HEADER_SIZE;

            this.Result = this.GetInt32(bin, offset, BinaryUtility.GENERAL_RES_CODE_SIZE);
            offset += BinaryUtility.GENERAL_RES_CODE_SIZE;
            if (this.Result != 0)
            {
                return;
            }

            this.Exchange = this.GetInt32(bin, offset, 4); offset += 4;
            this.TcpPortNumber = this.GetInt32(bin, offset, 4); offset += 4;
            this.Ipv4 = this.GetIpAddress(bin, offset); offset += 4;
            this.SubnetMask = this.GetIpAddress(bin, offset); offset += 4;
            this.Gateway = this.GetIpAddress(bin, offset); offset += 4;
            this.FormattedIpAddress = this.GetIpAddress(bin, offset); offset += 4;
        }

        /// <summary>
        /// バイトデータからIPアドレス文字列(xxx.xxx.xxx.xxx形式)を取得
        /// </summary>
        private string GetIpAddress(byte[] buf, int offset)
        {
            return string.Format("{0}.{1}.{2}.{3}", buf[offset], buf[offset + 1], buf[offset + 2], buf[offset + 3]);
        }

        #endregion
    }
}
