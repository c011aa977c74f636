/*
 * Holds one business card record: contact text, mark flags, image file names, and two timestamps.
 * Each timestamp is kept as a year offset from 1900 plus month-to-second integers, and the date
 * properties convert those parts to and from DateTime, a display string and a DB-style string.
 * My-list and bookmark entries live in lists whose non-deleted entries are sorted and joined with
 * ':' into strings that are also cached in fields; CopyFrom clears those caches so the next read
 * rebuilds them. CompareTo and CompareTo2 order cards by box, kana readings, names, last-update
 * time, memo and those joined strings, and Equals and Equals2 add a field-by-field check on top of
 * that order. Clone copies the record with cloned list entries, while CopyFrom overwrites this
 * instance in place and shares the source's list entries.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using LansaNo.Briterel.Common.Constants.Catseye2;
using LansaNo.Briterel.Common.Entity.Catseye2.Comparer;


namespace LansaNo.Briterel.Common.Entity.Catseye2
{
    /// <summary>
    /// 名刺情報保持クラス。
    /// </summary>
    public class Catseye2NameCardData : Catseye2EditDataBase
    {
        #region フィールド
        /// <summary>ファイル名</summary>
        private string fileName;
        /// <summary>No</summary>
        private int	number;
        /// <summary>シリアル番号</summary>
        private string serialNumber;
        /// <summary>メモ番号</summary>
        private int	memoNumber;
        /// <summary>選択チェック</summary>
        private bool checked_;

        /// <summary>★マーク</summary>
        private int	starMark;
        /// <summary>倉庫マーク</summary>
        private int	warehouseMark;
        /// <summary>閲覧履歴 年</summary>
        private int	viewHistoryYear;
        /// <summary>閲覧履歴 月</summary>
        private int viewHistoryMonth;
        /// <summary>閲覧履歴 日</summary>
        private int viewHistoryDay;
        /// <summary>閲覧履歴 時</summary>
        private int viewHistoryHour;
        /// <summary>閲覧履歴 分</summary>
        private int viewHistoryMinute;
        /// <summary>閲覧履歴 秒</summary>
        private int viewHistorySecond;
        /// <summary>最終更新 年</summary>
        private int	bookingYear;
        /// <summary>最終更新 月</summary>
        private int bookingMonth;
        /// <summary>最終更新 日</summary>
        private int bookingDay;
        /// <summary>最終更新 時</summary>
        private int bookingHour;
        /// <summary>最終更新 分</summary>
        private int bookingMinute;
        /// <summary>最終更新 秒</summary>
        private int bookingSecond;

        /// <summary>会社名</summary>
        private string	companyName;
        /// <summary>会社名かな</summary>
        private string	companyNameKana;
        /// <summary>名前</summary>
        private string	name;
        /// <summary>名前かな</summary>
        private string	nameKana;
        /// <summary>裏面有無マーク</summary>
        private int	backImageMark;

        /// <summary>マイリスト一覧</summary>
        private List<Catseye2MyListData> myList;
        /// <summary>ブックマーク一覧</summary>
        private List<Catseye2BookmarkData> bookmark;
        /// <summary>メモ</summary>
        private string	memo;

        /// <summary>表面画像ファイル名</summary>
        private string	frontImageFileName;
        /// <summary>裏面画像ファイル名</summary>
        private string	backImageFileName;
        /// <summary>表示非表示</summary>
        private bool visible;
        /// <summary>マイリスト文字列キャッシュ</summary>
        private string myListStringCache;
        /// <summary>ブックマーク文字列キャッシュ</summary>
        private string bookmarkStringCache;
        /// <summary>部署</summary>
        private string department;
        /// <summary>役割</summary>
        private string title;
        /// <summary>郵便番号1</summary>
        private string postalCode1;
        /// <summary>郵便番号2</summary>
        private string postalCode2;
        /// <summary>住所(都道府県から建物名まで)</summary>
        private string address1;
        /// <summary>住所(建物名)</summary>
        private string address2;
        /// <summary>電話1</summary>
        private string phone1;
        /// <summary>電話2</summary>
        private string phone2;
        /// <summary>電話3</summary>
        private string phone3;
        /// <summary>FAX1</summary>
        private string fax1;
        /// <summary>FAX2</summary>
        private string fax2;
        /// <summary>FAX3</summary>
        private string fax3;
        /// <summary>URL1</summary>
        private string url1;
        /// <summary>URL2</summary>
        private string url2;
        /// <summary>mail1</summary>
        private string mail1;
        /// <summary>mail2</summary>
        private string mail2;
        /// <summary>表面画像傾き補正角度</summary>
        private int frontImageAngle;
        /// <summary>裏面画像傾き補正角度</summary>
        private int backImageAngle;
        /// <summary>MyCardマーク(内部ロジック用)</summary>
        private int myCardMark;
        /// <summary>マーカーマーク（内部ロジック用)</summary>
        private int markerMark;

        /// <summary>Myカード用マーカー表示場所</summary>
        private int myCardDisplayNumber;
        /// <summary>重複名刺フラグ</summary>
        private bool duplicateFlag;

        /// <summary>継続撮像時の画像位置情報</summary>
        private Catseye2ContinueImageData continueImageData;

        // 並び順キーワード
        private int	companyKanaTab;
        /// <summary>
        /// Kana sort tab for the name, exposed by NameKanaTab together with companyKanaTab above.
        /// Both start at 0, and no comparison, equality or CopyFrom code in this class reads them,
        /// so CopyFrom leaves them as they were while Clone carries them over through
        /// MemberwiseClone.
        /// </summary>
        private int	nameKanaTab;

        #endregion


        #region プロパティ

        /// <summary>
        /// ファイル名の取得／設定
        /// </summary>
        public string FileName
        {
            // Starts as string.Empty. CopyFrom copies it, but neither CompareTo nor Equals looks
            // at it, so two cards that differ only in file name count as equal.
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// No取得／設定
        /// </summary>
        public int Number
        {
            // Not part of CompareTo or Equals; CopyFrom copies it and the constructor starts it at
            // 0.
            get { return this.number; }
            set { this.number = value; }
        }

        /// <summary>
        /// シリアル番号の取得／設定
        /// </summary>
        public string SerialNumber
        {
            // Checked with the ordinal != in Equals and Equals2 after the sort keys, so it never
            // affects ordering but does break equality.
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        /// <summary>
        /// メモ番号の取得／設定
        /// </summary>
        public int MemoNumber
        {
            // Compared in Equals after SerialNumber; it is not a sort key.
            get { return this.memoNumber; }
            set { this.memoNumber = value; }
        }

        /// <summary>
        /// 選択チェックの取得／設定
        /// </summary>
        public bool Checked
        {
            // Selection state only: it is excluded from ordering and equality, but copied by
            // CopyFrom and Clone.
            get { return this.checked_; }
            set { this.checked_ = value; }
        }

        /// <summary>
        /// ★マークの取得／設定
        /// </summary>
        public int StarMark
        {
            // Only the value 1 counts as set. StartMarkString shows ★ for 1 and nothing for any
            // other value, including the constructor's 0.
            get { return this.starMark; }
            set { this.starMark = value; }
        }

        /// <summary>
        /// 倉庫マークの取得／設定
        /// </summary>
        public int WarehouseMark
        {
            // Only 1 means warehouse in WarehouseMarkString; 0 and every other value display as
            // 活用.
            get { return this.warehouseMark; }
            set { this.warehouseMark = value; }
        }

        /// <summary>
        /// 閲覧履歴(年)の取得／設定
        /// </summary>
        public int ViewHistoryYear
        {
            // Holds the year as an offset from 1900, which is how ViewHistoryDate reads and writes
            // it. Unlike BookingYear, the setter stores any value, so the range test (75 to 150,
            // i.e. 1975 to 2050) happens only when ViewHistoryDate is read.
            get { return this.viewHistoryYear; }
            set { this.viewHistoryYear = value; }
        }

        /// <summary>
        /// 閲覧履歴(月)の取得／設定
        /// </summary>
        public int ViewHistoryMonth
        {
            // Stored unchecked. An impossible value such as 0 or 13 makes the DateTime constructor
            // in ViewHistoryDate throw, and that getter then returns DateTime.MinValue.
            get { return this.viewHistoryMonth; }
            set { this.viewHistoryMonth = value; }
        }

        /// <summary>
        /// 閲覧履歴(日)の取得／設定
        /// </summary>
        public int ViewHistoryDay
        {
            // A day that does not exist in the month, e.g. 31 with month 4, is caught only when
            // ViewHistoryDate builds its DateTime.
            get { return this.viewHistoryDay; }
            set { this.viewHistoryDay = value; }
        }

        /// <summary>
        /// 閲覧履歴(時)の取得／設定
        /// </summary>
        public int ViewHistoryHour
        {
            // Expected range 0 to 23; anything else makes ViewHistoryDate report no date.
            get { return this.viewHistoryHour; }
            set { this.viewHistoryHour = value; }
        }

        /// <summary>
        /// 閲覧履歴(分)の取得／設定
        /// </summary>
        public int ViewHistoryMinute
        {
            // Expected range 0 to 59, checked only through the DateTime constructor in
            // ViewHistoryDate.
            get { return this.viewHistoryMinute; }
            set { this.viewHistoryMinute = value; }
        }

        /// <summary>
        /// 閲覧履歴(秒)の取得／設定
        /// </summary>
        public int ViewHistorySecond
        {
            // Same 0 to 59 expectation as the minute.
            get { return this.viewHistorySecond; }
            set { this.viewHistorySecond = value; }
        }


        /// <summary>
        /// 最終更新(年)の取得／設定
        /// </summary>
        public int BookingYear
        {
            // Returns the stored offset from 1900, e.g. 124 for 2024; BookingDate adds the 1900
            // back.
            get { return this.bookingYear; }
            set
            {
                // Caps the year at 2037. A value of 140 gives 1900 + 140 = 2040 > 2037, so 137 is
                // stored. Values under the cap pass through unchanged, including negatives such as
                // the -1899 written for DateTime.MinValue.
                if ((1900 + value) > 2037)
                {
                    this.bookingYear = (2037 - 1900);
                }
                else
                {
                    this.bookingYear = value;
                }
            }
        }

        /// <summary>
        /// 最終更新(月)の取得／設定
        /// </summary>
        public int BookingMonth
        {
            // Stored unchecked; only BookingDate validates it, by letting the DateTime constructor
            // reject values outside 1 to 12.
            get { return this.bookingMonth; }
            set { this.bookingMonth = value; }
        }

        /// <summary>
        /// 最終更新(日)の取得／設定
        /// </summary>
        public int BookingDay
        {
            // A day not valid for the stored month is rejected only when BookingDate builds its
            // DateTime.
            get { return this.bookingDay; }
            set { this.bookingDay = value; }
        }

        /// <summary>
        /// 最終更新(時)の取得／設定
        /// </summary>
        public int BookingHour
        {
            // Compared raw in CompareTo after the day, before the minute.
            get { return this.bookingHour; }
            set { this.bookingHour = value; }
        }

        /// <summary>
        /// 最終更新(分)の取得／設定
        /// </summary>
        public int BookingMinute
        {
            // Expected range 0 to 59, validated only in BookingDate.
            get { return this.bookingMinute; }
            set { this.bookingMinute = value; }
        }

        /// <summary>
        /// 最終更新(秒)の取得／設定
        /// </summary>
        public int BookingSecond
        {
            // Last of the six update parts compared in CompareTo.
            get { return this.bookingSecond; }
            set { this.bookingSecond = value; }
        }

        /// <summary>
        /// 会社名の取得／設定
        /// </summary>
        public string CompanyName
        {
            // Fourth sort key in CompareTo. Because CompanyNameKana and NameKana come first, the
            // kana readings decide the order before the written names do.
            get { return this.companyName; }
            set { this.companyName = value; }
        }

        /// <summary>
        /// 会社名かなの取得／設定
        /// </summary>
        public string CompanyNameKana
        {
            // Second sort key after BoxId. string.CompareTo uses the current culture's comparison,
            // and a null here would make CompareTo throw when it is called on this card.
            get { return this.companyNameKana; }
            set { this.companyNameKana = value; }
        }

        /// <summary>
        /// 名前の取得／設定
        /// </summary>
        public string Name
        {
            // Fifth sort key, used only when box, both kana readings and company name are equal.
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 名前かなの取得／設定
        /// </summary>
        public string NameKana
        {
            // Third sort key, after BoxId and CompanyNameKana.
            get { return this.nameKana; }
            set { this.nameKana = value; }
        }

        /// <summary>
        /// 裏面有無マーク(裏面画像情報が無しの場合は0)の取得／設定
        /// </summary>
        public int BackImageMark
        {
            // BackImageMarkString shows 1 as 有り and any other value as 無し. The value is held apart
            // from BackImageFileName and is not derived from it.
            get { return this.backImageMark; }
            set { this.backImageMark = value; }
        }


        /// <summary>
        /// 削除されていないマイリスト一覧(並び替え済み)の取得
        /// </summary>
        public List<Catseye2MyListData> UsingMyList
        {
            // Builds a new list on every call, so callers may sort or change the list without
            // touching myList, though the entries are the same objects.
            get
            {
                List<Catseye2MyListData> list = new List<Catseye2MyListData>();
                // Iterates the stored list, so MyList must not have been set to null; the
                // constructor starts it empty.
                foreach (Catseye2MyListData data in this.myList)
                {
                    // Entries flagged IsDeleted stay in myList but are skipped here, so they never
                    // reach MyListString or the comparison keys.
                    if (!data.IsDeleted)
                    {
                        list.Add(data);
                    }
                }
                // Order comes from Catseye2MyListDataComparer. MyListString joins names in this
                // order, so it fixes the cached text and thus the last CompareTo key.
                list.Sort(new Catseye2MyListDataComparer());
                return list;
            }
        }

        /// <summary>
        /// マイリスト一覧の取得／設定
        /// </summary>
        public List<Catseye2MyListData> MyList
        {
            // Returns the live list, deleted entries included. Changing it does not refresh
            // myListStringCache, which keeps its old text until MyListString is read or CopyFrom
            // clears it.
            get { return this.myList; }
            set { this.myList = value; }
        }

        /// <summary>
        /// 削除されていないブックマーク一覧(並び替え済み)の取得
        /// </summary>
        public List<Catseye2BookmarkData> UsingBookmark
        {
            // Same filtering and sorting as UsingMyList, applied to the bookmark list with
            // Catseye2BookmarkDataComparer.
            get
            {
                List<Catseye2BookmarkData> list = new List<Catseye2BookmarkData>();
                // Requires Bookmark to be non-null; the constructor starts it as an empty list.
                foreach (Catseye2BookmarkData data in this.bookmark)
                {
                    // Deleted bookmarks are kept in the stored list but excluded from the joined
                    // string.
                    if (!data.IsDeleted)
                    {
                        list.Add(data);
                    }
                }
                // This order decides BookmarkString and so the second-to-last CompareTo key.
                list.Sort(new Catseye2BookmarkDataComparer());
                return list;
            }
        }

        /// <summary>
        /// ブックマーク一覧の取得／設定
        /// </summary>
        public List<Catseye2BookmarkData> Bookmark
        {
            // Live list including deleted entries; editing it leaves bookmarkStringCache stale
            // until it is rebuilt or cleared.
            get { return this.bookmark; }
            set { this.bookmark = value; }
        }

        /// <summary>
        /// メモの取得／設定
        /// </summary>
        public string Memo
        {
            // Compared in CompareTo after the last-update parts and before the joined bookmark and
            // my-list strings.
            get { return this.memo; }
            set { this.memo = value; }
        }

        /// <summary>
        /// 表面画像ファイル名の取得／設定
        /// </summary>
        public string FrontImageFileName
        {
            // Not compared by Equals; copied by CopyFrom.
            get { return this.frontImageFileName; }
            set { this.frontImageFileName = value; }
        }

        /// <summary>
        /// 裏面画像ファイル名の取得／設定
        /// </summary>
        public string BackImageFileName
        {
            // Independent of BackImageMark; not compared by Equals.
            get { return this.backImageFileName; }
            set { this.backImageFileName = value; }
        }

        /// <summary>
        /// 表示非表示フラグの取得／設定
        /// </summary>
        public bool Visible
        {
            // The constructor starts it true. CopyFrom copies it, and it takes no part in ordering
            // or equality.
            get { return this.visible; }
            set { this.visible = value; }
        }

        /// <summary>
        /// マイリスト一覧を:でつないだstringを返します
        /// </summary>
        public string MyListString
        {
            // Rebuilds the text from UsingMyList on each read and overwrites myListStringCache as
            // a side effect, so reading this property is also how that cache gets refreshed.
            get
            {
                StringBuilder sb = new StringBuilder();
                List<Catseye2MyListData> buff = this.UsingMyList;
                // With no non-deleted entries the builder stays empty and the result is
                // string.Empty, which MyListStringCache then treats as not cached.
                if (buff.Count > 0)
                {
                    // The first name goes in without a separator and each later name is prefixed
                    // with ':'. Names A, B and C give "A:B:C", with no leading or trailing colon;
                    // a ':' inside a name is not escaped.
                    sb.Append(buff[0].Name);
                    for (int i = 1; i < buff.Count; i++)
                    {
                        sb.Append(":");
                        sb.Append(buff[i].Name);
                    }
                }
                // Storing the result here is what MyListStringCache returns on later reads.
                this.myListStringCache = sb.ToString();
                return this.myListStringCache;
            }
        }

        /// <summary>
        /// ブックマーク一覧を:でつないだstringを返します
        /// </summary>
        public string BookmarkString
        {
            // Same joining as MyListString, over UsingBookmark. It also overwrites
            // bookmarkStringCache on every read.
            get
            {
                StringBuilder sb = new StringBuilder();
                List<Catseye2BookmarkData> buff = this.UsingBookmark;
                // An empty non-deleted list yields string.Empty, which makes BookmarkStringCache
                // rebuild on each access.
                if (buff.Count > 0)
                {
                    sb.Append(buff[0].Name);
                    for (int i = 1; i < buff.Count; i++)
                    {
                        sb.Append(":");
                        sb.Append(buff[i].Name);
                    }
                }
                // This is the value BookmarkStringCache returns until it is cleared or set.
                this.bookmarkStringCache = sb.ToString();
                return this.bookmarkStringCache;
            }
        }

        /// <summary>
        /// マイ名刺・他人名刺の表示用文字列
        /// </summary>
        public string MyCardString
        {
            // Only a myCardMark of exactly 1 shows as Ｍｙ名刺; 0 and any other value show as 他人名刺.
            get
            {
                if (this.myCardMark == 1)
                {
                    return "Ｍｙ名刺";
                }
                return "他人名刺";
            }
        }

        /// <summary>
        /// ★マーク文字列を返します
        /// </summary>
        public string StartMarkString
        {
            get
            {
                // Reads through StarMark, so a StarMark of 2 or -1 yields an empty string just as
                // 0 does.
                if (this.StarMark == 1)
                {
                    return "★";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 倉庫マーク文字列を返します
        /// </summary>
        public string WarehouseMarkString
        {
            get
            {
                // Only 1 maps to 倉庫; all other values fall through to 活用.
                if (this.WarehouseMark == 1)
                {
                    return "倉庫";
                }
                return "活用";
            }
        }

        /// <summary>
        /// 裏面有無マーク文字列を返します（画像情報の有無とは別）
        /// </summary>
        public string BackImageMarkString
        {
            get
            {
                // Depends on BackImageMark alone, not on whether BackImageFileName is set.
                if (this.BackImageMark == 1)
                {
                    return "有り";
                }
                return "無し";
            }
        }


        /// <summary>
        /// 日時取得／設定
        /// </summary>
        public DateTime BookingDate
        {
            // Rebuilds a DateTime from the six stored parts, adding 1900 to the year. It returns
            // DateTime.MinValue as the no-date value whenever the parts are invalid or outside the
            // MinDate to MaxDate window from Catseye2CommonConstants.
            get
            {
                DateTime date;
                try
                {
                    // A freshly constructed card has all parts at 0, giving year 1900 with month
                    // 0. The DateTime constructor rejects that, and the catch below turns it into
                    // DateTime.MinValue.
                    date = new DateTime(this.BookingYear + 1900, this.BookingMonth, this.BookingDay, this.BookingHour, this.BookingMinute, this.BookingSecond);
                    // Even a valid date is discarded if it falls before MinDate or after MaxDate,
                    // so the getter returns either a date inside that window or DateTime.MinValue.
                    if ((date < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < date))
                    {
                        date = DateTime.MinValue;
                    }
                }
                catch
                {
                    // Catches the constructor's exception for impossible parts, such as day 31 in
                    // month 4.
                    date = DateTime.MinValue;
                }
                return date;
            }
            // Out-of-window values are replaced by DateTime.MinValue before being split. What gets
            // stored is either the given date or year -1899, month 1, day 1, 00:00:00.
            set
            {
                DateTime buff;
                if ((value < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < value))
                {
                    buff = DateTime.MinValue;
                }
                else
                {
                    buff = value;
                }
                // Goes through the BookingYear setter. A date after 2037 that passes the window
                // check keeps its month, day and time but has its year cut to 2037, so 2040/05/01
                // reads back as 2037/05/01. For DateTime.MinValue, year 1 is stored as -1899,
                // which the getter turns back into year 1 and so into DateTime.MinValue.
                this.BookingYear = buff.Year - 1900;
                // The remaining parts are written after the year, each stored as given.
                this.BookingMonth = buff.Month;
                this.BookingDay = buff.Day;
                this.BookingHour = buff.Hour;
                this.BookingMinute = buff.Minute;
                this.BookingSecond = buff.Second;
            }
        }

        /// <summary>
        /// 日時を文字列として返す（最終更新）
        /// </summary>
        public string BookingDateString
        {
            get
            {
                DateTime date = this.BookingDate;
                if (date == DateTime.MinValue)
                {
                    return string.Empty;
                }
                // This display pattern is not the one the setter parses, so this output cannot be
                // assigned back.
                return date.ToString("yyyy年MM月dd日　HH：mm：ss");
            }
            // Accepts only the pattern yyyy/MM/dd HH:mm:ss, which BookingDateDbString writes.
            // Feeding in the getter's display text fails parsing and clears the date.
            set
            {
                try
                {
                    // Passing null as the provider uses the current culture, whose date and time
                    // separators stand in for '/' and ':' in the pattern. A null or malformed
                    // string throws and is caught below.
                    DateTime date = DateTime.ParseExact(value, "yyyy/MM/dd HH:mm:ss", null, DateTimeStyles.None);
                    // Repeats the window check that the BookingDate setter also performs; either
                    // path stores DateTime.MinValue for an out-of-range date.
                    if ((date < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < date))
                    {
                        this.BookingDate = DateTime.MinValue;
                    }
                    else
                    {
                        this.BookingDate = date;
                    }
                }
                catch
                {
                    // Any parse failure, including null or an empty string, resets the stored
                    // parts to the MinValue form instead of leaving the old date.
                    this.BookingDate = DateTime.MinValue;
                }
            }
        }


        /// <summary>
        /// DB登録用文字列を返す
        /// </summary>
        public string BookingDateDbString
        {
            // Produces the pattern the BookingDateString setter parses, so the value round-trips
            // through that setter. A missing date becomes string.Empty, which that setter cannot
            // parse and so also stores as no date.
            get
            {
                DateTime date = this.BookingDate;
                if (date == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return date.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }


        /// <summary>
        /// 日時取得／設定
        /// </summary>
        public DateTime ViewHistoryDate
        {
            // Works like BookingDate, but first limits the stored year offset to 75 through 150,
            // i.e. 1975 to 2050, before building the DateTime.
            get
            {
                DateTime date;
                try
                {
                    // The constructor's year 0 and the -1899 written for DateTime.MinValue both
                    // fail this test and return DateTime.MinValue without reaching the
                    // constructor; 124 passes and becomes 2024.
                    if ((this.ViewHistoryYear < 75) || (150 < this.ViewHistoryYear))
                    {
                        return DateTime.MinValue;
                    }
                    // Month, day and time parts are checked only by the DateTime constructor,
                    // whose exception is caught below.
                    date = new DateTime(this.ViewHistoryYear + 1900, this.ViewHistoryMonth, this.ViewHistoryDay, this.ViewHistoryHour, this.ViewHistoryMinute, this.ViewHistorySecond);
                    if ((date < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < date))
                    {
                        date = DateTime.MinValue;
                    }
                }
                catch
                {
                    date = DateTime.MinValue;
                }
                return date;
            }
            // Same splitting as the BookingDate setter, but ViewHistoryYear has no 2037 cap, so
            // any year inside the window is stored as given.
            set
            {
                DateTime buff;
                if ((value < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < value))
                {
                    buff = DateTime.MinValue;
                }
                else
                {
                    buff = value;
                }
                // DateTime.MinValue is stored as year -1899, which the getter's 75 to 150 test
                // reports back as no date.
                this.ViewHistoryYear = buff.Year - 1900;
                this.ViewHistoryMonth = buff.Month;
                this.ViewHistoryDay = buff.Day;
                this.ViewHistoryHour = buff.Hour;
                this.ViewHistoryMinute = buff.Minute;
                this.ViewHistorySecond = buff.Second;
            }
        }


        /// <summary>
        /// 日時を文字列として返す（閲覧履歴）
        /// </summary>
        public string ViewHistoryDateString
        {
            // Same empty-or-display-text rules and format as BookingDateString's getter.
            get
            {
                DateTime date = this.ViewHistoryDate;
                if (date == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return date.ToString("yyyy年MM月dd日　HH：mm：ss");
            }
            // Same parsing rules as BookingDateString's setter, except that null and empty input
            // are handled up front rather than through the parse exception; both paths store the
            // no-date form.
            set
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        // null対応
                        this.ViewHistoryDate = DateTime.MinValue;
                    }
                    else
                    {
                        // Uses the current culture's separators, as in BookingDateString.
                        DateTime date = DateTime.ParseExact(value, "yyyy/MM/dd HH:mm:ss", null, DateTimeStyles.None);
                        if ((date < Catseye2CommonConstants.MinDate) || (Catseye2CommonConstants.MaxDate < date))
                        {
                            this.ViewHistoryDate = DateTime.MinValue;
                        }
                        else
                        {
                            this.ViewHistoryDate = date;
                        }
                    }
                }
                catch
                {
                    // Malformed text clears the view history rather than keeping the previous
                    // value.
                    this.ViewHistoryDate = DateTime.MinValue;
                }
            }
        }


        /// <summary>
        /// DB登録用文字列を返す
        /// </summary>
        public string ViewHistoryDateDbString
        {
            // Gives string.Empty for no date; otherwise it gives the pattern the
            // ViewHistoryDateString setter accepts, so the pair round-trips.
            get
            {
                DateTime date = this.ViewHistoryDate;
                if (date == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return date.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }


        /// <summary>
        /// マイリスト一覧を:でつないだstringを返します
        /// </summary>
        public string MyListStringCache
        {
            // Returns the stored text unless it is exactly string.Empty, in which case it rebuilds
            // through MyListString, which also stores the result. A card with no non-deleted
            // my-list entries therefore rebuilds on every read, and a cache set to null is
            // returned as null, since null differs from string.Empty.
            get
            {
                if (this.myListStringCache != string.Empty)
                {
                    return this.myListStringCache;
                }
                else
                {
                    return this.MyListString;
                }
            }
            // Stores the text as given, with no check against MyList. A value set here is what
            // CompareTo uses until CopyFrom clears it or MyListString is read.
            set { this.myListStringCache = value; }
        }

        /// <summary>
        /// ブックマーク一覧を:でつないだstringを返します
        /// </summary>
        public string BookmarkStringCache
        {
            // Same rule as MyListStringCache: a non-empty stored value is returned as is, and
            // empty text triggers a rebuild through BookmarkString.
            get
            {
                if (this.bookmarkStringCache != string.Empty)
                {
                    return this.bookmarkStringCache;
                }
                else
                {
                    return this.BookmarkString;
                }
            }
            // The assigned text becomes the bookmark sort key without being checked against
            // Bookmark.
            set { this.bookmarkStringCache = value; }
        }

        /// <summary>
        /// 部署の取得／設定
        /// </summary>
        public string Department
        {
            // This and the contact fields through Mail2 are each compared with != in Equals and
            // Equals2, play no part in CompareTo, and are copied by CopyFrom.
            get { return this.department; }
            set { this.department = value; }
        }

        /// <summary>
        /// 役割の取得／設定
        /// </summary>
        public string Title
        {
            // Compared in Equals right after Department.
            get { return this.title; }
            set { this.title = value; }
        }

        /// <summary>
        /// 郵便番号1の取得／設定
        /// </summary>
        public string PostalCode1
        {
            // Postal code is kept in two string parts, each compared separately in Equals.
            get { return this.postalCode1; }
            set { this.postalCode1 = value; }
        }

        /// <summary>
        /// 郵便番号2の取得／設定
        /// </summary>
        public string PostalCode2
        {
            get { return this.postalCode2; }
            set { this.postalCode2 = value; }
        }

        /// <summary>
        /// 住所(都道府県から建物名まで)の取得／設定
        /// </summary>
        public string Address1
        {
            // Address is split across Address1 and Address2, and both must match for Equals.
            get { return this.address1; }
            set { this.address1 = value; }
        }

        /// <summary>
        /// 住所(建物名)の取得／設定
        /// </summary>
        public string Address2
        {
            get { return this.address2; }
            set { this.address2 = value; }
        }

        /// <summary>
        /// 電話1の取得／設定
        /// </summary>
        public string Phone1
        {
            // Up to three phone numbers, compared one by one in Equals.
            get { return this.phone1; }
            set { this.phone1 = value; }
        }

        /// <summary>
        /// 電話2の取得／設定
        /// </summary>
        public string Phone2
        {
            get { return this.phone2; }
            set { this.phone2 = value; }
        }

        /// <summary>
        /// 電話3の取得／設定
        /// </summary>
        public string Phone3
        {
            get { return this.phone3; }
            set { this.phone3 = value; }
        }

        /// <summary>
        /// FAX1の取得／設定
        /// </summary>
        public string Fax1
        {
            // Up to three fax numbers, compared the same way as the phones.
            get { return this.fax1; }
            set { this.fax1 = value; }
        }

        /// <summary>
        /// FAX2の取得／設定
        /// </summary>
        public string Fax2
        {
            get { return this.fax2; }
            set { this.fax2 = value; }
        }

        /// <summary>
        /// FAX3の取得／設定
        /// </summary>
        public string Fax3
        {
            get { return this.fax3; }
            set { this.fax3 = value; }
        }

        /// <summary>
        /// URL1の取得／設定
        /// </summary>
        public string Url1
        {
            // Two URL slots, compared in Equals only.
            get { return this.url1; }
            set { this.url1 = value; }
        }

        /// <summary>
        /// URL2の取得／設定
        /// </summary>
        public string Url2
        {
            get { return this.url2; }
            set { this.url2 = value; }
        }

        /// <summary>
        /// mail1の取得／設定
        /// </summary>
        public string Mail1
        {
            // Two mail slots, the last string fields Equals checks.
            get { return this.mail1; }
            set { this.mail1 = value; }
        }

        /// <summary>
        /// mail2の取得／設定
        /// </summary>
        public string Mail2
        {
            get { return this.mail2; }
            set { this.mail2 = value; }
        }

        /// <summary>
        /// 表面画像傾き補正角度の取得／設定
        /// </summary>
        public int FrontImageAngle
        {
            // Stored without a range check and compared in Equals.
            get { return this.frontImageAngle; }
            set { this.frontImageAngle = value; }
        }

        /// <summary>
        /// 裏面画像傾き補正角度の取得／設定
        /// </summary>
        public int BackImageAngle
        {
            // Compared in Equals after FrontImageAngle.
            get { return this.backImageAngle; }
            set { this.backImageAngle = value; }
        }

        /// <summary>
        /// MyCardマークの取得／設定
        /// </summary>
        public int MyCardMark
        {
            // MyCardString treats only 1 as the user's own card, while Equals compares the raw
            // value.
            get { return this.myCardMark; }
            set { this.myCardMark = value; }
        }

        /// <summary>
        /// マーカーマークの取得／設定
        /// </summary>
        public int MarkerMark
        {
            // Shares markerMark with Marker and MarkerString. Setting it here can store values
            // other than 0 and 1, which those two then read as unset.
            get { return this.markerMark; }
            set { this.markerMark = value; }
        }

        /// <summary>
        /// マーカー使用フラグの取得／設定
        /// </summary>
        public bool Marker
        {
            // True only for markerMark 1.
            get
            {
                if (this.markerMark == 1)
                {
                    return true;
                }
                return false;
            }

            set
            {
                // Writes only 0 or 1, so after this setter the three views of markerMark agree.
                if (value)
                {
                    this.markerMark = 1;
                }
                else
                {
                    this.markerMark = 0;
                }
            }
        }

        /// <summary>
        /// マーカーマーク文字列を返します
        /// </summary>
        public string MarkerString
        {
            // Returns ● for markerMark 1 and an empty string otherwise.
            get
            {
                if (this.markerMark == 1)
                {
                    return "●";
                }
                return "";
            }
            set
            {
                // Only the exact string ● sets the mark. Null, empty or any other text, including
                // ● with surrounding spaces, clears it to 0.
                if (value == "●")
                {
                    this.markerMark = 1;
                }
                else
                {
                    this.markerMark = 0;
                }
            }
        }

        /// <summary>
        /// Myカード用マーカー表示場所の取得／設定
        /// </summary>
        public int MyCardDisplayNumber
        {
            // Compared in Equals and copied by CopyFrom.
            get { return this.myCardDisplayNumber; }
            set { this.myCardDisplayNumber = value; }
        }

        /// <summary>
        /// 重複名刺フラグを取得／設定
        /// </summary>
        public bool DuplicateFlag
        {
            // Copied by CopyFrom but not compared by Equals.
            get { return this.duplicateFlag; }
            set { this.duplicateFlag = value; }
        }

        /// <summary>
        /// 継続撮像画像位置情報の取得／設定
        /// </summary>
        public Catseye2ContinueImageData ContinueImageData
        {
            // Null after construction. CopyFrom and Clone both copy the reference, so two cards
            // can share one Catseye2ContinueImageData instance.
            get { return this.continueImageData; }
            set { this.continueImageData = value; }
        }

        /// <summary>
        /// 会社名かなの並び順の取得／設定
        /// </summary>
        public int CompanyKanaTab
        {
            // Stored only; see nameKanaTab for how copy and comparison code treat it.
            get { return this.companyKanaTab; }
            set { this.companyKanaTab = value; }
        }

        /// <summary>
        /// 名前かなの並び順の取得／設定
        /// </summary>
        public int NameKanaTab
        {
            get { return this.nameKanaTab; }
            set { this.nameKanaTab = value; }
        }
        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public Catseye2NameCardData()
        {
            // Strings start as string.Empty rather than null, so the string comparisons in
            // CompareTo and the != checks in Equals can run on a new card.
            this.fileName = string.Empty;
            this.number = 0;
            this.serialNumber = string.Empty;
            this.memoNumber = 0;
            this.checked_ = false;
            this.starMark = 0;
            this.warehouseMark = 0;
            // Zero date parts do not form a valid DateTime, so a new card reports no view or
            // last-update date and both date strings are empty.
            this.viewHistoryYear = 0;
            this.viewHistoryMonth = 0;
            this.viewHistoryDay = 0;
            this.viewHistoryHour = 0;
            this.viewHistoryMinute = 0;
            this.viewHistorySecond = 0;
            this.bookingYear = 0;
            this.bookingMonth = 0;
            this.bookingDay = 0;
            this.bookingHour = 0;
            this.bookingMinute = 0;
            this.bookingSecond = 0;
            this.companyName = string.Empty;
            this.companyNameKana = string.Empty;
            this.name = string.Empty;
            this.nameKana = string.Empty;
            this.backImageMark = 0;
            // Lists start empty, so UsingMyList, UsingBookmark and the joined-string properties
            // work before any entries are added.
            this.myList = new List<Catseye2MyListData>();
            this.bookmark = new List<Catseye2BookmarkData>();
            this.memo = string.Empty;
            this.frontImageFileName = string.Empty;
            this.backImageFileName = string.Empty;
            // Cards start visible.
            this.visible = true;
            // Empty caches mean the first read of BookmarkStringCache or MyListStringCache builds
            // the joined text.
            this.bookmarkStringCache = string.Empty;
            this.myListStringCache = string.Empty;

            this.department = string.Empty;
            this.title = string.Empty;
            this.postalCode1 = string.Empty;
            this.postalCode2 = string.Empty;
            this.address1 = string.Empty;
            this.address2 = string.Empty;
            this.phone1 = string.Empty;
            this.phone2 = string.Empty;
            this.phone3 = string.Empty;
            this.fax1 = string.Empty;
            this.fax2 = string.Empty;
            this.fax3 = string.Empty;
            this.url1 = string.Empty;
            this.url2 = string.Empty;
            this.mail1 = string.Empty;
            this.mail2 = string.Empty;
            this.frontImageAngle = 0;
            this.backImageAngle = 0;
            this.myCardMark = 0;
            this.markerMark = 0;
            this.myCardDisplayNumber = 0;
            this.duplicateFlag = false;
            // No continuous-capture position data until one is assigned.
            this.continueImageData = null;

            this.companyKanaTab = 0;
            this.nameKanaTab = 0;
        }
        #endregion


        #region パブリックメソッド
        /// <summary>
        /// 自身をobjと比較し、11並び順の比較が合致するかを確認します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>自身がobjより順序が前であるときは負数。順序が同じであれば0。自身がobjより順序が後であれば正数</returns>
        public override int CompareTo(object obj)
        {
            // Orders cards by BoxId, CompanyNameKana, NameKana, CompanyName, Name, the six
            // last-update parts from year to second, Memo, BookmarkStringCache and
            // MyListStringCache, returning the first non-zero result.
            int ret;
            // obj must be a Catseye2NameCardData. For any other type or null, data is null and the
            // first member access below throws NullReferenceException.
            Catseye2NameCardData data = obj as Catseye2NameCardData;
            ret = this.BoxId.CompareTo(data.BoxId);
            if (ret != 0)
            {
                return ret;
            }

            // String.CompareTo compares by the current culture, so the order of kana and names can
            // differ between cultures.
            ret = this.CompanyNameKana.CompareTo(data.CompanyNameKana);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.NameKana.CompareTo(data.NameKana);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.CompanyName.CompareTo(data.CompanyName);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.Name.CompareTo(data.Name);
            if (ret != 0)
            {
                return ret;
            }
            // Raw stored parts are compared one by one. This matches time order while each part is
            // in its usual range, and a card with no date (all zeros) sorts before dated cards
            // with the same names.
            ret = this.BookingYear.CompareTo(data.BookingYear);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingMonth.CompareTo(data.BookingMonth);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingDay.CompareTo(data.BookingDay);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingHour.CompareTo(data.BookingHour);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingMinute.CompareTo(data.BookingMinute);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingSecond.CompareTo(data.BookingSecond);
            if (ret != 0)
            {
                return ret;
            }
            // Memo breaks ties between cards with the same names and update time.
            ret = this.Memo.CompareTo(data.Memo);
            if (ret != 0)
            {
                return ret;
            }
            // Reading the cache properties can rebuild and store the joined strings on both cards,
            // so a comparison may change their cached fields.
            ret = this.BookmarkStringCache.CompareTo(data.BookmarkStringCache);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.MyListStringCache.CompareTo(data.MyListStringCache);
            if (ret != 0)
            {
                return ret;
            }
            // Zero means the two cards agree on every sort key, not that all fields match; Equals
            // checks the rest.
            return 0;
        }

        /// <summary>
        /// 自身をobjと比較し、11並び順の比較が合致するかを確認します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>自身がobjより順序が前であるときは負数。順序が同じであれば0。自身がobjより順序が後であれば正数</returns>
        public int CompareTo2(object obj)
        {
            // Runs the same keys in the same order as CompareTo. Because it is not virtual,
            // Equals2 gets this ordering even if a subclass overrides CompareTo.
            int ret;
            // Same precondition as CompareTo: obj has to be a Catseye2NameCardData.
            Catseye2NameCardData data = obj as Catseye2NameCardData;
            ret = this.BoxId.CompareTo(data.BoxId);
            if (ret != 0)
            {
                return ret;
            }

            ret = this.CompanyNameKana.CompareTo(data.CompanyNameKana);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.NameKana.CompareTo(data.NameKana);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.CompanyName.CompareTo(data.CompanyName);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.Name.CompareTo(data.Name);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingYear.CompareTo(data.BookingYear);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingMonth.CompareTo(data.BookingMonth);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingDay.CompareTo(data.BookingDay);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingHour.CompareTo(data.BookingHour);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingMinute.CompareTo(data.BookingMinute);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.BookingSecond.CompareTo(data.BookingSecond);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.Memo.CompareTo(data.Memo);
            if (ret != 0)
            {
                return ret;
            }
            // As in CompareTo, this can refresh the cached joined strings on both cards.
            ret = this.BookmarkStringCache.CompareTo(data.BookmarkStringCache);
            if (ret != 0)
            {
                return ret;
            }
            ret = this.MyListStringCache.CompareTo(data.MyListStringCache);
            if (ret != 0)
            {
                return ret;
            }
            // Zero only when every sort key ties.
            return 0;
        }

        /// <summary>
        /// 自身をobjと比較し、11並び順の比較がだけでなく、それ以外の全てのメンバの比較が合致するかを確認します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>自身がobjと等しければtrue、等しくなければfalse</returns>
        public virtual bool Equals(Catseye2NameCardData obj)
        {
            // Returns false for null. Otherwise it requires CompareTo to return 0 and then checks
            // the remaining fields one at a time, stopping at the first difference.
            if (obj == null)
            {
                return false;
            }

            // CompareTo compares the cached joined names, so two cards whose lists differ only in
            // deleted entries, or in entries with the same names, pass this step.
            if (this.CompareTo(obj) != 0)
            {
                return false;
            }
            // String fields use !=, an ordinal value comparison, unlike the culture comparison in
            // CompareTo.
            if (this.SerialNumber != obj.SerialNumber)
            {
                return false;
            }
            if (this.MemoNumber != obj.MemoNumber)
            {
                return false;
            }
            if (this.starMark != obj.starMark)
            {
                return false;
            }
            if (this.warehouseMark != obj.warehouseMark)
            {
                return false;
            }
            if (this.backImageMark != obj.backImageMark)
            {
                return false;
            }
            // IsDeleted and InternalId come from the base class; a deleted copy of a card is not
            // equal to its live version.
            if (this.IsDeleted != obj.IsDeleted)
            {
                return false;
            }
            if (this.InternalId != obj.InternalId)
            {
                return false;
            }

            // Contact fields are compared in turn; null and string.Empty count as different.
            if (this.Department != obj.Department)
            {
                return false;
            }
            if (this.Title != obj.Title)
            {
                return false;
            }
            if (this.PostalCode1 != obj.PostalCode1)
            {
                return false;
            }
            if (this.PostalCode2 != obj.PostalCode2)
            {
                return false;
            }
            if (this.Address1 != obj.Address1)
            {
                return false;
            }
            if (this.Address2 != obj.Address2)
            {
                return false;
            }
            if (this.Phone1 != obj.Phone1)
            {
                return false;
            }
            if (this.Phone2 != obj.Phone2)
            {
                return false;
            }
            if (this.Phone3 != obj.Phone3)
            {
                return false;
            }
            if (this.Fax1 != obj.Fax1)
            {
                return false;
            }
            if (this.Fax2 != obj.Fax2)
            {
                return false;
            }
            if (this.Fax3 != obj.Fax3)
            {
                return false;
            }
            if (this.Url1 != obj.Url1)
            {
                return false;
            }
            if (this.Url2 != obj.Url2)
            {
                return false;
            }
            if (this.Mail1 != obj.Mail1)
            {
                return false;
            }
            if (this.Mail2 != obj.Mail2)
            {
                return false;
            }
            if (this.FrontImageAngle != obj.FrontImageAngle)
            {
                return false;
            }
            if (this.BackImageAngle != obj.BackImageAngle)
            {
                return false;
            }
            if (this.MyCardMark != obj.MyCardMark)
            {
                return false;
            }
            if (this.MarkerMark != obj.MarkerMark)
            {
                return false;
            }
            if (this.MyCardDisplayNumber != obj.MyCardDisplayNumber)
            {
                return false;
            }

            // FileName, Number, Checked, the view history parts, Visible, both image file names,
            // DuplicateFlag, ContinueImageData and the two kana tabs are never compared, so cards
            // differing only in these are equal.
            return true;
        }

        /// <summary>
        /// 自身をobjと比較し、11並び順の比較がだけでなく、それ以外の全てのメンバの比較が合致するかを確認します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>自身がobjと等しければtrue、等しくなければfalse</returns>
        public virtual bool Equals2(Catseye2NameCardData obj)
        {
            // Same checks as Equals, with the ordering step taken from CompareTo2.
            if (obj == null)
            {
                return false;
            }

            // Uses the non-virtual CompareTo2, so this test does not change with overrides of
            // CompareTo.
            if (this.CompareTo2(obj) != 0)
            {
                return false;
            }
            if (this.SerialNumber != obj.SerialNumber)
            {
                return false;
            }
            if (this.MemoNumber != obj.MemoNumber)
            {
                return false;
            }
            if (this.starMark != obj.starMark)
            {
                return false;
            }
            if (this.warehouseMark != obj.warehouseMark)
            {
                return false;
            }
            if (this.backImageMark != obj.backImageMark)
            {
                return false;
            }
            if (this.IsDeleted != obj.IsDeleted)
            {
                return false;
            }
            if (this.InternalId != obj.InternalId)
            {
                return false;
            }

            if (this.Department != obj.Department)
            {
                return false;
            }
            if (this.Title != obj.Title)
            {
                return false;
            }
            if (this.PostalCode1 != obj.PostalCode1)
            {
                return false;
            }
            if (this.PostalCode2 != obj.PostalCode2)
            {
                return false;
            }
            if (this.Address1 != obj.Address1)
            {
                return false;
            }
            if (this.Address2 != obj.Address2)
            {
                return false;
            }
            if (this.Phone1 != obj.Phone1)
            {
                return false;
            }
            if (this.Phone2 != obj.Phone2)
            {
                return false;
            }
            if (this.Phone3 != obj.Phone3)
            {
                return false;
            }
            if (this.Fax1 != obj.Fax1)
            {
                return false;
            }
            if (this.Fax2 != obj.Fax2)
            {
                return false;
            }
            if (this.Fax3 != obj.Fax3)
            {
                return false;
            }
            if (this.Url1 != obj.Url1)
            {
                return false;
            }
            if (this.Url2 != obj.Url2)
            {
                return false;
            }
            if (this.Mail1 != obj.Mail1)
            {
                return false;
            }
            if (this.Mail2 != obj.Mail2)
            {
                return false;
            }
            if (this.FrontImageAngle != obj.FrontImageAngle)
            {
                return false;
            }
            if (this.BackImageAngle != obj.BackImageAngle)
            {
                return false;
            }
            if (this.MyCardMark != obj.MyCardMark)
            {
                return false;
            }
            if (this.MarkerMark != obj.MarkerMark)
            {
                return false;
            }
            if (this.MyCardDisplayNumber != obj.MyCardDisplayNumber)
            {
                return false;
            }

            // Excludes the same fields that Equals leaves out.
            return true;
        }

        /// <summary>
        /// 自身が持つ値と同じなインスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンス</returns>
        public override object Clone()
        {
            // MemberwiseClone copies every field as is, including the cached strings and the
            // ContinueImageData reference. The copy keeps the runtime type, so the as-cast yields
            // a usable instance.
            Catseye2NameCardData data = this.MemberwiseClone() as Catseye2NameCardData;
            // Replaces the shared Bookmark list with a new one holding clones of each entry,
            // deleted entries included, so editing the clone's entries leaves this card's entries
            // unchanged.
            data.Bookmark = new List<Catseye2BookmarkData>();
            foreach (Catseye2BookmarkData bookmarkData in this.Bookmark)
            {
                data.Bookmark.Add(bookmarkData.Clone() as Catseye2BookmarkData);
            }
            // Same deep copy for MyList, so the clone and this card share no list or list entries.
            data.MyList = new List<Catseye2MyListData>();
            foreach (Catseye2MyListData mylistData in this.MyList)
            {
                data.MyList.Add(mylistData.Clone() as Catseye2MyListData);
            }
            return data;
        }

        /// <summary>
        /// 指定されたインスタンスが保持する値と同じとなるように属性を変更します。
        /// </summary>
        /// <param name="data">指定されたインスタンス</param>
        public override void CopyFrom(Catseye2EditDataBase data)
        {
            // Overwrites this card with the values of data through the public setters, keeping
            // this object's own list instances.
            Catseye2NameCardData data2 = data as Catseye2NameCardData;
            // Null or another type fails the as-cast and raises ArgumentException before anything
            // is changed.
            if (data2 == null)
            {
                throw new ArgumentException();
            }

            // Base-class identity fields InternalId, IsDeleted and BoxId are copied along with the
            // card's own data.
            this.InternalId = data2.InternalId;
            this.BackImageFileName = data2.BackImageFileName;
            this.BackImageMark = data2.BackImageMark;
            this.BookingDay = data2.BookingDay;
            this.BookingHour = data2.BookingHour;
            this.BookingMinute = data2.BookingMinute;
            this.BookingMonth = data2.BookingMonth;
            this.BookingSecond = data2.BookingSecond;
            // Goes through the BookingYear setter; since the source value was already capped by
            // that same setter, it arrives unchanged.
            this.BookingYear = data2.BookingYear;
            this.CompanyName = data2.companyName;
            this.CompanyNameKana = data2.CompanyNameKana;
            this.IsDeleted = data2.IsDeleted;
            this.Visible = data2.Visible;
            this.FileName = data2.FileName;
            this.FrontImageFileName = data2.FrontImageFileName;
            this.Memo = data2.Memo;
            this.MemoNumber = data2.MemoNumber;
            this.Name = data2.Name;
            this.Number = data2.Number;
            this.NameKana = data2.NameKana;
            this.Checked = data2.Checked;
            this.SerialNumber = data2.SerialNumber;
            this.StarMark = data2.StarMark;
            this.ViewHistoryDay = data2.ViewHistoryDay;
            this.ViewHistoryHour = data2.ViewHistoryHour;
            this.ViewHistoryMinute = data2.ViewHistoryMinute;
            this.ViewHistoryMonth = data2.ViewHistoryMonth;
            this.ViewHistorySecond = data2.ViewHistorySecond;
            this.ViewHistoryYear = data2.ViewHistoryYear;
            this.WarehouseMark = data2.WarehouseMark;
            // Clears this card's own list and adds the source's entries by reference. Unlike
            // Clone, both cards then share the same Catseye2BookmarkData objects, and an edit to
            // one entry shows in both.
            this.Bookmark.Clear();
            this.Bookmark.AddRange(data2.Bookmark);
            // Same sharing for MyList entries.
            this.MyList.Clear();
            this.MyList.AddRange(data2.MyList);

            this.Department = data2.Department;
            this.Title = data2.Title;
            this.PostalCode1 = data2.PostalCode1;
            this.PostalCode2 = data2.PostalCode2;
            this.Address1 = data2.Address1;
            this.Address2 = data2.Address2;
            this.Phone1 = data2.Phone1;
            this.Phone2 = data2.Phone2;
            this.Phone3 = data2.Phone3;
            this.Fax1 = data2.Fax1;
            this.Fax2 = data2.Fax2;
            this.Fax3 = data2.Fax3;
            this.Url1 = data2.Url1;
            this.Url2 = data2.Url2;
            this.Mail1 = data2.Mail1;
            this.Mail2 = data2.Mail2;
            this.FrontImageAngle = data2.FrontImageAngle;
            this.BackImageAngle = data2.BackImageAngle;

            // BoxId is the first sort key in CompareTo.
            this.BoxId = data2.BoxId;
            this.MyCardMark = data2.MyCardMark;
            this.MarkerMark = data2.MarkerMark;
            this.MyCardDisplayNumber = data2.MyCardDisplayNumber;
            // DuplicateFlag is copied although Equals ignores it; the two kana tab fields are not
            // copied and keep this card's values.
            this.DuplicateFlag = data2.DuplicateFlag;
            // Copies the reference, not the position data itself.
            this.ContinueImageData = data2.ContinueImageData;
            // Clears both caches so the next BookmarkStringCache or MyListStringCache read
            // rebuilds them from the lists just copied instead of reusing this card's old text.
            this.bookmarkStringCache = string.Empty;
            this.myListStringCache = string.Empty;
        }
        #endregion
    }
}
