/*
 * Orders bookmarks by DisplayOrder, then by Name; for example, entries (2, B), (1, C) and (1, A)
 * sort as A, C, B.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye.Comparer
{
    using System.Collections.Generic;

    public class CatseyeBookmarkDataComparer : IComparer<CatseyeBookmarkData>
    {
        #region IComparer<T> メンバ

        public int Compare(CatseyeBookmarkData x, CatseyeBookmarkData y)
        {
            // 並び順と名称のみ
            int rc;

            rc = x.DisplayOrder.CompareTo(y.DisplayOrder);
            if (rc != 0) { return rc; }

            rc = x.Name.CompareTo(y.Name);
            if (rc != 0) { return rc; }

            return 0;
        }

        #endregion
    }
}
