/*
 * Describes one backup on the device: its ID, password settings, name, date, size, card count and
 * a list of per-box sub-records. It adds a megabyte view of the size and an icon read from the
 * resources. CompareTo puts the largest date string first, then sorts by name and by ID. Clone
 * copies the fields one by one and gives the copy its own list of cloned sub-records, so editing
 * the copy's boxes leaves the original's unchanged.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Properties;
using System.Drawing;


namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2バックアップ情報　メインデータクラス。
    /// <para>ダウンロード・削除時と結果通知のみ使用する。アップロードの時は空。</para>
    /// </summary>
    public class Catseye2BackupMainData : Catseye2DataBase
    {
        #region プロパティ

        /// <summary>
        /// バックアップID
        /// <para>要求時はPCで生成。result_listでは１インクリメント</para>
        /// </summary>
        int backupId;

        /// <summary>
        /// バックアップID
        /// <para>要求時はPCで生成。result_listでは１インクリメント</para>
        /// </summary>
        public int BackupId
        {
            get { return backupId; }
            set { backupId = value; }
        }

        /// <summary>
        /// パスワードの有無（１：あり　２：なし）
        /// </summary>
        int passwordMark;

        /// <summary>
        /// パスワードの有無（１：あり　２：なし）
        /// </summary>
        public int PasswordMark
        {
            get { return passwordMark; }
            set { passwordMark = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        string password;

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// バックアップ種別（未使用）
        /// </summary>
        int backupType;

        /// <summary>
        /// バックアップ種別（未使用）
        /// </summary>
        public int BackupType
        {
            get { return backupType; }
            set { backupType = value; }
        }

        /// <summary>
        /// バックアップファイル名。CAT-EYE2側で使用しない場合はNUL。NUL文字ではない。前方に詰めて半角スペースで埋める。
        /// </summary>
        string backupName;

        /// <summary>
        /// バックアップファイル名。CAT-EYE2側で使用しない場合はNUL。NUL文字ではない。前方に詰めて半角スペースで埋める。
        /// </summary>
        public string BackupName
        {
            get { return backupName; }
            set { backupName = value; }
        }

        /// <summary>
        /// バックアップ日時
        /// </summary>
        string backupDate;

        /// <summary>
        /// バックアップ日時
        /// </summary>
        public string BackupDate
        {
            get { return backupDate; }
            set { backupDate = value; }
        }

        /// <summary>
        /// バックアップデータバイト数
        /// </summary>
        long byteSize;

        /// <summary>
        /// バックアップデータバイト数
        /// </summary>
        public long ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }

        /// <summary>
        /// 総名刺数
        /// </summary>
        int cardCount;

        /// <summary>
        /// 総名刺数
        /// </summary>
        public int CardCount
        {
            get { return cardCount; }
            set { cardCount = value; }
        }

        /// <summary>
        /// サブデータ
        /// </summary>
        List<Catseye2BackupSubData> subList;

        /// <summary>
        /// サブデータ
        /// </summary>
        public List<Catseye2BackupSubData> SubList
        {
            get { return subList; }
            set { subList = value; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public Image Icon
        {
            // Reads the backup icon from the project resources on each access. The instance stores
            // no image of its own.
            get { return Resources.backup_icon; }
        }

        /// <summary>
        /// バイトサイズからメガバイトに変換して保持
        /// </summary>
        public decimal ByteSizeMB
        {
            get
            {
                // Divides by 1048576 (1024 × 1024) and rounds to one decimal place. For example,
                // 5,500,000 bytes is about 5.245, shown as 5.2. Math.Round on a decimal rounds
                // midpoints to even, so exactly 2.25 becomes 2.2.
                decimal val = (decimal)ByteSize / 1048576;

                return Math.Round(val, 1);
            }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ。
        /// </summary>
        public Catseye2BackupMainData()
        {
            // Strings and the sub-list start empty rather than null, so CompareTo and Clone do not
            // hit null on a fresh instance.
            backupId = 0;
            passwordMark = 0;
            password = string.Empty;
            backupType = 0;
            backupName = string.Empty;
            backupDate = string.Empty;
            byteSize = 0;
            cardCount = 0;
            subList = new List<Catseye2BackupSubData>();
        }

        /// <summary>
        /// 比較処理実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            // Any argument that is not a Catseye2BackupMainData, including null, makes this
            // instance compare greater.
            Catseye2BackupMainData cmpData = obj as Catseye2BackupMainData;

            if (cmpData == null)
            {
                return 1;
            }

            // 比較項目
            int compareResult = 0;

            compareResult = this.BackupDate.CompareTo(cmpData.BackupDate);
            if (compareResult != 0)
            {
                // Negating the date result puts the larger date string first. The comparison is on
                // strings, so the order depends on BackupDate's text format.
                return compareResult * -1;
            }

            // Equal dates fall back to name in ascending order, then to ID in ascending order.
            // Only equal date, name and ID give 0.
            compareResult = this.BackupName.CompareTo(cmpData.BackupName);
            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.BackupId.CompareTo(cmpData.BackupId);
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
            Catseye2BackupMainData data = MemberwiseClone() as Catseye2BackupMainData;

            // 参照型の「explicitClone」を行う
            data.subList = new List<LansaNo.Briterel.Common.Entity.Catseye2.Catseye2BackupSubData>();
            // The copy gets a new list holding clones of each sub-record, so the copy and the
            // original share no sub-record objects. MemberwiseClone also copies the base class's
            // DataChanged subscribers to the copy.
            foreach (Catseye2BackupSubData val
                in SubList)
            {
                data.SubList.Add(val.Clone() as Catseye2BackupSubData);
            }

            // Returned as object, so callers cast it back to Catseye2BackupMainData.
            return data;
        }
    }
}
