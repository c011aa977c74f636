/*
 * Builds the folder and file paths the application reads and writes, working each one out again
 * from the current user's special folders on every property read rather than caching it. The
 * database, both log files and the default received-image folder all hang off
 * SystemDatabaseFolderPath, so changing that one getter moves them together. Received card images
 * are named serial_date_front.jpg or serial_date_back.jpg, and the DateStringFrom methods undo
 * that naming to get the date part back, so both sides must keep the same pattern.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 各機種のファイル名を定義します。
    /// </summary>
    public static class FileNameConstants
    {
        /// <summary>
        /// システムデータベースのフォルダパスを取得します
        /// </summary>
        public static string SystemDatabaseFolderPath
        {
            // Built one segment at a time with Path.Combine, which adds the directory separator
            // between parts, giving a per-user roaming application-data folder under the user
            // profile.
            get
            {
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);

                folderPath = Path.Combine(folderPath, "AppData");
                folderPath = Path.Combine(folderPath, "Roaming");
                folderPath = Path.Combine(folderPath, "LANSANO");
                folderPath = Path.Combine(folderPath, "DA-1");
                
                return folderPath;
            }
        }
        
        /// <summary>
        /// システムデータベース（system.db）のフルパスを取得します。
        /// </summary>
        public static string SystemDatabaseFilePath
        {
            get
            {
                // The two log paths below start from the same folder, so the database and logs
                // always sit side by side.
                string folderPath = SystemDatabaseFolderPath;

                folderPath = Path.Combine(folderPath, "system.db");

                return folderPath;
            }
        }
        
        /// <summary>
        /// アプリケーションログ（system.log）のフルパスを取得します。
        /// </summary>
        public static string ApplicationLogFilePath
        {
            get
            {
                string folderPath = SystemDatabaseFolderPath;

                folderPath = Path.Combine(folderPath, "system.log");

                return folderPath;
            }
        }
        
        /// <summary>
        /// デーモンログ（daemon.log）のフルパスを取得します。
        /// </summary>
        public static string DaemonLogFilePath
        {
            get
            {
                string folderPath = SystemDatabaseFolderPath;

                folderPath = Path.Combine(folderPath, "daemon.log");

                return folderPath;
            }
        }

        /// <summary>
        /// 名刺ファイルのフォルダパスを取得します
        /// </summary>
        public static string DefaultNameCardDataFolderPath
        {
            get
            {
                // SpecialFolder.Personal is the user's documents folder, unlike the roaming
                // profile folder used for the database and logs.
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                folderPath = Path.Combine(folderPath, "DA-1");
                folderPath = Path.Combine(folderPath, "ライブラリ");

                return folderPath;
             }
        }

        /// <summary>
        /// 受信画像が保存されるフォルダパスを取得します。
        /// </summary>
        public static string ReceiveImageFolderPath
        {
            // This subfolder is only the default: the Create methods fall back to it when they are
            // given a null or empty directoryPath.
            get
            {
                // データパス取得
                string folderPath = SystemDatabaseFolderPath;
                
                // フォルダパス組立
                folderPath = Path.Combine(folderPath, "受信画像");

                // 返却
                return folderPath;
            }
        }

        /// <summary>
        /// 受信した表面画像のファイルパスを作成します。
        /// </summary>
        /// <param name="serialNumber">画像のシリアル番号</param>
        /// <param name="date">日付情報</param>
        public static string CreateReceiveFrontImageFilePath(string serialNumber, DateTime date, string directoryPath)
        {
            // Formats the time as yyyyMMdd_HHmmss and passes it to the string overload, which
            // builds serial_date_front.jpg inside directoryPath, or inside ReceiveImageFolderPath
            // when directoryPath is null or empty. For example, serial S1 with stamp D gives
            // S1_D_front.jpg.
            return CreateReceiveFrontImageFilePath(serialNumber, date.ToString("yyyyMMdd_HHmmss"), directoryPath);
        }
  
        /// <summary>
        /// 受信した表面画像のファイルパスを作成します。
        /// </summary>
        /// <param name="serialNumber">画像のシリアル番号</param>
        /// <param name="dateString">ファイル名に付与する日付</param>
        public static string CreateReceiveFrontImageFilePath(string serialNumber, string dateString, string directoryPath)
        {
            // ファイル名を作る
            string frontFileName = string.Format("{0}_{1}_front.jpg", serialNumber, dateString);

            // 格納パス取得
            string filePath = (string.IsNullOrEmpty(directoryPath) ? ReceiveImageFolderPath : directoryPath);

            // 画像ファイルの保存先を作る
            filePath = Path.Combine(filePath, frontFileName);

            // パス組み立て
            return filePath;
        }

        /// <summary>
        /// 受信した裏面画像のファイルパスを作成します。
        /// </summary>
        /// <param name="serialNumber">画像のシリアル番号</param>
        /// <param name="date">日付情報</param>
        public static string CreateReceiveBackImageFilePath(string serialNumber, DateTime date, string directoryPath)
        {
            // Works like the front version but ends in _back.jpg, so front and back paths built
            // from the same serial and date differ only in that suffix.
            return CreateReceiveBackImageFilePath(serialNumber, date.ToString("yyyyMMdd_HHmmss"), directoryPath);
        }

        /// <summary>
        /// 受信した裏面画像のファイルパスを作成します。
        /// </summary>
        /// <param name="serialNumber">画像のシリアル番号</param>
        /// <param name="dateString">ファイル名に付与する日付情報</param>
        public static string CreateReceiveBackImageFilePath(string serialNumber, string dateString, string directoryPath)
        {
            // ファイル名を作る
            string backFileName = string.Format("{0}_{1}_back.jpg", serialNumber, dateString);

            // 格納パス取得
            string filePath = (string.IsNullOrEmpty(directoryPath) ? ReceiveImageFolderPath : directoryPath);

            // 画像ファイルの保存先を作る
            filePath = Path.Combine(filePath, backFileName);

            // パス組み立て
            return filePath;
        }
        /// <summary>
        /// 受信した表面画像のファイルパスから日付情報を抜き取る
        /// </summary>
        public static string DateStringFromReceiveFrontImageFilePath(string filePath, string serialNumber)
        {
            // Undoes the naming above in a private helper. It keeps only the file name, then uses
            // string.Replace to delete every occurrence of the suffix and of the serial followed
            // by an underscore, leaving the date. For example, dir\S1_D_front.jpg with serial S1
            // yields D, while a name in another pattern comes back only partly stripped.
            return DateStringFromReceiveImageFilePath(filePath, serialNumber, "_front.jpg");
        }
        
        /// <summary>
        /// 受信した裏面画像のファイルパスから日付情報を抜き取る
        /// </summary>
        public static string DateStringFromReceiveBackImageFilePath(string filePath, string serialNumber)
        {
            // The serial must be the one used to build the path, because only that exact
            // serial-plus-underscore prefix is removed.
            return DateStringFromReceiveImageFilePath(filePath, serialNumber, "_back.jpg");
        }
        
        /// <summary>
        /// 受信した画像ファイルのパスから日付情報を抜き取る
        /// </summary>
        private static string DateStringFromReceiveImageFilePath(string filePath, string serialNumber, string suffix)
        {
            // ファイル名抜き取り
            filePath = Path.GetFileName(filePath);

            // 拡張子部分削除
            filePath = filePath.Replace(suffix, string.Empty);

            // ファイル名部分削除
            filePath = filePath.Replace(serialNumber + "_", string.Empty);

            // 返却
            return filePath;
        }
        
        /// <summary>
        /// Ocelotデータベースのフォルダパスを取得します
        /// </summary>
        public static string OcelotDatabaseFolderPath
        {
            // Built the same way as SystemDatabaseFolderPath but ends in a separate sibling
            // folder, so this data stays apart from the system database files.
            get
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                folderPath = Path.Combine(folderPath, "AppData");
                folderPath = Path.Combine(folderPath, "Roaming");
                folderPath = Path.Combine(folderPath, "LANSANO");
                folderPath = Path.Combine(folderPath, "DA-1 Mobile");
                
                return folderPath;
            }
        }
    }
}
