/*
 * Orders any Catseye2EditDataBase subtype by InternalId alone; entries with the same id compare as
 * equal.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2.Comparer
{
    using System.Collections.Generic;

    public class Catseye2EditDataComparer<T> : IComparer<T> where T : Catseye2EditDataBase
    {
        #region IComparer<T> メンバ

        public int Compare(T x, T y)
        {
            int rc;

            rc = x.InternalId.CompareTo(y.InternalId);
            if (rc != 0) { return rc; }

            return 0;
        }

        #endregion
    }
}
