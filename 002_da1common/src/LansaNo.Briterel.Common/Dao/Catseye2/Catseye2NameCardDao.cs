using System.Data;

using LansaNo.Briterel.Common.Entity.Catseye2;


namespace LansaNo.Briterel.Common.Dao.Catseye2
{
    /// <summary>
    /// キャッツアイの名刺情報テーブル(NameCards)のデータアクセスクラスです。
    /// </summary>
    public class Catseye2NameCardDao : BaseCatseye2Dao
    {
        /// <summary>
        /// 全件取得中のクエリー
        /// </summary>
        private SqlExecutor fetch;

        public Catseye2NameCardDao(string path) : base(path)
        {
        }

        public Catseye2NameCardDao(IDbConnection connection) : base(connection)
        {
        }

        public override void CreateTable()
        {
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
  Memo TEXT,
  Star INTEGER,
  Souko INTEGER,
  BkMark INTEGER,
  HV_front INTEGER,
  HV_back INTEGER,
  MyCard INTEGER,
  Marker INTEGER,
  MyCardNo INTEGER
);
";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        public override void CreateIndex()
        {
            string sql = "";
            sql += "CREATE INDEX idx_mixselect ON NameCards (Souko, Star, Company, CompanyYomi);";
            sql += "CREATE INDEX idx_refdate   ON NameCards (RefDate);";
            sql += "CREATE INDEX idx_regdate   ON NameCards (RegDate);";
            SqlExecutor exe = new SqlExecutor(sql, Connection);
            exe.ExecuteNonQuery();
        }

        /// <summary>
        /// 読み込むカラムを登録します。
        /// </summary>
        /// <param name="exe">SQL実行クラス</param>
        private void AddReadColumns(SqlExecutor exe)
        {
            exe.AddReadColumn("ROWID", "MemoNumber");
            exe.AddReadColumn("Company", "CompanyName");
            exe.AddReadColumn("CompanyYomi", "CompanyNameKana");
            exe.AddReadColumn("Name", "Name");
            exe.AddReadColumn("NameYomi", "NameKana");
            exe.AddReadColumn("Busyo", "Department");
            exe.AddReadColumn("Katagaki", "Title");
            exe.AddReadColumn("ZipCode1", "PostalCode1");
            exe.AddReadColumn("ZipCode2", "PostalCode2");
            exe.AddReadColumn("Addr1", "Address1");
            exe.AddReadColumn("Addr2", "Address2");
            exe.AddReadColumn("Tel1", "Phone1");
            exe.AddReadColumn("Tel2", "Phone2");
            exe.AddReadColumn("Tel3", "Phone3");
            exe.AddReadColumn("Fax1", "Fax1");
            exe.AddReadColumn("Fax2", "Fax2");
            exe.AddReadColumn("Fax3", "Fax3");
            exe.AddReadColumn("URL1", "Url1");
            exe.AddReadColumn("URL2", "Url2");
            exe.AddReadColumn("Mail1", "Mail1");
            exe.AddReadColumn("Mail2", "Mail2");
            exe.AddReadColumn("RegDate", "BookingDateString");
            exe.AddReadColumn("RefDate", "ViewHistoryDateString");
            exe.AddReadColumn("Memo", "Memo");
            exe.AddReadColumn("Star", "StarMark");
            exe.AddReadColumn("Souko", "WarehouseMark");
            exe.AddReadColumn("BkMark", "BackImageMark");
            exe.AddReadColumn("HV_front", "FrontImageAngle");
            exe.AddReadColumn("HV_back", "BackImageAngle");
            exe.AddReadColumn("MyCard", "MyCardMark");
            exe.AddReadColumn("Marker", "MarkerMark");
            exe.AddReadColumn("MyCardNo", "MyCardDisplayNumber");
        }

        /// <summary>
        /// 指定したメモ番号の名刺情報を返します。
        /// </summary>
        /// <param name="memoNumber">メモ番号(ROWID)</param>
        public Catseye2NameCardData GetData(int memoNumber)
        {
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
  Memo,
  Star,
  Souko,
  BkMark,
  HV_front,
  HV_back,
  MyCard,
  Marker,
  MyCardNo
FROM
  NameCards
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@ROWID", memoNumber);
            AddReadColumns(exe);

            return exe.ExecuteReadOne<Catseye2NameCardData>();
        }

