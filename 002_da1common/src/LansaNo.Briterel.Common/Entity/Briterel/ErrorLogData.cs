/*
 * Carries one error-log record: a numeric ID plus the time, level, summary and detail, all of
 * which are stored as text. Nothing here parses or validates the values, and ErrorTime is kept as
 * a string exactly as it was given, not as a date.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// エラーログ情報
    /// </summary>
    [Serializable]
    public class ErrorLogData : BaseData
    {
        /// <summary>
        /// エラーログID
        /// </summary>
        private int errorLogId;

        /// <summary>
        /// エラー発生時刻
        /// </summary>
        private string errorTime;

        /// <summary>
        /// エラーレベル
        /// </summary>
        private string errorLevel;

        /// <summary>
        /// エラー概要
        /// </summary>
        private string errorSummary;

        /// <summary>
        /// エラー詳細
        /// </summary>
        private string errorDetail;


        /// <summary>
        /// エラーログID
        /// </summary>
        public int ErrorLogId
        {
            get { return this.errorLogId; }
            set { this.errorLogId = value; }
        }

        /// <summary>
        /// エラー発生時刻
        /// </summary>
        public string ErrorTime
        {
            get { return this.errorTime; }
            set { this.errorTime = value; }
        }

        /// <summary>
        /// エラーレベル
        /// </summary>
        public string ErrorLevel
        {
            get { return this.errorLevel; }
            set { this.errorLevel = value; }
        }

        /// <summary>
        /// エラー概要
        /// </summary>
        public string ErrorSummary
        {
            get { return this.errorSummary; }
            set { this.errorSummary = value; }
        }

        /// <summary>
        /// エラー詳細
        /// </summary>
        public string ErrorDetail
        {
            get { return this.errorDetail; }
            set { this.errorDetail = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorLogData()
        {
            // Every string starts empty rather than null, so a new record can be displayed without
            // null checks. The setters accept null, though, so that guarantee lasts only until a
            // caller assigns one.
            this.errorLogId = 0;
            this.errorTime = String.Empty;
            this.errorLevel = String.Empty;
            this.errorSummary = String.Empty;
            this.errorDetail = String.Empty;
        }
    }
}
