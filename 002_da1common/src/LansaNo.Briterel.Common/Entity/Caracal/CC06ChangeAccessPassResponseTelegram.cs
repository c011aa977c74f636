using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// アクセスパス変更応答電文
    /// </summary>
    [Serializable()]
    public class CC06ChangeAccessPassResponseTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC06ChangeAccessPassResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC06;
            this.DataSize = BinaryUtility.GENERAL_RES_CODE_SIZE;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC06ChangeAccessPassResponseTelegram(byte[] bin)
            : base(bin)
        {
            // 処理結果
            this.Result = this.GetInt32(bin, BinaryUtility.HEADER_SIZE, BinaryUtility.GENERAL_RES_CODE_SIZE);
        }

        #endregion
    }
}
