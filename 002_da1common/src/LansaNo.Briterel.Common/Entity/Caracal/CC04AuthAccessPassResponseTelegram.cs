using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// アクセスパス認証応答電文
    /// </summary>
    [Serializable()]
    public class CC04AuthAccessPassResponseTelegram : BaseCaracalTelegram
    {
        /// <summary>
        /// 認証結果：成功
        /// </summary>
        public const int RESULT_SUCCESS = 0;

        #region ◆ プロパティ

        /// <summary>
        /// 認証結果(0:成功 103:アクセスパス不一致 102:認証失敗により回線切断)
        /// </summary>
        public int AuthResult { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC04AuthAccessPassResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC04;
            this.DataSize = BinaryUtility.GENERAL_RES_CODE_SIZE;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC04AuthAccessPassResponseTelegram(byte[] bin)
            : base(bin)
        {
            // 認証結果
            this.AuthResult = this.GetInt32(bin, BinaryUtility.HEADER_SIZE, BinaryUtility.GENERAL_RES_CODE_SIZE);
        }

        #endregion
    }
}
