namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// リーダーライター状態要求電文
    /// </summary>
    public class CC13GetStatusRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC13GetStatusRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC13;
            this.DataSize = 0;
        }
    }
}
