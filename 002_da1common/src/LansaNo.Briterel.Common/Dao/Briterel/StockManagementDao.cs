/*
 * Keeps the stock_management table, where each stock is keyed by stock_id, belongs to a library
 * through library_id and has a display position within that library. It uses the same SqlExecutor
 * pattern as the other DAOs: build the SQL, bind named parameters, register column-to-property
 * mappings for reads, then execute. The folder path is not stored with the stock. The reads that
 * return Path left-join library_management and substitute
 * FileNameConstants.OcelotDatabaseFolderPath when no library row matches, so stocks of libraries
 * missing from the library list still get a folder. GetMaxDisplayOrder and GetDisplayOrder work
 * per library, so display positions are counted separately for each library_id.
 */
using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// すとっく一覧を管理するテーブルに対して、すとっく名で検索を行う
    /// すとっく一覧から検索するDaoクラスです。
    /// </summary>
    public class StockManagementDao : BaseBriterelDao {


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        public StockManagementDao(IDbConnection connection)
            : base(connection) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            // stock_id is the primary key, and library_id has no foreign key to
            // library_management. A stock can therefore name a library that has no row there. The
            // joined queries rely on this case to fall back to the mobile folder.
            string sql = @"
CREATE TABLE IF NOT EXISTS stock_management
(
    stock_id	    TEXT,
    stock_name	    TEXT,
    library_id	    TEXT,
    device_id	    INTEGER,
    serial_number	TEXT,
    display_order	INTEGER,
    PRIMARY KEY (stock_id)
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

            // This is a composite index on (library_id, display_order). It matches the queries
            // here that filter on one library and sort or take the maximum by display_order:
            // SelectByLibraryId, GetDisplayOrder and GetMaxDisplayOrder.
            string sql = @"CREATE INDEX IF NOT EXISTS idx_stock_management_display_order 
                             ON stock_management(library_id, display_order);";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="stockName">すとっく名</param>
        /// <param name="libraryId">ライブラリID</param>
        /// <returns>該当データ</returns>
        public StockManagementData SelectByStockName(string stockName, string libraryId) {
            // The WHERE clause tests stock_management.library_id rather than the joined table, so
            // a stock whose library has no library_management row is still found. Its path then
            // becomes @mobile_path through ifnull. The same stock name may appear in different
            // libraries, so both conditions are needed. Within one library the name is not unique,
            // and there is no ORDER BY.
            string sql = @"
SELECT
    stock_management.*,
    ifnull(library_management.path, @mobile_path) AS path
FROM
    stock_management
        left outer join library_management on
            stock_management.library_id = library_management.library_id
WHERE
    stock_name = @stock_name
And
    stock_management.library_id = @library_id
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@stock_name", stockName);
            executor.AddParameter("@library_id", libraryId);
            // ライブラリ一覧にないモバイルライブラリのストックはモバイルのフォルダ
            executor.AddParameter("@mobile_path", FileNameConstants.OcelotDatabaseFolderPath);

            // 読み込み要素定義
            executor.AddReadColumn("stock_id", "StockId");
            executor.AddReadColumn("stock_name", "StockName");
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("device_id", "DeviceId");
            executor.AddReadColumn("serial_number", "SerialNumber");
            executor.AddReadColumn("display_order", "DisplayOrder");
            // path is the alias produced by the join. It is not a stock_management column.
            executor.AddReadColumn("path", "Path");
            // Sqlを実行
            return executor.ExecuteReadOne<StockManagementData>();
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="stockId">すとっくID</param>
        /// <returns>該当データ</returns>
        public StockManagementData SelectByStockId(string stockId) {

            // stock_id is the primary key, so at most one row matches. Example: a stock with
            // library_id "L1" where library_management has no "L1" row comes back with Path set to
            // OcelotDatabaseFolderPath.
            string sql = @"
SELECT
    stock_management.*,
    ifnull(library_management.path, @mobile_path) AS path
FROM
    stock_management
        left outer join library_management on
            stock_management.library_id = library_management.library_id
WHERE
    stock_id = @stock_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@stock_id", stockId);
            // ライブラリ一覧にないモバイルライブラリのストックはモバイルのフォルダ
            executor.AddParameter("@mobile_path", FileNameConstants.OcelotDatabaseFolderPath);

            // 読み込み要素定義
            executor.AddReadColumn("stock_id", "StockId");
            executor.AddReadColumn("stock_name", "StockName");
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("device_id", "DeviceId");
            executor.AddReadColumn("display_order", "DisplayOrder");
            executor.AddReadColumn("serial_number", "SerialNumber");
            executor.AddReadColumn("path", "Path");
            // Sqlを実行
            return executor.ExecuteReadOne<StockManagementData>();
        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(StockManagementData data) {

            // Path is not a column of this table, so any Path value on data is not saved. The
            // caller supplies display_order. stock_id must not already exist because of the
            // primary key.
            string sql = @"
INSERT INTO stock_management
(
    stock_id,
    stock_name,
    library_id,
    device_id,
    serial_number,
    display_order
)
values
(
    @stock_id,
    @stock_name,
    @library_id,
    @device_id,
    @serial_number,
    @display_order
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@stock_id", data.StockId);
            executor.AddParameter("@stock_name", data.StockName);
            executor.AddParameter("@library_id", data.LibraryId);
            executor.AddParameter("@device_id", data.DeviceId);
            executor.AddParameter("@serial_number", data.SerialNumber);
            executor.AddParameter("@display_order", data.DisplayOrder);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Update(StockManagementData data) {

            // library_id can be changed here, which moves the stock to another library. Its
            // display_order is written as given, with no renumbering of either library. The row to
            // change is chosen by stock_id, which stays the same.
            string sql = @"
UPDATE
    stock_management
SET
    stock_name = @stock_name,
    library_id = @library_id,
    device_id = @device_id,
    serial_number = @serial_number,
    display_order = @display_order
WHERE
    stock_id = @stock_id
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@stock_name", data.StockName);
            executor.AddParameter("@library_id", data.LibraryId);
            executor.AddParameter("@device_id", data.DeviceId);
            executor.AddParameter("@serial_number", data.SerialNumber);
            executor.AddParameter("@display_order", data.DisplayOrder);
            executor.AddParameter("@stock_id", data.StockId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Delete(StockManagementData data) {

            // Only data.StockId is used. The display_order values of the remaining stocks are not
            // renumbered, so a gap stays. For example, deleting position 2 of 1, 2, 3 leaves 1 and
            // 3.
            string sql = @"
DELETE FROM
    stock_management
WHERE
    stock_id = @stock_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@stock_id", data.StockId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }
        /// <summary>
        /// StockManagementテーブルに登録済みの指定libraryIdのデータを削除する（各リスト作成前に使用）
        /// </summary>
        public void DeleteStockByLibraryId(string libraryId)
        {
            // Every stock of the given library is removed in one statement, and the library's own
            // row in library_management is left alone. A library with no stocks gives a statement
            // that changes nothing.
            string sql = @"
DELETE FROM
    stock_management
WHERE
    library_id = @library_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@library_id", libraryId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// すとっく一覧テーブルに登録済みの
        /// 指定したライブラリIDから
        /// 最大のソート順を取得
        /// </summary>
        /// <returns>最大のソート順（該当なしの場合は0）</returns>
        public int GetMaxDisplayOrder(string libraryId) {

            // The WHERE clause keeps a single library and GROUP BY groups on that same id, so the
            // query returns one row if the library has stocks and none otherwise. The maximum is
            // aliased as display_order so it can be read into a StockManagementData's
            // DisplayOrder.
            string sql = @"
SELECT
    library_id, MAX(display_order) as display_order
FROM
    stock_management
WHERE
    library_id = @library_id
GROUP BY
    library_id
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.AddParameter("@library_id", libraryId);

            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("display_order", "DisplayOrder");

            StockManagementData data = executor.ExecuteReadOne<StockManagementData>();

            int display_order = 0;

            // A null here covers the no-row case, so the method returns 0 instead of failing. For
            // example, a library with stocks at 1, 2 and 5 gives 5, and a library with no stocks
            // gives 0.
            if (data != null) {
                display_order = data.DisplayOrder;
            }

            return display_order;
        }


        /// <summary>
        /// すとっく一覧テーブルに登録済みの
        /// 指定したライブラリIDかつ
        /// 指定したソート順以降のデータを取得
        /// </summary>
        /// <returns>ソート順に並んだデータ</returns>
        public List<StockManagementData> GetDisplayOrder(StockManagementData data) {

            // Only data.LibraryId and data.DisplayOrder are used. The comparison is >=, so the row
            // at the given position is included. For example, passing position 3 in a library
            // holding 1 to 5 returns the rows at 3, 4 and 5 in that order. There is no join here,
            // so Path is not filled on the results.
            string sql = @"
SELECT
    *
FROM
    stock_management
WHERE
    library_id = @library_id
AND
    display_order >= @display_order
ORDER BY
    display_order
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);
            executor.AddParameter("@library_id", data.LibraryId);
            executor.AddParameter("@display_order", data.DisplayOrder);

            executor.AddReadColumn("stock_id", "StockId");
            executor.AddReadColumn("stock_name", "StockName");
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("device_id", "DeviceId");
            executor.AddReadColumn("display_order", "DisplayOrder");
            executor.AddReadColumn("serial_number", "SerialNumber");

            // Sqlを実行
            return executor.ExecuteReadAll<StockManagementData>();
        }

        /// <summary>
        /// LibraryIdを指定し、紐ついたStockデータを全件取得する
        /// </summary>
        /// <param name="libraryId">ライブラリID</param>
        /// <returns>ソート順に並んだデータ</returns>
        public List<StockManagementData> SelectByLibraryId(string libraryId) {

            // This uses the same left join and mobile-path fallback as SelectByStockName, but
            // returns every stock of the library sorted by display_order. A library with no stocks
            // gives an empty result.
            string sql = @"
SELECT
    stock_management.*,
    ifnull(library_management.path, @mobile_path) AS path
FROM
    stock_management
        left outer join library_management on
            stock_management.library_id = library_management.library_id
WHERE
    stock_management.library_id = @library_id
ORDER BY
    display_order
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@library_id", libraryId);
            // ライブラリ一覧にないモバイルライブラリのストックはモバイルのフォルダ
            executor.AddParameter("@mobile_path", FileNameConstants.OcelotDatabaseFolderPath);

            // 読み込み要素定義
            executor.AddReadColumn("stock_id", "StockId");
            executor.AddReadColumn("stock_name", "StockName");
            executor.AddReadColumn("library_id", "LibraryId");
            executor.AddReadColumn("device_id", "DeviceId");
            executor.AddReadColumn("display_order", "DisplayOrder");
            executor.AddReadColumn("serial_number", "SerialNumber");
            executor.AddReadColumn("path", "Path");

            // Sqlを実行
            return executor.ExecuteReadAll<StockManagementData>();
        }
    }
}
