// ビジネスカード用共通設定ファイルに保存する情報クラス
namespace LansaNo.Briterel.Common.Entity.Catseye3
{
	/// <summary>
	/// Catseye3共通設定情報クラス
	/// </summary>
	public class Catseye3ComSetData : BaseData
	{
		/// <summary>OCR設定(氏名)</summary>
		private int ocrName;

		/// <summary>OCR設定(会社名)</summary>
		private int ocrCompany;

		/// <summary>OCR設定(部署名)</summary>
		private int ocrBusyo;

		/// <summary>OCR設定(肩書き)</summary>
		private int ocrKatagaki;

		/// <summary>OCR設定(電話番号)</summary>
		private int ocrTel;

		/// <summary>OCR設定(FAX番号)</summary>
		private int ocrFax;

		/// <summary>OCR設定(URL)</summary>
		private int ocrUrl;

		/// <summary>OCR設定(ﾒｰﾙｱﾄﾞﾚｽ)</summary>
		private int ocrMail;

		/// <summary>OCR設定(郵便番号)</summary>
		private int ocrZipCode;

		/// <summary>OCR設定(住所)</summary>
		private int ocrAddr;

		/// <summary>OCR設定(英語版切替)</summary>
		private int ocrEnglish;

		/// <summary>OCR設定(株式会社)</summary>
		private int ocrDisKabusiki;

		/// <summary>OCR設定(有限会社)</summary>
		private int ocrDisYuugen;

		/// <summary>OCR設定(合名会社)</summary>
		private int ocrDisGoumei;

		/// <summary>OCR設定(合資会社)</summary>
		private int ocrDisGousi;

		/// <summary>OCR設定(NPO法人)</summary>
		private int ocrDisNpo;

		/// <summary>OCR設定(社団法人)</summary>
		private int ocrDisSyadan;

		/// <summary>OCR設定(財団法人)</summary>
		private int ocrDisZaidan;

		/// <summary>OCR設定(医療法人)</summary>
		private int ocrDisIryou;

		/// <summary>OCR設定(学校法人)</summary>
		private int ocrDisGakkou;

		/// <summary>OCR設定(農村組合)</summary>
		private int ocrDisKumiai;

		/// <summary>OCR設定(福祉法人)</summary>
		private int ocrDisHukusi;

		/// <summary>OCR設定(宗教法人)</summary>
		private int ocrDisSyuukyou;

		/// <summary>ｶｰﾄﾞ確認画面フォーカス設定</summary>
		private int focusOnStar;

		/// <summary>確認画面「倉庫に移動」有無</summary>
		private int soukoCardDisp;

		/// <summary>起動時のパスワード設定</summary>
		private int pwCheck;

		/// <summary>起動時のﾊﾟｽﾜｰﾄﾞ</summary>
		private string password;

		/// <summary>画面の明るさ</summary>
		private int lcdLevel;

		/// <summary>画面ｺﾝﾄﾛｰﾙ時間</summary>
		private int lcdTimer;

		/// <summary>電源ｵﾌﾟｼｮﾝ(電源OFF時間)</summary>
		private int powerOffTimer;

		/// <summary>ｷｰ操作音設定</summary>
		private int keySoundOn;

		/// <summary>ﾌｧｲﾙｱｯﾌﾟﾛｰﾄﾞ時の音声設定</summary>
		private int camSoundOn;

		/// <summary>QRｺｰﾄﾞ出力設定(氏名)</summary>
		private int qrName;

		/// <summary>QRｺｰﾄﾞ出力設定(会社名)</summary>
		private int qrCompany;

		/// <summary>QRｺｰﾄﾞ出力設定(電話番号)</summary>
		private int qrTel;

		/// <summary>QRｺｰﾄﾞ出力設定(FAX番号)</summary>
		private int qrFax;

		/// <summary>QRｺｰﾄﾞ出力設定(ﾒｰﾙｱﾄﾞﾚｽ)</summary>
		private int qrEmail;

		/// <summary>QRｺｰﾄﾞ出力設定(URL)</summary>
		private int qrUrl;

		/// <summary>QRｺｰﾄﾞ出力設定(郵便番号)</summary>
		private int qrZip;

