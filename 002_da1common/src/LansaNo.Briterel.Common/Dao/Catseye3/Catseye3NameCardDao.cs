/*
 * Manages the NameCards table of business card records, each identified by SQLite's implicit ROWID
 * and exposed as NameCardData. Cards are read one at a time with GetData, or streamed in ROWID
 * order with OpenQuery, then repeated Next calls, then CloseQuery, while the field fetch holds the
 * open query in between. Both reads compute two flags from the BkImage and TeMemo tables, so those
 * tables must be reachable on the same connection. Insert and Update store booleans as 0/1 and
 * times as formatted strings. The rest are table-wide maintenance steps: counting, resetting the
 * contact and update times to a placeholder, and shortening long zip codes.
 */
using System.Data;

using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Dao.Catseye3
{
    /// <summary>
    /// catseye3 名刺情報テーブルDAO
    /// </summary>
    public class Catseye3NameCardDao : BaseCatseye3Dao
    {
        /// <summary>
        /// Non-null only between OpenQuery and CloseQuery; Next reads from it, so calling Next
        /// while it is null throws NullReferenceException.
        /// </summary>
        private SqlExecutor fetch;

        /// <summary>コンストラクタ</summary>
        public Catseye3NameCardDao(string path) : base(path) { }

        /// <summary>コンストラクタ</summary>
        public Catseye3NameCardDao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// Catseye3名刺情報テーブル生成
        /// </summary>
        public override void CreateTable()
        {
            // Dates are stored as TEXT and flags such as Star and Souko as INTEGER 0/1; with no
            // declared key, the implicit ROWID is the card id that other tables use as CardID.
            string sql = @"
CREATE TABLE IF NOT EXISTS NameCards
(
  Company TEXT,
  CompanyYomi TEXT,
  Name TEXT,
  NameYomi TEXT,
  Busyo TEXT,
  Katagaki TEXT,
  ZipCode1 TEXT,
  ZipCode2 TEXT,
  Addr1 TEXT,
  Addr2 TEXT,
  Tel1 TEXT,
  Tel2 TEXT,
  Tel3 TEXT,
  Fax1 TEXT,
  Fax2 TEXT,
  Fax3 TEXT,
  URL1 TEXT,
  URL2 TEXT,
  Mail1 TEXT,
  Mail2 TEXT,
  RegDate TEXT,
  RefDate TEXT,
  MetDate TEXT,
  Memo TEXT,
  Star INTEGER,
  Souko INTEGER,
  HV_front INTEGER,
  HV_back INTEGER,
  ComYomiTab INTEGER,
  NameYomiTab INTEGER
);
";
            var exec = new SqlExecutor(sql, this.Connection);
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックス作成
        /// </summary>
        public override void CreateIndex()
        {
            // All five statements go into one SQL string, and none uses IF NOT EXISTS, so this
            // runs once per database after CreateTable.
            string sql = "";
            // 複数件選択
            sql += "CREATE INDEX idx_mixname   ON NameCards (Souko, Star, NameYomiTab, Name, NameYomi);";
            sql += "CREATE INDEX idx_mixselect ON NameCards (Souko, Star, ComYomiTab, Company, CompanyYomi);";
            // 新規登録
            sql += "CREATE INDEX idx_oneimage  ON NameCards (Company, CompanyYomi, NameYomi);";
            // 最近更新
            sql += "CREATE INDEX idx_refdate   ON NameCards (RefDate);";
            // 最近登録
            sql += "CREATE INDEX idx_regdate   ON NameCards (RegDate);";
            var exec = new SqlExecutor(sql, this.Connection);
            exec.ExecuteNonQuery();
        }
        
        /// <summary>
        /// 指定した名刺IDのデータを取得する。
        /// </summary>
        public NameCardData GetData(int rowid)
        {
            // Each CASE EXISTS yields 1 only when a BkImage or TeMemo row for this card has a
            // non-null value in its data column; for example, card 5 with a BkImage row whose
            // BkImage is NULL gets BackImageMark 0.
            string sql = @"
SELECT
  ROWID,
    Company,
    CompanyYomi,
    Name,
    NameYomi,
    Busyo,
    Katagaki,
    ZipCode1,
    ZipCode2,
    Addr1,
    Addr2,
    Tel1,
    Tel2,
    Tel3,
    Fax1,
    Fax2,
    Fax3,
    URL1,
    URL2,
    Mail1,
    Mail2,
    RegDate,
    RefDate,
    MetDate,
    Memo,
    Star,
    Souko,
    HV_front,
    HV_back,
    ComYomiTab,
    NameYomiTab,
    CASE
      WHEN EXISTS(SELECT BkImage.CardID FROM BkImage WHERE CardID = NameCards.ROWID AND BkImage is not null) THEN 1
      ELSE 0
    END as BackImageMark,
    CASE
      WHEN EXISTS(SELECT TeMemo.CardID FROM TeMemo WHERE CardID = NameCards.ROWID AND TeMemo is not null) THEN 1
      ELSE 0
    END as TeMemoMark
FROM
  NameCards
WHERE
  ROWID = @ROWID
;
";
            var exec = new SqlExecutor(sql, this.connection);
            exec.AddParameter("@ROWID", rowid);

            // The AddReadColumn pairs below translate the SQL column names into the NameCardData
            // names, and ROWID becomes NameCardId.
            exec.AddReadColumn("ROWID", "NameCardId");
            exec.AddReadColumn("Company", "CompanyName");
            exec.AddReadColumn("CompanyYomi", "CompanyNameKana");
            exec.AddReadColumn("Name", "Name");
            exec.AddReadColumn("NameYomi", "NameKana");
            exec.AddReadColumn("Busyo", "Department");
            exec.AddReadColumn("Katagaki", "Title");
            exec.AddReadColumn("ZipCode1", "ZipCode1");
            exec.AddReadColumn("ZipCode2", "ZipCode2");
            exec.AddReadColumn("Addr1", "Address1");
            exec.AddReadColumn("Addr2", "Address2");
            exec.AddReadColumn("Tel1", "Tel1");
            exec.AddReadColumn("Tel2", "Tel2");
            exec.AddReadColumn("Tel3", "Tel3");
            exec.AddReadColumn("Fax1", "Fax1");
            exec.AddReadColumn("Fax2", "Fax2");
            exec.AddReadColumn("Fax3", "Fax3");
            exec.AddReadColumn("URL1", "Url1");
            exec.AddReadColumn("URL2", "Url2");
            exec.AddReadColumn("Mail1", "Mail1");
            exec.AddReadColumn("Mail2", "Mail2");
            exec.AddReadColumn("RegDate", "CreateTime");
            exec.AddReadColumn("RefDate", "UpdateTime");
            exec.AddReadColumn("MetDate", "ContactTime");
            exec.AddReadColumn("Memo", "Memo");
            exec.AddReadColumn("Star", "Star");
            exec.AddReadColumn("Souko", "Disabled");
            exec.AddReadColumn("HV_front", "FrontImageAngle");
            exec.AddReadColumn("HV_back", "BackImageAngle");
            exec.AddReadColumn("BackImageMark", "HasBackImage");
            exec.AddReadColumn("TeMemoMark", "HasFreeHandMemo");
            return exec.ExecuteReadOne<NameCardData>();
        }

        /// <summary>
        /// 名刺データの全件取得クエリーを開きます。
        /// </summary>
        public void OpenQuery()
        {
            // The select list and flag expressions match GetData, without the ROWID filter; ORDER
            // BY ROWID gives ascending id order across the Next calls.
            string sql = @"
SELECT
  ROWID,
    Company,
    CompanyYomi,
    Name,
    NameYomi,
    Busyo,
    Katagaki,
    ZipCode1,
    ZipCode2,
    Addr1,
    Addr2,
    Tel1,
    Tel2,
    Tel3,
    Fax1,
    Fax2,
    Fax3,
    URL1,
    URL2,
    Mail1,
    Mail2,
    RegDate,
    RefDate,
    MetDate,
    Memo,
    Star,
    Souko,
    HV_front,
    HV_back,
    ComYomiTab,
    NameYomiTab,
    CASE
      WHEN EXISTS(SELECT BkImage.CardID FROM BkImage WHERE CardID = NameCards.ROWID AND BkImage is not null) THEN 1
      ELSE 0
    END as BackImageMark,
    CASE
      WHEN EXISTS(SELECT TeMemo.CardID FROM TeMemo WHERE CardID = NameCards.ROWID AND TeMemo is not null) THEN 1
      ELSE 0
    END as TeMemoMark
FROM
  NameCards
ORDER BY
  ROWID
;
";
            var exec = new SqlExecutor(sql, this.connection);
            exec.AddReadColumn("ROWID", "NameCardId");
            exec.AddReadColumn("Company", "CompanyName");
            exec.AddReadColumn("CompanyYomi", "CompanyNameKana");
            exec.AddReadColumn("Name", "Name");
            exec.AddReadColumn("NameYomi", "NameKana");
            exec.AddReadColumn("Busyo", "Department");
            exec.AddReadColumn("Katagaki", "Title");
            exec.AddReadColumn("ZipCode1", "ZipCode1");
            exec.AddReadColumn("ZipCode2", "ZipCode2");
            exec.AddReadColumn("Addr1", "Address1");
            exec.AddReadColumn("Addr2", "Address2");
            exec.AddReadColumn("Tel1", "Tel1");
            exec.AddReadColumn("Tel2", "Tel2");
            exec.AddReadColumn("Tel3", "Tel3");
            exec.AddReadColumn("Fax1", "Fax1");
            exec.AddReadColumn("Fax2", "Fax2");
            exec.AddReadColumn("Fax3", "Fax3");
            exec.AddReadColumn("URL1", "Url1");
            exec.AddReadColumn("URL2", "Url2");
            exec.AddReadColumn("Mail1", "Mail1");
            exec.AddReadColumn("Mail2", "Mail2");
            exec.AddReadColumn("RegDate", "CreateTime");
            exec.AddReadColumn("RefDate", "UpdateTime");
            exec.AddReadColumn("MetDate", "ContactTime");
            exec.AddReadColumn("Memo", "Memo");
            exec.AddReadColumn("Star", "Star");
            exec.AddReadColumn("Souko", "Disabled");
            exec.AddReadColumn("HV_front", "FrontImageAngle");
            exec.AddReadColumn("HV_back", "BackImageAngle");
            exec.AddReadColumn("BackImageMark", "HasBackImage");
            exec.AddReadColumn("TeMemoMark", "HasFreeHandMemo");
            // The query is opened here and kept in fetch, instead of being read all at once, so
            // that rows are handed out one per Next call.
            exec.OpenQuery();
            this.fetch = exec;
        }

        /// <summary>
        /// 名刺データの全件取得クエリーを閉じます。
        /// </summary>
        public void CloseQuery()
        {
            // The null check makes a second call, or a call with no query open, do nothing.
            if (this.fetch != null)
            {
                fetch.CloseQuery();
                this.fetch = null;
            }
        }

        /// <summary>
        /// 次の1件を取得する。
        /// </summary>
        /// <returns></returns>
        public NameCardData Next()
        {
            return this.fetch.Next<NameCardData>();
        }

        /// <summary>
        /// 名刺データを登録する。
        /// </summary>
        public int Insert(NameCardData data)
        {
            // ROWID is not supplied, so SQLite assigns it; LastInsertRowId on the same connection
            // returns it afterwards.
            string sql = @"
INSERT INTO NameCards 
(
    Company,
    CompanyYomi,
    Name,
    NameYomi,
    Busyo,

    Katagaki,
    ZipCode1,
    ZipCode2,
    Addr1,
    Addr2,

    Tel1,
    Tel2,
    Tel3,
    Fax1,
    Fax2,

    Fax3,
    URL1,
    URL2,
    Mail1,
    Mail2,

    RegDate,
    RefDate,
    MetDate,
    Memo,
    Star,

    Souko,
    HV_front,
    HV_back,
    ComYomiTab,
    NameYomiTab
)
VALUES (
    @company,
    @companyKana,
    @name,
    @nameKana,
    @busyo,

    @katagaki,
    @zipcode1,
    @zipcode2,
    @addr1,
    @addr2,

    @tel1,
    @tel2,
    @tel3,
    @fax1,
    @fax2,

    @fax3,
    @url1,
    @url2,
    @mail1,
    @mail2,

    @regdate,
    @refdate,
    @metdate,
    @memo,
    @star,

    @souko,
    @hv_front,
    @hv_back,
    @ComYomiTab,
    @NameYomiTab
);
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@company", data.CompanyName);
            exec.AddParameter("@companyKana", data.CompanyNameKana);
            exec.AddParameter("@name", data.Name);
            exec.AddParameter("@nameKana", data.NameKana);
            exec.AddParameter("@busyo", data.Department);

            exec.AddParameter("@katagaki", data.Title);
            exec.AddParameter("@zipcode1", data.ZipCode1);
            exec.AddParameter("@zipcode2", data.ZipCode2);
            exec.AddParameter("@addr1", data.Address1);
            exec.AddParameter("@addr2", data.Address2);

            exec.AddParameter("@tel1", data.Tel1);
            exec.AddParameter("@tel2", data.Tel2);
            exec.AddParameter("@tel3", data.Tel3);
            exec.AddParameter("@fax1", data.Fax1);
            exec.AddParameter("@fax2", data.Fax2);

            exec.AddParameter("@fax3", data.Fax3);
            exec.AddParameter("@url1", data.Url1);
            exec.AddParameter("@url2", data.Url2);
            exec.AddParameter("@mail1", data.Mail1);
            exec.AddParameter("@mail2", data.Mail2);

            // Times are written through the Formatted properties as strings, and RefDate takes
            // FormattedUpdateTime3.
            exec.AddParameter("@regdate", data.FormattedCreateTime);
            exec.AddParameter("@refdate", data.FormattedUpdateTime3);
            exec.AddParameter("@memo", data.Memo);
            exec.AddParameter("@metdate", data.FormattedContactTime);
            // Booleans become INTEGER 1 or 0: Star true stores 1, false stores 0, and Disabled is
            // stored the same way into Souko.
            exec.AddParameter("@star", data.Star ? 1 : 0);
            
            exec.AddParameter("@souko", data.Disabled ? 1 : 0);
            exec.AddParameter("@hv_front", data.FrontImageAngle);
            exec.AddParameter("@hv_back", data.BackImageAngle);
            exec.AddParameter("@ComYomiTab", data.CompanyNameTab);
            exec.AddParameter("@NameYomiTab", data.NameTab);

            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺データを更新する。
        /// </summary>
        public int Update(NameCardData data)
        {
            // Every column, RegDate included, is overwritten from data, and the row is picked by
            // data.NameCardId; an id with no row updates nothing.
            string sql = @"
UPDATE NameCards 
SET
  Company     = @company,
  CompanyYomi = @companyKana,
  Name        = @name,
  NameYomi    = @nameKana,
  Busyo       = @busyo,
  Katagaki    = @katagaki,
  ZipCode1    = @zipcode1,
  ZipCode2    = @zipcode2,
  Addr1       = @addr1,
  Addr2       = @addr2,
  Tel1        = @tel1,
  Tel2        = @tel2,
  Tel3        = @tel3,
  Fax1        = @fax1,
  Fax2        = @fax2,
  Fax3        = @fax3,
  URL1        = @url1,
  URL2        = @url2,
  Mail1       = @mail1,
  Mail2       = @mail2,
  RegDate     = @regdate,
  RefDate     = @refdate,
  Memo        = @memo,
  MetDate     = @metdate,
  Star        = @star,
  Souko       = @souko,
  HV_front    = @hv_front,
  HV_back     = @hv_back,
  ComYomiTab  = @ComYomiTab,
  NameYomiTab = @NameYomiTab
WHERE
  ROWID = @cardId;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@cardId", data.NameCardId);
            exec.AddParameter("@company", data.CompanyName);
            exec.AddParameter("@companyKana", data.CompanyNameKana);
            exec.AddParameter("@name", data.Name);
            exec.AddParameter("@nameKana", data.NameKana);
            exec.AddParameter("@busyo", data.Department);

            exec.AddParameter("@katagaki", data.Title);
            exec.AddParameter("@zipcode1", data.ZipCode1);
            exec.AddParameter("@zipcode2", data.ZipCode2);
            exec.AddParameter("@addr1", data.Address1);
            exec.AddParameter("@addr2", data.Address2);

            exec.AddParameter("@tel1", data.Tel1);
            exec.AddParameter("@tel2", data.Tel2);
            exec.AddParameter("@tel3", data.Tel3);
            exec.AddParameter("@fax1", data.Fax1);
            exec.AddParameter("@fax2", data.Fax2);

            exec.AddParameter("@fax3", data.Fax3);
            exec.AddParameter("@url1", data.Url1);
            exec.AddParameter("@url2", data.Url2);
            exec.AddParameter("@mail1", data.Mail1);
            exec.AddParameter("@mail2", data.Mail2);

            exec.AddParameter("@regdate", data.FormattedCreateTime);
            exec.AddParameter("@refdate", data.FormattedUpdateTime3);
            exec.AddParameter("@memo", data.Memo);
            exec.AddParameter("@metdate", data.FormattedContactTime);
            exec.AddParameter("@star", data.Star ? 1 : 0);
            exec.AddParameter("@souko", data.Disabled ? 1 : 0);
            exec.AddParameter("@hv_front", data.FrontImageAngle);
            exec.AddParameter("@hv_back", data.BackImageAngle);
            exec.AddParameter("@ComYomiTab", data.CompanyNameTab);
            exec.AddParameter("@NameYomiTab", data.NameTab);

            return exec.ExecuteNonQuery();
        }
                
        /// <summary>
        /// 最終接触日時を'####/##/## ##:##:##'にする
        /// </summary>
        public int ClearContactTime()
        {
            // No WHERE clause, so every card gets the placeholder, which is the same string
            // GetNewestRegDate returns for an empty table.
            string sql = @"
UPDATE NameCards 
SET
  MetDate     = '####/##/## ##:##:##'
;";
            var exec = new SqlExecutor(sql, connection);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 最終更新日時を'####/##/## ##:##:##'にする
        /// </summary>
        public int ClearUpdateTime()
        {
            // Like ClearContactTime, this changes every row, here in RefDate.
            string sql = @"
UPDATE NameCards 
SET
  RefDate     = '####/##/## ##:##:##'
;";
            var exec = new SqlExecutor(sql, connection);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺データを削除する。
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public int Delete(string cardId)
        {
            // Only the card row goes; its Bookmark links are removed by
            // Catseye3BookmarkDao.DeleteByNameCardId, and this method does not touch BkImage or
            // TeMemo.
            string sql = @"
DELETE FROM NameCards
WHERE
  ROWID = @id;
";
            var exec = new SqlExecutor(sql, connection);
            exec.AddParameter("@id", cardId);
            return exec.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺テーブルの件数を取得する。
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // ROWID is never NULL, so COUNT(ROWID) counts every row, and an empty table gives 0.
            string sql = @"
SELECT
  COUNT(ROWID)
FROM
  NameCards;
";
            var exec = new SqlExecutor(sql, connection);
            return exec.ExecuteScaler<int>();
        }

        /// <summary>
        /// 名刺テーブルの最新登録日を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetNewestRegDate()
        {
            // RegDate is TEXT, so DESC compares strings, which follows time order only when every
            // value has the same fixed-width layout; since '#' sorts below digits, placeholder
            // rows rank below real dates.
            string sql = @"
SELECT
  RegDate
FROM
  NameCards
ORDER BY
  RegDate DESC
LIMIT 1;
";
            var exec = new SqlExecutor(sql, connection);
            string value = exec.ExecuteScaler<string>();
            // An empty table gives no row, and the placeholder string is returned in place of a
            // date.
            if (value == null)
            {
                return "####/##/## ##:##:##";
            }

            return value;
        }

        /// <summary>
        /// 郵便番号が19文字以上のデータの件数を数える。
        /// </summary>
        /// <returns></returns>
        public int CountZipCodeLengthOver()
        {
            // length counts characters in TEXT values, and a card is counted once even if both
            // codes are too long; a NULL code has NULL length and is never counted.
            string sql = @"
SELECT
  COUNT(ROWID)
FROM
  NameCards
where
  length(ZipCode1) > 18
  or
  length(ZipCode2) > 18
";
            var exec = new SqlExecutor(sql, connection);
            return exec.ExecuteScaler<int>();
        }

        /// <summary>
        /// 郵便番号が19文字以上のデータを最大18字に変更する。
        /// </summary>
        public void UpdateForZipCodeLengthOver()
        {
            // substr is 1-based, so a 20-character ZipCode1 keeps characters 1 to 18; afterwards
            // CountZipCodeLengthOver returns 0 for this column.
            string sql = @"
UPDATE
  NameCards
SET
  ZipCode1 = substr(ZipCode1, 1, 18)
where
  length(ZipCode1) > 18
;
";
            var exec = new SqlExecutor(sql, connection);
            exec.ExecuteNonQuery();

            // ZipCode2 is shortened by a second statement, so a card with both codes too long is
            // changed by both.
            sql = @"
UPDATE
  NameCards
SET
  ZipCode2 = substr(ZipCode2, 1, 18)
where
  length(ZipCode2) > 18
;
";
            exec = new SqlExecutor(sql, connection);
            exec.ExecuteNonQuery();
        }
    }
}
