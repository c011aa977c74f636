/*
 * Builds the search request. The constructor fixes the CC/99 identity, an 8-byte payload and a
 * default identify string. ToBinary writes the header followed by Identify in an 8-byte field.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 検索要求クラス。
    /// </summary>
    public class CC99SearchRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 識別文字列
        /// </summary>
        string identify;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC99SearchRequestTelegram()
            : base()
        {
            CommandId = "CC";
            CommandNumber = "99";
            DataSize = 8;
            // The default identify string is 7 characters, written into the 8-byte field. Identify
            // can be changed before ToBinary is called.
            identify = "REQUEST";
        }

        /// <summary>
        /// パスデータをバイナリデータに変換する。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBinary()
        {
            int pos = 0;
            byte[] binaryTelegram = new byte[HEADER_SIZE + this.DataSize];
            pos = SetHeader(binaryTelegram);

            // 識別文字列(8バイト)
            SetString(this.Identify, binaryTelegram, pos, 8); pos += 8;

            return binaryTelegram;
        }

        /// <summary>
        /// 識別文字列
        /// </summary>
        public string Identify
        {
            get { return identify; }
            set { identify = value; }
        }

    }
}