        /// <summary>
        /// 名刺情報の全件取得クエリーを開きます。
        /// </summary>
        public void OpenQuery()
        {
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
  Memo,
  Star,
  Souko,
  BkMark,
  HV_front,
  HV_back,
  MyCard,
  Marker,
  MyCardNo
FROM
  NameCards
ORDER BY
  ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            AddReadColumns(exe);
            exe.OpenQuery();
            this.fetch = exe;
        }

        /// <summary>
        /// 名刺情報の全件取得クエリーを閉じます。
        /// </summary>
        public void CloseQuery()
        {
            if (this.fetch != null)
            {
                this.fetch.CloseQuery();
                this.fetch = null;
            }
        }

        /// <summary>
        /// 次の1件を返します（終端の場合はnull）。
        /// </summary>
        public Catseye2NameCardData Next()
        {
            return this.fetch.Next<Catseye2NameCardData>();
        }

        public int Insert(Catseye2NameCardData data)
        {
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
    Memo,
    Star,
    Souko,
    BkMark,
    HV_front,
    HV_back,
    MyCard,
    Marker,
    MyCardNo
)
VALUES (
    @Company,
    @CompanyYomi,
    @Name,
    @NameYomi,
    @Busyo,
    @Katagaki,
    @ZipCode1,
    @ZipCode2,
    @Addr1,
    @Addr2,
    @Tel1,
    @Tel2,
    @Tel3,
    @Fax1,
    @Fax2,
    @Fax3,
    @URL1,
    @URL2,
    @Mail1,
    @Mail2,
    @RegDate,
    @RefDate,
    @Memo,
    @Star,
    @Souko,
    @BkMark,
    @HV_front,
    @HV_back,
    @MyCard,
    @Marker,
    @MyCardNo
);
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@Company", data.CompanyName);
            exe.AddParameter("@CompanyYomi", data.CompanyNameKana);
            exe.AddParameter("@Name", data.Name);
            exe.AddParameter("@NameYomi", data.NameKana);
            exe.AddParameter("@Busyo", data.Department);
            exe.AddParameter("@Katagaki", data.Title);
            exe.AddParameter("@ZipCode1", data.PostalCode1);
            exe.AddParameter("@ZipCode2", data.PostalCode2);
            exe.AddParameter("@Addr1", data.Address1);
            exe.AddParameter("@Addr2", data.Address2);
            exe.AddParameter("@Tel1", data.Phone1);
            exe.AddParameter("@Tel2", data.Phone2);
            exe.AddParameter("@Tel3", data.Phone3);
            exe.AddParameter("@Fax1", data.Fax1);
            exe.AddParameter("@Fax2", data.Fax2);
            exe.AddParameter("@Fax3", data.Fax3);
            exe.AddParameter("@URL1", data.Url1);
            exe.AddParameter("@URL2", data.Url2);
            exe.AddParameter("@Mail1", data.Mail1);
            exe.AddParameter("@Mail2", data.Mail2);
            exe.AddParameter("@RegDate", data.BookingDateDbString);
            exe.AddParameter("@RefDate", data.ViewHistoryDateDbString);
            exe.AddParameter("@Memo", data.Memo);
            exe.AddParameter("@Star", data.StarMark);
            exe.AddParameter("@Souko", data.WarehouseMark);
            exe.AddParameter("@BkMark", data.BackImageMark);
            exe.AddParameter("@HV_front", data.FrontImageAngle);
            exe.AddParameter("@HV_back", data.BackImageAngle);
            exe.AddParameter("@MyCard", data.MyCardMark);
            exe.AddParameter("@Marker", data.MarkerMark);
            exe.AddParameter("@MyCardNo", data.MyCardDisplayNumber);

            return exe.ExecuteNonQuery();
        }

