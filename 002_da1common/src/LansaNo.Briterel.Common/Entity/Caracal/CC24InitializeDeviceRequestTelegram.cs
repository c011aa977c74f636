/*
 * Builds the device-initialize request, which carries only the header: DataSize is 0 and the class
 * adds no fields.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 機器初期化指示クラス。
    /// </summary>
    public class CC24InitializeDeviceRequestTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC24InitializeDeviceRequestTelegram()
        {
            CommandId = "CC";
            CommandNumber = "24";
            DataSize = 0;
        }

    }
}
