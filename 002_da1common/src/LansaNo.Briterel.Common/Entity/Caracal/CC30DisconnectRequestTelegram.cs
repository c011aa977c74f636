/*
 * Builds the disconnect request, a telegram with only a header: its payload size is zero, so
 * ToBinary yields just the header carrying the CC30 command number.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 接続解除要求電文 
    /// </summary>
    public class CC30DisconnectRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC30DisconnectRequestTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC30;
            this.DataSize = 0;
        }
    }
}
