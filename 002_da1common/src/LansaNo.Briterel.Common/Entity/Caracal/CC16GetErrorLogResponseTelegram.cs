/*
 * Decodes the device's error-log reply into a flat list of error entries. The parsing constructor
 * reads a response code and a log count. For each log record it reads six 2-byte date-time parts
 * and two 4-byte bit masks into a private record object. That object's CreateCaracalErrorList
 * turns each set bit into one CaracalErrorData, stamps it with the record's formatted time and
 * appends it to errorList. DataSize is computed from LogCount on every read rather than stored.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants.Caracal;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// エラーログ取得レスポンスクラス。
    /// </summary>
    [Serializable]
    public class CC16GetErrorLogResponseTelegram : BaseCaracalTelegram
    {
        // プロパティフィールド
        private int responseCode;
        /// <summary>
        /// Number of log records read from the reply. It bounds the parsing loop and drives the
        /// computed DataSize.
        /// </summary>
        private int logCount;
        /// <summary>
        /// Initialised inline, so a default-constructed instance also has an empty list. Each
        /// record adds zero to eight entries, one per set flag, so the list's count need not equal
        /// LogCount.
        /// </summary>
        public List<CaracalErrorData> errorList = new List<CaracalErrorData>();

        /// <summary>
        /// デフォルトのコンストラクタ。
        /// </summary>
        public CC16GetErrorLogResponseTelegram()
        {
            CommandId = "CC";
            CommandNumber = "16";
        }

        /// <summary>
        /// パスデータのインスタンスを生成する。
        /// </summary>
        /// <param name="bin"></param>
        public CC16GetErrorLogResponseTelegram(byte[] bin)
            : base(bin)
        {
            // Keeps the raw reply bytes alongside the decoded values.
            this.BinaryData = bin;

            // 応答コード
            int pos = HEADER_SIZE;
            // Offsets continue from the end of the header: a 4-byte response code, then a 4-byte
            // log count. The first record therefore starts at HEADER_SIZE + 8.
            ResponseCode = GetInt32(bin, pos, 4); pos += 4;

            // ログ数
            LogCount = GetInt32(bin, pos, 4); pos += 4;

            // ログリストの回数分チェックする
            for (int i = 0; i < LogCount; ++i)
            {
                // Each record is 20 bytes: six 2-byte parts for year, month, day, hour, minute and
                // second, then the 4-byte error mask and the 4-byte jam mask. The DateTime
                // constructor throws if the parts do not form a valid moment, for example month 0
                // or hour 24, and no handler for that exception is present here.
                _ErrorLogData errorLogData = new _ErrorLogData();

                // 年
                int year = GetInt32(bin, pos, 2); pos += 2;
                // 月
                int month = GetInt32(bin, pos, 2); pos += 2;
                // 日
                int day = GetInt32(bin, pos, 2); pos += 2;
                // 時
                int hour = GetInt32(bin, pos, 2); pos += 2;
                // 分
                int minute = GetInt32(bin, pos, 2); pos += 2;
                // 秒
                int second = GetInt32(bin, pos, 2); pos += 2;

                // 年月日時分秒を文字列に変換する
                errorLogData.DateTime = DateUtil.ToString(new DateTime(year, month, day, hour, minute, second), "yyyy/MM/dd HH:mm:ss");
                // Both masks are stored as read. Their bits are interpreted only by the record's
                // flag properties.
                errorLogData.ErrorDetail = GetInt32(bin, pos, 4); pos += 4;
                errorLogData.JamDetail = GetInt32(bin, pos, 4); pos += 4;

                // Entries go in record order, and within one record in the fixed order that
                // CreateCaracalErrorList uses.
                errorList.AddRange(errorLogData.CreateCaracalErrorList());

            }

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

        /// <summary>
        /// ログ数
        /// </summary>
        public int LogCount
        {
            get { return logCount; }
            set { logCount = value; }
        }

        #endregion

        /// <summary>
        /// 受け取った電文をもとにLogCountからDataSizeを設定する。
        /// <para>20は時刻(12byte)＋errorDetail(4)＋jamDetail(4)の合計byte数</para>
        /// </summary>
        public override int DataSize
        {
            get
            {
                // Eight bytes for response code and log count, plus 20 per record: LogCount 3
                // gives 8 + 60 = 68. The setter hands its value to the base, but this getter never
                // returns it.
                return 8 + (LogCount * 20);
            }
            set
            {
                base.DataSize = value;
            }
        }

        /// <summary>
        /// The reply bytes passed to the decoding constructor. It stays null on a
        /// default-constructed instance.
        /// </summary>
        public byte[] BinaryData { get; set; }

        /// <summary>
        /// エラーデータクラス
        /// </summary>
        private class _ErrorLogData
        {
            /// <summary>
            /// エラー時刻のフィールド
            /// </summary>
            private string dateTime;

            /// <summary>
            /// エラー詳細のフィールド
            /// </summary>
            private int errorDetail;

            /// <summary>
            /// ジャム詳細のフィールド
            /// </summary>
            private int jamDetail;

            #region プロパティ

            /// <summary>
            /// エラー時刻
            /// <para>フォーマットは「yyyy/MM/dd HH:mm:ss」をセットする。</para>
            /// </summary>
            public string DateTime
            {
                get { return dateTime; }
                set { dateTime = value; }
            }

            /// <summary>
            /// エラー詳細:カバーを開けたエラー
            /// </summary>
            public bool ErrorOpenedCover
            {
                // Tests bit value 1 of the error mask. The other error flags test 2, 4, 8, 16 and
                // 32, so an error mask of 5 makes only this flag and ErrorAgc true.
                get { return ((ErrorDetail & 1) != 0); }
            }

            /// <summary>
            /// エラー詳細:ジャムエラー
            /// </summary>
            public bool ErrorJam
            {
                get { return ((ErrorDetail & 2) != 0); }
            }

            /// <summary>
            /// エラー詳細:AGCエラー
            /// </summary>
            public bool ErrorAgc
            {
                get { return ((ErrorDetail & 4) != 0); }
            }

            /// <summary>
            /// エラー詳細:名刺ストレージフルエラー
            /// </summary>
            public bool ErrorFullStrageNameCard
            {
                get { return ((ErrorDetail & 8) != 0); }
            }

            /// <summary>
            /// エラー詳細:スキャン成功せずセーブ無しエラー
            /// </summary>
            public bool ErrorNothingSavedStrage
            {
                get { return ((ErrorDetail & 16) != 0); }
            }

            /// <summary>
            /// エラー詳細:ログROMフルエラー
            /// </summary>
            public bool ErrorFullRomCapacity
            {
                get { return ((ErrorDetail & 32) != 0); }
            }

            /// <summary>
            /// ジャム詳細:MissFeedのジャム
            /// </summary>
            public bool JamMissFeed
            {
                // Jam mask bits: value 1 is miss feed, 2 is size error and 4 is remaining jam. A
                // jam mask of 6 therefore sets JamSizeError and JamRemaining only.
                get { return ((JamDetail & 1) != 0); }
            }

            /// <summary>
            /// ジャム詳細:RemainingJam
            /// </summary>
            public bool JamRemaining
            {
                get { return ((JamDetail & 4) != 0); }
            }

            /// <summary>
            /// ジャム詳細:SizeErrorのジャム
            /// </summary>
            public bool JamSizeError
            {
                get { return ((JamDetail & 2) != 0); }
            }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public int ErrorDetail
            {
                get { return errorDetail; }
                set { errorDetail = value; }
            }

            /// <summary>
            /// ジャム詳細
            /// </summary>
            public int JamDetail
            {
                get { return jamDetail; }
                set { jamDetail = value; }
            }
            #endregion

            /// <summary>
            /// このクラスのデータからCACARALのエラーデータクラスのリストを作成する
            /// </summary>
            /// <returns></returns>
            public List<CaracalErrorData> CreateCaracalErrorList()
            {
                // Adds one entry per set flag, checked in this order: opened cover, miss feed,
                // size error, remaining jam, AGC, storage full, nothing saved, ROM full. Error and
                // jam bits are interleaved in this order. A record whose masks are both zero
                // yields an empty list.
                List<CaracalErrorData> cedList = new List<CaracalErrorData>();

                if (ErrorOpenedCover)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.ErrorOpenedCover));
                }

                if (JamMissFeed)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.JamMissFeed));
                }

                if (JamSizeError)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.JamSizeError));
                }

                if (JamRemaining)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.JamRemaining));
                }

                if (ErrorAgc)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.ErrorAgc));
                }

                if (ErrorFullStrageNameCard)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.ErrorFullStrageNameCard));
                }

                if (ErrorNothingSavedStrage)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.ErrorNothingSavedStrage));
                }

                if (ErrorFullRomCapacity)
                {
                    cedList.Add(new CaracalErrorData(CaracalStatus.ErrorFullRomCapacity));
                }

                // All entries from one record get the same time string, assigned after the list is
                // built.
                foreach (CaracalErrorData ced in cedList)
                {
                    ced.ErrorTime = dateTime;
                }

                return cedList;
            }
        }
    }
}
