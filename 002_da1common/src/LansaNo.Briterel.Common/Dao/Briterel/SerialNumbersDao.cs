/*
 * Keeps a table of serial numbers in the database reached through the connection held by the base
 * class. CreateTable makes the table if it is absent, SelectAll reads every row in sorted order,
 * and Insert and Delete each change one row. Every method builds a new SqlExecutor over the same
 * connection. CreateTable has to run before the other methods, because their statements name a
 * table that only it creates.
 */
using LansaNo.Briterel.Common.Entity.Briterel;
using System.Collections.Generic;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Briterel
{
    /// <summary>
    /// シリアル番号Dao
    /// </summary>
    public class SerialNumbersDao : BaseBriterelDao
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection"></param>
        public SerialNumbersDao(IDbConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        public override void CreateTable()
        {
            // IF NOT EXISTS means repeated calls leave an existing table and its rows untouched.
            string sql =
@"
CREATE TABLE IF NOT EXISTS serial_numbers
(
    serial_number   TEXT,
    PRIMARY KEY (serial_number)
);
";

            SqlExecutor sqlExecutor = new SqlExecutor(sql, this.Connection);
            sqlExecutor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成
        /// </summary>
        public override void CreateIndex()
        {
        }

        /// <summary>
        /// 一覧取得
        /// </summary>
        /// <returns>シリアル番号リスト</returns>
        public List<SerialNumberData> SelectAll()
        {
            // ORDER BY on a TEXT column sorts as text, so "10" comes before "9".
            string sql =
@"
SELECT 
    *
FROM 
    serial_numbers
ORDER BY
    serial_number
";

            SqlExecutor sqlExecutor = new SqlExecutor(sql, this.Connection);
            sqlExecutor.AddReadColumn("serial_number", "SerialNumber");

            return sqlExecutor.ExecuteReadAll<SerialNumberData>();
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(SerialNumberData data)
        {
            // serial_number is the primary key, so inserting a value that is already present makes
            // the database reject the statement instead of adding a second row.
            string sql =
@"
INSERT INTO serial_numbers
(
    serial_number
)
values
(
    @serial_number
);
";

            SqlExecutor sqlExecutor = new SqlExecutor(sql, this.Connection);

            sqlExecutor.AddParameter("@serial_number", data.SerialNumber);

            sqlExecutor.ExecuteNonQuery();
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="data">データ</param>
        public void Delete(SerialNumberData data)
        {
            // Rows are matched on the key only; if no row has this serial number, the statement
            // deletes nothing.
            string sql = "DELETE FROM serial_numbers WHERE serial_number = @serial_number;";

            SqlExecutor sqlExecutor = new SqlExecutor(sql, this.Connection);

            sqlExecutor.AddParameter("@serial_number", data.SerialNumber);

            sqlExecutor.ExecuteNonQuery();
        }
    }
}
