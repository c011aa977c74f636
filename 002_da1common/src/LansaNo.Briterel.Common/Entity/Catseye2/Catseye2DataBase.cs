using System;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2データベースのベースクラス
    /// </summary>
    [Serializable]
    public abstract class Catseye2DataBase : IComparable, ICloneable
    {
        /// <summary>
        /// データベースに変更があるとき発生するイベント
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// データベースに変更があるイベントを発生させる
        /// </summary>
        protected void OnDataChanged()
        {
            // Invoking an event that has no subscribers would throw NullReferenceException, so the
            // null check skips raising it in that case.
            if (this.DataChanged != null)
            {
                EventArgs e = new EventArgs();
                this.DataChanged(this, e);
            }
        }

        // コンストラクター
        protected Catseye2DataBase()
        {
        }

        /// <summary>
        /// 比較実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public abstract int CompareTo(object obj);

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns></returns>
        public abstract object Clone();
    }
}
