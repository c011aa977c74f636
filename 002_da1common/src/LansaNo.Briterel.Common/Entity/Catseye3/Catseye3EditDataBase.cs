/*
 * Adds the fields that an editable record carries to the Catseye3 base: an internal ID, a deleted
 * mark and the ID of the box it is stored in. It also declares an abstract CopyFrom, through which
 * subclasses take values from another record.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Catseye3
{
    /// <summary>
    /// Catseye3編集データベースベースクラス
    /// </summary>
    [Serializable]
    public abstract class Catseye3EditDataBase : Catseye3DataBase
    {
        #region フィールド

        private UInt32 internalId;

        private bool isDeleted;

        private int boxId;

        #endregion

        #region プロパティ

        /// <summary>
        /// 内部検証用ID
        /// </summary>
        public UInt32 InternalId
        {
            get { return this.internalId; }
            set { this.internalId = value; }
        }

        /// <summary>
        /// 削除済みマーク
        /// </summary>
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        /// <summary>
        /// 保存先BOXドキュメントID
        /// </summary>
        public int BoxId
        {
            get { return this.boxId; }
            set { this.boxId = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Catseye3EditDataBase()
        {
            // A new record starts with ID 0, is not marked deleted, and has a box ID of -1; a
            // subclass must overwrite these if it needs other starting values.
            this.internalId = 0;
            this.isDeleted = false;
            this.boxId = -1;
        }

        #endregion

        #region 抽象メソッド

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="data">コピー元データ項目</param>
        public abstract void CopyFrom(Catseye3EditDataBase data);

        #endregion
    }
}
