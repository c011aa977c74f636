/*
 * Holds one full set of settings as integer fields plus two strings, with defaults assigned in the
 * constructor. Each property passes straight through to its backing field, with no validation, no
 * conversion and no link to any other property, so the value written is the value read back. The
 * fields fall into families by prefix (Ocr, OcrDis, Qr, Kw, Dc, Cam, Lcd and the DispOrder group),
 * and the constructor gives each family its own default pattern. A new instance therefore needs no
 * further calls before use.
 */
namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// Extends BaseData but neither calls nor overrides any of its members; all of the settings
    /// state lives in the private fields below.
    /// </summary>
    public class Catseye2ComSetData : BaseData
    {
        /// <summary>
        /// OcrName through OcrAddr all start at 1 in the constructor, but OcrEnglish, declared
        /// after them, starts at 3, so code reading this family cannot assume that only 0 and 1
        /// occur.
        /// </summary>
        private int ocrName;
        public int OcrName
        {
            get { return ocrName; }
            set { ocrName = value; }
        }
        private int ocrCompany;
        public int OcrCompany
        {
            get { return ocrCompany; }
            set { ocrCompany = value; }
        }
        private int ocrBusyo;
        public int OcrBusyo
        {
            get { return ocrBusyo; }
            set { ocrBusyo = value; }
        }
        private int ocrKatagaki;
        public int OcrKatagaki
        {
            get { return ocrKatagaki; }
            set { ocrKatagaki = value; }
        }
        private int ocrTel;
        public int OcrTel
        {
            get { return ocrTel; }
            set { ocrTel = value; }
        }
        private int ocrFax;
        public int OcrFax
        {
            get { return ocrFax; }
            set { ocrFax = value; }
        }
        private int ocrUrl;
        public int OcrUrl
        {
            get { return ocrUrl; }
            set { ocrUrl = value; }
        }
        private int ocrMail;
        public int OcrMail
        {
            get { return ocrMail; }
            set { ocrMail = value; }
        }
        private int ocrZipCode;
        public int OcrZipCode
        {
            get { return ocrZipCode; }
            set { ocrZipCode = value; }
        }
        private int ocrAddr;
        public int OcrAddr
        {
            get { return ocrAddr; }
            set { ocrAddr = value; }
        }
        private int ocrEnglish;
        public int OcrEnglish
        {
            get { return ocrEnglish; }
            set { ocrEnglish = value; }
        }
        /// <summary>
        /// The twelve OcrDis fields, OcrDisKabusiki through OcrDisSyuukyou, are independent of the
        /// Ocr fields above and of one another; each defaults to 1, and changing one never alters
        /// another.
        /// </summary>
        private int ocrDisKabusiki;
        public int OcrDisKabusiki
        {
            get { return ocrDisKabusiki; }
            set { ocrDisKabusiki = value; }
        }
        private int ocrDisYuugen;
        public int OcrDisYuugen
        {
            get { return ocrDisYuugen; }
            set { ocrDisYuugen = value; }
        }
        private int ocrDisGoumei;
        public int OcrDisGoumei
        {
            get { return ocrDisGoumei; }
            set { ocrDisGoumei = value; }
        }
        private int ocrDisGousi;
        public int OcrDisGousi
        {
            get { return ocrDisGousi; }
            set { ocrDisGousi = value; }
        }
        private int ocrDisNpo;
        public int OcrDisNpo
        {
            get { return ocrDisNpo; }
            set { ocrDisNpo = value; }
        }
        private int ocrDisSyadan;
        public int OcrDisSyadan
        {
            get { return ocrDisSyadan; }
            set { ocrDisSyadan = value; }
        }
        private int ocrDisZaidan;
        public int OcrDisZaidan
        {
            get { return ocrDisZaidan; }
            set { ocrDisZaidan = value; }
        }
        private int ocrDisIryou;
        public int OcrDisIryou
        {
            get { return ocrDisIryou; }
            set { ocrDisIryou = value; }
        }
        private int ocrDisGakkou;
        public int OcrDisGakkou
        {
            get { return ocrDisGakkou; }
            set { ocrDisGakkou = value; }
        }
        private int ocrDisKumiai;
        public int OcrDisKumiai
        {
            get { return ocrDisKumiai; }
            set { ocrDisKumiai = value; }
        }
        private int ocrDisHukusi;
        public int OcrDisHukusi
        {
            get { return ocrDisHukusi; }
            set { ocrDisHukusi = value; }
        }
        private int ocrDisSyuukyou;
        public int OcrDisSyuukyou
        {
            get { return ocrDisSyuukyou; }
            set { ocrDisSyuukyou = value; }
        }
        /// <summary>
        /// FocusOnStar and SoukoCardDisp both default to 0, unlike the Ocr and OcrDis fields above,
        /// which start at 1 or 3.
        /// </summary>
        private int focusOnStar;
        public int FocusOnStar
        {
            get { return focusOnStar; }
            set { focusOnStar = value; }
        }
        private int soukoCardDisp;
        public int SoukoCardDisp
        {
            get { return soukoCardDisp; }
            set { soukoCardDisp = value; }
        }
        /// <summary>
        /// PwCheck and Password are separate fields: setting PwCheck does not check, clear or
        /// require a Password, and setting Password does not change PwCheck, so callers must keep
        /// the two in step themselves.
        /// </summary>
        private int pwCheck;
        public int PwCheck
        {
            get { return pwCheck; }
            set { pwCheck = value; }
        }
        /// <summary>
        /// Password is returned exactly as assigned, with no trimming or conversion, and the setter
        /// also accepts null.
        /// </summary>
        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// LcdLevel, LcdTimer and PowerOffTimer start at 3, 1 and 3; no setter bounds them, so a
        /// negative or very large value is stored as given.
        /// </summary>
        private int lcdLevel;
        public int LcdLevel
        {
            get { return lcdLevel; }
            set { lcdLevel = value; }
        }
        private int lcdTimer;
        public int LcdTimer
        {
            get { return lcdTimer; }
            set { lcdTimer = value; }
        }
        private int powerOffTimer;
        public int PowerOffTimer
        {
            get { return powerOffTimer; }
            set { powerOffTimer = value; }
        }
        /// <summary>
        /// KeySoundOn and CamSoundOn are separate settings with defaults of 1 and 3, and neither
        /// setter touches the other.
        /// </summary>
        private int keySoundOn;
        public int KeySoundOn
        {
            get { return keySoundOn; }
            set { keySoundOn = value; }
        }
        private int camSoundOn;
        public int CamSoundOn
        {
            get { return camSoundOn; }
            set { camSoundOn = value; }
        }
        /// <summary>
        /// 名刺情報1列目位置
        /// 早見表
        ///   L   R
        /// 0  15  30  45
        /// 1  05  20  35
        /// 2  10  25  40
        /// </summary>
        private int qrName;
        /// <summary>
        /// 名刺情報1列目位置
        /// </summary>
        public int QrName
        {
            // The Qr getters and setters, like every other accessor here, do not check the value
            // against the table in the field's summary; any int is stored.
            get { return qrName; }
            set { qrName = value; }
        }
        /// <summary>
        /// 名刺情報1列目位置
        /// </summary>
        private int qrCompany;
        /// <summary>
        /// 名刺情報1列目位置
        /// </summary>
        public int QrCompany
        {
            get { return qrCompany; }
            set { qrCompany = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrTel;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrTel
        {
            get { return qrTel; }
            set { qrTel = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrFax;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrFax
        {
            get { return qrFax; }
            set { qrFax = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrEmail;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrEmail
        {
            get { return qrEmail; }
            set { qrEmail = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrUrl;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrUrl
        {
            get { return qrUrl; }
            set { qrUrl = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrZip;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrZip
        {
            get { return qrZip; }
            set { qrZip = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrAddress;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrAddress
        {
            get { return qrAddress; }
            set { qrAddress = value; }
        }

        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrMemo;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrMemo
        {
            get { return qrMemo; }
            set { qrMemo = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrModel;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrModel
        {
            get { return qrModel; }
            set { qrModel = value; }
        }
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        private int qrModelDisp;
        /// <summary>
        /// 名刺情報2列目位置
        /// </summary>
        public int QrModelDisp
        {
            get { return qrModelDisp; }
            set { qrModelDisp = value; }
        }

        /// <summary>
        /// 個別表示カードの表示順序
        /// </summary>
        private int coDispOrder;
        /// <summary>
        /// 個別表示カードの表示順序
        /// </summary>
        public int CoDispOrder
        {
            // Of the five DispOrder properties, only BackupDispOrder and SendOthrDispOrder start
            // at 1, while CoDispOrder, SrchDispOrder and MylistDispOrder start at 0; each is set
            // without reference to the others.
            get { return coDispOrder; }
            set { coDispOrder = value; }
        }
        /// <summary>
        /// 検索表示カードの表示順序
        /// </summary>
        private int srchDispOrder;
        /// <summary>
        /// 検索表示カードの表示順序
        /// </summary>
        public int SrchDispOrder
        {
            get { return srchDispOrder; }
            set { srchDispOrder = value; }
        }
        /// <summary>
        /// マイリスト表示カードの表示順序
        /// </summary>
        private int mylistDispOrder;
        /// <summary>
        /// マイリスト表示カードの表示順序
        /// </summary>
        public int MylistDispOrder
        {
            get { return mylistDispOrder; }
            set { mylistDispOrder = value; }
        }
        /// <summary>
        /// バックアップカードの表示順序
        /// </summary>
        private int backupDispOrder;
        /// <summary>
        /// バックアップカードの表示順序
        /// </summary>
        public int BackupDispOrder
        {
            get { return backupDispOrder; }
            set { backupDispOrder = value; }
        }
        /// <summary>
        /// 名刺送信アプリへ送信する際の表示順序
        /// </summary>
        private int sendOthrDispOrder;
        /// <summary>
        /// 名刺送信アプリへ送信する際の表示順序
        /// </summary>
        public int SendOthrDispOrder
        {
            get { return sendOthrDispOrder; }
            set { sendOthrDispOrder = value; }
        }
        /// <summary>
        /// 英語表記押下後にタブ赤表示
        /// </summary>
        private int engtabOpen;
        /// <summary>
        /// 英語表記押下後にタブ赤表示
        /// </summary>
        public int EngtabOpen
        {
            // EngtabOpen starts at 0 and has no link in code to OcrEnglish; changing one leaves
            // the other untouched.
            get { return engtabOpen; }
            set { engtabOpen = value; }
        }
        /// <summary>
        /// Each Kw int setter stores its value alone: setting KwAll does not clear the
        /// field-specific Kw entries, and setting one of those does not clear KwAll, so any
        /// combination can be stored.
        /// </summary>
        private int kwAll;
        public int KwAll
        {
            get { return kwAll; }
            set { kwAll = value; }
        }
        private int kwName;
        public int KwName
        {
            get { return kwName; }
            set { kwName = value; }
        }
        private int kwNameyomi;
        public int KwNameyomi
        {
            get { return kwNameyomi; }
            set { kwNameyomi = value; }
        }
        private int kwCo;
        public int KwCo
        {
            get { return kwCo; }
            set { kwCo = value; }
        }
        private int kwCoyomi;
        public int KwCoyomi
        {
            get { return kwCoyomi; }
            set { kwCoyomi = value; }
        }
        private int kwBusyo;
        public int KwBusyo
        {
            get { return kwBusyo; }
            set { kwBusyo = value; }
        }
        private int kwKatagaki;
        public int KwKatagaki
        {
            get { return kwKatagaki; }
            set { kwKatagaki = value; }
        }
        private int kwZip;
        public int KwZip
        {
            get { return kwZip; }
            set { kwZip = value; }
        }
        private int kwAddr;
        public int KwAddr
        {
            get { return kwAddr; }
            set { kwAddr = value; }
        }
        private int kwTel;
        public int KwTel
        {
            get { return kwTel; }
            set { kwTel = value; }
        }
        private int kwFax;
        public int KwFax
        {
            get { return kwFax; }
            set { kwFax = value; }
        }
        private int kwUrl;
        public int KwUrl
        {
            get { return kwUrl; }
            set { kwUrl = value; }
        }
        private int kwMail;
        public int KwMail
        {
            get { return kwMail; }
            set { kwMail = value; }
        }
        private int kwMemo;
        public int KwMemo
        {
            get { return kwMemo; }
            set { kwMemo = value; }
        }
        /// <summary>
        /// KwKw is the only string in the Kw family, and the constructor starts it as an empty
        /// string rather than null.
        /// </summary>
        private string kwKw;
        public string KwKw
        {
            get { return kwKw; }
            set { kwKw = value; }
        }
        /// <summary>
        /// The Cam fields are independent ints; no setter checks CamX plus CamW or CamY plus CamH
        /// against any bound, or relates any of them to CamRange.
        /// </summary>
        private int camX;
        public int CamX
        {
            get { return camX; }
            set { camX = value; }
        }
        private int camY;
        public int CamY
        {
            get { return camY; }
            set { camY = value; }
        }
        private int camW;
        public int CamW
        {
            get { return camW; }
            set { camW = value; }
        }
        private int camH;
        public int CamH
        {
            get { return camH; }
            set { camH = value; }
        }
        private int camRange;
        public int CamRange
        {
            get { return camRange; }
            set { camRange = value; }
        }
        /// <summary>
        /// The Dc family uses the same suffixes as the int Kw fields except All and Memo, running
        /// from Name to Mail; keeping the two families in step when a field is added is left to the
        /// maintainer.
        /// </summary>
        private int dcName;
        public int DcName
        {
            get { return dcName; }
            set { dcName = value; }
        }
        private int dcNameyomi;
        public int DcNameyomi
        {
            get { return dcNameyomi; }
            set { dcNameyomi = value; }
        }
        private int dcCo;
        public int DcCo
        {
            get { return dcCo; }
            set { dcCo = value; }
        }
        private int dcCoyomi;
        public int DcCoyomi
        {
            get { return dcCoyomi; }
            set { dcCoyomi = value; }
        }
        private int dcBusyo;
        public int DcBusyo
        {
            get { return dcBusyo; }
            set { dcBusyo = value; }
        }
        private int dcKatagaki;
        public int DcKatagaki
        {
            get { return dcKatagaki; }
            set { dcKatagaki = value; }
        }
        private int dcZip;
        public int DcZip
        {
            get { return dcZip; }
            set { dcZip = value; }
        }
        private int dcAddr;
        public int DcAddr
        {
            get { return dcAddr; }
            set { dcAddr = value; }
        }
        private int dcTel;
        public int DcTel
        {
            get { return dcTel; }
            set { dcTel = value; }
        }
        private int dcFax;
        public int DcFax
        {
            get { return dcFax; }
            set { dcFax = value; }
        }
        private int dcUrl;
        public int DcUrl
        {
            get { return dcUrl; }
            set { dcUrl = value; }
        }
        private int dcMail;
        public int DcMail
        {
            get { return dcMail; }
            set { dcMail = value; }
        }

        /// <summary>
        /// Assigns every backing field. A field added to the class without a line here keeps the
        /// language default, 0 for an int or null for a string, instead of a chosen value.
        /// </summary>
        public Catseye2ComSetData()
        {
            //早見表　1列目　2列目
            //L 0   15　30  45　
            //  1   05　20　35
            //R 2   10　25　40　
            ocrName = 1;
            ocrCompany = 1;
            ocrBusyo = 1;
            ocrKatagaki = 1;
            ocrTel = 1;
            ocrFax = 1;
            ocrUrl = 1;
            ocrMail = 1;
            ocrZipCode = 1;
            ocrAddr = 1;
            ocrEnglish = 3;
            ocrDisKabusiki = 1;
            ocrDisYuugen = 1;
            ocrDisGoumei = 1;
            ocrDisGousi = 1;
            ocrDisNpo = 1;
            ocrDisSyadan = 1;
            ocrDisZaidan = 1;
            ocrDisIryou = 1;
            ocrDisGakkou = 1;
            ocrDisKumiai = 1;
            ocrDisHukusi = 1;
            ocrDisSyuukyou = 1;
            focusOnStar = 0;
            soukoCardDisp = 0;
            pwCheck = 0;
            // Set to string.Empty so that reading Password on a fresh instance does not yield
            // null.
            password = string.Empty;
            lcdLevel = 3;
            lcdTimer = 1;
            powerOffTimer = 3;
            keySoundOn = 1;
            camSoundOn = 3;
            /// <summary>
            /// 名刺情報1列目位置
            /// </summary>
            qrName = 1;
            /// <summary>
            /// 名刺情報1列目位置
            /// </summary>
            qrCompany = 0;
            // Among the Qr defaults, QrName, QrTel, QrEmail, QrModel and QrModelDisp are 1, and
            // QrCompany, QrFax, QrUrl, QrZip, QrAddress and QrMemo are 0.
            qrTel = 1;
            qrFax = 0;
            qrEmail = 1;
            qrUrl = 0;
            qrZip = 0;
            qrAddress = 0;
            qrMemo = 0;
            qrModel = 1;
            qrModelDisp = 1;

            /// <summary>
            /// 個別表示カードの表示順序
            /// </summary>
            coDispOrder = 0;
            /// <summary>
            /// 検索表示カードの表示順序
            /// </summary>
            srchDispOrder = 0;
            /// <summary>
            /// マイリスト表示カードの表示順序
            /// </summary>
            mylistDispOrder = 0;
            /// <summary>
            /// バックアップカードの表示順序
            /// </summary>
            backupDispOrder = 1;
            /// <summary>
            /// 名刺送信アプリへ送信する際の表示順序
            /// </summary>
            sendOthrDispOrder = 1;
            /// <summary>
            /// 英語表記押下後にタブ赤表示
            /// </summary>
            engtabOpen = 0;
            // These defaults leave KwAll at 1 and all thirteen other int Kw fields at 0.
            kwAll = 1;
            kwName = 0;
            kwNameyomi = 0;
            kwCo = 0;
            kwCoyomi = 0;
            kwBusyo = 0;
            kwKatagaki = 0;
            kwZip = 0;
            kwAddr = 0;
            kwTel = 0;
            kwFax = 0;
            kwUrl = 0;
            kwMail = 0;
            kwMemo = 0;
            kwKw = string.Empty;
            // The defaults give CamX + CamW = 15 + 570 = 585 and CamY + CamH = 9 + 342 = 351, with
            // CamRange set to 7 below; nothing keeps those sums fixed if one value changes.
            camX = 15;
            camY = 9;
            camW = 570;
            camH = 342;
            camRange = 7;
            // Only the first four Dc fields, DcName, DcNameyomi, DcCo and DcCoyomi, default to 1;
            // the remaining eight default to 0.
            dcName = 1;
            dcNameyomi = 1;
            dcCo = 1;
            dcCoyomi = 1;
            dcBusyo = 0;
            dcKatagaki = 0;
            dcZip = 0;
            dcAddr = 0;
            dcTel = 0;
            dcFax = 0;
            dcUrl = 0;
            dcMail = 0;
        }
    }
}
