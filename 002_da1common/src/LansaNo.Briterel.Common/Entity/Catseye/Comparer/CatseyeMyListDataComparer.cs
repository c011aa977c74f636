/*
 * Orders my-list entries by DisplayOrder, then by Name; this is the ordering UsingMyList applies
 * before the names are joined.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye.Comparer
{
    using System.Collections.Generic;

    public class CatseyeMyListDataComparer : IComparer<CatseyeMyListData>
    {
        #region IComparer<T> メンバ

        public int Compare(CatseyeMyListData x, CatseyeMyListData y)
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
