/*
 * Orders Catseye2 bookmarks by BoxId first, then DisplayOrder, then Name, so each box's entries
 * stay together; for example, (box 2, order 1) sorts after (box 1, order 5).
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2.Comparer
{
    using System.Collections.Generic;

    public class Catseye2BookmarkDataComparer : IComparer<Catseye2BookmarkData>
    {
        #region IComparer<T> メンバ

        public int Compare(Catseye2BookmarkData x, Catseye2BookmarkData y)
        {
            int rc;

            rc = x.BoxId.CompareTo(y.BoxId);
            if (rc != 0) { return rc; }

            rc = x.DisplayOrder.CompareTo(y.DisplayOrder);
            if (rc != 0) { return rc; }

            rc = x.Name.CompareTo(y.Name);
            if (rc != 0) { return rc; }

            return 0;
        }

        #endregion
    }
}
