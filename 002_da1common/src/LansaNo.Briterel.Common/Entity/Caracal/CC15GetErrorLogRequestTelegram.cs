/*
 * Builds the CC 15 request for the device's error log: ToBinary writes the header through
 * SetHeader, then a one-byte retrieval mode.
 */
namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 全エラー画像情報を要求する
    /// </summary>
    public class CC15GetErrorLogRequestTelegram : BaseCaracalTelegram
    {

        private int getMethod;

        #region 初期化
        public CC15GetErrorLogRequestTelegram() {
            // 初期化
            CommandId = "CC";
            CommandNumber = "15";
            DataSize = 4;
            // Mode 1 requests every entry.
            getMethod = 1 /*全件*/;
        }
        #endregion

        #region    メソッド
        public override byte[] ToBinary() {
            int byteIndex = 0;
            // The array holds 8 header bytes plus 4 data bytes; only the first data byte is
            // written, so the other three stay zero.
            byte[] bin = new byte[8 + DataSize];

            //ヘッダ部
            byteIndex = SetHeader(bin);

            //データ部
            SetInt32(getMethod, bin, byteIndex, 1); byteIndex += 1;
            return bin;
        }
        #endregion

    }
}
