using System;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2マイリストデータクラス
    /// </summary>
    [Serializable]
    public class Catseye2MyListData : Catseye2EditDataBase
    {
        #region フィールド

        /// <summary>マイリストID(MyListMaster.ROWID)</summary>
        private int myListId;
        /// <summary>名刺ID(MyList.CardID)</summary>
        private int nameCardId;
        /// <summary>表示順</summary>
        private int displayOrder;
        /// <summary>名称</summary>
        private string name;

        #endregion

        #region プロパティ

        /// <summary>
        /// マイリストID(MyListMaster.ROWID)
        /// </summary>
        public int MyListId
        {
            get { return this.myListId; }
            set { this.myListId = value; }
        }

        /// <summary>
        /// 名刺ID(MyList.CardID)
        /// </summary>
        public int NameCardId
        {
            get { return this.nameCardId; }
            set { this.nameCardId = value; }
        }

        /// <summary>
        /// 表示順
        /// </summary>
        public int DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value ?? string.Empty; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye2MyListData()
            : base()
        {
            this.myListId = -1;
            this.name = string.Empty;
        }

        #region メソッド

        /// <summary>
        /// 名称で比較
        /// </summary>
        public override int CompareTo(object obj)
        {
            Catseye2MyListData d = obj as Catseye2MyListData;
            if (d == null)
            {
                return -1;
            }
            return this.Name.CompareTo(d.Name);
        }

        /// <summary>
        /// Clone
        /// </summary>
        public override object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 指定したデータと同じ値にする
        /// </summary>
        public override void CopyFrom(Catseye2EditDataBase data)
        {
            Catseye2MyListData mylist = data as Catseye2MyListData;
            if (mylist == null)
            {
                throw new ArgumentException();
            }
            this.InternalId = mylist.InternalId;
            this.IsDeleted = mylist.IsDeleted;
            this.BoxId = mylist.BoxId;
            this.MyListId = mylist.MyListId;
            this.NameCardId = mylist.NameCardId;
            this.DisplayOrder = mylist.DisplayOrder;
            this.Name = mylist.Name;
        }

        #endregion
    }
}
