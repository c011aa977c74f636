using System.Data;
using System.Data.SQLite;

namespace LansaNo.Briterel.Common.Dao.Briterel 
{
    /// <summary>
    /// 暗黙知DAO抽象クラス
    /// </summary>
    public abstract class BaseBriterelDao : BaseDao
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">暗黙知パッケージのルートディレクトリのパス</param>
        public BaseBriterelDao(string path)
            : base(path)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">使用するIDbConnection</param>
        public BaseBriterelDao(IDbConnection connection)
            : base(connection)
        {
        }
    }
}