		/// <summary>QRｺｰﾄﾞ出力設定(住所)</summary>
		private int qrAddress;

		/// <summary>QRｺｰﾄﾞ出力設定(取得日)</summary>
		private int qrMemo;

		/// <summary>QRｺｰﾄﾞ出力設定(機種)</summary>
		private int qrModel;

		/// <summary>QRｺｰﾄﾞ画面出力(機種表示・非表示)</summary>
		private int qrModelDisp;

		/// <summary>ｺﾝﾊﾟｸﾄ版表示並び順</summary>
		private int coDispOrder;

		/// <summary>検索ﾀﾌﾞ表示並び順</summary>
		private int srchDispOrder;

		/// <summary>ﾏｲﾘｽﾄﾌﾟﾘｾｯﾄﾀﾌﾞ表示並び順</summary>
		private int mylistDispOrder;

		/// <summary>英語ﾀﾌﾞ表示並び順</summary>
		private int engtabOpen;

		// 新規検索条件
		/// <summary>全て</summary>
		private int kwAll;

		/// <summary>氏名</summary>
		private int kwName;

		/// <summary>よみ</summary>
		private int kwNameyomi;

		/// <summary>会社名</summary>
		private int kwCo;

		/// <summary>会社名よみ</summary>
		private int kwCoyomi;

		/// <summary>部署名</summary>
		private int kwBusyo;

		/// <summary>肩書き</summary>
		private int kwKatagaki;

		/// <summary>郵便番号</summary>
		private int kwZip;

		/// <summary>住所</summary>
		private int kwAddr;

		/// <summary>電話番号</summary>
		private int kwTel;

		/// <summary>FAX番号</summary>
		private int kwFax;

		/// <summary>URL</summary>
		private int kwUrl;

		/// <summary>Mailｱﾄﾞﾚｽ</summary>
		private int kwMail;

		/// <summary>備考欄</summary>
		private int kwMemo;

		/// <summary>検索キーワード</summary>
		private string kwKw;

		// カメラ設定項目
		/// <summary>カメラ領域左上X座標</summary>
		private int camLtX;

		/// <summary>カメラ領域左上Y座標</summary>
		private int camLtY;

		/// <summary>カメラ領域右上X座標</summary>
		private int camRtX;

		/// <summary>カメラ領域右上Y座標</summary>
		private int camRtY;

		/// <summary>カメラ領域左下X座標</summary>
		private int camLbX;

		/// <summary>カメラ領域左下Y座標</summary>
		private int camLbY;

		/// <summary>カメラ領域右下X座標</summary>
		private int camRbX;

		/// <summary>カメラ領域右下Y座標</summary>
		private int camRbY;

		/// <summary>カメラ領域幅</summary>
		private int camW;

		/// <summary>カメラ領域高さ</summary>
		private int camH;

		/// <summary>カメラ撮影範囲設定</summary>
		private int camRange;

		// 電話アプリ活用
		/// <summary>表示項目設定(氏名)</summary>
		private int dcName;

		/// <summary>表示項目設定(よみ)</summary>
		private int dcNameyomi;

		/// <summary>表示項目設定(会社名)</summary>
		private int dcCo;

		/// <summary>表示項目設定(会社名よみ)</summary>
		private int dcCoyomi;

		/// <summary>表示項目設定(部署名)</summary>
		private int dcBusyo;

		/// <summary>表示項目設定(肩書き)</summary>
		private int dcKatagaki;

		/// <summary>表示項目設定(郵便番号)</summary>
		private int dcZip;

		/// <summary>表示項目設定(住所)</summary>
		private int dcAddr;

		/// <summary>表示項目設定(電話番号)</summary>
		private int dcTel;

		/// <summary>表示項目設定(FAX番号)</summary>
		private int dcFax;

		/// <summary>表示項目設定(HP)</summary>
		private int dcUrl;

		/// <summary>表示項目設定(Mail)</summary>
		private int dcMail;

		/// <summary>英語タブ全角半角切り替え</summary>
		private int engWidthFull;

		#region プロパティ

		/// <summary>
		/// This and every following property are plain pass-throughs with no range check, so any
		/// int is stored as given; the values a setting may take are not defined in this class.
		/// </summary>
		public int OcrName
		{
			get { return this.ocrName; }
			set { this.ocrName = value; }
		}

