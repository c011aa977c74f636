/*
 * Orders Catseye2 boxes by DisplayOrder, then by Name; boxes with equal order and name compare as
 * equal.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2.Comparer
{
    using System.Collections.Generic;

    public class Catseye2BoxDataComparer : IComparer<Catseye2BoxData>
    {
        #region IComparer<T> メンバ

        public int Compare(Catseye2BoxData x, Catseye2BoxData y)
        {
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
