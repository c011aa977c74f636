/*
 * Represents the disconnect reply, whose payload holds one response code after the shared header.
 * The default constructor sets up the header for building a reply. The byte constructor lets the
 * base class read the header and then reads the code; BaseCaracalTelegram.FromBinary calls it when
 * the command number is CC31.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 接続解除応答電文
    /// </summary>
    [Serializable()]
    public class CC31DisconnectResponseTelegram : BaseCaracalTelegram
    {
        #region ◆ フィールド変数

        private int responseCode;

        #endregion

        #region ◆ プロパティ

        /// <summary>
        /// 応答コード
        /// </summary>
        public int ResponseCode
        {
            get { return this.responseCode; }
            set { this.responseCode = value; }
        }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC31DisconnectResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC31;
            this.DataSize = BinaryUtility.CC31_RES_DATA_SIZE;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC31DisconnectResponseTelegram(byte[] bin)
            : base(bin)
        {
            // The payload starts right after the header, and GetInt32 reads the code
            // little-endian.
            int offset = BinaryUtility.HEADER_SIZE;

            // 応答コード
            this.ResponseCode = this.GetInt32(bin, offset, BinaryUtility.GENERAL_RES_CODE_SIZE);
            offset += BinaryUtility.GENERAL_RES_CODE_SIZE;
        }

        #endregion
    }
}