		public int OcrCompany
		{
			get { return this.ocrCompany; }
			set { this.ocrCompany = value; }
		}

		public int OcrBusyo
		{
			get { return this.ocrBusyo; }
			set { this.ocrBusyo = value; }
		}

		public int OcrKatagaki
		{
			get { return this.ocrKatagaki; }
			set { this.ocrKatagaki = value; }
		}

		public int OcrTel
		{
			get { return this.ocrTel; }
			set { this.ocrTel = value; }
		}

		public int OcrFax
		{
			get { return this.ocrFax; }
			set { this.ocrFax = value; }
		}

		public int OcrUrl
		{
			get { return this.ocrUrl; }
			set { this.ocrUrl = value; }
		}

		public int OcrMail
		{
			get { return this.ocrMail; }
			set { this.ocrMail = value; }
		}

		public int OcrZipCode
		{
			get { return this.ocrZipCode; }
			set { this.ocrZipCode = value; }
		}

		public int OcrAddr
		{
			get { return this.ocrAddr; }
			set { this.ocrAddr = value; }
		}

		/// <summary>
		/// The one OCR value whose constructor default is 3 rather than 1.
		/// </summary>
		public int OcrEnglish
		{
			get { return this.ocrEnglish; }
			set { this.ocrEnglish = value; }
		}

		/// <summary>
		/// Twelve OcrDis properties follow, one per corporate designation from 株式会社 to 宗教法人, each
		/// an independent int that starts at 1.
		/// </summary>
		public int OcrDisKabusiki
		{
			get { return this.ocrDisKabusiki; }
			set { this.ocrDisKabusiki = value; }
		}

		public int OcrDisYuugen
		{
			get { return this.ocrDisYuugen; }
			set { this.ocrDisYuugen = value; }
		}

		public int OcrDisGoumei
		{
			get { return this.ocrDisGoumei; }
			set { this.ocrDisGoumei = value; }
		}

		public int OcrDisGousi
		{
			get { return this.ocrDisGousi; }
			set { this.ocrDisGousi = value; }
		}

		public int OcrDisNpo
		{
			get { return this.ocrDisNpo; }
			set { this.ocrDisNpo = value; }
		}

		public int OcrDisSyadan
		{
			get { return this.ocrDisSyadan; }
			set { this.ocrDisSyadan = value; }
		}

		public int OcrDisZaidan
		{
			get { return this.ocrDisZaidan; }
			set { this.ocrDisZaidan = value; }
		}

		public int OcrDisIryou
		{
			get { return this.ocrDisIryou; }
			set { this.ocrDisIryou = value; }
		}

		public int OcrDisGakkou
		{
			get { return this.ocrDisGakkou; }
			set { this.ocrDisGakkou = value; }
		}

		public int OcrDisKumiai
		{
			get { return this.ocrDisKumiai; }
			set { this.ocrDisKumiai = value; }
		}

		public int OcrDisHukusi
		{
			get { return this.ocrDisHukusi; }
			set { this.ocrDisHukusi = value; }
		}

		public int OcrDisSyuukyou
		{
			get { return this.ocrDisSyuukyou; }
			set { this.ocrDisSyuukyou = value; }
		}

		/// <summary>
		/// FocusOnStar and SoukoCardDisp both start at 0.
		/// </summary>
		public int FocusOnStar
		{
			get { return this.focusOnStar; }
			set { this.focusOnStar = value; }
		}

		public int SoukoCardDisp
		{
			get { return this.soukoCardDisp; }
			set { this.soukoCardDisp = value; }
		}

		/// <summary>
		/// Independent of Password; nothing here keeps the check flag and the stored password
		/// consistent with each other.
		/// </summary>
		public int PwCheck
		{
			get { return this.pwCheck; }
			set { this.pwCheck = value; }
		}

		/// <summary>
		/// Kept in memory as an ordinary string; it starts as an empty string, not null, unlike
		/// KwKw.
		/// </summary>
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		/// <summary>
		/// LcdLevel, LcdTimer and PowerOffTimer start at 4, 1 and 3; their units and limits are not
		/// defined here.
		/// </summary>
		public int LcdLevel
		{
			get { return this.lcdLevel; }
			set { this.lcdLevel = value; }
		}

