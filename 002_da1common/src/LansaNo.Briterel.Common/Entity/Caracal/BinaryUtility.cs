using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// カラカル電文のバイナリ形式の定数
    /// </summary>
    public static class BinaryUtility
    {
        #region ◆ ヘッダ部

        /// <summary>
        /// コマンドIDの値
        /// </summary>
        public const string COMMAND_ID_VALUE = "CC";

        /// <summary>
        /// コマンドIDのバイト長
        /// </summary>
        public const int COMMAND_ID_SIZE = 2;

        /// <summary>
        /// コマンド番号のバイト長
        /// </summary>
        public const int COMMAND_NO_SIZE = 2;

        /// <summary>
        /// データサイズのバイト長
        /// </summary>
        public const int DATA_SIZE_SIZE = 4;

        /// <summary>
        /// ヘッダ部のバイト長
        /// </summary>
        public const int HEADER_SIZE = COMMAND_ID_SIZE + COMMAND_NO_SIZE + DATA_SIZE_SIZE;

        #endregion

        #region ◆ データ部

        /// <summary>
        /// 応答コードのバイト長
        /// </summary>
        public const int GENERAL_RES_CODE_SIZE = 4;

        /// <summary>
        /// シリアル番号のバイト長
        /// </summary>
        public const int SERIAL_NUMBER_SIZE = 20;

        /// <summary>
        /// デバイス名のバイト長(16文字)
        /// </summary>
        public const int DEVICE_NAME_SIZE = 48;

        /// <summary>
        /// アクセスパスのバイト長
        /// </summary>
        public const int ACCESS_PASS_SIZE = 32;

        /// <summary>
        /// 接続解除応答のデータサイズ
        /// </summary>
        public const int CC31_RES_DATA_SIZE = GENERAL_RES_CODE_SIZE;

        #endregion

        #region ◆ コマンド番号

        /// <summary>検索応答</summary>
        public const string COMMAND_NO_CC00 = "00";
        /// <summary>接続要求</summary>
        public const string COMMAND_NO_CC01 = "01";
        /// <summary>接続応答</summary>
        public const string COMMAND_NO_CC02 = "02";
        /// <summary>アクセスパス認証要求</summary>
        public const string COMMAND_NO_CC03 = "03";
        /// <summary>アクセスパス認証応答</summary>
        public const string COMMAND_NO_CC04 = "04";
        /// <summary>アクセスパス変更要求</summary>
        public const string COMMAND_NO_CC05 = "05";
        /// <summary>アクセスパス変更応答</summary>
        public const string COMMAND_NO_CC06 = "06";
        /// <summary>時刻設定変更要求</summary>
        public const string COMMAND_NO_CC07 = "07";
        /// <summary>時刻設定変更応答</summary>
        public const string COMMAND_NO_CC08 = "08";
        /// <summary>本体設定変更要求</summary>
        public const string COMMAND_NO_CC09 = "09";
        /// <summary>本体設定変更応答</summary>
        public const string COMMAND_NO_CC10 = "10";
        /// <summary>ネットワーク設定変更要求</summary>
        public const string COMMAND_NO_CC11 = "11";
        /// <summary>ネットワーク設定変更応答</summary>
        public const string COMMAND_NO_CC12 = "12";
        /// <summary>状態要求</summary>
        public const string COMMAND_NO_CC13 = "13";
        /// <summary>状態応答</summary>
        public const string COMMAND_NO_CC14 = "14";
        /// <summary>エラーログ取得応答</summary>
        public const string COMMAND_NO_CC16 = "16";
        /// <summary>名刺画像取得応答</summary>
        public const string COMMAND_NO_CC18 = "18";
        /// <summary>本体初期化応答</summary>
        public const string COMMAND_NO_CC25 = "25";
        /// <summary>ファームウェア更新開始応答</summary>
        public const string COMMAND_NO_CC27 = "27";
        /// <summary>ファームウェアファイル送信応答</summary>
        public const string COMMAND_NO_CC29 = "29";
        /// <summary>接続解除要求</summary>
        public const string COMMAND_NO_CC30 = "30";
        /// <summary>接続解除応答</summary>
        public const string COMMAND_NO_CC31 = "31";

        #endregion

        #region ■ メソッド

        /// <summary>
        /// 受信バッファに1電文分がそろっていれば取り出す
        /// </summary>
        /// <param name="buffer">受信バッファ(取り出した分は削除する)</param>
        /// <returns>1電文分のバイトデータ、そろっていない場合は空の配列</returns>
        public static byte[] TakeTelegram(List<byte> buffer)
        {
            if (buffer.Count < HEADER_SIZE)
            {
                return new byte[0];
            }

            // ヘッダのデータサイズ(リトルエンディアン)
            int offset = COMMAND_ID_SIZE + COMMAND_NO_SIZE;
            int dataSize = buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24);
            if (dataSize < 0 || buffer.Count < HEADER_SIZE + dataSize)
            {
                return new byte[0];
            }

            byte[] bin = buffer.GetRange(0, HEADER_SIZE + dataSize).ToArray();
            buffer.RemoveRange(0, bin.Length);
            return bin;
        }

        #endregion
    }
}
