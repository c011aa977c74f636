/*
 * Builds the request that starts a firmware update. Like the initialize request, its payload is
 * empty, with DataSize set to 0.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// ファームウェア更新処理開始指示クラス。
    /// </summary>
    public class CC26StartFirmwareUpdateRequestTelegram : BaseCaracalTelegram
    {

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC26StartFirmwareUpdateRequestTelegram()
            : base()
        {
            CommandId = "CC";
            CommandNumber = "26";
            DataSize = 0;
        }
    }
}
