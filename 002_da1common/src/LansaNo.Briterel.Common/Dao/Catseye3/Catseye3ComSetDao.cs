/*
 * Manages the ComSet table through SqlExecutor: CreateTable defines its columns, Insert writes one
 * row from a Catseye3ComSetData, GetSerialPasswardData reads back the PwCheck and Password pair,
 * and UpdatePassword overwrites that pair. The table has no key and no constraint that limits it
 * to one row. The read and update methods behave as though it holds one row: the update touches
 * every row, and the read takes whichever row the database returns first. Each method builds its
 * own SqlExecutor on the connection held by BaseCatseye3Dao, which is opened from a file path or
 * taken from the caller's IDbConnection. On a fresh database CreateTable has to run before any of
 * the other methods.
 */
using LansaNo.Briterel.Common.Entity.Catseye3;
using System.Data;

namespace LansaNo.Briterel.Common.Dao.Catseye3 {
    /// <summary>
    /// 複合度名刺３ 本体固有情報 DAO
    /// </summary>
    public class Catseye3ComSetDao : BaseCatseye3Dao {

        /// <summary>
        /// ファイルパスを指定するコンストラクタ
        /// </summary>
        /// <param name="path"></param>
        public Catseye3ComSetDao(string path) : base(path) { }

        /// <summary>
        /// コネクションを指定するコンストラクタ
        /// </summary>
        /// <param name="connection"></param>
        public Catseye3ComSetDao(IDbConnection connection) : base(connection) { }

        /// <summary>
        /// 複合度名刺３ 本体固有情報テーブルの作成
        /// </summary>
        public override void CreateTable() {
            // This is a plain CREATE TABLE without IF NOT EXISTS, so it fails when ComSet already
            // exists. No primary key or default is declared, so any column left out of an INSERT
            // is stored as NULL. Password and kw_kw are the only TEXT columns, EngWidthFull has no
            // declared type, and every other column is INTEGER.
            string sql = @"
CREATE TABLE ComSet ( 
    Ocr_Name INTEGER, 
    Ocr_Company INTEGER, 
    Ocr_Busyo INTEGER, 
    Ocr_Katagaki INTEGER, 
    Ocr_Tel INTEGER, 
    Ocr_Fax INTEGER, 
    Ocr_URL INTEGER, 
    Ocr_Mail INTEGER, 
    Ocr_ZipCode INTEGER, 
    Ocr_Addr INTEGER, 
    Ocr_Lang INTEGER, 
    OcrDis_Kabusiki INTEGER, 
    OcrDis_Yuugen INTEGER, 
    OcrDis_Goumei INTEGER, 
    OcrDis_Gousi INTEGER, 
    OcrDis_NPO INTEGER, 
    OcrDis_Syadan INTEGER, 
    OcrDis_Zaidan INTEGER, 
    OcrDis_Iryou INTEGER, 
    OcrDis_Gakkou INTEGER, 
    OcrDis_Kumiai INTEGER, 
    OcrDis_Hukusi INTEGER, 
    OcrDis_Syuukyou INTEGER, 
    OcrDis_KabusikiYomi INTEGER, 
    OcrDis_YuugenYomi INTEGER, 
    OcrDis_GoumeiYomi INTEGER, 
    OcrDis_GousiYomi INTEGER, 
    OcrDis_NPOYomi INTEGER, 
    OcrDis_SyadanYomi INTEGER, 
    OcrDis_ZaidanYomi INTEGER, 
    OcrDis_IryouYomi INTEGER, 
    OcrDis_GakkouYomi INTEGER, 
    OcrDis_KumiaiYomi INTEGER, 
    OcrDis_HukusiYomi INTEGER, 
    OcrDis_SyuukyouYomi INTEGER, 
    FocusOnStar INTEGER, 
    SoukoCardDisp INTEGER, 
    PwCheck INTEGER, 
    Password TEXT, 
    LCD_Level INTEGER, 
    LCD_Timer INTEGER, 
    PowerOffTimer INTEGER, 
    KeySoundOn INTEGER, 
    CamSoundOn INTEGER, 
    QR_Name INTEGER, 
    QR_Company INTEGER, 
    QR_Tel INTEGER, 
    QR_Fax INTEGER, 
    QR_Email INTEGER, 
    QR_Url INTEGER, 
    QR_Zip INTEGER, 
    QR_Address INTEGER, 
    QR_Memo INTEGER, 
    QR_model INTEGER, 
    QR_model_disp INTEGER, 
    Co_DispOrder INTEGER, 
    Srch_DispOrder INTEGER, 
    Mylist_DispOrder INTEGER, 
    engtab_open INTEGER, 
    kw_all INTEGER, 
    kw_name INTEGER, 
    kw_nameyomi INTEGER, 
    kw_co INTEGER, 
    kw_coyomi INTEGER, 
    kw_busyo INTEGER, 
    kw_katagaki INTEGER, 
    kw_zip INTEGER, 
    kw_addr INTEGER, 
    kw_tel INTEGER, 
    kw_fax INTEGER, 
    kw_url INTEGER, 
    kw_mail INTEGER, 
    kw_memo INTEGER, 
    kw_kw TEXT, 
    cam_lt_x INTEGER, 
    cam_lt_y INTEGER, 
    cam_rt_x INTEGER, 
    cam_rt_y INTEGER, 
    cam_lb_x INTEGER, 
    cam_lb_y INTEGER, 
    cam_rb_x INTEGER, 
    cam_rb_y INTEGER, 
    cam_w INTEGER, 
    cam_h INTEGER, 
    cam_range INTEGER, 
    dc_name INTEGER, 
    dc_nameyomi INTEGER, 
    dc_co INTEGER, 
    dc_coyomi INTEGER, 
    dc_busyo INTEGER, 
    dc_katagaki INTEGER, 
    dc_zip INTEGER, 
    dc_addr INTEGER, 
    dc_tel INTEGER, 
    dc_fax INTEGER, 
    dc_url INTEGER, 
    dc_mail INTEGER, 
    EngWidthFull 
);";
            // The DDL has no placeholders, so it runs on Connection without any AddParameter
            // calls.
            SqlExecutor exec = new SqlExecutor(sql, Connection);
            exec.ExecuteNonQuery();
        }
        /// <summary>
        /// インデックスの作成
        /// </summary>
        public override void CreateIndex() {
        }

