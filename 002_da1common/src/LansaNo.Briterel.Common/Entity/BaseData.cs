using System;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// データベースベースクラス
    /// </summary>
    [Serializable]
    public abstract class BaseData : ICloneable, IComparable
    {

        #region ■ メソッド

        /// <summary>
        /// データのコピーを生成
        /// </summary>
        /// <returns><br />コピー元のデータと同じ内容のデータオブジェクト<br />
        /// オブジェクトが参照型の場合、コピー元と参照している場所が同じ</returns>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>-1：引数のオブジェクトが自身に等しいか、前に囲うかの順序の基準に照らして近い
        ///           0：引数のオブジェクトは自身の位置を変更しない
        ///          +1：引数のオブジェクトが自身より後に来る</returns>
        public virtual int CompareTo(object obj)
        {
            // Every instance compares equal unless a subclass overrides this, so sorting base
            // instances leaves their order unspecified.
            return 0;
        }
        #endregion
    }
}
