using System;

namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// CAT-EYE2データベース操作用の共通部分を保持するクラス
    /// </summary>
    [Serializable]
    public abstract class Catseye2EditDataBase : Catseye2DataBase
    {
        /// <summary>
        /// プロパティ用フィールド
        /// </summary>
        uint internalId;

        /// <summary>
        /// プロパティ用フィールド
        /// </summary>
        bool isDeleted;

        /// <summary>
        /// プロパティ用フィールド
        /// </summary>
        int boxId;

        #region プロパティ

        /// <summary>
        /// 一時Bookmarkや編集中のデータにCAT-EYE2の管理IDが割り当てられていない場合に、
        /// 新規連番を割り当てる。
        /// </summary>
        public uint InternalId
        {
            get { return internalId; }
            set { internalId = value; }
        }

        /// <summary>
        /// ソフトデリート実施時にTrueを設定する。
        /// </summary>
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        /// <summary>
        /// データが属しているボックスのIDを保持する。
        /// </summary>
        public int BoxId
        {
            get { return boxId; }
            set { boxId = value; }
        }

        #endregion

        /// <summary>
        /// データの複製を行なう
        /// </summary>
        /// <param name="data"></param>
        public abstract void CopyFrom(Catseye2EditDataBase data);

        /// <summary>
        /// デフォルトのコンストラクター
        /// </summary>
        public Catseye2EditDataBase()
        {
            // New objects start with InternalId 0 and are not deleted. BoxId starts at -1 rather
            // than 0, so an unset box can be told apart from box 0.
            internalId = 0;
            isDeleted = false;
            boxId = -1;
        }
    }
}
