/*
 * Represents the reply to the device-initialize request. The default constructor sets the CC/25
 * identity and a 4-byte payload. The byte-array constructor reads only the response code.
 */
using System;


namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 機器初期化レスポンスクラス
    /// </summary>
    [Serializable]
    public class CC25InitializeDeviceResponseTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 応答コード
        /// </summary>
        int responseCode;

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC25InitializeDeviceResponseTelegram()
        {
            CommandId = "CC";
            CommandNumber = "25";
            DataSize = 4;
        }

        /// <summary>
        /// パスデータのインスタンスを生成する。
        /// </summary>
        /// <param name="bin"></param>
        public CC25InitializeDeviceResponseTelegram(byte[] bin)
            : base(bin)
        {
            // 応答コード
            int pos = HEADER_SIZE;
            // The response code is the 4 bytes right after the header. Any bytes beyond them are
            // not read.
            this.ResponseCode = GetInt32(bin, pos, 4); pos += 4;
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

        #endregion

    }
}
