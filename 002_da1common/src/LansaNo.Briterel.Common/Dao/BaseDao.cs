using System;
using System.Data;

namespace LansaNo.Briterel.Common.Dao
{
	/// <summary>
	/// Statements issued by derived classes need an open connection, so callers run Open first;
	/// Dispose is the last step and discards any uncommitted transaction.
	/// </summary>
	public abstract class BaseDao : IDisposable
	{
		/// <summary>
		/// Set by a constructor; Dispose sets it to null after closing it.
		/// </summary>
		protected IDbConnection connection = null;

		/// <summary>
		/// Null whenever no transaction is open; Commit and Rollback reset it to null, which lets
		/// BeginTransaction start a new one later.
		/// </summary>
		protected IDbTransaction transaction = null;

        public IDbConnection Connection { get { return this.connection; } }

        #region テーブル初期化

        /// <summary>テーブル生成。</summary>
        public abstract void CreateTable();

        /// <summary>インデックス生成</summary>
        public abstract void CreateIndex();

        #endregion

        #region コンストラクタ、デストラクタ

        public BaseDao(string path)
		{
            string connectionString = GetConnectionString(path);
            this.connection = DbConnectionFactory.GetDbConnection(connectionString);
            this.transaction = null;
        }

        /// <summary>
        /// The caller's connection is used as is, and Dispose closes it if it is open, so its
        /// closing passes to this object.
        /// </summary>
        public BaseDao(IDbConnection connection)
        {
            this.connection = connection;
            this.transaction = null;
        }

        /// <summary>
        /// SQLite接続文字列取得
        /// </summary>
        /// <returns></returns>
        protected string GetConnectionString(string databaseName)
        {
            // The path is wrapped in double quotes so that spaces or semicolons inside it stay
            // part of the Data Source value.
            return string.Format("Data Source=\"{0}\";Read Only=False;Default Timeout=5;"
                    , databaseName);
        }

        /// <remarks>
		/// コネクション、トランザクションが取得されていれば解放する。
		/// </remarks>
		public virtual void Dispose()
		{
			// Rolling back first discards uncommitted work before the connection closes; Rollback
			// logs its own failures instead of throwing, so the close below still runs.
			Rollback();
            if (this.connection != null)
            {
                if (ConnectionState.Closed != this.connection.State)
                {
                    connection.Close();
                    connection = null;
                }
            }
        }
		#endregion

		#region コネクション、トランザクション

		/// <remarks>
		/// connectionが閉じていればOpenし、Synchronousを実行する。
		/// </remarks>
		public virtual void Open()
		{
			if (this.connection != null)
            {
                if (ConnectionState.Closed == this.connection.State)
                {
                    this.connection.Open();
                    Synchronous();
                }
			}
		}

		/// <remarks>
		/// transaction変数がnullなら、connectionのBeginTransactionを実行する。
		/// </remarks>
		public virtual void BeginTransaction()
		{
			// Only one transaction exists at a time: a second call while one is open keeps the
			// existing one instead of nesting.
			if (this.transaction == null)
			{
				this.transaction = connection.BeginTransaction();
			}
		}

		/// <remarks>
		/// transaction変数がnullじゃないなら、transactionのCommitを実行する。
		/// </remarks>
		public virtual void Commit()
		{
			if (this.transaction != null)
			{
				this.transaction.Commit();
				// The field is cleared only when Commit succeeds; if Commit throws, the
				// transaction stays set and the Rollback in Dispose still ends it.
				this.transaction.Dispose();
				this.transaction = null;
			}
		}

		/// <remarks>
		/// transaction変数がnullじゃないなら、transactionのRollbackを実行する。
		/// </remarks>
		public virtual void Rollback()
		{
			if (this.transaction != null)
			{
				// Rollback and Dispose are each guarded separately, so a failed rollback does not
				// stop disposal and the field is cleared either way.
				try
				{
					this.transaction.Rollback();
				}
				catch (Exception e)
				{
					Util.Logger.Error("ロールバック失敗", e);
				}
				try
				{
					this.transaction.Dispose();
				}
				catch (Exception e)
				{
					Util.Logger.Error("トランザクション破棄失敗", e);
				}
				this.transaction = null;
			}
		}

        /// <summary>
        /// 直前に実行したInsert文のRowIdを求める
        /// </summary>
        /// <returns>RowId</returns>
        public int LastInsertRowId()
        {
            // SQLite tracks the last inserted rowid per connection, so this must run on the same
            // connection right after the insert; Convert.ToInt32 throws OverflowException for a
            // rowid above int.MaxValue.
            string sql = @"
SELECT LAST_INSERT_ROWID();
";
            var exec = new SqlExecutor(sql, this.connection);
            return Convert.ToInt32(exec.ExecuteScaler());
        }

        public void Attach(string fileName, string alias)
        {
            // SQLite accepts expressions for both the file and the schema name in ATTACH, which is
            // why both can be bound as parameters; afterwards tables in that file are reachable as
            // alias.Table on this connection.
            string sql = @"
ATTACH @filePath as @name;
";
            var exec = new SqlExecutor(sql, this.connection);
            exec.AddParameter("@filePath", fileName);
            exec.AddParameter("@name", alias);
            exec.ExecuteNonQuery();
        }
        
        /// <summary>
        /// DBの整合性をチェックする。
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static string IntegrityCheck(IDbConnection connection)
        {
            // integrity_check(1) stops after the first problem, so the single result is "ok" for a
            // sound database or one error message; a null result is turned into an empty string.
            string sql = @"
PRAGMA integrity_check(1);
";
            var exec = new SqlExecutor(sql, connection);
            object value = exec.ExecuteScaler();
            if (value == null) return string.Empty;

            return value.ToString();
        }

        /// <summary>
        /// DBを最適化し、肥大化したメモリを開放する。
        /// </summary>
        /// <param name="connection"></param>
        public static void Vacuum(IDbConnection connection)
        {
            // VACUUM rebuilds the whole database file, and SQLite rejects it while a transaction
            // is open on the connection.
            string sql = @"
VACUUM;
";
            var exec = new SqlExecutor(sql, connection);
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスのリビルド、整合性の確認
        /// </summary>
        /// <param name="connection"></param>
        public static void ReIndex(IDbConnection connection)
        {
            // REINDEX with no argument rebuilds every index in every attached database.
            string sql = @"
REINDEX;
";
            var exec = new SqlExecutor(sql, connection);
            exec.ExecuteNonQuery();
        }

        public void Synchronous()
		{
			// NORMAL syncs to disk less often than FULL, and a positive cache_size counts pages,
			// here 10000 pages for this connection only.
			string sql = @"
PRAGMA synchronous = NORMAL;
PRAGMA cache_size = 10000;
";
			var exec = new SqlExecutor(sql, connection);
			exec.ExecuteNonQuery();
		}

		#endregion
	}
}
