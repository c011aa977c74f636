/*
 * Carries the destination file path and output format for an export as plain get/set properties
 * with no checks. Nothing here writes a file or validates the path.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel {
    using Constants = LansaNo.Briterel.Common.Constants;

    public class ExportData {
        private string filePath;  // 出力先ファイルパス
        private Constants.FileType fileType;  // 出力形式

        /// <summary>
        /// 出力先ファイルパス
        /// </summary>
        public string FilePath {
            get {
                return filePath;
            }
            set {
                filePath = value;
            }
        }

        /// <summary>
        /// 出力形式
        /// </summary>
        public Constants.FileType FileType {
            get {
                return fileType;
            }
            set {
                fileType = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExportData() {
            // A fresh instance has an empty path and FileType.Unknown, so an instance that was
            // never filled in can be recognised by these values instead of by null.
            filePath = string.Empty;
            fileType = Constants.FileType.Unknown;
        }
    }
}