		public int LcdTimer
		{
			get { return this.lcdTimer; }
			set { this.lcdTimer = value; }
		}

		public int PowerOffTimer
		{
			get { return this.powerOffTimer; }
			set { this.powerOffTimer = value; }
		}

		/// <summary>
		/// KeySoundOn and CamSoundOn both start at 0.
		/// </summary>
		public int KeySoundOn
		{
			get { return this.keySoundOn; }
			set { this.keySoundOn = value; }
		}

		public int CamSoundOn
		{
			get { return this.camSoundOn; }
			set { this.camSoundOn = value; }
		}

		/// <summary>
		/// Ten QR output settings follow, QrName through QrModel; each is stored separately, so
		/// enabling one changes none of the others.
		/// </summary>
		public int QrName
		{
			get { return this.qrName; }
			set { this.qrName = value; }
		}

		public int QrCompany
		{
			get { return this.qrCompany; }
			set { this.qrCompany = value; }
		}

		public int QrTel
		{
			get { return this.qrTel; }
			set { this.qrTel = value; }
		}

		public int QrFax
		{
			get { return this.qrFax; }
			set { this.qrFax = value; }
		}

		public int QrEmail
		{
			get { return this.qrEmail; }
			set { this.qrEmail = value; }
		}

		public int QrUrl
		{
			get { return this.qrUrl; }
			set { this.qrUrl = value; }
		}

		public int QrZip
		{
			get { return this.qrZip; }
			set { this.qrZip = value; }
		}

		public int QrAddress
		{
			get { return this.qrAddress; }
			set { this.qrAddress = value; }
		}

		public int QrMemo
		{
			get { return this.qrMemo; }
			set { this.qrMemo = value; }
		}

		public int QrModel
		{
			get { return this.qrModel; }
			set { this.qrModel = value; }
		}

		/// <summary>
		/// Separate from QrModel; both start at 1, but setting one leaves the other unchanged.
		/// </summary>
		public int QrModelDisp
		{
			get { return this.qrModelDisp; }
			set { this.qrModelDisp = value; }
		}

		/// <summary>
		/// CoDispOrder, SrchDispOrder, MylistDispOrder and EngtabOpen are display-order values;
		/// only MylistDispOrder starts at 1, the rest at 0.
		/// </summary>
		public int CoDispOrder
		{
			get { return this.coDispOrder; }
			set { this.coDispOrder = value; }
		}

		public int SrchDispOrder
		{
			get { return this.srchDispOrder; }
			set { this.srchDispOrder = value; }
		}

		public int MylistDispOrder
		{
			get { return this.mylistDispOrder; }
			set { this.mylistDispOrder = value; }
		}

		public int EngtabOpen
		{
			get { return this.engtabOpen; }
			set { this.engtabOpen = value; }
		}

		/// <summary>
		/// KwAll and the thirteen field flags KwName through KwMemo are separate ints; nothing here
		/// clears KwAll when a field flag is set or the reverse.
		/// </summary>
		public int KwAll
		{
			get { return this.kwAll; }
			set { this.kwAll = value; }
		}

		public int KwName
		{
			get { return this.kwName; }
			set { this.kwName = value; }
		}

		public int KwNameyomi
		{
			get { return this.kwNameyomi; }
			set { this.kwNameyomi = value; }
		}

		public int KwCo
		{
			get { return this.kwCo; }
			set { this.kwCo = value; }
		}

		public int KwCoyomi
		{
			get { return this.kwCoyomi; }
			set { this.kwCoyomi = value; }
		}

		public int KwBusyo
		{
			get { return this.kwBusyo; }
			set { this.kwBusyo = value; }
		}

		public int KwKatagaki
		{
			get { return this.kwKatagaki; }
			set { this.kwKatagaki = value; }
		}

		public int KwZip
		{
			get { return this.kwZip; }
			set { this.kwZip = value; }
		}

		public int KwAddr
		{
			get { return this.kwAddr; }
			set { this.kwAddr = value; }
		}

		public int KwTel
		{
			get { return this.kwTel; }
			set { this.kwTel = value; }
		}