        /// <summary>
        /// シリアル パスワード データの取得
        /// </summary>
        /// <returns></returns>
        public Catseye3SerialPasswordData GetSerialPasswardData() {
            #region SQL文
            // There is no ORDER BY, so with several rows the one returned is whichever the
            // database yields first. After UpdatePassword, and before any further Insert, every
            // row holds the same pair, so the choice of row does not change the result.
            string sql =
@"
SELECT
  PwCheck,
  Password
FROM
  ComSet
LIMIT
  1;
";
            #endregion
            // This method reaches the connection through the connection member, while the other
            // methods go through the Connection property.
            SqlExecutor exec = new SqlExecutor(sql, this.connection);
            // The second argument differs from the column name here: the PwCheck value is read
            // under the name PasswordMark, while Password keeps its own name.
            exec.AddReadColumn("PwCheck", "PasswordMark");
            exec.AddReadColumn("Password", "Password");
            // Builds a single Catseye3SerialPasswordData from the one row the LIMIT allows.
            return exec.ExecuteReadOne<Catseye3SerialPasswordData>();
        }

        /// <summary>
        /// 値を挿入
        /// </summary>
        /// <param name="data"></param>
        public void Insert(Catseye3ComSetData data) {
            #region SQL文
            // The column list leaves out the twelve OcrDis_...Yomi columns that CreateTable
            // defines, so each inserted row stores NULL in them. Every other column gets a
            // matching @ placeholder with the same name.
            string sql =
@"
INSERT INTO ComSet
(
    Ocr_Name,
    Ocr_Company,
    Ocr_Busyo,
    Ocr_Katagaki,
    Ocr_Tel,
    Ocr_Fax,
    Ocr_URL,
    Ocr_Mail,
    Ocr_ZipCode,
    Ocr_Addr,
    Ocr_Lang,
    OcrDis_Kabusiki,
    OcrDis_Yuugen,
    OcrDis_Goumei,
    OcrDis_Gousi,
    OcrDis_NPO,
    OcrDis_Syadan,
    OcrDis_Zaidan,
    OcrDis_Iryou,
    OcrDis_Gakkou,
    OcrDis_Kumiai,
    OcrDis_Hukusi,
    OcrDis_Syuukyou,
    FocusOnStar,
    SoukoCardDisp,
    PwCheck,
    Password,
    LCD_Level,
    LCD_Timer,
    PowerOffTimer,
    KeySoundOn,
    CamSoundOn,
    QR_Name,
    QR_Company,
    QR_Tel,
    QR_Fax,
    QR_Email,
    QR_Url,
    QR_Zip,
    QR_Address,
    QR_Memo,
    QR_model,
    QR_model_disp,
    Co_DispOrder,
    Srch_DispOrder,
    Mylist_DispOrder,
    engtab_open,
    kw_all,
    kw_name,
    kw_nameyomi,
    kw_co,
    kw_coyomi,
    kw_busyo,
    kw_katagaki,
    kw_zip,
    kw_addr,
    kw_tel,
    kw_fax,
    kw_url,
    kw_mail,
    kw_memo,
    kw_kw,
    cam_lt_x,
    cam_lt_y,
    cam_rt_x,
    cam_rt_y,
    cam_lb_x,
    cam_lb_y,
    cam_rb_x,
    cam_rb_y,
    cam_w,
    cam_h,
    cam_range,
    dc_name,
    dc_nameyomi,
    dc_co,
    dc_coyomi,
    dc_busyo,
    dc_katagaki,
    dc_zip,
    dc_addr,
    dc_tel,
    dc_fax,
    dc_url,
    dc_mail,
    EngWidthFull
)
values
(
    @Ocr_Name,
    @Ocr_Company,
    @Ocr_Busyo,
    @Ocr_Katagaki,
    @Ocr_Tel,
    @Ocr_Fax,
    @Ocr_URL,
    @Ocr_Mail,
    @Ocr_ZipCode,
    @Ocr_Addr,
    @Ocr_Lang,
    @OcrDis_Kabusiki,
    @OcrDis_Yuugen,
    @OcrDis_Goumei,
    @OcrDis_Gousi,
    @OcrDis_NPO,
    @OcrDis_Syadan,
    @OcrDis_Zaidan,
    @OcrDis_Iryou,
    @OcrDis_Gakkou,
    @OcrDis_Kumiai,
    @OcrDis_Hukusi,
    @OcrDis_Syuukyou,
    @FocusOnStar,
    @SoukoCardDisp,
    @PwCheck,
    @Password,
    @LCD_Level,
    @LCD_Timer,
    @PowerOffTimer,
    @KeySoundOn,
    @CamSoundOn,
    @QR_Name,
    @QR_Company,
    @QR_Tel,
    @QR_Fax,
    @QR_Email,
    @QR_Url,
    @QR_Zip,
    @QR_Address,
    @QR_Memo,
    @QR_model,
    @QR_model_disp,
    @Co_DispOrder,
    @Srch_DispOrder,
    @Mylist_DispOrder,
    @engtab_open,
    @kw_all,
    @kw_name,
    @kw_nameyomi,
    @kw_co,
    @kw_coyomi,
    @kw_busyo,
    @kw_katagaki,
    @kw_zip,
    @kw_addr,
    @kw_tel,
    @kw_fax,
    @kw_url,
    @kw_mail,
    @kw_memo,
    @kw_kw,
    @cam_lt_x,
    @cam_lt_y,
    @cam_rt_x,
    @cam_rt_y,
    @cam_lb_x,
    @cam_lb_y,
    @cam_rb_x,
    @cam_rb_y,
    @cam_w,
    @cam_h,
    @cam_range,
    @dc_name,
    @dc_nameyomi,
    @dc_co,
    @dc_coyomi,
    @dc_busyo,
    @dc_katagaki,
    @dc_zip,
    @dc_addr,
    @dc_tel,
    @dc_fax,
    @dc_url,
    @dc_mail,
    @EngWidthFull
);
";
            #endregion
            // Every @name in the VALUES list needs an AddParameter call with exactly the same
            // spelling, including underscores and case. That shared name is what ties each value
            // to its slot in the statement.
            SqlExecutor exec = new SqlExecutor(sql, Connection);
            exec.AddParameter("@Ocr_Name", data.OcrName);
            exec.AddParameter("@Ocr_Company", data.OcrCompany);
            exec.AddParameter("@Ocr_Busyo", data.OcrBusyo);
            exec.AddParameter("@Ocr_Katagaki", data.OcrKatagaki);
            exec.AddParameter("@Ocr_Tel", data.OcrTel);
            exec.AddParameter("@Ocr_Fax", data.OcrFax);
            exec.AddParameter("@Ocr_URL", data.OcrUrl);
            exec.AddParameter("@Ocr_Mail", data.OcrMail);
            exec.AddParameter("@Ocr_ZipCode", data.OcrZipCode);
            exec.AddParameter("@Ocr_Addr", data.OcrAddr);
            // The Ocr_Lang column is filled from the OcrEnglish property. This is the only pair in
            // the list whose column and property names do not correspond.
            exec.AddParameter("@Ocr_Lang", data.OcrEnglish);
            exec.AddParameter("@OcrDis_Kabusiki", data.OcrDisKabusiki);
            exec.AddParameter("@OcrDis_Yuugen", data.OcrDisYuugen);
            exec.AddParameter("@OcrDis_Goumei", data.OcrDisGoumei);
            exec.AddParameter("@OcrDis_Gousi", data.OcrDisGousi);
            exec.AddParameter("@OcrDis_NPO", data.OcrDisNpo);
            exec.AddParameter("@OcrDis_Syadan", data.OcrDisSyadan);
            exec.AddParameter("@OcrDis_Zaidan", data.OcrDisZaidan);
            exec.AddParameter("@OcrDis_Iryou", data.OcrDisIryou);
            exec.AddParameter("@OcrDis_Gakkou", data.OcrDisGakkou);
            exec.AddParameter("@OcrDis_Kumiai", data.OcrDisKumiai);
            exec.AddParameter("@OcrDis_Hukusi", data.OcrDisHukusi);
            exec.AddParameter("@OcrDis_Syuukyou", data.OcrDisSyuukyou);
            exec.AddParameter("@FocusOnStar", data.FocusOnStar);
            exec.AddParameter("@SoukoCardDisp", data.SoukoCardDisp);
            // This PwCheck and Password pair is the same one that UpdatePassword later overwrites
            // and GetSerialPasswardData reads back.
            exec.AddParameter("@PwCheck", data.PwCheck);
            exec.AddParameter("@Password", data.Password);
            exec.AddParameter("@LCD_Level", data.LcdLevel);
            exec.AddParameter("@LCD_Timer", data.LcdTimer);
            exec.AddParameter("@PowerOffTimer", data.PowerOffTimer);
            exec.AddParameter("@KeySoundOn", data.KeySoundOn);
            exec.AddParameter("@CamSoundOn", data.CamSoundOn);
            exec.AddParameter("@QR_Name", data.QrName);
            exec.AddParameter("@QR_Company", data.QrCompany);
            exec.AddParameter("@QR_Tel", data.QrTel);
            exec.AddParameter("@QR_Fax", data.QrFax);
            exec.AddParameter("@QR_Email", data.QrEmail);
            exec.AddParameter("@QR_Url", data.QrUrl);
            exec.AddParameter("@QR_Zip", data.QrZip);
            exec.AddParameter("@QR_Address", data.QrAddress);
            exec.AddParameter("@QR_Memo", data.QrMemo);
            exec.AddParameter("@QR_model", data.QrModel);
            exec.AddParameter("@QR_model_disp", data.QrModelDisp);
            exec.AddParameter("@Co_DispOrder", data.CoDispOrder);
            exec.AddParameter("@Srch_DispOrder", data.SrchDispOrder);
            exec.AddParameter("@Mylist_DispOrder", data.MylistDispOrder);
            exec.AddParameter("@engtab_open", data.EngtabOpen);
            exec.AddParameter("@kw_all", data.KwAll);
            exec.AddParameter("@kw_name", data.KwName);
            exec.AddParameter("@kw_nameyomi", data.KwNameyomi);
            exec.AddParameter("@kw_co", data.KwCo);
            exec.AddParameter("@kw_coyomi", data.KwCoyomi);
            exec.AddParameter("@kw_busyo", data.KwBusyo);
            exec.AddParameter("@kw_katagaki", data.KwKatagaki);
            exec.AddParameter("@kw_zip", data.KwZip);
            exec.AddParameter("@kw_addr", data.KwAddr);
            exec.AddParameter("@kw_tel", data.KwTel);
            exec.AddParameter("@kw_fax", data.KwFax);
            exec.AddParameter("@kw_url", data.KwUrl);
            exec.AddParameter("@kw_mail", data.KwMail);
            exec.AddParameter("@kw_memo", data.KwMemo);
            // kw_kw is bound to a TEXT column, unlike the kw_ values around it, which all go into
            // INTEGER columns.
            exec.AddParameter("@kw_kw", data.KwKw);
            // The cam_ values come in pairs, x then y, for lt, rt, lb and rb in that order. They
            // are followed by cam_w, cam_h and cam_range.
            exec.AddParameter("@cam_lt_x", data.CamLtX);
            exec.AddParameter("@cam_lt_y", data.CamLtY);
            exec.AddParameter("@cam_rt_x", data.CamRtX);
            exec.AddParameter("@cam_rt_y", data.CamRtY);
            exec.AddParameter("@cam_lb_x", data.CamLbX);
            exec.AddParameter("@cam_lb_y", data.CamLbY);
            exec.AddParameter("@cam_rb_x", data.CamRbX);
            exec.AddParameter("@cam_rb_y", data.CamRbY);
            exec.AddParameter("@cam_w", data.CamW);
            exec.AddParameter("@cam_h", data.CamH);
            exec.AddParameter("@cam_range", data.CamRange);
            exec.AddParameter("@dc_name", data.DcName);
            exec.AddParameter("@dc_nameyomi", data.DcNameyomi);
            exec.AddParameter("@dc_co", data.DcCo);
            exec.AddParameter("@dc_coyomi", data.DcCoyomi);
            exec.AddParameter("@dc_busyo", data.DcBusyo);
            exec.AddParameter("@dc_katagaki", data.DcKatagaki);
            exec.AddParameter("@dc_zip", data.DcZip);
            exec.AddParameter("@dc_addr", data.DcAddr);
            exec.AddParameter("@dc_tel", data.DcTel);
            exec.AddParameter("@dc_fax", data.DcFax);
            exec.AddParameter("@dc_url", data.DcUrl);
            exec.AddParameter("@dc_mail", data.DcMail);
            exec.AddParameter("@EngWidthFull", data.EngWidthFull);
            // Nothing checks for an existing row, so each call adds one more row to ComSet rather
            // than replacing the previous one.
            exec.ExecuteNonQuery();
        }

        /// <summary>
        /// パスワードを更新
        /// </summary>
        /// <param name="pwCheck"></param>
        /// <param name="password"></param>
        public void UpdatePassword(int pwCheck, string password) {
            // There is no WHERE clause, so every row in ComSet receives this PwCheck and Password.
            // For example, after two Insert calls both rows change. This keeps the single-row read
            // in GetSerialPasswardData consistent whichever row it happens to return.
            string sql =
@"
UPDATE
    ComSet
SET
    PwCheck = @PwCheck,
    Password = @Password
;
";
            // pwCheck is bound as an int into an INTEGER column and password as a string into a
            // TEXT column. All other columns of the row keep their current values.
            SqlExecutor exec = new SqlExecutor(sql, Connection);
            exec.AddParameter("@PwCheck", pwCheck);
            exec.AddParameter("@Password", password);
            // The statement runs once and rewrites the pair in place; it adds no rows, so the row
            // count set by earlier Insert calls stays the same.
            exec.ExecuteNonQuery();
        }

    }
}
