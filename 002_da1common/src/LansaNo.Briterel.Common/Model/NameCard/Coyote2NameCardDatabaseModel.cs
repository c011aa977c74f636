/*
 * Describes the version-2 on-disk layout of a Coyote name card store. Each constructor first picks
 * a root directory, then places the master file and the card image folder beneath that root. The
 * property overrides hand the base class fixed values: header length, entry limit, two data
 * offsets and the two version strings. Upgrade detection depends only on whether an older-named
 * master file sits in the same root.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;
using System.IO;

namespace LansaNo.Briterel.Common.Model.NameCard {
    /// <summary>
    /// コヨーテ2データベース情報
    /// </summary>
    public class Coyote2NameCardDatabaseModel : CoyoteNameCardDatabaseModel {

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stockData"></param>
        internal Coyote2NameCardDatabaseModel(StockManagementData stockData)
            : base(stockData) {
            // The stock's own subfolder under the given path is tried first; for example, Path
            // "D:\" with StockName "S1" gives "D:\S1".
            rootPath = System.IO.Path.Combine(stockData.Path, stockData.StockName);
            if (!Directory.Exists(rootPath)) {
                //Pathそのものがストックだった場合
                if (Path.GetDirectoryName(stockData.Path) == null) {
                    if (string.IsNullOrEmpty(stockData.LibraryId)) {
                        rootPath = stockData.Path;
                    }
                }
            }
            // Both derived paths depend on whichever root was chosen above, so they must be
            // assigned after it.
            masterFilePath = System.IO.Path.Combine(rootPath, "MEQRU2.DAT");
            nameCardDirectoryPath = System.IO.Path.Combine(rootPath, "CARDPIC");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceData"></param>
        internal Coyote2NameCardDatabaseModel(DeviceManagementData deviceData)
            : base(deviceData) {
            // For device data the root is taken as given, with no existence check or fallback.
            rootPath = deviceData.RootPath;
            masterFilePath = System.IO.Path.Combine(rootPath, "MEQRU2.DAT");
            nameCardDirectoryPath = System.IO.Path.Combine(rootPath, "CARDPIC");
            // Drive information is fetched last, once the root and both paths have been assigned.
            driveInfo = GetDriveInfo();
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// Ver2以降かどうか
        /// </summary>
        public override bool IsCoyoteVer2OrLater {
            get {
                return true;
            }
        }

        /// <summary>
        /// アップグレードが必要なバージョンかどうか
        /// </summary>
        public override bool NeedUpgrade {
            get {
                // The only test is whether MEQRU.DAT exists in the root; it returns true even when
                // MEQRU2.DAT is also present.
                string upgradeMaster = Path.Combine(RootPath, "MEQRU.DAT");
                if (File.Exists(upgradeMaster)) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        ///ヘッダデータの長さ 
        /// </summary>
        protected override int HeaderLength {
            get {
                return 512;
            }
        }

        /// <summary>
        /// 最大データ数
        /// </summary>
        protected override int MaxIndex {
            get {
                return 72;
            }
        }

        /// <summary>
        /// 画像種別データの開始位置
        /// </summary>
        protected override int FavoriteStartOffset {
            get {
                return 374;
            }
        }

        /// <summary>
        /// 言語モードデータの開始位置
        /// </summary>
        protected override int LanguageModeOffset {
            get {
                return 376;
            }
        }

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        protected override string FileVersion {
            get {
                return "2000";
            }
        }

        /// <summary>
        /// プログラムバージョン
        /// </summary>
        protected override string ProgramVersion {
            get {
                return "2000";
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 指定したFavoriteの分類の枚数を取得する
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="subIndex"></param>
        /// <returns></returns>
        public override int GetGroupCount(int rowIndex, int subIndex) {
            // rowIndex is ignored, so the count depends only on subIndex.
            return _GetGroupCount(subIndex);
        }
        #endregion
    }
}
