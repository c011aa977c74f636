/*
 * Holds one operation-history row as a mutable entity: two integer keys and the data before and
 * after a change as byte arrays. Each property reads or writes its field directly without checks.
 * The class is marked Serializable so instances can pass through .NET runtime serialization, and
 * the constructor leaves both byte arrays null.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 操作履歴テーブルのデータを格納するEntityです。
    /// </summary>
    [Serializable]
    public class OperationHistoryData : BaseData
    {
        #region 属性
        #region 操作履歴ID
        /// <summary>
        /// 操作履歴ID
        /// </summary>
        private int operationHistoryId;
        #endregion

        #region 作番
        /// <summary>
        /// 作番
        /// </summary>
        private int operationHistoryNumber;
        #endregion

        #region 変更前データ
        /// <summary>
        /// 変更前データ
        /// </summary>
        private byte[] beforeData;
        #endregion

        #region 変更後データ
        /// <summary>
        /// 変更後データ
        /// </summary>
        private byte[] afterData;

        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// 操作履歴IDへのプロパティ
        /// </summary>
        /// <value>操作履歴ID</value>
        public int OperationHistoryId
        {
            get { return this.operationHistoryId; }
            // No range check is made; the constructor's 0 stays until a caller assigns a value.
            set { this.operationHistoryId = value; }
        }

        /// <summary>
        /// 作番へのプロパティ
        /// </summary>
        /// <value>作番</value>
        public int OperationHistoryNumber
        {
            get { return this.operationHistoryNumber; }
            set { this.operationHistoryNumber = value; }
        }

        /// <summary>
        /// 変更前データへのプロパティ
        /// </summary>
        /// <value>変更前データ</value>
        public byte[] BeforeData
        {
            // Null after construction, so callers must check it before taking Length or indexing.
            get { return this.beforeData; }
            set { this.beforeData = value; }
        }

        /// <summary>
        /// 変更後データへのプロパティ
        /// </summary>
        /// <value>変更後データ</value>
        public byte[] AfterData
        {
            // Hands back the same array reference, so editing its bytes changes this object's data
            // too.
            get { return this.afterData; }
            set { this.afterData = value; }
        }
        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationHistoryData()
            : base()
        {
            // 属性初期化
            this.operationHistoryId = 0;
            this.operationHistoryNumber = 0;
            // Unlike the image entity, which starts with a zero-length array, both change buffers
            // start as null, so an unset buffer can be told apart from an empty one.
            this.beforeData = null;
            this.afterData = null;
        }
        #endregion
        #endregion
    }
}
