/*
 * Describes one box inside a backup: its backup and box IDs, name, size, card counts and two lists
 * of group records. CompareTo orders boxes by backup ID, box ID, name, size and card count, in
 * that sequence. Clone copies the fields and then rebuilds both group lists from clones of their
 * entries, so the copy owns its own lists.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2バックアップ情報　ボックスサブデータクラス
    /// </summary>
    public class Catseye2BackupSubData : Catseye2DataBase
    {
        #region プロパティ
        /// <summary>
        /// バックアップID
        /// </summary>
        int backupId;

        /// <summary>
        /// バックアップID
        /// </summary>
        public int BackupId
        {
            get { return backupId; }
            set { backupId = value; }
        }

        /// <summary>
        /// ボックスID
        /// <para>要求時はPCで生成。result_listでは１インクリメント</para>
        /// </summary>
        int boxId;

        /// <summary>
        /// ボックスID
        /// <para>要求時はPCで生成。result_listでは１インクリメント</para>
        /// </summary>
        public int BoxId
        {
            get { return boxId; }
            set { boxId = value; }
        }

        /// <summary>
        /// ボックス名
        /// </summary>
        string boxName;

        /// <summary>
        /// ボックス名
        /// </summary>
        public string BoxName
        {
            get { return boxName; }
            set { boxName = value; }
        }

        /// <summary>
        /// ボックスサイズ
        /// </summary>
        long byteSize;

        /// <summary>
        /// ボックスサイズ
        /// </summary>
        public long ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }

        /// <summary>
        /// 画像枚数
        /// </summary>
        int cardCount;

        /// <summary>
        /// 画像枚数
        /// </summary>
        public int CardCount
        {
            get { return cardCount; }
            set { cardCount = value; }
        }

        /// <summary>
        /// 所属一覧リスト情報
        /// </summary>
        List<GroupMasterData> myListList;

        /// <summary>
        /// 所属一覧リスト情報
        /// </summary>
        public List<GroupMasterData> MyListList
        {
            get { return myListList; }
            set { myListList = value; }
        }

        /// <summary>
        /// ブックマークリスト情報
        /// </summary>
        List<GroupMasterData> bookmarkList;

        /// <summary>
        /// ブックマークリスト情報
        /// </summary>
        public List<GroupMasterData> BookmarkList
        {
            get { return bookmarkList; }
            set { bookmarkList = value; }
        }

        /// <summary>
        /// マイリスト内データ枚数
        /// </summary>
        int myCardCount;

        /// <summary>
        /// マイリスト内データ枚数
        /// </summary>
        public int MyCardCount
        {
            get { return myCardCount; }
            set { myCardCount = value; }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ。
        /// </summary>
        public Catseye2BackupSubData()
        {
            backupId = 0;
            boxId = 0;
            boxName = string.Empty;
            byteSize = 0;
            cardCount = 0;
            // Both group lists start empty rather than null, and Clone iterates them.
            myListList = new List<GroupMasterData>();
            bookmarkList = new List<GroupMasterData>();
            myCardCount = 0;
        }

        /// <summary>
        /// 比較実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            // A null or non-Catseye2BackupSubData argument makes this box compare greater.
            Catseye2BackupSubData data = obj as Catseye2BackupSubData;

            if (data == null)
            {
                return 1;
            }

            int compareResult;

            // Each key is compared only when all earlier keys are equal. A box with backup 1 and
            // box 3 sorts before one with backup 2 and box 1, because backup ID is compared before
            // box ID.
            compareResult = this.BackupId.CompareTo(data.BackupId);
            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.BoxId.CompareTo(data.BoxId);
            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.BoxName.CompareTo(data.BoxName);
            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.ByteSize.CompareTo(data.ByteSize);
            if (compareResult != 0)
            {
                return compareResult;
            }

            // MyCardCount and the two group lists take no part in ordering, so boxes that differ
            // only in those fields compare as 0.
            compareResult = this.CardCount.CompareTo(data.CardCount);
            if (compareResult != 0)
            {
                return compareResult;
            }

            return 0;
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            //値型コピー
            Catseye2BackupSubData data = MemberwiseClone() as Catseye2BackupSubData;

            // クラス型コピー
            data.MyListList = new List<GroupMasterData>();
            // Each GroupMasterData entry is cloned into the new list. If an entry's Clone returned
            // some other type, the "as" cast would add null for it.
            foreach (GroupMasterData val
                in this.MyListList)
            {
                data.MyListList.Add(val.Clone() as GroupMasterData);
            }

            // クラス型コピー
            data.bookmarkList = new List<GroupMasterData>();
            foreach (GroupMasterData val
                in this.BookmarkList)
            {
                data.BookmarkList.Add(val.Clone() as GroupMasterData);
            }

            // Returned as object, so callers cast it back, as the backup main data's Clone does.
            return data;
        }

    }
}
