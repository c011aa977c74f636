/*
 * Stores, changes and reads rows of the library_management table, where each row is one library
 * keyed by library_id with a name, a folder path and a display position. Every method follows the
 * same pattern: it writes an SQL string, wraps it in a SqlExecutor on the connection held by the
 * base class, binds named parameters and runs it. The read methods also map each column to a
 * property of LibraryManagementData, then return one row or a list. CreateTable must run before
 * CreateIndex and before the data methods, since they all refer to the table.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// ライブラリ一覧を管理するテーブル(library_management)に対するDaoクラスです。
    /// </summary>
    public class LibraryManagementDao : BaseBriterelDao {


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        public LibraryManagementDao(IDbConnection connection)
            : base(connection) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            // IF NOT EXISTS lets this run on every start-up and leaves an existing table and its
            // rows alone. Because library_id is the primary key, a second row with the same
            // library_id is rejected by the database. No other column is unique.
            string sql = @"
CREATE TABLE IF NOT EXISTS library_management
(
    library_id	    TEXT,
    library_name	TEXT,
    path	        TEXT,
    display_order	INTEGER,
    PRIMARY KEY (library_id)
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスの作成を行います
        /// </summary>
        public override void CreateIndex() {

            // The index on display_order serves the ORDER BY in SelectAll. If the index already
            // exists, running this again keeps the existing index.
            string sql = @"CREATE INDEX IF NOT EXISTS idx_library_management_display_order 
                             ON library_management(display_order);";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(LibraryManagementData data) {

            // All four columns come from the caller. Inserting a library_id that is already stored
            // violates the primary key, so callers that may repeat an id should look it up with
            // SelectByLibraryId first.
            string sql = @"
INSERT INTO library_management
(
    library_id,
    library_name,
    path,
    display_order
)
values
(
    @library_id,
    @library_name,
    @path,
    @display_order
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@library_id", data.LibraryId);
            // Each parameter name must match its placeholder in the SQL text exactly, including
            // the leading @.
            executor.AddParameter("@library_name", data.LibraryName);
            executor.AddParameter("@path", data.Path);
            executor.AddParameter("@display_order", data.DisplayOrder);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Update(LibraryManagementData data) {

            // The row is found by library_id, and the other three columns are overwritten. The id
            // itself can't be changed here. If no row has that id, the statement changes nothing
            // and raises no SQL error.
            string sql = @"
UPDATE
    library_management
SET
    library_name = @library_name,
    path = @path,
    display_order = @display_order
WHERE
    library_id = @library_id
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@library_name", data.LibraryName);
            executor.AddParameter("@path", data.Path);
            executor.AddParameter("@display_order", data.DisplayOrder);
            executor.AddParameter("@library_id", data.LibraryId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Delete(LibraryManagementData data) {

            // Only data.LibraryId is used. The stock_management table has no foreign key to this
            // table, so its rows that point at this library_id remain. StockManagementDao's joined
            // queries then give those rows the mobile folder path instead of this library's path.
            string sql = @"
DELETE FROM
    library_management
WHERE
    library_id = @library_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@library_id", data.LibraryId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="libraryId">ライブラリID</param>
        /// <returns>該当データ</returns>
        public LibraryManagementData SelectByLibraryId(string libraryId) {

            // library_id is the primary key, so at most one row can match. SELECT * returns every
            // column, but only the four columns registered below are copied into the result.
            string sql = @"
SELECT
    *
FROM
    library_management
WHERE
    library_id = @library_id
;
";

            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            executor.AddParameter("@library_id", libraryId);

            // 読み込み要素定義
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("library_name", "LibraryName");
            executor.AddReadColumn("path", "Path");
            executor.AddReadColumn("display_order", "DisplayOrder");

            // Sqlを実行
            return executor.ExecuteReadOne<LibraryManagementData>();
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="libraryName">ライブラリ名</param>
        /// <returns>該当データ</returns>
        public LibraryManagementData SelectByLibraryName(string libraryName) {

            // library_name has no unique constraint, and the query has no ORDER BY. If several
            // libraries share a name, which one comes back depends on ExecuteReadOne and on the
            // order the database returns the rows.
            string sql = @"
SELECT
    *
FROM
    library_management
WHERE
    library_name = @library_name
;
";

            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            executor.AddParameter("@library_name", libraryName);

            // 読み込み要素定義
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("library_name", "LibraryName");
            executor.AddReadColumn("path", "Path");
            executor.AddReadColumn("display_order", "DisplayOrder");
            

            // Sqlを実行
            return executor.ExecuteReadOne<LibraryManagementData>();
        }
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="libraryPath">ライブラリのパス</param>
        /// <returns>該当データ</returns>
        public LibraryManagementData SelectByLibraryPath(string libraryPath) {

            // path is not unique either, so the same reasoning as for names applies. The
            // placeholder is spelled @Path, and the AddParameter call below must use that same
            // spelling.
            string sql = @"
SELECT
    *
FROM
    library_management
WHERE
    path = @Path
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@Path", libraryPath);

            // 読み込み要素定義
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("library_name", "LibraryName");
            executor.AddReadColumn("path", "Path");
            executor.AddReadColumn("display_order", "DisplayOrder");

            // Sqlを実行
            return executor.ExecuteReadOne<LibraryManagementData>();
        }

        /// <summary>
        /// DisplayOrderの最大値を取得
        /// </summary>
        /// <returns>最大値</returns>
        public int GetMaxDisplayOrder() {

            // MAX over an empty table gives SQL NULL, not 0, so the result then depends on how
            // ExecuteScaler converts NULL to int.
            string sql = @"
SELECT
    MAX(display_order)
FROM
    library_management;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            return (int)executor.ExecuteScaler<int>();
        }
        /// <summary>
        /// データを全件取得する
        /// </summary>
        /// <returns>表示順に並んだデータ</returns>
        public List<LibraryManagementData> SelectAll() {

            // The rows come back in ascending display_order. Rows with the same display_order have
            // no defined order among themselves.
            string sql = @"
SELECT
    *
FROM
    library_management
ORDER BY
    display_order
;
";

            SqlExecutor executor = new SqlExecutor(sql, this.Connection);


            // 読み込み要素定義
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("library_name", "LibraryName");
            executor.AddReadColumn("path", "Path");
            executor.AddReadColumn("display_order", "DisplayOrder");

            // Sqlを実行
            return executor.ExecuteReadAll<LibraryManagementData>();
        }
    }
}
