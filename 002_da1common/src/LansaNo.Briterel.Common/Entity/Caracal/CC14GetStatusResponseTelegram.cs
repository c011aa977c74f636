/*
 * Models the status reply of the CC 14 command. The parsing constructor reads a result code,
 * status and error/jam bit masks, several counters, the free ROM space and a device clock from a
 * byte array, while the parameterless constructor only sets the command identity and size. Flags
 * such as IsRunning or ErrorJam are recomputed on each read from Status, ErrorDetail and
 * JamDetail, so they follow later setter calls. For example, Status 35 (1+2+32) makes IsRunning,
 * HasErrorDetail and HasSaveImage true and the other status flags false.
 */
using System;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// ステータスを返す
    /// </summary>
    [Serializable]
    public class CC14GetStatusResponseTelegram : BaseCaracalTelegram
    {
        // 処理結果
        private int result;

        #region property
        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result { get { return result; } set { result = value; } }

        // ステータス
        private int status;

        /// <summary>
        /// ステータス
        /// </summary>
        public int Status { get { return status; } set { status = value; } }

        // エラー詳細
        private int errorDetail;

        /// <summary>
        /// エラー詳細
        /// </summary>
        public int ErrorDetail { get { return errorDetail; } set { errorDetail = value; } }

        // ジャム詳細
        private int jamDetail;

        /// <summary>
        /// ジャム詳細
        /// </summary>
        public int JamDetail { get { return jamDetail; } set { jamDetail = value; } }

        // ログ件数
        private int errorLogCount;

        /// <summary>
        /// ログ件数
        /// </summary>
        public int ErrorLogCount { get { return errorLogCount; } set { errorLogCount = value; } }

        // フィード件数
        private int totalFeedCount;

        /// <summary>
        /// フィード件数
        /// </summary>
        public int TotalFeedCount { get { return totalFeedCount; } set { totalFeedCount = value; } }

        // 認識結果件数
        private int transferImageCount;

        /// <summary>
        /// 認識結果件数
        /// </summary>
        public int TransferImageCount { get { return transferImageCount; } set { transferImageCount = value; } }

        // 画像件数
        private int imageCount;

        /// <summary>
        /// 画像件数
        /// </summary>
        public int ImageCount { get { return imageCount; } set { imageCount = value; } }

        // ROM空き容量
        private int romFreeSpace;

        /// <summary>
        /// ROM空き容量
        /// </summary>
        public int RomFreeSpace { get { return romFreeSpace; } set { romFreeSpace = value; } }

        // システム日時
        private string dateTime;

        /// <summary>
        /// システム日時
        /// </summary>
        public string DateTime { get { return dateTime; } set { dateTime = value; } }


        // 稼動中
        public bool IsRunning { get { return (Status & 1) != 0; } }
        // エラー詳細有
        public bool HasErrorDetail { get { return (Status & 2) != 0; } }
        // エラーログ有
        public bool HasErrorLog { get { return (Status & 4) != 0; } }
        // 抽出結果有
        public bool HasTransferImage { get { return (Status & 16) != 0; } }
        // 画像有
        public bool HasSaveImage { get { return (Status & 32) != 0; } }
        // 名刺データ有
        public bool HasNameCard { get { return (Status & 64) != 0; } }

        // カバー開封
        public bool ErrorOpenedCover { get { return (ErrorDetail & 1) != 0; } }
        // ジャム
        public bool ErrorJam { get { return (ErrorDetail & 2) != 0; } }
        // AGCエラー
        public bool ErrorAgc { get { return (ErrorDetail & 4) != 0; } }
        // 名刺満杯
        public bool ErrorFullStrageNameCard { get { return (ErrorDetail & 8) != 0; } }
        // 名刺無し
        public bool ErrorNothingSavedStrage { get { return (ErrorDetail & 16) != 0; } }
        // ROM満杯
        public bool ErrorFullRomCapacity { get { return (ErrorDetail & 32) != 0; } }

        // 紙詰まり/空送り
        public bool JamMissFeed { get { return (JamDetail & 1) != 0; } }
        // 残り紙詰まり
        public bool JamRemaining { get { return (JamDetail & 4) != 0; } }
        // 未知の紙サイズ
        public bool JamSizeError { get { return (JamDetail & 2) != 0; } }

        #endregion

        #region 初期化
        /// <summary>
        /// Builds an empty telegram with only the command identity and data size set; every parsed
        /// field keeps its default.
        /// </summary>
        public CC14GetStatusResponseTelegram() {
            // 初期化
            CommandId = "CC";
            CommandNumber = "14";
            // The data part is nine 32-bit fields, two 32-bit pad words and six 16-bit date parts;
            // if SIZEOF_INT32 is 4 and SIZEOF_INT16 is 2, that is 36 + 8 + 12 = 56 bytes.
            DataSize = 56;
        }

        /// <summary>
        /// Parses a received reply; when Result is 0 or 117, bin must hold the header plus the
        /// whole data part for every read below to succeed.
        /// </summary>
        public CC14GetStatusResponseTelegram(byte[] bin)
            :
            base(bin) {
            // Reading starts at offset 8, past the header handled by the base constructor.
            int byteIndex = 8;

            Result = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            // Only result 0 or 117 carries a status body; any other code returns at once, leaving
            // the other fields at 0 and DateTime null, so every derived flag reads false.
            if (Result != 0 && Result != 117) {
                return;
            }
            // Each read advances byteIndex, so the fields must stay in this order; moving or
            // removing one line shifts every later field.
            Status = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            ErrorDetail = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            JamDetail = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            ErrorLogCount = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            TotalFeedCount = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            TransferImageCount = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            ImageCount = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            RomFreeSpace = (int)GetInt32(bin, byteIndex, SIZEOF_INT32); byteIndex += SIZEOF_INT32;
            //pad
            byteIndex += SIZEOF_INT32 * 2;

            // The date begins after the two skipped pad words, and each part is read as a 16-bit
            // value through GetInt32 with SIZEOF_INT16 as its length.
            int year = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            int month = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            int day = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            int hour = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            int min = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            int sec = (int)GetInt32(bin, byteIndex, SIZEOF_INT16); byteIndex += SIZEOF_INT16;
            // System.DateTime is fully qualified because the DateTime property hides the type name
            // inside this class; the constructor throws ArgumentOutOfRangeException for an
            // impossible date such as month 0.
            DateTime = DateUtil.ToString(new System.DateTime(year, month, day, hour, min, sec), "yyyy/MM/dd HH:mm:ss");

        }
        #endregion

    }
}
