namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// アクセスパス認証要求電文
    /// </summary>
    public class CC03AuthAccessPassRequestTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// アクセスパス
        /// </summary>
        public string AccessPath { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC03AuthAccessPassRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC03;
            this.DataSize = BinaryUtility.ACCESS_PASS_SIZE;
        }

        /// <summary>
        /// バイトデータ化
        /// </summary>
        /// <returns>バイトデータ</returns>
        public override byte[] ToBinary()
        {
            byte[] bin = new byte[BinaryUtility.HEADER_SIZE + this.DataSize];
            int offset = this.SetHeader(bin);

            // アクセスパス
            this.SetString(this.AccessPath, bin, offset, BinaryUtility.ACCESS_PASS_SIZE);

            return bin;
        }

        #endregion
    }
}
