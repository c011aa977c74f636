/*
 * Stores and reads name cards for one stock file in a SQLite database, as a variant of
 * CaracalNameCardDatabaseModel with its own limits on field length, character set and image size.
 * Adding a card runs a fixed pipeline: normalize the card, possibly widen the visible category
 * kinds in CommonSettings, place it by the import method, insert the card row, its images and its
 * group links through the DAOs, then update the in-memory card cache and its Coyote indexes.
 * Editing and image replacement follow the same open-then-write pattern. The two CheckConstraints
 * overrides validate a batch without changing it, and ConvertNameCardData trims and replaces
 * characters to the same limits when saving.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Util;
using System.IO;

namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// Ocelotデータベースアクセスコントローラ
    /// </summary>
    public class OcelotNameCardDatabaseModel : CaracalNameCardDatabaseModel
    {
        #region コンストラクタ

        /// <summary>
        /// Builds a model over a stock; the base constructor runs first, then the database file
        /// path is set from the stock's folder and name.
        /// </summary>
        internal OcelotNameCardDatabaseModel(StockManagementData stockData)
            : base(stockData)
        {
            // For example, a Path of "data" and a StockName of "box" give "data\box.mbnc"; the
            // ".mbnc" extension is always appended to the stock name.
            filePath = Path.Combine(stockData.Path, stockData.StockName + ".mbnc");
        }

        /// <summary>
        /// Exists only to satisfy the base constructor overload; because the throw runs after
        /// base(deviceData), any attempt to build this model from device data always ends in an
        /// InvalidOperationException.
        /// </summary>
        internal OcelotNameCardDatabaseModel(DeviceManagementData deviceData) : base(deviceData)
        {
            throw new InvalidOperationException("オセロットのデバイスは無い");
        }

        #endregion

        /// <summary>
        /// Adds one card: the card gets a new id and normalized fields, its Coyote position is
        /// computed if an import method is set, then the card row, front image, optional back image
        /// and optional handwritten memo are inserted, and the bookmark and MyList links are
        /// written before the cache is updated.
        /// </summary>
        protected override void OnAddNameCardData(NameCardData data, Image frontImage, Image backImage)
        {
            // A missing front image is replaced by the built-in no-image thumbnail, so every added
            // card has a stored front image.
            if (frontImage == null)
            {
                frontImage = Resources.thumbnail_noimage;
            }

            // A fresh id is assigned before any insert, so the image rows and group links below
            // all point to this new card and never to the id the caller passed in.
            data.NameCardId = GuidFactory.CreateNewId();
            foreach (var group in data.BookmarkList)
            {
                // Group colors are blanked here and in GetGroupMasterList, so group data handled
                // by this model never carries a color code.
                group.ColorCode = string.Empty;
            }
            foreach (var group in data.MylistList)
            {
                group.ColorCode = string.Empty;
            }

            // Truncation and character replacement happen before the flags below are set and
            // before any write, so the database only ever receives values within the limits that
            // ConvertNameCardData enforces.
            ConvertNameCardData(data);

            data.Enabled = true;
            data.MyCard = false;     // オセロットではMyリスト使わない
            data.SendTarget = false; // オセロットでは送信先にする意味が無い
            data.DisplayOrder = 0;   // オセロットでは使わない

            Open();

            //コヨーテだった場合、カテゴリー種別の設定を見て初期化する
            if (data.DeviceId == (int)DeviceIds.Coyote && !HasCoyoteData)
            {
                //カテゴリー種別設定
                if (CommonSettings.GetIsFirstCoyoteData(UniqueId) == false)
                {
                    // Runs only for the first Coyote card in this stock, because HasCoyoteData is
                    // checked before the insert below and so does not yet count this card; each
                    // missing Coyote category kind is appended once, so existing entries are never
                    // duplicated, and the list is saved back for this UniqueId and DeviceId.
                    List<CategoryKind> categoryKinds = CommonSettings.GetVisibleCategoryKind(UniqueId, DeviceId);
                    if (categoryKinds.Contains(CategoryKind.CoyoteGroup) == false)
                    {
                        categoryKinds.Add(CategoryKind.CoyoteGroup);
                    }
                    if (categoryKinds.Contains(CategoryKind.CoyoteFavorite) == false)
                    {
                        categoryKinds.Add(CategoryKind.CoyoteFavorite);
                    }
                    if (categoryKinds.Contains(CategoryKind.CoyoteCreateTime) == false)
                    {
                        categoryKinds.Add(CategoryKind.CoyoteCreateTime);
                    }
                    CommonSettings.SetVisibleCategoryKind(UniqueId, DeviceId, categoryKinds);
                }
            }

            //きゃっちぁだった場合、カテゴリー種別の設定を見て初期化する
            else if (data.DeviceId == (int)DeviceIds.Catseye2 || 
                     data.DeviceId == (int)DeviceIds.Catseye3)
            {
                // Same pattern as the Coyote branch for Catseye2 and Catseye3 cards: only when the
                // stock holds no Catseye card yet and the first-data flag for this UniqueId is
                // false are UpdateTime, MyList and ContactTime added to the visible category
                // kinds.
                if (HasCatseyeData == false)
                {
                    if (CommonSettings.GetIsFirstCatseyeData(UniqueId) == false)
                    {
                        //カテゴリー種別設定
                        List<CategoryKind> categoryKinds = CommonSettings.GetVisibleCategoryKind(UniqueId, DeviceId);
                        if (categoryKinds.Contains(CategoryKind.UpdateTime) == false)
                        {
                            categoryKinds.Add(CategoryKind.UpdateTime);
                        }
                        if (categoryKinds.Contains(CategoryKind.MyList) == false)
                        {
                            categoryKinds.Add(CategoryKind.MyList);
                        }
                        if (categoryKinds.Contains(CategoryKind.ContactTime) == false)
                        {
                            categoryKinds.Add(CategoryKind.ContactTime);
                        }
                        CommonSettings.SetVisibleCategoryKind(UniqueId, DeviceId, categoryKinds);
                    }
                }
            }

            #region オセロット独自項目設定
            
            // When no import method is set, or the method is AutoSaveByCompany, none of the four
            // Coyote index fields are assigned here and the card keeps whatever values it arrived
            // with.
            if (ImportMethodData != null && ImportMethodData.ImportMethod != CoyoteImportMethods.AutoSaveByCompany)
            {
                //名前からインデックスを作成
                if (ImportMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByName)
                {
                    //ふりがなから行インデックスを作成する
                    string indexText = GetRowConsonant(data.NameKana);
                    // The row index is the position of the returned text in this table: "?" is 0,
                    // "A" to "Z" are 1 to 26 and "あ" is 27, so a result of "か" gives 28; text
                    // absent from the table gives -1.
                    data.CoyoteRowIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".IndexOf(indexText);
                    

                    //行小
                    indexText = GetSubConsonant(data.NameKana);
                    // The sub index uses a finer table with the same first 27 entries, so "あ" is
                    // 27, "い" is 28 and "か" is 32; this value, not the row index, keys the group
                    // lookups below.
                    data.CoyoteSubIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".IndexOf(indexText);
                    
                    //グループごとのインデックスを取得
                    if (!groupIndexMap.ContainsKey(data.CoyoteSubIndex))
                    {
                        // The first card added under a sub index fixes its group as the stored
                        // maximum plus one, for example 4 when the highest existing group is 3;
                        // later cards with the same sub index hit the cached entry in
                        // groupIndexMap and therefore land in that same new group.
                        groupIndexMap.Add(data.CoyoteSubIndex, GetMaxGroupIndex(data.CoyoteSubIndex) + 1);
                    }
                    
                    data.CoyoteGroupIndex = groupIndexMap[data.CoyoteSubIndex];

                    // The card is placed after the last card of its sub index and group, so if
                    // that group already holds cards up to index 5 this card gets 6, and a group
                    // with no cards yet gives the stored maximum plus one.
                    data.CoyoteNameCardIndex = GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;
                }
                //新規グループに名刺登録する方法
                else if (ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToNewGroup)
                {
                    // Both explicit-group methods take row, sub and group indexes straight from
                    // ImportMethodData and only compute the card index, again as the stored
                    // maximum in that group plus one.
                    data.CoyoteRowIndex = ImportMethodData.RowIndex;
                    data.CoyoteSubIndex = ImportMethodData.SubIndex;
                    data.CoyoteGroupIndex = ImportMethodData.GroupIndex;
                    data.CoyoteNameCardIndex = GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;                      
                }
                //存在するグループに名刺を登録する方法
                else if (ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToExistsGroup)
                {
                    data.CoyoteRowIndex = ImportMethodData.RowIndex;
                    data.CoyoteSubIndex = ImportMethodData.SubIndex;
                    data.CoyoteGroupIndex = ImportMethodData.GroupIndex;
                    data.CoyoteNameCardIndex = GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;
                }
            }
            #endregion

            // 名刺情報登録
            nameCardDao.InsertNameCardDataForOcelot(data);
            
            // Images are scaled through ResizeImage to 800 by 480 before being stored as binary;
            // the using block disposes the resized copy but not the caller's image.
            using (var resizedImage = ImageUtility.ResizeImage(frontImage, 800, 480))
            {
                // 前面画像情報登録
                var insertFrontImageData = new NameCardImageData();
                insertFrontImageData.NameCardId = data.NameCardId;
                insertFrontImageData.ImageKind = (int)ImageKind.FrontImage;
                insertFrontImageData.ImageBinary = ImageUtility.ToBinary(resizedImage);
                nameCardDao.InsertNameCardImage(insertFrontImageData);
            }

            // 裏面画像情報登録
            if (data.HasBackImage && backImage != null)
            {
                // The back image is stored only when the card is flagged as having one and an
                // image was actually passed; if either is missing, no back image row is written.
                using (var resizedImage = ImageUtility.ResizeImage(backImage, 800, 480))
                {
                    var insertBackImageData = new NameCardImageData();
                    insertBackImageData.NameCardId = data.NameCardId;
                    insertBackImageData.ImageKind = (int)ImageKind.BackImage;
                    insertBackImageData.ImageBinary = ImageUtility.ToBinary(resizedImage);
                    nameCardDao.InsertNameCardImage(insertBackImageData);
                }
            }

            // 手書きメモ情報登録
            if (data.HasFreeHandMemo && data.FreeHandMemoData != null)
            {
                // The handwritten memo bytes are stored as they are, without resizing, under the
                // FreeHandMemoImage kind.
                var insertFreeHandMemoData = new NameCardImageData();
                insertFreeHandMemoData.NameCardId = data.NameCardId;
                insertFreeHandMemoData.ImageKind = (int)ImageKind.FreeHandMemoImage;
                insertFreeHandMemoData.ImageBinary = data.FreeHandMemoData.BinaryData;
                nameCardDao.InsertNameCardImage(insertFreeHandMemoData);

                // Clearing the memo after it is stored means the same object added to the cache
                // below no longer holds the memo bytes.
                data.FreeHandMemoData = null;
            }

            // しおりデータ登録
            UpdateGroupRelation(GroupKind.Bookmark, data);

            // mylistデータ登録
            UpdateGroupRelation(GroupKind.MyList, data);
            
            //キャッシュリストの更新                
            lock (this)
            {
                // The cache is changed only when it already exists and hasNextNameCardData is
                // false; otherwise the new card is left out of cachedNameCardList, and the three
                // Coyote index updates run only after the card has been added to it.
                if (cachedNameCardList != null && !hasNextNameCardData)
                {
                    cachedNameCardList.Add(data);
                    UpdateCoyoteNameCardIndex(cachedNameCardList, data.NameCardId);
                    UpdateCoyoteStarIndex(cachedNameCardList, data.NameCardId);
                    UpdateCoyoteCreateDateIndex(cachedNameCardList, data.NameCardId);
                }
            }
        }

        /// <summary>
        /// Updates an existing card in the same order as an add, first normalizing the fields, then
        /// writing the card row and its MyList and bookmark links; images are left untouched.
        /// </summary>
        protected override void OnEditNameCardData(NameCardData data)
        {
            ConvertNameCardData(data);
            Open();

            // 名刺情報更新
            nameCardDao.UpdateNameCardDataForOcelot(data);

            UpdateGroupRelation(GroupKind.MyList, data);
            UpdateGroupRelation(GroupKind.Bookmark, data);

            // The cached entry with the same id is replaced by the passed object; when no entry
            // matches, nothing is replaced, yet the three index updates still run with that id.
            if (cachedNameCardList != null)
            {
                for (int i = 0; i < cachedNameCardList.Count; i++)
                {
                    if (cachedNameCardList[i].NameCardId == data.NameCardId)
                    {
                        cachedNameCardList[i] = data;
                        break;
                    }
                }
                UpdateCoyoteNameCardIndex(cachedNameCardList, data.NameCardId);
                UpdateCoyoteStarIndex(cachedNameCardList, data.NameCardId);
                UpdateCoyoteCreateDateIndex(cachedNameCardList, data.NameCardId);
            }
        }


        /// <summary>
        /// The old front image row is deleted before the resize, so an exception thrown while
        /// resizing or converting leaves the card with no stored front image.
        /// </summary>
        protected override void OnChangeFrontImage(NameCardData data, Image image)
        {
            Open();
            // オセロットの場合、画質を落として格納
            nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.FrontImage);
            using (var image1 = ImageUtility.ResizeImage(image, 800, 480))
            {
                var frontImageData = new NameCardImageData();
                frontImageData.NameCardId = data.NameCardId;
                frontImageData.ImageKind = (int)ImageKind.FrontImage;
                frontImageData.ImageBinary = ImageUtility.ToBinary(image1);
                nameCardDao.InsertNameCardImage(frontImageData);
            }
        }

        /// <summary>
        /// Replaces the back image in the same delete-then-insert way, then sets HasBackImage so
        /// that GetBackImageOrg will load the new image instead of returning null.
        /// </summary>
        protected override void OnChangeBackImage(NameCardData data, Image image)
        {
            Open();
            // オセロットの場合、画質を落として格納
            nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.BackImage);
            using (var image2 = ImageUtility.ResizeImage(image, 800, 480))
            {
                var backImageData = new NameCardImageData();
                backImageData.NameCardId = data.NameCardId;
                backImageData.ImageKind = (int)ImageKind.BackImage;
                backImageData.ImageBinary = ImageUtility.ToBinary(image2);
                nameCardDao.InsertNameCardImage(backImageData);
            }
            data.HasBackImage = true;
        }
        
        /// <summary>
        /// Returns the base class's group list with every color code blanked, so groups read
        /// through this model show no color, just as the groups on newly added cards do.
        /// </summary>
        public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
        {
            List<GroupMasterData> retList = base.GetGroupMasterList(groupKind);
            foreach (GroupMasterData group in retList)
            {
                group.ColorCode = string.Empty;
            }
            return retList;
        }


        /// <summary>
        /// Never returns null: a missing row, missing bytes or a decode exception all yield the
        /// no-image thumbnail, and a decode failure is also logged.
        /// </summary>
        public override Image GetFrontImageOrg(NameCardData data)
        {
            Open();
            NameCardImageData imageData
                = nameCardDao.SelectNameCardImage(data.NameCardId, ImageKind.FrontImage);
            Image retValue;
            if (imageData != null && imageData.ImageBinary != null)
            {
                try
                {
                    retValue = ImageUtility.ToImage(imageData.ImageBinary);
                }
                catch (Exception ex)
                {
                    Logger.Error("画像読み込み失敗", ex);
                    retValue = Resources.thumbnail_noimage;
                }
            }
            else
            {
                return Resources.thumbnail_noimage;
            }
            return retValue;
        }


        /// <summary>
        /// Returns null without touching the database when the card has no back image flag, and
        /// also when no stored bytes are found; unlike the front image, a decode exception here is
        /// not caught and reaches the caller.
        /// </summary>
        public override Image GetBackImageOrg(NameCardData data)
        {
            if (!data.HasBackImage)
            {
                return null;
            }
            Open();
            NameCardImageData imageData
                = nameCardDao.SelectNameCardImage(data.NameCardId, ImageKind.BackImage);
            if (imageData != null && imageData.ImageBinary != null)
            {
                return ImageUtility.ToImage(imageData.ImageBinary);
            }
            return null;
        }

        /// <summary>
        /// Runs the base conversion first, then trims each field; the byte limits of 48, 200 and
        /// 400 and the character limits of 20, 255 and 100 are the same limits that
        /// CheckConstraintsStringLength tests.
        /// </summary>
        protected override void ConvertNameCardData(NameCardData data)
        {
            base.ConvertNameCardData(data);

            data.CompanyName = StringUtility.SubstringByBytes(data.CompanyName, 48);
            data.CompanyNameKana = StringUtility.SubstringByBytes(data.CompanyNameKana, 48);
            data.Name = StringUtility.SubstringByBytes(data.Name, 48);
            data.NameKana = StringUtility.SubstringByBytes(data.NameKana, 48);
            data.Department = StringUtility.SubstringByBytes(data.Department, 48);
            data.Title = StringUtility.SubstringByBytes(data.Title, 48);
            data.Address1 = StringUtility.SubstringByBytes(data.Address1, 200);
            data.Address2 = StringUtility.SubstringByBytes(data.Address2, 200);
            data.Memo = StringUtility.SubstringByBytes(data.Memo, 400);
            // Postal codes, phone, fax, mail and URL fields are cut by character count rather than
            // byte count, starting at position 0.
            data.ZipCode1 = StringUtility.Substring(data.ZipCode1, 0, 20);
            data.ZipCode2 = StringUtility.Substring(data.ZipCode2, 0, 20);
            data.Tel1 = StringUtility.Substring(data.Tel1, 0, 20);
            data.Tel2 = StringUtility.Substring(data.Tel2, 0, 20);
            data.Tel3 = StringUtility.Substring(data.Tel3, 0, 20);
            data.Fax1 = StringUtility.Substring(data.Fax1, 0, 20);
            data.Fax2 = StringUtility.Substring(data.Fax2, 0, 20);
            data.Fax3 = StringUtility.Substring(data.Fax3, 0, 20);
            data.Mail1 = StringUtility.Substring(data.Mail1, 0, 255);
            data.Mail2 = StringUtility.Substring(data.Mail2, 0, 255);
            data.Url1 = StringUtility.Substring(data.Url1, 0, 100);
            data.Url2 = StringUtility.Substring(data.Url2, 0, 100);

            // Each character that fails the Shift_JIS test is replaced with '？' after truncation;
            // the two kana fields are trimmed above but are not passed through this replacement.
            data.CompanyName = StringUtility.ReplaceShiftJISTextOnly(data.CompanyName, '？');
            data.Name = StringUtility.ReplaceShiftJISTextOnly(data.Name, '？');
            data.Department = StringUtility.ReplaceShiftJISTextOnly(data.Department, '？');
            data.Title = StringUtility.ReplaceShiftJISTextOnly(data.Title, '？');
            data.Address1 = StringUtility.ReplaceShiftJISTextOnly(data.Address1, '？');
            data.Address2 = StringUtility.ReplaceShiftJISTextOnly(data.Address2, '？');
            data.Memo = StringUtility.ReplaceShiftJISTextOnly(data.Memo, '？');
        }

        /// <summary>
        /// Group names get the same Shift_JIS replacement as card text, after the base conversion.
        /// </summary>
        protected override void ConvertGroupMasterData(GroupMasterData data)
        {
            base.ConvertGroupMasterData(data);

            data.GroupName = StringUtility.ReplaceShiftJISTextOnly(data.GroupName, '？');
        }


        /// <summary>
        /// Empties the card, group master and group relation tables; the cache is cleared first so
        /// no stale card list survives the truncation.
        /// </summary>
        public override void TruncateAll()
        {
            Open();
            ClearCache();
            nameCardDao.Truncate();
            groupMasterDao.Truncate();
            groupRelationDao.Truncate();

            // VACUUM and REINDEX run on the card DAO's connection after all three truncations, so
            // the freed pages are reclaimed and the indexes are rebuilt over the emptied tables.
            BaseDao.Vacuum(nameCardDao.Connection);
            BaseDao.ReIndex(nameCardDao.Connection);
        }


        /// <summary>
        /// コヨーテの名刺が含まれているかどうか
        /// </summary>
        public bool HasCoyoteData
        {
            // Walks the full card list on every read and stops at the first Coyote card; an empty
            // stock gives false.
            get
            {
                foreach (var card in GetNameCardList())
                {
                    if (card.DeviceId == (int)DeviceIds.Coyote)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// きゃっちゃーの名刺が含まれているかどうか
        /// </summary>
        public bool HasCatseyeData
        {
            // Same scan as HasCoyoteData, but either Catseye2 or Catseye3 counts as a match.
            get
            {
                foreach (var card in GetNameCardList())
                {
                    if (card.DeviceId == (int)DeviceIds.Catseye2 ||
                        card.DeviceId == (int)DeviceIds.Catseye3)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false as soon as any field of any card is over its limit; only when every card
        /// passes does the base check decide, and an empty list goes straight to the base check.
        /// </summary>
        public override bool CheckConstraintsStringLength(List<NameCardData> list)
        {
            //全角は漢字、記号、数字、全角英字
            foreach (var data in list)
            {
                //半角を２バイトとして処理しているので変換してから長さチェックを行う
                var target = data.Clone() as NameCardData;
                // The conversions are applied to a clone so the caller's cards are never changed;
                // the six name fields, the addresses and the memo are measured as they are,
                // without this half-width conversion.
                target.ZipCode1 = StringUtility.ConvertToHalfWidth(target.ZipCode1);
                target.ZipCode2 = StringUtility.ConvertToHalfWidth(target.ZipCode2);
                target.Tel1 = StringUtility.ConvertToHalfWidth(target.Tel1);
                target.Tel2 = StringUtility.ConvertToHalfWidth(target.Tel2);
                target.Tel3 = StringUtility.ConvertToHalfWidth(target.Tel3);
                target.Fax1 = StringUtility.ConvertToHalfWidth(target.Fax1);
                target.Fax2 = StringUtility.ConvertToHalfWidth(target.Fax2);
                target.Fax3 = StringUtility.ConvertToHalfWidth(target.Fax3);
                target.Mail1 = StringUtility.ConvertToHalfWidth(target.Mail1);
                target.Mail2 = StringUtility.ConvertToHalfWidth(target.Mail2);
                target.Url1 = StringUtility.ConvertToHalfWidth(target.Url1);
                target.Url2 = StringUtility.ConvertToHalfWidth(target.Url2);
                
                //■バイト長 48バイト
                if (StringUtility.ByteCount(target.CompanyName) > 48)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.CompanyNameKana) > 48)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.Name) > 48)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.NameKana) > 48)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.Department) > 48)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.Title) > 48)
                {
                    return false;
                }

                //■バイト長 200バイト
                if (StringUtility.ByteCount(target.Address1) > 200)
                {
                    return false;
                }
                if (StringUtility.ByteCount(target.Address2) > 200)
                {
                    return false;
                }

                //■バイト長 400バイト
                if (StringUtility.ByteCount(target.Memo) > 400)
                {
                    return false;
                }
                
                //■文字長 20文字
                if (StringUtility.Length(target.ZipCode1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.ZipCode2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Tel1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Tel2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Tel3) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Fax1) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Fax2) > 20)
                {
                    return false;
                }
                if (StringUtility.Length(target.Fax3) > 20)
                {
                    return false;
                }
                
                //■文字長 255文字
                if (StringUtility.Length(target.Mail1) > 255)
                {
                    return false;
                }
                if (StringUtility.Length(target.Mail2) > 255)
                {
                    return false;
                }

                //■文字長 100文字
                if (StringUtility.Length(target.Url1) > 100)
                {
                    return false;
                }
                if (StringUtility.Length(target.Url2) > 100)
                {
                    return false;
                }
            }
            // The Ocelot limits are checked first, so the base constraints are evaluated only for
            // lists that already fit them.
            return base.CheckConstraintsStringLength(list);
        }
        
        /// <summary>
        /// Works like CheckConstraintsStringLength, on a cloned and half-width converted copy of
        /// each card, but tests character kinds and returns false at the first field that fails.
        /// </summary>
        public override bool CheckConstraintsCharacterKind(List<NameCardData> list)
        {
            //全角は漢字、記号、数字、全角英字
            foreach (var data in list)
            {
                //半角を２バイトとして処理しているので変換してからチェックを行う
                var target = data.Clone() as NameCardData;
                target.ZipCode1 = StringUtility.ConvertToHalfWidth(target.ZipCode1);
                target.ZipCode2 = StringUtility.ConvertToHalfWidth(target.ZipCode2);
                target.Tel1 = StringUtility.ConvertToHalfWidth(target.Tel1);
                target.Tel2 = StringUtility.ConvertToHalfWidth(target.Tel2);
                target.Tel3 = StringUtility.ConvertToHalfWidth(target.Tel3);
                target.Fax1 = StringUtility.ConvertToHalfWidth(target.Fax1);
                target.Fax2 = StringUtility.ConvertToHalfWidth(target.Fax2);
                target.Fax3 = StringUtility.ConvertToHalfWidth(target.Fax3);
                target.Mail1 = StringUtility.ConvertToHalfWidth(target.Mail1);
                target.Mail2 = StringUtility.ConvertToHalfWidth(target.Mail2);
                target.Url1 = StringUtility.ConvertToHalfWidth(target.Url1);
                target.Url2 = StringUtility.ConvertToHalfWidth(target.Url2);
                
                //★文字種別 全半角文字  全角記号 + 英名記号 + 数字 + 英文字(A-z)、全角ひらがな、全角カタカナ、半角カタカナはフリガナ全角に自動変換
                if (!StringUtility.IsShiftJISText(target.CompanyName))
                {
                    return false;
                }
                // The two kana fields are tested with IsAcceptTextAllKana instead of the Shift_JIS
                // test used for the other text fields.
                if (!StringUtility.IsAcceptTextAllKana(target.CompanyNameKana))
                {
                    return false;
                }
                if (!StringUtility.IsShiftJISText(target.Name))
                {
                    return false;
                }
                if (!StringUtility.IsAcceptTextAllKana(target.NameKana))
                {
                    return false;
                }
                if (!StringUtility.IsShiftJISText(target.Department))
                {
                    return false;
                }
                if (!StringUtility.IsShiftJISText(target.Title))
                {
                    return false;
                }

                if (!StringUtility.IsShiftJISText(target.Address1))
                {
                    return false;
                }
                if (!StringUtility.IsShiftJISText(target.Address2))
                {
                    return false;
                }
                if (!StringUtility.IsShiftJISText(target.Memo))
                {
                    return false;
                }

                //★文字種別 半角文字 半角 数値＋英記号＋英大文字＋英小文字
                if (!StringUtility.IsAsciiText(target.ZipCode1))
                {
                    // Postal codes, phone and fax numbers, mail addresses and URLs must pass
                    // IsAcceptTextAllKana's ASCII counterpart, IsAsciiText, after the half-width
                    // conversion above, so full-width digits in the input do not fail this check.
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.ZipCode2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Tel1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Tel2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Tel3))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Fax1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Fax2))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Fax3))
                {
                    return false;
                }

                if (!StringUtility.IsAsciiText(target.Mail1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Mail2))
                {
                    return false;
                }

                if (!StringUtility.IsAsciiText(target.Url1))
                {
                    return false;
                }
                if (!StringUtility.IsAsciiText(target.Url2))
                {
                    return false;
                }
            }
            // The base class's character checks run last, only after every card has passed the
            // checks above.
            return base.CheckConstraintsCharacterKind(list);
        }
    }
}
