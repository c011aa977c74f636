/*
 * Base class for Catseye3 data objects; each subclass must supply its own ordering and copying,
 * and the class offers a DataChanged event. Subclasses raise the event through the protected
 * OnDataChanged, and nothing in this class raises it on its own.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
    /// <summary>
    /// Catseye3データベースベースクラス
    /// </summary>
    [Serializable]
    public abstract class Catseye3DataBase : IComparable, ICloneable
    {
        /// <summary>
        /// 内容が変更された時に発生するイベント
        /// </summary>
        public event EventHandler DataChanged;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected Catseye3DataBase()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 内容が変更された時に呼び出されるイベント発生用メソッド
        /// </summary>
        protected void OnDataChanged()
        {
            // The event is raised only when a handler is attached, so a null delegate is never
            // invoked; handlers receive this object as sender and an empty EventArgs.
            if(this.DataChanged != null)
            {
                EventArgs e = new EventArgs();
                this.DataChanged(this, e);
            }
        }

        #endregion

        #region 抽象メソッド

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>-1：引数のオブジェクトが自身に等しいか、前に囲うかの順序の基準に照らして近い
        ///           0：引数のオブジェクトは自身の位置を変更しない
        ///          +1：引数のオブジェクトが自身より後に来る</returns>
        public abstract int CompareTo(object obj);

        /// <summary>
        /// データのコピーを生成
        /// </summary>
        /// <returns><br />コピー元のデータと同じ内容のデータオブジェクト<br />
        /// オブジェクトが参照型の場合、コピー元と参照している場所が同じ</returns>
        public abstract object Clone();

        #endregion
    }
}
