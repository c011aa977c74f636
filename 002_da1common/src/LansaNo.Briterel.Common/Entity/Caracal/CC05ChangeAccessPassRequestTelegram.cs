namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// アクセスパス変更要求電文
    /// </summary>
    public class CC05ChangeAccessPassRequestTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 新アクセスパス
        /// </summary>
        public string NewAccessPath { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC05ChangeAccessPassRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC05;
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

            // 新アクセスパス
            this.SetString(this.NewAccessPath, bin, offset, BinaryUtility.ACCESS_PASS_SIZE);

            return bin;
        }

        #endregion
    }
}
