using System;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// 接続応答電文
    /// </summary>
    [Serializable()]
    public class CC02ConnectResponseTelegram : BaseCaracalTelegram
    {
        #region ◆ プロパティ

        /// <summary>
        /// 応答コード
        /// </summary>
        public int ResponseCode { get; set; }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// ファームウェアのバージョン
        /// </summary>
        public Version FwVersion { get; set; }

        /// <summary>
        /// 名刺画像の表面の位置
        /// </summary>
        public int FrontImagePosition { get; set; }

        /// <summary>
        /// 名刺画像の裏面の位置
        /// </summary>
        public int BackImagePosition { get; set; }

        #endregion

        #region ■ メソッド

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CC02ConnectResponseTelegram()
        {
            this.CommandId = BinaryUtility.COMMAND_ID_VALUE;
            this.CommandNumber = BinaryUtility.COMMAND_NO_CC02;
            this.DataSize = 32 + BinaryUtility.DEVICE_NAME_SIZE;
        }

        /// <summary>
        /// バイトデータから生成
        /// </summary>
        /// <param name="bin"></param>
        public CC02ConnectResponseTelegram(byte[] bin)
            : base(bin)
        {
            int offset = BinaryUtility.HEADER_SIZE;

            // 応答コード
            this.ResponseCode = this.GetInt32(bin, offset, BinaryUtility.GENERAL_RES_CODE_SIZE);
            offset += BinaryUtility.GENERAL_RES_CODE_SIZE;

            // シリアル番号
            this.SerialNumber = this.GetString(bin, offset, BinaryUtility.SERIAL_NUMBER_SIZE);
            offset += BinaryUtility.SERIAL_NUMBER_SIZE;

            // デバイス名
            this.DeviceName = this.GetString(bin, offset, BinaryUtility.DEVICE_NAME_SIZE);
            offset += BinaryUtility.DEVICE_NAME_SIZE;

            // ファームウェアのバージョン(メジャー、マイナー、ビルド、リビジョン 各1バイト)
            this.FwVersion = new Version(bin[offset], bin[offset + 1], bin[offset + 2], bin[offset + 3]);
            offset += 4;

            // 名刺画像の表面・裏面の位置
            this.FrontImagePosition = this.GetInt32(bin, offset, 2); offset += 2;
            this.BackImagePosition = this.GetInt32(bin, offset, 2); offset += 2;
        }

        #endregion
    }
}
