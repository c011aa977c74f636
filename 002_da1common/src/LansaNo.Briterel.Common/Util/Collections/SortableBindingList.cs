using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace LansaNo.Briterel.Common.Util.Collections
{
    /// <summary>
    /// 列見出しのクリックで並び替えのできるバインディングリスト
    /// </summary>
    /// <typeparam name="T">要素の型</typeparam>
    public class SortableBindingList<T> : BindingList<T>
    {
        #region フィールド

        /// <summary>並び替え済みか</summary>
        private bool isSorted;
        /// <summary>並び替えの方向</summary>
        private ListSortDirection sortDirection;
        /// <summary>並び替えのプロパティ</summary>
        private PropertyDescriptor sortProperty;

        #endregion

        /// <summary>
        /// 指定したリストを包むインスタンスを生成します。
        /// </summary>
        /// <param name="list">要素のリスト</param>
        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        #region BindingList のオーバーライド

        /// <summary>並び替えに対応する</summary>
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        /// <summary>並び替え済みか</summary>
        protected override bool IsSortedCore
        {
            get { return this.isSorted; }
        }

        /// <summary>並び替えの方向</summary>
        protected override ListSortDirection SortDirectionCore
        {
            get { return this.sortDirection; }
        }

        /// <summary>並び替えのプロパティ</summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get { return this.sortProperty; }
        }

        /// <summary>
        /// 指定したプロパティの値で並び替えます。
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = new List<T>(this.Items);
            items.Sort(delegate(T x, T y)
            {
                int result = Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            for (int i = 0; i < items.Count; i++)
            {
                this.Items[i] = items[i];
            }
            this.sortProperty = prop;
            this.sortDirection = direction;
            this.isSorted = true;
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// 並び替えを解除します。
        /// </summary>
        protected override void RemoveSortCore()
        {
            this.isSorted = false;
            this.sortProperty = null;
        }

        #endregion
    }
}
