/*
 * Presents a Catseye3 backup as a name card database, taking box names, card counts and dates from
 * the given backup data instead of a settings database, so opening and closing that database do
 * nothing. The serial number is read from the first box's backup DB file, found in the parent
 * directory of RootPath, while the card DB for the selected box is looked up inside RootPath
 * itself. SubList must hold at least one entry before the serial number is read, and BoxId must be
 * above zero before the card DB path is asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Dao.Catseye3;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// Catseye3バックアップ－名刺DBのモデル
    /// </summary>
    public class Catseye3BudbNameCardDatabaseModel : Catseye3NameCardDatabaseModel
    {
        // バックアップ情報
        private Catseye3BackupMainData backupMainData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye3BudbNameCardDatabaseModel(string rootPath, Catseye3BackupMainData backupMainData)
            : base(rootPath)
        {
            this.backupMainData = backupMainData;
        }

        /// <summary>
        /// デバイスID(Catseye3固定)
        /// </summary>
        public override DeviceIds DeviceId
        {
            get { return DeviceIds.Catseye3; }
        }

        /// <summary>
        /// 対象デバイスのシリアルナンバー取得
        /// </summary>
        /// <returns>シリアルナンバー</returns>
        protected override string GetSerialNumber()
        {
            // DBファイルのパスを作成
            string fileName = string.Format("budb_0_{0}_DB1.db",
                backupMainData.SubList[0].BoxId);
            // The directory part of RootPath is used here, unlike NameCardDatabasePath, which
            // combines with RootPath directly; for example RootPath "C:\bk\data" and a first BoxId
            // of 3 give "C:\bk\budb_0_3_DB1.db".
            string dbFilePath = Path.Combine(Path.GetDirectoryName(base.RootPath), fileName);
            // シリアルナンバーを取得
            using (var setDao = new Catseye3DBSetDao(dbFilePath, "main"))
            {
                // The using block disposes the DAO even though the value is returned from inside
                // it.
                setDao.Open();
                return setDao.GetData().SerialNumber;
            }
        }

        /// <summary>
        /// 設定DBを開く(なにもしない)
        /// </summary>
        protected override void OpenSettingDatabase()
        {
            // 何もしない
        }

        /// <summary>
        /// 設定DBを閉じる(なにもしない)
        /// </summary>
        protected override void CloseSettingDatabase()
        {
            // 何もしない
        }

        /// <summary>
        /// 名刺登録枚数(表示用)
        /// </summary>
        public override int NameCardCount
        {
            get
            {
                // A BoxId of zero or below means no box is selected, so the backup-wide total is
                // shown.
                if (this.BoxId <= 0)
                {
                    return this.backupMainData.CardCount;
                }
                foreach (Catseye3BackupSubData data in this.backupMainData.SubList)
                {
                    if (data.BoxId == this.BoxId)
                    {
                        return data.CardCount;
                    }
                }
                // A BoxId that matches no SubList entry reports 0 cards rather than failing.
                return 0;
            }
        }

        /// <summary>
        /// ボックス一覧
        /// </summary>
        public override List<Catseye2BoxData> BoxList
        {
            get
            {
                // DisplayOrder starts at 1 and follows SubList order, so the third entry gets 3;
                // Current is always 0 for every backup box.
                int index = 1;
                List<Catseye2BoxData> list = new List<Catseye2BoxData>();
                foreach (Catseye3BackupSubData data in this.backupMainData.SubList)
                {
                    Catseye2BoxData item = new Catseye2BoxData
                    {
                        BoxId = data.BoxId,
                        Name = data.BoxName,
                        CardCount = data.CardCount,
                        Current = 0,
                        DisplayOrder = index,
                        NewestRegDate = data.NewestRegDate
                    };
                    index++;
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// 指定したボックスの情報を取得する
        /// </summary>
        /// <param name="boxId">ボックスID</param>
        /// <returns>ボックス情報。見つからない場合はnull。</returns>
        public override Catseye2BoxData BoxData(int boxId)
        {
            // BoxList builds a new list on every call, so this is a linear search over fresh
            // objects, and with duplicate IDs the first entry in SubList wins.
            foreach (var boxData in this.BoxList)
            {
                if (boxData.BoxId == boxId)
                {
                    return boxData;
                }
            }
            return null;
        }

        /// <summary>
        /// 名刺DBのパスを取得する
        /// </summary>
        protected override string NameCardDatabasePath
        {
            get
            {
                // The path depends on the selected box, so a call before BoxId is set throws
                // instead of building a file name with 0.
                if (this.BoxId <= 0)
                {
                    throw new InvalidOperationException("ボックスIDが指定されていない");
                }
                string fileName = string.Format("budb_0_{0}_DB1.db", this.BoxId);
                return Path.Combine(RootPath, fileName);
            }
        }
    }
}
