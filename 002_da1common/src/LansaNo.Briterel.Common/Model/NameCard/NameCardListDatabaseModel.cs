/*
 * Serves name card data from an in-memory list of exported cards rather than from a device store.
 * Images and freehand memos are read from the per-card export paths. The first constructor
 * prepares the cards: it numbers them, gathers the distinct bookmark and mylist groups, and
 * recomputes the image and memo flags from which files exist. The second constructor trusts its
 * inputs as they are. Image getters turn portrait images to landscape and record that turn in the
 * card's angle only once per card. Group lists receive their display order each time they are
 * requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SQLite;
using System.Management;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity;
using System.Drawing;
using System.Xml.Serialization;
using LansaNo.Briterel.Common.Properties;
using System.IO.Compression;
using Ionic.Zip;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Model.NameCard {
    /// <summary>
    /// 名刺リストデータベース構造体モデル
    /// </summary>
    public class NameCardListDatabaseModel : NameCardDatabaseModel {

        #region メンバ変数
        /// <summary>
        /// 名刺リスト
        /// </summary>
        private List<NameCardData> nameCardList;

        /// <summary>
        /// しおりリスト
        /// </summary>
        private List<GroupMasterData> bookmarkList = new List<GroupMasterData>();

        /// <summary>
        /// マイリストリスト
        /// </summary>
        private List<GroupMasterData> mylistList = new List<GroupMasterData>();

        /// <summary>
        /// 機種ID
        /// </summary>
        private DeviceIds deviceId;

        /// <summary>
        /// 表面角度補正済みの名刺
        /// </summary>
        private HashSet<NameCardData> frontAngleAdjusted = new HashSet<NameCardData>();

        /// <summary>
        /// 裏面角度補正済みの名刺
        /// </summary>
        private HashSet<NameCardData> backAngleAdjusted = new HashSet<NameCardData>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardList">名刺リスト</param>
        /// <param name="deviceId">機種ID</param>
        public NameCardListDatabaseModel(List<NameCardData> nameCardList, DeviceIds deviceId) {
            // The caller's list is kept by reference, not copied, so the loop below changes the
            // caller's card objects directly.
            this.nameCardList = nameCardList;
            this.deviceId = deviceId;

            // Ids are assigned as sequential strings in list order and overwrite any existing ids;
            // three cards get "1", "2" and "3".
            int nameCardId = 1;
            foreach (var card in nameCardList) {
                card.NameCardId = nameCardId.ToString();

                foreach (var group in card.BookmarkList) {
                    // Every group's DisplayOrder is reset to 0, including duplicates that are not
                    // kept; real orders are assigned later by GetGroupMasterList.
                    group.DisplayOrder = 0;
                    bool exist = false;
                    //重複チェック
                    foreach (var booklist in bookmarkList) {
                        if (booklist.GroupName == group.GroupName) {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist) {
                        bookmarkList.Add(group);
                    }
                }

                // Mylist groups are merged by name the same way as bookmarks.
                foreach (var group in card.MylistList) {
                    group.DisplayOrder = 0;
                    bool exist = false;
                    //重複チェック
                    foreach (var booklist in mylistList) {
                        if (booklist.GroupName == group.GroupName) {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist) {
                        mylistList.Add(group);
                    }
                }

                //エクスポートされたものをもとに設定を作っている都合上,画像があるかのフラグが入っていないことがあるので
                //入っていなかった場合は再設定
                if (string.IsNullOrEmpty(card.ExportFrontImagePath) || !File.Exists(card.ExportFrontImagePath)) {
                    card.FrontImageAngle = 0;
                }

                // The back-image flag comes only from whether the file exists; when it is cleared,
                // the back angle is reset as well.
                if (!string.IsNullOrEmpty(card.ExportBackImagePath) && File.Exists(card.ExportBackImagePath)) {
                    card.HasBackImage = true;
                } else {
                    card.HasBackImage = false;
                    card.BackImageAngle = 0;
                }

                // The memo flag likewise comes only from whether the export file exists.
                if (!string.IsNullOrEmpty(card.ExportFreeHandMemoDataPath) && File.Exists(card.ExportFreeHandMemoDataPath)) {
                    card.HasFreeHandMemo = true;
                } else {
                    card.HasFreeHandMemo = false;
                }

                nameCardId++;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardList">名刺リスト</param>
        /// <param name="deviceId">機種ID</param>
        public NameCardListDatabaseModel(List<NameCardData> nameCardList, List<GroupMasterData> bookmarkList, List<GroupMasterData> mylistList, DeviceIds deviceId) {
            // This constructor does no numbering, merging or flag recalculation, so card ids and
            // flags must already be correct in what the caller passes.
            this.nameCardList = nameCardList;
            this.bookmarkList = bookmarkList;
            this.mylistList = mylistList;
            this.deviceId = deviceId;
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public override void Dispose() {

        }
        #endregion

        #region プロパティ
        /// <summary>
        /// フリーハンドメモ対応かどうか
        /// </summary>
        public override bool IsSupportFreeHandMemo {
            get {
                // Only these three device ids report freehand memo support.
                if (DeviceId == DeviceIds.Caracal || DeviceId == DeviceIds.Catseye3 || DeviceId == DeviceIds.Ocelot) {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// 機種id
        /// </summary>
        public override DeviceIds DeviceId {
            get {
                return deviceId;
            }
        }

        /// <summary>
        /// 名刺枚数
        /// </summary>
        public override int NameCardCount {
            get {
                return nameCardList.Count;
            }
        }

        /// <summary>
        /// マイ名刺枚数
        /// </summary>
        public override int MyCardCount {
            get {
                // The count is recomputed by a full scan on every access.
                int count = 0;
                foreach (NameCardData data in nameCardList) {
                    if (data.MyCard) {
                        count++;
                    }
                }
                return count;
            }
        }
        #endregion


        #region メソッド
        /// <summary>
        /// 名刺リストを取得する
        /// </summary>
        /// <returns>名刺リスト</returns>
        public override List<NameCardData> GetNameCardList() {
            // Returns the internal list itself, so any changes the caller makes affect this model.
            return nameCardList;
        }

        /// <summary>
        /// 表面画像を取得する（方向転換前）
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>あれば表面画像、なかったらNull</returns>
        public override System.Drawing.Image GetFrontImageOrg(NameCardData data) {
            // Returns the same landscape-adjusted image as GetFrontImage; this class provides no
            // separate unrotated image.
            return GetFrontImage(data);
        }

        /// <summary>
        /// 表面画像を取得する（方向転換後）
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>あれば表面画像、なかったらデフォルト画像</returns>
        public override System.Drawing.Image GetFrontImage(NameCardData data) {
            string path = data.ExportFrontImagePath;
            // When no front file exists, Catseye3 gets null and every other device gets the
            // placeholder thumbnail.
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
                if (DeviceId == DeviceIds.Catseye3) {
                    return null;
                }
                return Resources.thumbnail_noimage;
            }

            try {
                Image image = ImageUtility.FromFileNoRotate(path);
                // A portrait image is rotated 270 degrees to landscape; for example, a 300x500
                // image becomes 500x300.
                if (image.Width < image.Height) {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    // HashSet.Add returns true only for a card not yet in the set. The image is
                    // rotated on every call, but the angle changes only once; for example, 270
                    // becomes (270+90)%360 = 0.
                    if (frontAngleAdjusted.Add(data)) {
                        data.FrontImageAngle = (data.FrontImageAngle + 90) % 360;
                    }
                }

                return image;
            } catch (Exception ex) {
                // A load failure is logged and then handled the same way as a missing file.
                Logger.Error("例外発生", ex);
                if (DeviceId == DeviceIds.Catseye3) {
                    return null;
                }
                return Resources.thumbnail_noimage;
            }
        }

        /// <summary>
        /// 裏面画像を取得する（方向転換前）
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>あれば裏面画像、なければNull</returns>
        public override System.Drawing.Image GetBackImageOrg(NameCardData data) {
            // Returns the same landscape-adjusted image as GetBackImage.
            return GetBackImage(data);
        }

        /// <summary>
        /// 裏面画像を取得する（方向転換後）
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>あれば裏面画像、なかったらNull</returns>
        public override System.Drawing.Image GetBackImage(NameCardData data) {
            string path = data.ExportBackImagePath;
            // The flag is cleared so that later checks of HasBackImage match the missing file.
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
                data.HasBackImage = false;
                return null;
            }

            try {
                Image image = ImageUtility.FromFileNoRotate(path);
                if (image.Width < image.Height) {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    // The back angle follows the same once-per-card rule as the front angle.
                    if (backAngleAdjusted.Add(data)) {
                        data.BackImageAngle = (data.BackImageAngle + 90) % 360;
                    }
                }

                return image;
            } catch (Exception ex) {
                Logger.Error("例外発生", ex);
                // After a failed load the card is treated as having no back image.
                data.HasBackImage = false;
                return null;
            }
        }

        /// <summary>
        /// フリーハンドメモデータを取得する
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>フリーハンドメモデータ</returns>
        public override FreeHandMemoData GetFreeHandMemoData(NameCardData data) {
            string path = data.ExportFreeHandMemoDataPath;
            // A missing memo file clears the flag, just as a missing back image does.
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
                data.HasFreeHandMemo = false;
                return null;
            }

            try {
                // The whole file is read into memory; a read or parse failure falls into the
                // catch, which clears the flag.
                FreeHandMemoData freeHandMemoData = new FreeHandMemoData(File.ReadAllBytes(path));
                return freeHandMemoData;
            } catch (Exception ex) {
                Logger.Error("例外発生", ex);
                data.HasFreeHandMemo = false;
                return null;
            }
        }

        /// <summary>
        /// しおり・マイリストリストを取得する
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        /// <returns>しおり・マイリストリスト</returns>
        public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind) {
            if (groupKind == GroupKind.Bookmark) {
                // Display orders are reassigned from 1 in list order on every call, and the
                // internal list itself is returned.
                for (int i = 0; i < bookmarkList.Count; i++) {
                    bookmarkList[i].DisplayOrder = i + 1;
                }
                return bookmarkList;
            } else if (groupKind == GroupKind.MyList) {
                for (int i = 0; i < mylistList.Count; i++) {
                    mylistList[i].DisplayOrder = i + 1;
                }
                return mylistList;
            } else {
                // Any other kind gets a new empty list that is not shared with this model.
                return new List<GroupMasterData>();
            }
        }

        /// <summary>
        /// 格納ディレクトリを取得する
        /// </summary>
        public override string RootPath {
            get {
                // This model is built from per-card export paths, not a store directory, so the
                // root is a fixed empty string.
                return "";
            }
        }

        /// <summary>
        /// シリアル番号を取得する
        /// </summary>
        /// <returns>シリアル番号</returns>
        protected override string GetSerialNumber() {
            // The serial number is a fixed empty string.
            return "";
        }

        /// <summary>
        /// パスワードチェック済みかどうか
        /// </summary>
        public override bool PasswordCheck {
            get {
                // Password checking is always reported as not done.
                return false;
            }
        }
        #endregion
    }
}
