using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Entity.Briterel {

	/// <summary>
	/// 名刺情報（全機器共通の名刺データ）
	/// </summary>
	[Serializable]
	public class NameCardData : NameCardSummaryData {

		#region 定数

		/// <summary>コヨーテの行（Row）の名称</summary>
		public const string CoyoteRowNames = "？ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ";

		/// <summary>コヨーテの小インデックス（SubIndex）の名称</summary>
		public const string CoyoteSubIndexNames = "？ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん";

		/// <summary>
		/// コヨーテの行（Row）ごとに有効な小インデックス（SubIndex）の範囲
		/// </summary>
		public static readonly ValueRange[] CoyoteRowIndexToSubIndexTable = CreateRowIndexToSubIndexTable();

		/// <summary>
		/// コヨーテの小インデックス（SubIndex）が属する行（Row）
		/// </summary>
		public static readonly int[] CoyoteSubIndexToRowIndexTable = CreateSubIndexToRowIndexTable();

		/// <summary>読み仮名のタブ（あ～わ行）</summary>
		private static readonly string[] KanaTabRows = {
			"ぁあぃいぅうぇえぉおゔ", "かがきぎくぐけげこごゕゖ", "さざしじすずせぜそぞ", "ただちぢっつづてでとど", "なにぬねの",
			"はばぱひびぴふぶぷへべぺほぼぽ", "まみむめも", "ゃやゅゆょよ", "らりるれろ", "ゎわゐゑをん" };

		#endregion

		#region フィールド

		private string companyName;
		private string companyNameKana;
		private string name;
		private string nameKana;
		private string department;
		private string title;
		private string zipCode1;
		private string zipCode2;
		private string address1;
		private string address2;
		private string tel1;
		private string tel2;
		private string tel3;
		private string fax1;
		private string fax2;
		private string fax3;
		private string url1;
		private string url2;
		private string mail1;
		private string mail2;
		private string memo;
		private string contactTime;
		private string companyNameKanaSeion;
		private string companyNameKanaConsonant;
		private string nameKanaSeion;
		private string nameKanaConsonant;
		private string exportFrontImagePath;
		private string exportBackImagePath;
		private string exportFrontImagePathOrg;
		private string exportBackImagePathOrg;
		private string exportFreeHandMemoDataPath;
		private string exportFreeHandMemoImagePath;
		private string errorMessage;
		private string errorMessage2;
		private string errorMessage3;
		private List<GroupMasterData> bookmarkList;
		private List<GroupMasterData> mylistList;
		private int coyoteRowIndex;
		private int coyoteSubIndex;

		#endregion

		#region コンストラクタ

		/// <summary>コンストラクター</summary>
		public NameCardData() {
			this.companyName = string.Empty;
			this.companyNameKana = string.Empty;
			this.name = string.Empty;
			this.nameKana = string.Empty;
			this.department = string.Empty;
			this.title = string.Empty;
			this.zipCode1 = string.Empty;
			this.zipCode2 = string.Empty;
			this.address1 = string.Empty;
			this.address2 = string.Empty;
			this.tel1 = string.Empty;
			this.tel2 = string.Empty;
			this.tel3 = string.Empty;
			this.fax1 = string.Empty;
			this.fax2 = string.Empty;
			this.fax3 = string.Empty;
			this.url1 = string.Empty;
			this.url2 = string.Empty;
			this.mail1 = string.Empty;
			this.mail2 = string.Empty;
			this.memo = string.Empty;
			this.contactTime = string.Empty;
			this.companyNameKanaSeion = string.Empty;
			this.companyNameKanaConsonant = string.Empty;
			this.nameKanaSeion = string.Empty;
			this.nameKanaConsonant = string.Empty;
			this.exportFrontImagePath = string.Empty;
			this.exportBackImagePath = string.Empty;
			this.exportFrontImagePathOrg = string.Empty;
			this.exportBackImagePathOrg = string.Empty;
			this.exportFreeHandMemoDataPath = string.Empty;
			this.exportFreeHandMemoImagePath = string.Empty;
			this.errorMessage = string.Empty;
			this.errorMessage2 = string.Empty;
			this.errorMessage3 = string.Empty;
			this.bookmarkList = new List<GroupMasterData>();
			this.mylistList = new List<GroupMasterData>();
			this.Enabled = true;
			this.ErrorIndex = -1;
			this.ErrorIndex2 = -1;
			this.ErrorIndex3 = -1;
		}

		#endregion

		#region 名刺項目

		/// <summary>会社名</summary>
		public string CompanyName {
			get { return companyName; }
			set { companyName = value ?? string.Empty; }
		}
		/// <summary>会社名かな</summary>
		public string CompanyNameKana {
			get { return companyNameKana; }
			set { companyNameKana = value ?? string.Empty; }
		}
		/// <summary>氏名</summary>
		public string Name {
			get { return name; }
			set { name = value ?? string.Empty; }
		}
		/// <summary>氏名かな</summary>
		public string NameKana {
			get { return nameKana; }
			set { nameKana = value ?? string.Empty; }
		}
		/// <summary>部署</summary>
		public string Department {
			get { return department; }
			set { department = value ?? string.Empty; }
		}
		/// <summary>役職</summary>
		public string Title {
			get { return title; }
			set { title = value ?? string.Empty; }
		}
		/// <summary>郵便番号１</summary>
		public string ZipCode1 {
			get { return zipCode1; }
			set { zipCode1 = value ?? string.Empty; }
		}
		/// <summary>郵便番号２</summary>
		public string ZipCode2 {
			get { return zipCode2; }
			set { zipCode2 = value ?? string.Empty; }
		}
		/// <summary>住所１</summary>
		public string Address1 {
			get { return address1; }
			set { address1 = value ?? string.Empty; }
		}
		/// <summary>住所２</summary>
		public string Address2 {
			get { return address2; }
			set { address2 = value ?? string.Empty; }
		}
		/// <summary>電話番号１</summary>
		public string Tel1 {
			get { return tel1; }
			set { tel1 = value ?? string.Empty; }
		}
		/// <summary>電話番号２</summary>
		public string Tel2 {
			get { return tel2; }
			set { tel2 = value ?? string.Empty; }
		}
		/// <summary>電話番号３</summary>
		public string Tel3 {
			get { return tel3; }
			set { tel3 = value ?? string.Empty; }
		}
		/// <summary>FAX番号１</summary>
		public string Fax1 {
			get { return fax1; }
			set { fax1 = value ?? string.Empty; }
		}
		/// <summary>FAX番号２</summary>
		public string Fax2 {
			get { return fax2; }
			set { fax2 = value ?? string.Empty; }
		}
		/// <summary>FAX番号３</summary>
		public string Fax3 {
			get { return fax3; }
			set { fax3 = value ?? string.Empty; }
		}
		/// <summary>URL１</summary>
		public string Url1 {
			get { return url1; }
			set { url1 = value ?? string.Empty; }
		}
		/// <summary>URL２</summary>
		public string Url2 {
			get { return url2; }
			set { url2 = value ?? string.Empty; }
		}
		/// <summary>Eメール１</summary>
		public string Mail1 {
			get { return mail1; }
			set { mail1 = value ?? string.Empty; }
		}
		/// <summary>Eメール２</summary>
		public string Mail2 {
			get { return mail2; }
			set { mail2 = value ?? string.Empty; }
		}
		/// <summary>メモ</summary>
		public string Memo {
			get { return memo; }
			set { memo = value ?? string.Empty; }
		}
		/// <summary>会った日</summary>
		public string ContactTime {
			get { return contactTime; }
			set { contactTime = value ?? string.Empty; }
		}
		/// <summary>
		/// フォーマットされた会った日(yyyy/MM/dd HH:mm:ss)
		/// </summary>
		public string FormattedContactTime {
			get {
				return this.contactTime.ChangeFormat("yyyy/MM/dd HH:mm:ss");
			}
			set {
				value = value ?? string.Empty;
				if (string.IsNullOrEmpty(value)) {
					ContactTime = "";
					return;
				}
				value = value.ChangeFormat("yyyy/MM/dd HH:mm:ss");
				if (string.IsNullOrEmpty(value)) { return; }
				ContactTime = value;
			}
		}
		/// <summary>
		/// フォーマットされた会った日(yyyy年MM月dd日　HH：mm：ss)
		/// </summary>
		public string FormattedContactTime2 {
			get {
				return this.contactTime.ChangeFormat("yyyy年MM月dd日\u3000HH：mm：ss");
			}
		}
		/// <summary>
		/// フォーマットされた登録日(yyyy年MM月dd日)
		/// </summary>
		public string FormattedCoyoteCreateDate {
			get {
				return this.CreateTime.ChangeFormat("yyyy年MM月dd日");
			}
		}
		/// <summary>スター（お気に入り）</summary>
		public bool Star { get; set; }
		/// <summary>スターの表示用文字列</summary>
		public string StarString {
			get { return Star ? "★" : string.Empty; }
		}
		/// <summary>活用中（false:倉庫）</summary>
		public bool Enabled { get; set; }
		/// <summary>倉庫（Enabled の反対）</summary>
		public bool Disabled {
			get { return !Enabled; }
			set { Enabled = !value; }
		}
		/// <summary>倉庫設定の表示用文字列（活用／倉庫）</summary>
		public string EnabledString {
			get { return Enabled ? "活用" : "倉庫"; }
			set { Enabled = (value != "倉庫"); }
		}
		/// <summary>Ｍｙ名刺</summary>
		public bool MyCard { get; set; }
		/// <summary>Ｍｙ名刺設定の表示用文字列</summary>
		public string MyCardString {
			get { return MyCard ? "Ｍｙ名刺" : "他人名刺"; }
			set { MyCard = (value == "Ｍｙ名刺"); }
		}
		/// <summary>表示順（Ｍｙ名刺番号など）</summary>
		public int DisplayOrder { get; set; }
		/// <summary>Ｍｙ名刺番号の表示用文字列</summary>
		public string MyCardNumber {
			get { return (MyCard && DisplayOrder > 0) ? DisplayOrder.ToString() : string.Empty; }
			set {
				int number;
				if (int.TryParse(value, out number)) { DisplayOrder = number; }
			}
		}
		/// <summary>送信対象</summary>
		public bool SendTarget { get; set; }
		/// <summary>送信対象の表示用文字列</summary>
		public string SendTargetString {
			get { return SendTarget ? "●" : string.Empty; }
		}
		/// <summary>裏面画像あり</summary>
		public bool HasBackImage { get; set; }
		/// <summary>裏面の表示用文字列</summary>
		public string HasBackImageString {
			get { return HasBackImage ? "あり" : "なし"; }
		}
		/// <summary>手描きメモあり</summary>
		public bool HasFreeHandMemo { get; set; }
		/// <summary>手描きメモの表示用文字列</summary>
		public string HasFreeHandMemoString {
			get { return HasFreeHandMemo ? "あり" : "なし"; }
		}
		/// <summary>手描きメモ</summary>
		public FreeHandMemoData FreeHandMemoData { get; set; }
		/// <summary>表面画像の角度</summary>
		public int FrontImageAngle { get; set; }
		/// <summary>裏面画像の角度</summary>
		public int BackImageAngle { get; set; }
		/// <summary>ボックスID（Catseye2）</summary>
		public int BoxId { get; set; }
		/// <summary>No.</summary>
		public int Number { get; set; }
		/// <summary>選択状態</summary>
		public bool Selected { get; set; }

		#endregion

		#region 読み仮名

		/// <summary>会社名かな（清音）</summary>
		public string CompanyNameKanaSeion {
			get { return companyNameKanaSeion; }
			set { companyNameKanaSeion = value ?? string.Empty; }
		}
		/// <summary>会社名かな（子音）</summary>
		public string CompanyNameKanaConsonant {
			get { return companyNameKanaConsonant; }
			set { companyNameKanaConsonant = value ?? string.Empty; }
		}
		/// <summary>氏名かな（清音）</summary>
		public string NameKanaSeion {
			get { return nameKanaSeion; }
			set { nameKanaSeion = value ?? string.Empty; }
		}
		/// <summary>氏名かな（子音）</summary>
		public string NameKanaConsonant {
			get { return nameKanaConsonant; }
			set { nameKanaConsonant = value ?? string.Empty; }
		}
		/// <summary>会社名かなのタブ（0～9:あ～わ行、10:英字、11:その他）</summary>
		public int CompanyNameTab {
			get { return GetKanaTab(companyNameKana); }
		}
		/// <summary>氏名かなのタブ（0～9:あ～わ行、10:英字、11:その他）</summary>
		public int NameTab {
			get { return GetKanaTab(nameKana); }
		}

		#endregion

		#region しおり・マイリスト

		/// <summary>しおり一覧</summary>
		public List<GroupMasterData> BookmarkList {
			get { return bookmarkList; }
			set { bookmarkList = value ?? new List<GroupMasterData>(); }
		}
		/// <summary>マイリスト一覧</summary>
		public List<GroupMasterData> MylistList {
			get { return mylistList; }
			set { mylistList = value ?? new List<GroupMasterData>(); }
		}
		/// <summary>しおりを:でつないだ文字列</summary>
		public string BookmarkString {
			get { return JoinGroupName(bookmarkList); }
			set { bookmarkList = SplitGroupName(value, GroupKind.Bookmark); }
		}
		/// <summary>マイリストを:でつないだ文字列</summary>
		public string MyListString {
			get { return JoinGroupName(mylistList); }
			set { mylistList = SplitGroupName(value, GroupKind.MyList); }
		}

		/// <summary>
		/// 種別に応じたグループ（しおり／マイリスト）一覧を取得します。
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <returns>グループ一覧</returns>
		public List<GroupMasterData> GetGroupMasterList(GroupKind groupKind) {
			return groupKind == GroupKind.Bookmark ? BookmarkList : MylistList;
		}

		/// <summary>
		/// 種別に応じたグループ（しおり／マイリスト）一覧を設定します。
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <param name="list">グループ一覧</param>
		public void SetGroupMasterList(GroupKind groupKind, List<GroupMasterData> list) {
			if (groupKind == GroupKind.Bookmark) {
				BookmarkList = list;
			} else {
				MylistList = list;
			}
		}

		#endregion

		#region コヨーテ

		/// <summary>コヨーテの行（Row）</summary>
		public int CoyoteRowIndex {
			get { return coyoteRowIndex; }
			set {
				coyoteRowIndex = value;
				if (0 <= coyoteRowIndex && coyoteRowIndex < CoyoteRowIndexToSubIndexTable.Length
					&& !CoyoteRowIndexToSubIndexTable[coyoteRowIndex].IsContains(coyoteSubIndex)) {
					// 行ごとに有効な値
					coyoteSubIndex = CoyoteRowIndexToSubIndexTable[coyoteRowIndex].MinValue;
				}
			}
		}
		/// <summary>コヨーテの小インデックス（SubIndex）</summary>
		public int CoyoteSubIndex {
			get { return coyoteSubIndex; }
			set {
				coyoteSubIndex = value;
				if (coyoteSubIndex < 0 || CoyoteSubIndexToRowIndexTable.Length <= coyoteSubIndex) {
					coyoteRowIndex = 0;
				} else {
					coyoteRowIndex = CoyoteSubIndexToRowIndexTable[coyoteSubIndex];
				}
			}
		}
		/// <summary>保存時の行（Row）</summary>
		public int CoyoteRowIndexSave { get; set; }
		/// <summary>グループ番号</summary>
		public int CoyoteGroupIndex { get; set; }
		/// <summary>グループ内番号</summary>
		public int CoyoteNameCardIndex { get; set; }
		/// <summary>お気に入り順</summary>
		public int CoyoteStarIndex { get; set; }
		/// <summary>登録日番号</summary>
		public int CoyoteCreateDateIndex { get; set; }
		/// <summary>グループ分類済み</summary>
		public bool IsCoyoteGroupClassified { get; set; }
		/// <summary>インデックスが変更された</summary>
		public bool IsCoyoteIndexChanged { get; set; }
		/// <summary>行（Row）の名称</summary>
		public string CoyoteRowName {
			get { return NameOf(CoyoteRowNames, coyoteRowIndex); }
			set { CoyoteRowIndex = IndexOfName(CoyoteRowNames, value); }
		}
		/// <summary>小インデックス（SubIndex）の名称</summary>
		public string CoyoteSubIndexName {
			get { return NameOf(CoyoteSubIndexNames, coyoteSubIndex); }
			set { CoyoteSubIndex = IndexOfName(CoyoteSubIndexNames, value); }
		}
		/// <summary>グループの表示用文字列</summary>
		public string CoyoteGroupName {
			get { return NumberName(CoyoteGroupIndex); }
		}
		/// <summary>グループ内番号の表示用文字列</summary>
		public string CoyoteNameCardIndexName {
			get { return NumberName(CoyoteNameCardIndex); }
		}
		/// <summary>登録日番号の表示用文字列</summary>
		public string CoyoteCreateDateNumberName {
			get { return NumberName(CoyoteCreateDateIndex); }
		}
		/// <summary>ステータスフラグ</summary>
		public int StatusFlag { get; set; }
		/// <summary>次のグループ</summary>
		public int GroupNextIndex { get; set; }
		/// <summary>前のグループ</summary>
		public int GroupPrevIndex { get; set; }
		/// <summary>グループ内の名刺数</summary>
		public int GroupNameCardCount { get; set; }
		/// <summary>グループ内の次の名刺</summary>
		public int NameCardNextIndex { get; set; }
		/// <summary>グループ内の前の名刺</summary>
		public int NameCardPrevIndex { get; set; }
		/// <summary>登録順の次の名刺</summary>
		public int RegistOrderNextIndex { get; set; }
		/// <summary>登録順の前の名刺</summary>
		public int RegistOrderPrevIndex { get; set; }
		/// <summary>お気に入り順の次の名刺</summary>
		public int StarNextIndex { get; set; }
		/// <summary>お気に入り順の前の名刺</summary>
		public int StarPrevIndex { get; set; }

		#endregion

		#region 取り込み・スキャン

		/// <summary>表面画像ファイルのパス</summary>
		public string ExportFrontImagePath {
			get { return exportFrontImagePath; }
			set { exportFrontImagePath = value ?? string.Empty; }
		}
		/// <summary>裏面画像ファイルのパス</summary>
		public string ExportBackImagePath {
			get { return exportBackImagePath; }
			set { exportBackImagePath = value ?? string.Empty; }
		}
		/// <summary>表面画像ファイル（元画像）のパス</summary>
		public string ExportFrontImagePathOrg {
			get { return exportFrontImagePathOrg; }
			set { exportFrontImagePathOrg = value ?? string.Empty; }
		}
		/// <summary>裏面画像ファイル（元画像）のパス</summary>
		public string ExportBackImagePathOrg {
			get { return exportBackImagePathOrg; }
			set { exportBackImagePathOrg = value ?? string.Empty; }
		}
		/// <summary>手描きメモデータファイルのパス</summary>
		public string ExportFreeHandMemoDataPath {
			get { return exportFreeHandMemoDataPath; }
			set { exportFreeHandMemoDataPath = value ?? string.Empty; }
		}
		/// <summary>手描きメモ画像ファイルのパス</summary>
		public string ExportFreeHandMemoImagePath {
			get { return exportFreeHandMemoImagePath; }
			set { exportFreeHandMemoImagePath = value ?? string.Empty; }
		}
		/// <summary>表面画像の切り抜き位置</summary>
		public Point[] FrontImageClipPoints { get; set; }
		/// <summary>裏面画像の切り抜き位置</summary>
		public Point[] BackImageClipPoints { get; set; }
		/// <summary>表示用に縮小した画像</summary>
		public Image CachedImage { get; set; }
		/// <summary>破棄する（取り込まない）</summary>
		public bool DiscardFlag { get; set; }
		/// <summary>OCR済み</summary>
		public bool IsOcrProcessed { get; set; }
		/// <summary>OCRの言語</summary>
		public OcrLanguage OcrLanguage { get; set; }
		/// <summary>OCRが判定した言語</summary>
		public OcrLanguage OcrResultLanguage { get; set; }
		/// <summary>エラーあり</summary>
		public bool ErrorFlag { get; set; }
		/// <summary>エラーの列</summary>
		public int ErrorIndex { get; set; }
		/// <summary>エラーの列２</summary>
		public int ErrorIndex2 { get; set; }
		/// <summary>エラーの列３</summary>
		public int ErrorIndex3 { get; set; }
		/// <summary>エラーメッセージ</summary>
		public string ErrorMessage {
			get { return errorMessage; }
			set { errorMessage = value ?? string.Empty; }
		}
		/// <summary>エラーメッセージ２</summary>
		public string ErrorMessage2 {
			get { return errorMessage2; }
			set { errorMessage2 = value ?? string.Empty; }
		}
		/// <summary>エラーメッセージ３</summary>
		public string ErrorMessage3 {
			get { return errorMessage3; }
			set { errorMessage3 = value ?? string.Empty; }
		}

		#endregion

		#region メソッド

		/// <summary>
		/// データのコピーを生成（しおり・マイリストは要素ごと複製）
		/// </summary>
		public override object Clone() {
			NameCardData data = (NameCardData)this.MemberwiseClone();
			data.bookmarkList = CloneGroupList(this.bookmarkList);
			data.mylistList = CloneGroupList(this.mylistList);
			return data;
		}

		/// <summary>
		/// 指定した名刺情報と同じ値になるように全項目をコピーします。
		/// </summary>
		/// <param name="data">コピー元</param>
		public void CopyFrom(NameCardData data) {
			for (Type type = typeof(NameCardData); type != typeof(BaseData); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					field.SetValue(this, field.GetValue(data));
				}
			}
		}

		#endregion

		#region 内部処理

		private static List<GroupMasterData> CloneGroupList(List<GroupMasterData> list) {
			List<GroupMasterData> result = new List<GroupMasterData>();
			foreach (GroupMasterData groupData in list) {
				result.Add((GroupMasterData)groupData.Clone());
			}
			return result;
		}

		private static string JoinGroupName(List<GroupMasterData> list) {
			StringBuilder sb = new StringBuilder();
			foreach (GroupMasterData groupData in list) {
				if (sb.Length > 0) { sb.Append(":"); }
				sb.Append(groupData.GroupName);
			}
			return sb.ToString();
		}

		private static List<GroupMasterData> SplitGroupName(string value, GroupKind groupKind) {
			List<GroupMasterData> result = new List<GroupMasterData>();
			foreach (string groupName in (value ?? string.Empty).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)) {
				GroupMasterData groupData = new GroupMasterData();
				groupData.GroupKind = (int)groupKind;
				groupData.GroupName = groupName;
				result.Add(groupData);
			}
			return result;
		}

		private static string NameOf(string names, int index) {
			if (index < 0 || names.Length <= index) { return string.Empty; }
			return names[index].ToString();
		}

		private static int IndexOfName(string names, string value) {
			if (string.IsNullOrEmpty(value)) { return 0; }
			return Math.Max(0, names.IndexOf(value[0]));
		}

		private static string NumberName(int number) {
			if (number <= 0 || number == int.MaxValue) { return string.Empty; }
			return number.ToString();
		}

		private static int GetKanaTab(string kana) {
			if (string.IsNullOrEmpty(kana)) { return 11; }
			char c = kana[0];
			if ('ァ' <= c && c <= 'ヶ') { c = (char)(c - 0x60); }
			for (int i = 0; i < KanaTabRows.Length; i++) {
				if (KanaTabRows[i].IndexOf(c) >= 0) { return i; }
			}
			if (('A' <= c && c <= 'Z') || ('a' <= c && c <= 'z') || ('Ａ' <= c && c <= 'Ｚ') || ('ａ' <= c && c <= 'ｚ')) { return 10; }
			return 11;
		}

		private static ValueRange[] CreateRowIndexToSubIndexTable() {
			ValueRange[] table = new ValueRange[CoyoteRowNames.Length];
			for (int row = 0; row < table.Length; row++) {
				int min = CoyoteSubIndexNames.IndexOf(CoyoteRowNames[row]);
				int max = (row + 1 < table.Length) ? CoyoteSubIndexNames.IndexOf(CoyoteRowNames[row + 1]) - 1 : CoyoteSubIndexNames.Length - 1;
				table[row] = new ValueRange(min, max);
			}
			return table;
		}

		private static int[] CreateSubIndexToRowIndexTable() {
			int[] table = new int[CoyoteSubIndexNames.Length];
			ValueRange[] rows = CreateRowIndexToSubIndexTable();
			for (int row = 0; row < rows.Length; row++) {
				for (int sub = rows[row].MinValue; sub <= rows[row].MaxValue; sub++) {
					table[sub] = row;
				}
			}
			return table;
		}

		#endregion
	}
}
