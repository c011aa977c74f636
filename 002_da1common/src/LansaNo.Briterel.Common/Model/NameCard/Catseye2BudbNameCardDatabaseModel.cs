/*
 * Serves name card data from a backup rather than a live device. The box list, the card counts and
 * each box's database path all come from the backup's main record and its sub entries. The serial
 * number is read from a separate settings database, named from the backup id and the first sub
 * entry's box id. The base class's setting-database open and close hooks do nothing here. Several
 * members depend on the base BoxId, where zero or less means no box is selected.
 */
namespace LansaNo.Briterel.Common.Model.NameCard
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using LansaNo.Briterel.Common.Constants;
    using LansaNo.Briterel.Common.Dao.Catseye2;
    using LansaNo.Briterel.Common.Entity.Catseye2;

    public class Catseye2BudbNameCardDatabaseModel : Catseye2NameCardDatabaseModel
    {
        /// <summary>
        /// Backup record that supplies ids, names and counts; it is set once in the constructor.
        /// </summary>
        private Catseye2BackupMainData backupMainData;

        public Catseye2BudbNameCardDatabaseModel(string rootPath, Catseye2BackupMainData backupMainData) : base(rootPath)
        {
            this.backupMainData = backupMainData;
        }

        public override DeviceIds DeviceId
        {
            get
            {
                return DeviceIds.Catseye2;
            }
        }

        protected override string GetSerialNumber()
        {
            // Uses SubList[0], so the backup must contain at least one sub entry. For example,
            // backup id 7 with first box 3 gives "budb_7_3_DB1.db".
            string str = string.Format("budb_{0}_{1}_DB1.db", this.backupMainData.BackupId, this.backupMainData.SubList[0].BoxId);
            // The settings file sits in the parent directory of RootPath, not in RootPath itself.
            string str2 = Path.Combine(Path.GetDirectoryName(base.RootPath), str);
            using (Catseye2DBSetDao dao = new Catseye2DBSetDao(str2, "main"))
            {
                dao.Open();
                return dao.GetData().SerialNumber;
            }
        }

        /// <summary>
        /// Empty override: GetSerialNumber opens and disposes its own DAO instead.
        /// </summary>
        protected override void OpenSettingDatabase()
        {
        }

        protected override void CloseSettingDatabase()
        {
        }

        public override int NameCardCount
        {
            get
            {
                // With no box selected, returns the backup-wide total. An id not found in SubList
                // falls through to 0.
                if (base.BoxId <= 0)
                {
                    return this.backupMainData.CardCount;
                }
                foreach (Catseye2BackupSubData data in this.backupMainData.SubList)
                {
                    if (data.BoxId == base.BoxId)
                    {
                        return data.CardCount;
                    }
                }
                return 0;
            }
        }

        public override List<Catseye2BoxData> BoxList
        {
            get
            {
                // Display order is 1-based and follows SubList order; Current is always 0.
                int num = 1;
                List<Catseye2BoxData> list = new List<Catseye2BoxData>();
                foreach (Catseye2BackupSubData data in this.backupMainData.SubList)
                {
                    Catseye2BoxData item = new Catseye2BoxData {
                        BoxId = data.BoxId,
                        Name = data.BoxName,
                        CardCount = data.CardCount,
                        Current = 0,
                        DisplayOrder = num
                    };
                    num++;
                    list.Add(item);
                }
                return list;
            }
        }

        public override Catseye2BoxData BoxData(int boxId)
        {
            // Rebuilds the whole list on each call and returns null when no box matches.
            foreach (Catseye2BoxData data in this.BoxList)
            {
                if (data.BoxId == boxId)
                {
                    return data;
                }
            }
            return null;
        }

        protected override string NameCardDatabasePath
        {
            get
            {
                // A box must be selected, because the path is built from that box's id.
                if (base.BoxId <= 0)
                {
                    throw new InvalidOperationException("ボックスIDが指定されていない");
                }
                return Path.Combine(base.RootPath, Catseye2FileNameUtility.GetBackupFileName1(string.Format("budb_{0}_{1}", this.backupMainData.BackupId, base.BoxId)));
            }
        }
    }
}
