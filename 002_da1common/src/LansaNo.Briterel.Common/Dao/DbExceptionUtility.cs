using System;
using System.Data.SQLite;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Dao
{
    /// <summary>
    /// データベース（SQLite）の例外を調べるユーティリティクラスです。
    /// </summary>
    public static class DbExceptionUtility
    {
        /// <summary>
        /// 例外（内部例外を含む）がデータベースの例外かどうかを判定します。
        /// </summary>
        public static bool IsDbException(Exception ex)
        {
            return FindSQLiteException(ex) != null;
        }

        /// <summary>
        /// 例外（内部例外を含む）からSQLiteのエラーコード（拡張コードを除く）を取得します。
        /// データベースの例外でない場合は0です。
        /// </summary>
        public static DbErrorCode GetDbErrorCode(Exception ex)
        {
            SQLiteException sqliteException = FindSQLiteException(ex);
            if (sqliteException == null)
            {
                return default(DbErrorCode);
            }
            return (DbErrorCode)(sqliteException.ErrorCode & 0xFF);
        }

        /// <summary>
        /// 例外と内部例外からSQLiteの例外を探します。
        /// </summary>
        private static SQLiteException FindSQLiteException(Exception ex)
        {
            for (; ex != null; ex = ex.InnerException)
            {
                if (ex is SQLiteException)
                {
                    return (SQLiteException)ex;
                }
            }
            return null;
        }
    }
}
