using System;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// カラカル毎のロガー(ログファイル DNX100_ログ出力名.log に出力する)
    /// </summary>
    public class CaracalLogger
    {
        #region フィールド

        /// <summary>
        /// ログ出力名毎のロガー
        /// </summary>
        private static readonly Dictionary<string, CaracalLogger> loggers = new Dictionary<string, CaracalLogger>();

        /// <summary>
        /// 出力先のロガー
        /// </summary>
        private readonly Logger logger;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="loggerName">ログ出力名</param>
        private CaracalLogger(string loggerName)
        {
            this.logger = new Logger(loggerName);
        }

        /// <summary>
        /// ログ出力名のロガーを取得する
        /// </summary>
        /// <param name="loggerName">ログ出力名</param>
        /// <returns>ロガー</returns>
        public static CaracalLogger GetLogger(string loggerName)
        {
            lock (loggers)
            {
                CaracalLogger logger;
                if (!loggers.TryGetValue(loggerName ?? string.Empty, out logger))
                {
                    logger = new CaracalLogger(loggerName);
                    loggers[loggerName ?? string.Empty] = logger;
                }
                return logger;
            }
        }

        /// <summary>
        /// デバッグ情報出力(Logger.Debug と同じく出力しない)
        /// </summary>
        public void Debug(string message)
        {
        }

        /// <summary>
        /// 情報出力
        /// </summary>
        public void Info(string message)
        {
            this.logger.Log(Logger.ErrorLevelInfo, message, null);
        }

        /// <summary>
        /// 警告出力
        /// </summary>
        public void Warn(string message)
        {
            this.logger.Log(Logger.ErrorLevelWarn, message, null);
        }

        /// <summary>
        /// エラー出力
        /// </summary>
        public void Error(string message)
        {
            this.logger.Log(Logger.ErrorLevelError, message, null);
        }

        /// <summary>
        /// 例外情報出力
        /// </summary>
        public void Error(string message, Exception ex)
        {
            this.logger.Log(Logger.ErrorLevelError, message, ex);
        }

        #endregion
    }
}