		public int KwFax
		{
			get { return this.kwFax; }
			set { this.kwFax = value; }
		}

		public int KwUrl
		{
			get { return this.kwUrl; }
			set { this.kwUrl = value; }
		}

		public int KwMail
		{
			get { return this.kwMail; }
			set { this.kwMail = value; }
		}

		public int KwMemo
		{
			get { return this.kwMemo; }
			set { this.kwMemo = value; }
		}

		/// <summary>
		/// The only string setting that starts as null, so a reader of a new object must handle a
		/// missing keyword.
		/// </summary>
		public string KwKw
		{
			get { return this.kwKw; }
			set { this.kwKw = value; }
		}

		/// <summary>
		/// Eight corner coordinates follow (left-top, right-top, left-bottom, right-bottom, each X
		/// and Y), plus CamW and CamH; nothing here keeps the corners and the width and height in
		/// agreement.
		/// </summary>
		public int CamLtX
		{
			get { return this.camLtX; }
			set { this.camLtX = value; }
		}

		public int CamLtY
		{
			get { return this.camLtY; }
			set { this.camLtY = value; }
		}

		public int CamRtX
		{
			get { return this.camRtX; }
			set { this.camRtX = value; }
		}

		public int CamRtY
		{
			get { return this.camRtY; }
			set { this.camRtY = value; }
		}

		public int CamLbX
		{
			get { return this.camLbX; }
			set { this.camLbX = value; }
		}

		public int CamLbY
		{
			get { return this.camLbY; }
			set { this.camLbY = value; }
		}

		public int CamRbX
		{
			get { return this.camRbX; }
			set { this.camRbX = value; }
		}

		public int CamRbY
		{
			get { return this.camRbY; }
			set { this.camRbY = value; }
		}

		public int CamW
		{
			get { return this.camW; }
			set { this.camW = value; }
		}

		public int CamH
		{
			get { return this.camH; }
			set { this.camH = value; }
		}

		/// <summary>
		/// Starts at 6; no range is enforced.
		/// </summary>
		public int CamRange
		{
			get { return this.camRange; }
			set { this.camRange = value; }
		}

		/// <summary>
		/// Twelve display settings for the phone app follow, DcName through DcMail, each a separate
		/// int.
		/// </summary>
		public int DcName
		{
			get { return this.dcName; }
			set { this.dcName = value; }
		}

		public int DcNameyomi
		{
			get { return this.dcNameyomi; }
			set { this.dcNameyomi = value; }
		}

		public int DcCo
		{
			get { return this.dcCo; }
			set { this.dcCo = value; }
		}

		public int DcCoyomi
		{
			get { return this.dcCoyomi; }
			set { this.dcCoyomi = value; }
		}

		public int DcBusyo
		{
			get { return this.dcBusyo; }
			set { this.dcBusyo = value; }
		}

		public int DcKatagaki
		{
			get { return this.dcKatagaki; }
			set { this.dcKatagaki = value; }
		}

		public int DcZip
		{
			get { return this.dcZip; }
			set { this.dcZip = value; }
		}

		public int DcAddr
		{
			get { return this.dcAddr; }
			set { this.dcAddr = value; }
		}

		public int DcTel
		{
			get { return this.dcTel; }
			set { this.dcTel = value; }
		}

		public int DcFax
		{
			get { return this.dcFax; }
			set { this.dcFax = value; }
		}

		public int DcUrl
		{
			get { return this.dcUrl; }
			set { this.dcUrl = value; }
		}

		public int DcMail
		{
			get { return this.dcMail; }
			set { this.dcMail = value; }
		}

		/// <summary>
		/// Starts at 0, independent of EngtabOpen.
		/// </summary>
		public int EngWidthFull
		{
			get { return this.engWidthFull; }
			set { this.engWidthFull = value; }
		}
		#endregion

