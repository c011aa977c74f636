using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 本体設定変更応答電文(変更後の本体設定を返す)
    /// </summary>
    [Serializable()]
    public class CC10ChangeDeviceSettingsResponseTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// データ記録件数ビット数
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// 給紙カウンタ
        /// </summary>
        public int FeedCounter { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC10ChangeDeviceSettingsResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC10;
            this.DataSize = 12 + BinaryUtility.DEVICE_NAME_SIZE;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC10ChangeDeviceSettingsResponseTelegram(byte[] bin)
            : base(bin)
        {
            int offset = BinaryUtility.HEADER_SIZE;

            this.Result = this.GetInt32(bin, offset, BinaryUtility.GENERAL_RES_CODE_SIZE);
            offset += BinaryUtility.GENERAL_RES_CODE_SIZE;
            if (this.Result != 0)
            {
                return;
            }

            this.DeviceName = this.GetString(bin, offset, BinaryUtility.DEVICE_NAME_SIZE);
            offset += BinaryUtility.DEVICE_NAME_SIZE;
            this.DataCount = this.GetInt32(bin, offset, 4); offset += 4;
            this.FeedCounter = this.GetInt32(bin, offset, 4); offset += 4;
        }

        #endregion
    }
}