        public int Update(Catseye2NameCardData data)
        {
            string sql = @"
UPDATE NameCards SET
  Company = @Company,
  CompanyYomi = @CompanyYomi,
  Name = @Name,
  NameYomi = @NameYomi,
  Busyo = @Busyo,
  Katagaki = @Katagaki,
  ZipCode1 = @ZipCode1,
  ZipCode2 = @ZipCode2,
  Addr1 = @Addr1,
  Addr2 = @Addr2,
  Tel1 = @Tel1,
  Tel2 = @Tel2,
  Tel3 = @Tel3,
  Fax1 = @Fax1,
  Fax2 = @Fax2,
  Fax3 = @Fax3,
  URL1 = @URL1,
  URL2 = @URL2,
  Mail1 = @Mail1,
  Mail2 = @Mail2,
  RegDate = @RegDate,
  RefDate = @RefDate,
  Memo = @Memo,
  Star = @Star,
  Souko = @Souko,
  BkMark = @BkMark,
  HV_front = @HV_front,
  HV_back = @HV_back,
  MyCard = @MyCard,
  Marker = @Marker,
  MyCardNo = @MyCardNo
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@Company", data.CompanyName);
            exe.AddParameter("@CompanyYomi", data.CompanyNameKana);
            exe.AddParameter("@Name", data.Name);
            exe.AddParameter("@NameYomi", data.NameKana);
            exe.AddParameter("@Busyo", data.Department);
            exe.AddParameter("@Katagaki", data.Title);
            exe.AddParameter("@ZipCode1", data.PostalCode1);
            exe.AddParameter("@ZipCode2", data.PostalCode2);
            exe.AddParameter("@Addr1", data.Address1);
            exe.AddParameter("@Addr2", data.Address2);
            exe.AddParameter("@Tel1", data.Phone1);
            exe.AddParameter("@Tel2", data.Phone2);
            exe.AddParameter("@Tel3", data.Phone3);
            exe.AddParameter("@Fax1", data.Fax1);
            exe.AddParameter("@Fax2", data.Fax2);
            exe.AddParameter("@Fax3", data.Fax3);
            exe.AddParameter("@URL1", data.Url1);
            exe.AddParameter("@URL2", data.Url2);
            exe.AddParameter("@Mail1", data.Mail1);
            exe.AddParameter("@Mail2", data.Mail2);
            exe.AddParameter("@RegDate", data.BookingDateDbString);
            exe.AddParameter("@RefDate", data.ViewHistoryDateDbString);
            exe.AddParameter("@Memo", data.Memo);
            exe.AddParameter("@Star", data.StarMark);
            exe.AddParameter("@Souko", data.WarehouseMark);
            exe.AddParameter("@BkMark", data.BackImageMark);
            exe.AddParameter("@HV_front", data.FrontImageAngle);
            exe.AddParameter("@HV_back", data.BackImageAngle);
            exe.AddParameter("@MyCard", data.MyCardMark);
            exe.AddParameter("@Marker", data.MarkerMark);
            exe.AddParameter("@MyCardNo", data.MyCardDisplayNumber);
            exe.AddParameter("@ROWID", data.MemoNumber);

            return exe.ExecuteNonQuery();
        }

        /// <summary>
        /// マイ名刺の送信対象を更新します。
        /// </summary>
        /// <param name="nameCardId">名刺ID(ROWID)</param>
        /// <param name="sendTarget">送信対象</param>
        public int UpdateSendTarget(string nameCardId, bool sendTarget)
        {
            string sql = @"
UPDATE NameCards SET
  Marker = @Marker
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@Marker", sendTarget ? 1 : 0);
            exe.AddParameter("@ROWID", nameCardId);

            return exe.ExecuteNonQuery();
        }

        public int Delete(int memoNumber)
        {
            string sql = @"
DELETE FROM NameCards
WHERE
  ROWID = @ROWID;
";
            SqlExecutor exe = new SqlExecutor(sql, connection);
            exe.AddParameter("@ROWID", memoNumber);

            return exe.ExecuteNonQuery();
        }

        public int GetCount()
        {
            string sql = "SELECT COUNT(ROWID) FROM NameCards;";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteScaler<int>();
        }

        public int GetMyCardCount()
        {
            string sql = "SELECT COUNT(ROWID) FROM NameCards WHERE MyCard = 1;";
            SqlExecutor exe = new SqlExecutor(sql, connection);

            return exe.ExecuteScaler<int>();
        }
    }
}
