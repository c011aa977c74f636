using System;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2ブックマークデータクラス
    /// </summary>
    [Serializable]
    public class Catseye2BookmarkData : Catseye2EditDataBase
    {
        #region フィールド

        /// <summary>ブックマークID(BookmarkMaster.ROWID)</summary>
        private int bookmarkId;
        /// <summary>名刺ID(Bookmark.CardID)</summary>
        private int nameCardId;
        /// <summary>表示順</summary>
        private int displayOrder;
        /// <summary>名称</summary>
        private string name;
        /// <summary>フィルター</summary>
        private int filter;

        #endregion

        #region プロパティ

        /// <summary>
        /// ブックマークID(BookmarkMaster.ROWID)
        /// </summary>
        public int BookmarkId
        {
            get { return this.bookmarkId; }
            set { this.bookmarkId = value; }
        }

        /// <summary>
        /// 名刺ID(Bookmark.CardID)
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

        /// <summary>
        /// フィルター
        /// </summary>
        public int Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye2BookmarkData()
            : base()
        {
            this.bookmarkId = -1;
            this.name = string.Empty;
        }

        #region メソッド

        /// <summary>
        /// 名称で比較
        /// </summary>
        public override int CompareTo(object obj)
        {
            Catseye2BookmarkData d = obj as Catseye2BookmarkData;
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
            Catseye2BookmarkData bookmark = data as Catseye2BookmarkData;
            if (bookmark == null)
            {
                throw new ArgumentException();
            }
            this.InternalId = bookmark.InternalId;
            this.IsDeleted = bookmark.IsDeleted;
            this.BoxId = bookmark.BoxId;
            this.BookmarkId = bookmark.BookmarkId;
            this.NameCardId = bookmark.NameCardId;
            this.DisplayOrder = bookmark.DisplayOrder;
            this.Name = bookmark.Name;
            this.Filter = bookmark.Filter;
        }

        #endregion
    }
}
