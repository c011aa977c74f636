using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// catseye3 DAO基底クラス
    /// </summary>
    public abstract class BaseCatseye3Dao : BaseDao
    {
        /// <summary>
		/// コンストラクタ
        /// </summary>
        public BaseCatseye3Dao(string path)
            : base(path) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseCatseye3Dao(IDbConnection connection)
            : base(connection) { }
    }
}