		// 初期化
		public Catseye3ComSetData()
		{
			// OCR設定
			this.ocrName = 1;
			// Together with ocrName above, every OCR field switch starts at 1, so a new object has
			// all of them on until a caller sets them.
			this.ocrCompany = 1;
			this.ocrBusyo = 1;
			this.ocrKatagaki = 1;
			this.ocrTel = 1;
			this.ocrFax = 1;
			this.ocrUrl = 1;
			this.ocrMail = 1;
			this.ocrZipCode = 1;
			this.ocrAddr = 1;
			// Started at 3, the only OCR value not started at 1.
			this.ocrEnglish = 3;
			// The twelve designation switches, 株式会社 through 宗教法人, all start at 1.
			this.ocrDisKabusiki = 1;
			this.ocrDisYuugen = 1;
			this.ocrDisGoumei = 1;
			this.ocrDisGousi = 1;
			this.ocrDisNpo = 1;
			this.ocrDisSyadan = 1;
			this.ocrDisZaidan = 1;
			this.ocrDisIryou = 1;
			this.ocrDisGakkou = 1;
			this.ocrDisKumiai = 1;
			this.ocrDisHukusi = 1;
			this.ocrDisSyuukyou = 1;

			// 共通設定
			this.focusOnStar = 0;
			this.soukoCardDisp = 0;
			this.pwCheck = 0;
			// Empty string rather than null, so comparisons and length checks on a new object's
			// password need no null test.
			this.password = string.Empty;
			// Brightness starts at 4, screen timer at 1 and power-off timer at 3, as bare ints.
			this.lcdLevel = 4;
			this.lcdTimer = 1;
			this.powerOffTimer = 3;
			// Both sound settings start at 0.
			this.keySoundOn = 0;
			this.camSoundOn = 0;

			// QR出力設定
			this.qrName = 1;
			// Of the ten QR settings, only qrName, qrTel, qrEmail and qrModel start at 1;
			// qrCompany, qrFax, qrUrl, qrZip, qrAddress and qrMemo start at 0.
			this.qrCompany = 0;
			this.qrTel = 1;
			this.qrFax = 0;
			this.qrEmail = 1;
			this.qrUrl = 0;
			this.qrZip = 0;
			this.qrAddress = 0;
			this.qrMemo = 0;
			this.qrModel = 1;

			// 機種表示
			this.qrModelDisp = 1;

			// コンパクト版表示並び順
			this.coDispOrder = 0;

			// 検索タブ親表示並び順
			this.srchDispOrder = 0;

			// プリセットタブ表示並び順
			this.mylistDispOrder = 1;

			// 英語タブ表示並び順
			this.engtabOpen = 0;

			// 新規検索条件
			this.kwAll = 1;
			// With kwAll at 1, all thirteen field-specific search flags start at 0.
			this.kwName = 0;
			this.kwNameyomi = 0;
			this.kwCo = 0;
			this.kwCoyomi = 0;
			this.kwBusyo = 0;
			this.kwKatagaki = 0;
			this.kwZip = 0;
			this.kwAddr = 0;
			this.kwTel = 0;
			this.kwFax = 0;
			this.kwUrl = 0;
			this.kwMail = 0;
			this.kwMemo = 0;
			// Null rather than empty, unlike password, so a new object has no keyword at all.
			this.kwKw = null;

			// カメラ設定項目
			this.camLtX = 0;
			// All eight corner coordinates start at 0 while width and height below do not, so a
			// new object's corners and size describe different areas.
			this.camLtY = 0;
			this.camRtX = 0;
			this.camRtY = 0;
			this.camLbX = 0;
			this.camLbY = 0;
			this.camRbX = 0;
			this.camRbY = 0;
			// Default area is 600 by 360, a 5:3 ratio.
			this.camW = 600;
			this.camH = 360;
			// Started at 6.
			this.camRange = 6;

			// 電話アプリ活用
			this.dcName = 1;
			// Name, reading, company and company reading start shown (1); department, title,
			// postal code, address, phone, fax, URL and mail start at 0.
			this.dcNameyomi = 1;
			this.dcCo = 1;
			this.dcCoyomi = 1;
			this.dcBusyo = 0;
			this.dcKatagaki = 0;
			this.dcZip = 0;
			this.dcAddr = 0;
			this.dcTel = 0;
			this.dcFax = 0;
			this.dcUrl = 0;
			this.dcMail = 0;

			// Starts at 0 like every other flag in this block.
			this.engWidthFull = 0;
		}
	}
}
