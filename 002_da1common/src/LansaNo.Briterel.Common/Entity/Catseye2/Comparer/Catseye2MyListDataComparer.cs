/*
 * Orders Catseye2 my-list entries by BoxId, then DisplayOrder, then Name, grouping entries by box
 * before applying each box's own order.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2.Comparer
{
    using System.Collections.Generic;

    public class Catseye2MyListDataComparer : IComparer<Catseye2MyListData>
    {
        #region IComparer<T> メンバ

        public int Compare(Catseye2MyListData x, Catseye2MyListData y)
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
