using System.Data;
using System.Data.SQLite;

namespace LansaNo.Briterel.Common.Dao
{
    /// <summary>
    /// データベースコネクションを生成するクラスです。
    /// </summary>
    public static class DbConnectionFactory
    {
        /// <summary>
        /// 接続文字列から SQLite のコネクションを生成します（未接続）。
        /// </summary>
        /// <param name="connectionString">接続文字列</param>
        /// <returns>データベースコネクション</returns>
        public static IDbConnection GetDbConnection(string connectionString)
        {
            return new SQLiteConnection(connectionString);
        }
    }
}
