/*
 * Writes timestamped log lines to a single file through a static instance, using static Info,
 * Warn, Error and Dump entry points. Info, Warn and both Error overloads prefix the message with
 * the calling class and method, then Log formats the line, creates the folder and file when
 * missing, rotates the file once it exceeds 3 MB, and appends under a lock. Nothing is written
 * until Initialize sets a path, and every failure inside Log is swallowed.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace LansaNo.Briterel.Common.Util
{
    //! <summary>
    //! ロガー
    //! </summary>
    public class Logger
    {
        //--------------------------------------------------
        // インスタンス取得用インスタンスの定義
        //--------------------------------------------------
        #region MakeInstance
        internal static readonly Logger instance
                            = new Logger();
        #endregion

        //--------------------------------------------------
        // 定数定義
        //--------------------------------------------------
        #region Define
        /// <summary>
        /// エラーレベル名：DEBUG
        /// </summary>
        public const string ErrorLevelDebug = "DEBUG";

        /// <summary>
        /// エラーレベル名：INFO
        /// </summary>
        public const string ErrorLevelInfo = "INFO ";

        /// <summary>
        /// エラーレベル名：WARN
        /// </summary>
        public const string ErrorLevelWarn = "WARN ";

        /// <summary>
        /// エラーレベル名：ERROR
        /// </summary>
        public const string ErrorLevelError = "ERROR";
        #endregion

        //--------------------------------------------------
        // フィールド定義
        //--------------------------------------------------
        #region Field
        // ログファイルパス
        private string logFilePath;
        /// <summary>
        /// Serializes directory creation, rotation and appending within this instance; it does not
        /// coordinate with other processes writing the same file.
        /// </summary>
        private readonly object syncObject = new object();
        #endregion

        //------------------------------------------------------------
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------
		private Logger()
		{
		}

        //------------------------------------------------------------
        /// <summary>
        /// ロガークラスをログファイルパスを指定して初期化します。
        /// </summary>
        /// <param name="serialNumber">タブレットのシリアルナンバー</param>
        //------------------------------------------------------------
        internal Logger(string serialNumber)
        {
            // Builds UserProfile\AppData\Roaming, then fixed subfolders and a file name containing
            // the serial number, e.g. serial 123 gives a name ending in _123.log. This sets the
            // path only on the object being constructed; the static methods use instance, whose
            // path comes from Initialize.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            path = Path.Combine(path, "AppData");
            path = Path.Combine(path, "Roaming");
            path = Path.Combine(path, "LANSANO");
            path = Path.Combine(path, "DA-1");
            path = Path.Combine(path, "DNX100_" + serialNumber + ".log");
            this.logFilePath = path;
        }

        //------------------------------------------------------------
        /// <summary>
        /// 別ログファイルを指定場所に対して初期化を行います。
        /// </summary>
        /// <param name="logFilePath">ログファイルパス</param>
        //------------------------------------------------------------
		public static void Initialize(string logFilePath)
		{
            // Replaces the path used by every static logging call; calls made before this write
            // nothing because the path is still null.
            instance.logFilePath = logFilePath;
		}
        
        //------------------------------------------------------------
        /// <summary>
        /// デバック情報出力
        /// </summary>
        /// <param name="message">出力タイトル</param>
        //------------------------------------------------------------
        public static void Debug(string message)
        {
        }

        //------------------------------------------------------------
        /// <summary>
        /// 情報情報出力
        /// </summary>
        /// <param name="message">出力タイトル</param>
        //------------------------------------------------------------
        public static void Info(string message)
        {
            try
            {
                // Frame 1 is the method that called Info, so a call from UsbDriveInfo._GetDrives
                // gives "[UsbDriveInfo - _GetDrives] # message".
                StackFrame sf = new StackFrame(1,true);//呼び出し元のメソッドを取得
                message = string.Format("[{0} - {1}] # {2}",
                    sf.GetMethod().DeclaringType.Name,  //クラス名
                    sf.GetMethod().Name,                //メソッド名
                    message);
            }
            catch{ }
            // If the caller's frame or method cannot be read, the message is logged without the
            // prefix.
            instance.Log(ErrorLevelInfo, message, null);
        }

        //------------------------------------------------------------
        /// <summary>
        /// 警告情報出力
        /// </summary>
        /// <param name="message">出力タイトル</param>
        //------------------------------------------------------------
        public static void Warn(string message)
        {
            try
            {
                StackFrame sf = new StackFrame(1, true);//呼び出し元のメソッドを取得
                message = string.Format("[{0} - {1}] # {2}",
                    sf.GetMethod().DeclaringType.Name,  //クラス名
                    sf.GetMethod().Name,                //メソッド名
                    message);
            }
            catch { }
            // Same prefixing as Info; only the level tag differs.
            instance.Log(ErrorLevelWarn, message, null);
        }

        //------------------------------------------------------------
        /// <summary>
        /// エラー情報出力
        /// </summary>
        /// <param name="message">出力タイトル</param>
        //------------------------------------------------------------
        public static void Error(string message)
        {
            try
            {
                StackFrame sf = new StackFrame(1, true);//呼び出し元のメソッドを取得
                message = string.Format("[{0} - {1}] # {2}",
                    sf.GetMethod().DeclaringType.Name,  //クラス名
                    sf.GetMethod().Name,                //メソッド名
                    message);
            }
            catch { }
            instance.Log(ErrorLevelError, message, null);
        }

        //------------------------------------------------------------
        /// <summary>
        /// 例外情報出力
        /// </summary>
        /// <param name="message">出力タイトル</param>
        /// <param name="ex">出力例外Exceptionクラスインスタンス</param>
        //------------------------------------------------------------
		public static void Error(string message, Exception ex)
		{
            try
            {
                // Prefixing works as in Info; the exception goes on to Log, which appends its full
                // chain.
                StackFrame sf = new StackFrame(1, true);//呼び出し元のメソッドを取得
                message = string.Format("[{0} - {1}] # {2}",
                    sf.GetMethod().DeclaringType.Name,  //クラス名
                    sf.GetMethod().Name,                //メソッド名
                    message);
            }
            catch { }
            instance.Log(ErrorLevelError, message, ex);
		}

        //------------------------------------------------------------
        /// <summary>
        /// データベースコマンド出力
        /// </summary>
        /// <param name="label">出力タイトル</param>
        /// <param name="bin">出力コマンドバイトデータ</param>
        //------------------------------------------------------------
		public static void Dump(string label, byte[] bin)
        {
            // Dump adds no caller prefix; the hex text follows the label directly and is written
            // with the level tag "Dump ", which, like "INFO " and "WARN ", is padded to five
            // characters so messages line up.
            string dump = Logger.CreateDumpString(bin);
            Logger.instance.Log("Dump ", label + dump, null);
        }

        //------------------------------------------------------------
        /// <summary>
        /// ログを出力します。
        /// </summary>
        /// <param name="level">出力レベル</param>
        /// <param name="message">出力タイトル</param>
        /// <param name="ex">出力例外クラスインスタンス</param>
        //------------------------------------------------------------
        internal void Log(string level, string message, Exception ex)
        {
            try
            {
                // 例外の文字列化
                Exception tmpEx = ex;
                StringBuilder exl = new StringBuilder();
                // For an exception, the text starts on a new line and walks the InnerException
                // chain, writing each exception's type name and ToString output followed by a
                // blank line.
                if (tmpEx != null)
                {
                    exl.AppendLine();
                    while (tmpEx != null)
                    {
                        exl.AppendLine("--- exception type is " + tmpEx.GetType().FullName);

                        exl.AppendLine(tmpEx.ToString());
                        exl.AppendLine();

                        tmpEx = tmpEx.InnerException;
                    }
                }

                // ログ出力
                string logMessage = string.Format("{0} [{1}] {2} {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), level, message, exl.ToString());

                // The line holds local time to the millisecond in yyyy-MM-dd HH:mm:ss.fff form,
                // the level in brackets, the message and any exception text; without a path from
                // Initialize it is dropped here.
                if (this.logFilePath == null)
                {
                    return;
                }

                lock (this.syncObject)
                {
                    string dirPath = Path.GetDirectoryName(this.logFilePath);
                    if (!Directory.Exists(dirPath))
                    {
                        // FileUtil creates the missing folder, so the first write to a new
                        // location can succeed.
                        FileUtil.CreateDirectory(dirPath);
                    }

                    if (!File.Exists(this.logFilePath))
                    {
                       // An empty file is created first so that FileInfo below can read its
                       // length.
                       using ( FileStream fs = File.Create(this.logFilePath))
                        {
                            fs.Close();
                        }
                    }

                    // 最大サイズ以上の場合、バックアップ
                    FileInfo fileInfo = new FileInfo(this.logFilePath);
                    // 3 * 1024 * 1024 = 3,145,728 bytes; the check runs before appending, so the
                    // file can end slightly above that size before it rotates.
                    if (fileInfo.Length > 1024 * 1024 * 3)
                    {
                        // バックアップ
                        string backupPath = this.logFilePath + ".backup";

                        if (File.Exists(backupPath))
                        {
                            // Only one backup is kept: the previous .backup is deleted, the
                            // current file becomes the new .backup and an empty log file takes its
                            // place.
                            File.Delete(backupPath);
                        }

                        File.Move(this.logFilePath, backupPath);


                        // 新しいログファイルを作成
                        using (FileStream fs = File.Create(this.logFilePath))
                        {
                            fs.Close();
                        }
                    }

                    // AppendText opens the file, writes one line and closes it per call, so the
                    // file is not held open between log calls.
                    using (StreamWriter logWriter = File.AppendText(this.logFilePath))
                    {
                        logWriter.WriteLine(logMessage);
                    }
                }
            }
            catch
            { }
        }

        //------------------------------------------------------------
        /// <summary>
        /// バイナリデータをダンプ文字形式（１６進数）にして返す
        /// </summary>
        /// <param name="bin">ダンプするバイナリデータ</param>
        /// <param name="limit">最大長の制限。省略時は256バイトまでダンプする。</param>
        /// <returns>ダンプ文字列</returns>
        //------------------------------------------------------------
        public static string CreateDumpString(byte[] bin, int limit = 256)
        {
            StringBuilder totalDump = new StringBuilder();
            StringBuilder ascIIDump = new StringBuilder();

            // An empty array yields only the opening and closing markers with the indent between
            // them.
            totalDump.AppendLine();
            totalDump.AppendLine("\t--- dump ---");
            totalDump.Append("\t");

            int i;
            // Each byte becomes two hex digits; bytes 0x20 to 0x7E also go to the ASCII column as
            // their character, all others as '.'.
            for (i = 0; i < bin.Length && i < limit; i++)
            {
                totalDump.Append(bin[i].ToString("X2"));

                if (0x20 <= bin[i] && bin[i] <= 0x7E)
                {
                    ascIIDump.Append(Encoding.ASCII.GetString(new byte[] { bin[i] }));
                }
                else
                {
                    ascIIDump.Append(".");
                }
                // After every 16th byte (i % 16 == 15) the row is closed with " | " and its ASCII
                // text and a new tab-indented row starts; any other byte is followed by a space.
                if (i % 16 == 15)
                {
                    totalDump.Append(" | " + ascIIDump.ToString());
                    ascIIDump.Clear();
                    totalDump.AppendLine();
                    totalDump.Append("\t");
                }
                else
                {
                    totalDump.Append(" ");
                }
            }

            int asciiDumpLength = ascIIDump.Length;
            if (asciiDumpLength > 0)
            {
                // A partial last row is padded with three spaces per missing byte so its "|" lines
                // up with full rows, since 16 bytes take 48 characters either way; for 20 bytes, 4
                // remain and 12 pads are added.
                for (; asciiDumpLength < 16; asciiDumpLength++)
                {
                    totalDump.Append("   ");
                }

                totalDump.Append("| ");
                totalDump.Append(ascIIDump.ToString());
                totalDump.AppendLine();
                totalDump.Append("\t");
            }

            // A "..." line marks that bytes past the limit were left out.
            if (bin.Length > limit)
            {
                totalDump.AppendLine("\t...");
            }

            totalDump.AppendLine("--- dump ---");

            string dump = totalDump.ToString();

            return dump;

        }
    }
}
