/*
 * Represents the device's reply to a search request. The default constructor gives an empty
 * instance with command CC/00. The byte-array constructor decodes a received reply, field by
 * field, into a response code, serial number, dotted IPv4 address and TCP port. One running offset
 * drives the decoding, so each field's position depends on the widths of the fields before it.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 検索応答クラス。
    /// </summary>
    public class CC00SearchResponseTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 応答コード
        /// </summary>
        int responseCode;

        /// <summary>
        /// シリアル番号
        /// </summary>
        string serialNumber;

        /// <summary>
        /// IPアドレス
        /// </summary>
        string ipAddress;

        /// <summary>
        /// TCPポート番号
        /// </summary>
        int tcpPortNumber;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC00SearchResponseTelegram()
        {
            CommandId = "CC";
            CommandNumber = "00";
            // Payload length declared for this reply. The decoding constructor reads its fields at
            // fixed offsets and does not consult this value.
            DataSize = 32;
        }

        /// <summary>
        /// パスデータのインスタンスを生成する。
        /// </summary>
        /// <param name="bin"></param>
        public CC00SearchResponseTelegram(byte[] bin)
            : base(bin)
        {

            // 応答コード
            int pos = HEADER_SIZE;

            // Fields follow the header back to back: a 4-byte response code, a 20-byte serial, 4
            // raw IP bytes joined with dots, then a 2-byte port. For a header of H bytes the port
            // is at H+28 and H+29, and 30 bytes are consumed in all.
            this.ResponseCode = GetInt32(bin, pos, 4); pos += 4;

            // シリアル番号
            this.SerialNumber = GetString(bin, pos, 20); pos += 20;

            // IPアドレス
            this.IpAddress = string.Format("{0}.{1}.{2}.{3}", bin[pos], bin[pos + 1], bin[pos + 2], bin[pos + 3]); pos += 4;

            // TCPポート番号
            this.TcpPortNumber = GetInt32(bin, pos, 2); pos += 2;

            // シリアル番号は先頭11文字までとする
            if (this.serialNumber.Length > 11)
            {
                // Keeps only the first 11 characters of the decoded serial, so
                // "ABCDEFGHIJKLMNOPQRST" becomes "ABCDEFGHIJK", and shorter values stay as they
                // are. This writes the backing field directly, after the property setter has
                // already stored the full value.
                this.serialNumber = this.serialNumber.Substring(0, 11);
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
        /// シリアル番号
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        /// <summary>
        /// TCPポート番号
        /// </summary>
        public int TcpPortNumber
        {
            get { return tcpPortNumber; }
            set { tcpPortNumber = value; }
        }

        #endregion
    }
}
