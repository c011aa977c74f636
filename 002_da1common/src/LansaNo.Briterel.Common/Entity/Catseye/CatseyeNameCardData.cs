/*
 * Represents one electronic name card. It holds container and serial numbers, star and storage
 * marks, booking and view-history timestamps stored as separate integer parts, names, memo, image
 * info, and the bookmark and my-list entries attached to the card. Derived properties turn the raw
 * fields into display values: date parts become a DateTime or a formatted string, marks become
 * labels, and active list entries are sorted and joined into colon-separated strings kept in cache
 * fields. CompareTo, Equals, Clone and CopyFrom rely on those caches and on deep or shared copies
 * of the entry lists, as each member describes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LansaNo.Briterel.Common.Entity.Catseye.Comparer;
using LansaNo.Briterel.Common.Constants.Catseye;

namespace LansaNo.Briterel.Common.Entity.Catseye
{
	/// <summary>
	/// カードアイ電子名刺データクラス
	/// </summary>
	public class CatseyeNameCardData : CatseyeEditBaseData
	{
		#region private定数

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.ﾌｧｲﾙ名
		/// </summary>
		private string fileName;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.ｺﾝﾃﾅ№
		/// </summary>
		private int number;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.ｼﾘｱﾙ№
		/// </summary>
		private string serialNumber;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.ﾒﾓ番号(暗証番号)
		/// </summary>
		private int memoNumber;

		/// <summary>
		/// 選択中
		/// </summary>
		private bool checked_;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.★価値
		/// </summary>
		private int starMark;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.入れ物価値
		/// </summary>
		private int warehouseMark;

		/// <summary>
		/// 履歴更新年月日
		/// </summary>
		private int viewHistoryYear;
		/// <summary>
		/// Each view-history part is kept separately, with the year held as years since 1900 as
		/// ViewHistoryDate shows; all parts start at zero.
		/// </summary>
		private int viewHistoryMonth;
		private int viewHistoryDay;
		private int viewHistoryHour;
		private int viewHistoryMinute;
		private int viewHistorySecond;

		/// <summary>
		/// 取り込み年月日
		/// </summary>
		private int bookingYear;
		/// <summary>
		/// Booking parts use the same layout, with the year as an offset from 1900; the zeros set
		/// by the constructor make BookingDate report DateTime.MinValue.
		/// </summary>
		private int bookingMonth;
		private int bookingDay;
		private int bookingHour;
		private int bookingMinute;
		private int bookingSecond;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.会社名
		/// </summary>
		private string companyName;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.会社名カナ
		/// </summary>
		private string companyNameKana;
		
		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.名前
		/// </summary>
		private string name;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.名前カナ
		/// </summary>
		private string nameKana;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.小画像ﾏｰｸ
		/// </summary>
		private int smallImageMark;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.中画像ﾏｰｸ
		/// </summary>
		private int middleImageMark;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.後面画像ﾏｰｸ
		/// </summary>
		private int backImageMark;

		/// <summary>
		/// ※廃止 DBには保存しない
		/// </summary>
		private int largeImageMark;

		/// <summary>
		/// カードアイ電子名刺-ﾏｲﾘｽﾄ管理ﾃｰﾌﾞﾙ
		/// </summary>
		private List<CatseyeMyListData> myList;

		/// <summary>
		/// カードアイ電子名刺-ﾌﾞｯｸﾏｰｸ管理ﾃｰﾌﾞﾙ
		/// </summary>
		private List<CatseyeBookmarkData> bookmark;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.ﾒﾓ
		/// </summary>
		private string memo;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.表面画像ﾌｧｲﾙ名
		/// </summary>
		private string frontImageFileName;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.後面画像ﾌｧｲﾙ名
		/// </summary>
		private string backImageFileName;

		/// <summary>
		/// カードアイ電子名刺管理ﾃｰﾌﾞﾙ.表示状態
		/// </summary>
		private bool visible;

		/// <summary>
		/// Last strings built by MyListString and BookmarkString. Empty means not yet built, and
		/// the cache properties below rebuild when they see that value.
		/// </summary>
		private string myListStringCache;
		private string bookmarkStringCache;

		#endregion

		#region publicプロパティ

		/// <summary>
		/// ﾌｧｲﾙ名
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
			set { this.fileName = value; }
		}

		/// <summary>
		/// ｺﾝﾃﾅ№
		/// </summary>
		public int Number
		{
			get { return this.number; }
			set { this.number = value; }
		}

		/// <summary>
		/// ｼﾘｱﾙ№
		/// </summary>
		public string SerialNumber
		{
			get { return this.serialNumber; }
			set { this.serialNumber = value; }
		}

		/// <summary>
		/// ﾒﾓ番号(暗証番号)
		/// </summary>
		public int MemoNumber
		{
			get { return this.memoNumber; }
			set { this.memoNumber = value; }
		}

		/// <summary>
		/// 選択中
		/// </summary>
		public bool Checked
		{
			get { return this.checked_; }
			set { this.checked_ = value; }
		}

		/// <summary>
		/// ★価値
		/// </summary>
		public int StarMark
		{
			get { return this.starMark; }
			set { this.starMark = value; }
		}

		/// <summary>
		/// 入れ物価値
		/// </summary>
		public int WarehouseMark
		{
			get { return this.warehouseMark; }
			set { this.warehouseMark = value; }
		}

		/// <summary>
		/// 履歴更新年
		/// </summary>
		public int ViewHistoryYear
		{
			get { return this.viewHistoryYear; }
			set { this.viewHistoryYear = value; }
		}

		/// <summary>
		/// 履歴更新月
		/// </summary>
		public int ViewHistoryMonth
		{
			get { return this.viewHistoryMonth; }
			set { this.viewHistoryMonth = value; }
		}

		/// <summary>
		/// 履歴更新日
		/// </summary>
		public int ViewHistoryDay
		{
			get { return this.viewHistoryDay; }
			set { this.viewHistoryDay = value; }
		}

		/// <summary>
		/// 履歴更新時
		/// </summary>
		public int ViewHistoryHour
		{
			get { return this.viewHistoryHour; }
			set { this.viewHistoryHour = value; }
		}

		/// <summary>
		/// 履歴更新分
		/// </summary>
		public int ViewHistoryMinute
		{
			get { return this.viewHistoryMinute; }
			set { this.viewHistoryMinute = value; }
		}

		/// <summary>
		/// 履歴更新秒
		/// </summary>
		public int ViewHistorySecond
		{
			get { return this.viewHistorySecond; }
			set { this.viewHistorySecond = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 年
		/// </summary>
		public int BookingYear
		{
			get { return this.bookingYear; }
			set { this.bookingYear = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 月
		/// </summary>
		public int BookingMonth
		{
			get { return this.bookingMonth; }
			set { this.bookingMonth = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 日
		/// </summary>
		public int BookingDay
		{
			get { return this.bookingDay; }
			set { this.bookingDay = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 時
		/// </summary>
		public int BookingHour
		{
			get { return this.bookingHour; }
			set { this.bookingHour = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 分
		/// </summary>
		public int BookingMinute
		{
			get { return this.bookingMinute; }
			set { this.bookingMinute = value; }
		}

		/// <summary>
		/// 取り込み年月日 - 秒
		/// </summary>
		public int BookingSecond
		{
			get { return this.bookingSecond; }
			set { this.bookingSecond = value; }
		}

		/// <summary>
		/// 会社名
		/// </summary>
		public string CompanyName
		{
			get { return this.companyName; }
			set { this.companyName = value; }
		}

		/// <summary>
		/// 会社名カナ
		/// </summary>
		public string CompanyNameKana
		{
			get { return this.companyNameKana; }
			set { this.companyNameKana = value; }
		}
		
		/// <summary>
		/// 名前
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// 名前カナ
		/// </summary>
		public string NameKana
		{
			get { return this.nameKana; }
			set { this.nameKana = value; }
		}

		/// <summary>
		/// 小画像ﾏｰｸ
		/// </summary>
		public int SmallImageMark
		{
			get { return this.smallImageMark; }
			set { this.smallImageMark = value; }
		}

		/// <summary>
		/// 中画像ﾏｰｸ
		/// </summary>
		public int MiddleImageMark
		{
			get { return this.middleImageMark; }
			set { this.middleImageMark = value; }
		}

		/// <summary>
		/// 後面画像ﾏｰｸ
		/// </summary>
		public int BackImageMark
		{
			get { return this.backImageMark; }
			set { this.backImageMark = value; }
		}

		/// <summary>
		/// ※廃止
		/// </summary>
		public int LargeImageMark
		{
			get { return this.largeImageMark; }
			set { this.largeImageMark = value; }
		}

		/// <summary>
		/// カードアイ電子名刺-ﾏｲﾘｽﾄ管理ﾃｰﾌﾞﾙ(IsDeleted=0)
		/// </summary>
		public List<CatseyeMyListData> UsingMyList
		{
			// Builds a new list on each call containing only entries not marked deleted, sorted by
			// DisplayOrder then Name; the entries themselves are the same objects held in MyList.
			get
			{
				List<CatseyeMyListData> result = new List<CatseyeMyListData>();
				foreach (CatseyeMyListData k in this.myList)
				{
					if (k.IsDeleted == false)
					{
						result.Add(k);
					}
				}
				result.Sort(new CatseyeMyListDataComparer());

				return result;
			}
		}

		/// <summary>
		/// カードアイ電子名刺-ﾏｲﾘｽﾄ管理ﾃｰﾌﾞﾙ
		/// </summary>
		public List<CatseyeMyListData> MyList
		{
			get { return this.myList; }
			set { this.myList = value; }
		}

		/// <summary>
		/// カードアイ電子名刺-ﾌﾞｯｸﾏｰｸ管理ﾃｰﾌﾞﾙ(IsDeleted=0)
		/// </summary>
		public List<CatseyeBookmarkData> UsingBookmark
		{
			// Applies the same filtering and ordering as UsingMyList to the bookmark entries,
			// using the bookmark comparer.
			get
			{
				List<CatseyeBookmarkData> result = new List<CatseyeBookmarkData>();
				foreach (CatseyeBookmarkData k in this.bookmark)
				{
					if (k.IsDeleted == false)
					{
						result.Add(k);
					}
				}
				result.Sort(new CatseyeBookmarkDataComparer());

				return result;
			}
		}

		/// <summary>
		/// カードアイ電子名刺-ﾌﾞｯｸﾏｰｸ管理ﾃｰﾌﾞﾙ
		/// </summary>
		public List<CatseyeBookmarkData> Bookmark
		{
			get { return this.bookmark; }
			set { this.bookmark = value; }
		}

		/// <summary>
		/// ﾒﾓ
		/// </summary>
		public string Memo
		{
			get { return this.memo; }
			set { this.memo = value; }
		}

		/// <summary>
		/// 表面画像ﾌｧｲﾙ名
		/// </summary>
		public string FrontImageFileName
		{
			get { return this.frontImageFileName; }
			set { this.frontImageFileName = value; }
		}

		/// <summary>
		/// 後面画像ﾌｧｲﾙ名
		/// </summary>
		public string BackImageFileName
		{
			get { return this.backImageFileName; }
			set { this.backImageFileName = value; }
		}

		/// <summary>
		/// 表示状態
		/// </summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		/// <summary>
		/// マイリスト-有効データから文字列生成 無名称“マイリスト文字列”?
		/// </summary>
		public string MyListString
        {
			// Joins the active my-list names in their sorted order with ':' between them, e.g.
			// entries ordered 'Work' then 'Golf' give 'Work:Golf', and no active entries give an
			// empty string. Every read also overwrites the cache field.
			get
			{
				StringBuilder sb = new StringBuilder();
				List<CatseyeMyListData> list = this.UsingMyList;
				if (list.Count > 0) {
					sb.Append(list[0].Name);
					for (int i = 1; i < list.Count; i++) {
						sb.Append(":");
						sb.Append(list[i].Name);
					}
				}

				myListStringCache = sb.ToString();
				return myListStringCache;
			}
        }

		/// <summary>
		/// ブックマーク-有効データから文字列生成 無名称“ブックマーク文字列”?
		/// </summary>
		public string BookmarkString
        {
			// Builds the bookmark counterpart of MyListString the same way, and likewise refreshes
			// its cache on each read.
			get
			{
				StringBuilder sb = new StringBuilder();

				List<CatseyeBookmarkData> list = this.UsingBookmark;
				if (list.Count > 0) {
					sb.Append(list[0].Name);
					for (int i = 1; i < list.Count; i++) {
						sb.Append(":");
						sb.Append(list[i].Name);
					}
				}
				
				this.bookmarkStringCache = sb.ToString();
				return this.bookmarkStringCache;
			}
		}	
		#endregion

		#region public 読取専用
		/// <summary>
		/// ★価値
		/// </summary>
		public string StartMarkString
		{
			get
			{
				// Only the value 1 shows the star; 0 or any other number gives an empty string.
				if (this.StarMark == 1)
				{
					return "★";
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// 入れ物価値
		/// </summary>
		public string WarehouseMarkString
		{
			get
			{
				// 1 maps to the storage label; every other value, including the initial 0, maps to
				// the in-use label.
				if (this.WarehouseMark == 1)
				{
					return "倉庫";
				}
				else
				{
					return "活用";
				}
			}
		}

		/// <summary>
		/// 後面有無
		/// </summary>
		public string BackImageMarkString
		{
			get
			{
				// 0:無し / 1:有り
				if (this.BackImageMark == 1)
				{
					return "有り";
				}
				else
				{
					return "無し";
				}
			}
		}

		/// <summary>
		/// 取り込み年月日
		/// </summary>
		public DateTime BookingDate
		{
			get
			{
				DateTime date;
				try
				{
					// The stored year is added to 1900, so 121 with month 3 and day 4 gives
					// 2021-03-04. A zero month or day, or any out-of-range part, makes the
					// DateTime constructor throw, and the catch turns that into DateTime.MinValue.
					date = new DateTime(1900 + this.BookingYear, this.BookingMonth, this.BookingDay,
						this.BookingHour, this.BookingMinute, this.BookingSecond);
					// A date that builds but falls outside CatseyeCommonConstants.MinDate to
					// MaxDate is also reported as DateTime.MinValue, so callers only need to test
					// for that one value.
					if ((date < CatseyeCommonConstants.MinDate) || (CatseyeCommonConstants.MaxDate < date))
					{
						date = DateTime.MinValue;
					}
				}
				catch
				{
					// 初期データは0が入っているので例外発生を許容する
					date = DateTime.MinValue;
				}
				return date;
			}
			set
			{
				// Values outside the allowed range, including DateTime.MinValue, are ignored and
				// leave all six parts unchanged, so writing back a value read as MinValue does not
				// wipe the stored parts.
				if ((value < CatseyeCommonConstants.MinDate) || (CatseyeCommonConstants.MaxDate < value))
				{
					// MinValue代入された場合をここで除外する
					return;
				}

				// Splits the date back into parts with the year stored as an offset, e.g.
				// 2021-03-04 05:06:07 stores 121, 3, 4, 5, 6, 7.
				this.BookingYear = value.Year - 1900;
				this.BookingMonth = value.Month;
				this.BookingDay = value.Day;
				this.BookingHour = value.Hour;
				this.BookingMinute = value.Minute;
				this.BookingSecond = value.Second;
			}
		}

		/// <summary>
		/// 取り込み年月日
		/// </summary>
		public string BookingDateString
		{
			get
			{
				// "yyyy年mm月dd日　hh：mm：ss"
				// %d年%02d月%02d日%c%02d：%02d：%02d
				//   %c=全角スペース

				DateTime booking = this.BookingDate;

				if (booking == DateTime.MinValue)
				{
					return string.Empty;
				}
				else
				{
					return booking.ToString("yyyy年MM月dd日　HH：mm：ss");
				}
			}
		}

		/// <summary>
		/// 履歴更新年月日
		/// </summary>
		public DateTime ViewHistoryDate
		{
			get
			{
				DateTime date;
				try
				{
					// View history is accepted only for stored years 75 to 150, that is 1975 to
					// 2050. Anything else, including the initial 0, returns DateTime.MinValue
					// before any date is built.
					if ((ViewHistoryYear < 75) || (150 < ViewHistoryYear))
					{
						return DateTime.MinValue;
					}

					// The remaining parts are not checked beforehand; an invalid month such as 13
					// throws and is caught below.
					date = new DateTime(1900 + ViewHistoryYear, ViewHistoryMonth, ViewHistoryDay,
							ViewHistoryHour, ViewHistoryMinute, ViewHistorySecond);
					if ((date < CatseyeCommonConstants.MinDate) || (CatseyeCommonConstants.MaxDate < date))
					{
						date = DateTime.MinValue;
					}
				}
				catch
				{
					// 初期データは0が入っているので例外発生を許容する
					date = DateTime.MinValue;
				}
				return date;
			}
		}

		/// <summary>
		/// 履歴更新日時
		/// </summary>
		public string ViewHistoryDateString
		{
			get
			{
				// "yyyy年mm月dd日　hh：mm：ss"
				// %d年%02d月%02d日%c%02d：%02d：%02d
				//   %c=全角スペース

				DateTime date = this.ViewHistoryDate;
				// As in BookingDateString, a MinValue result from ViewHistoryDate becomes empty
				// text.
				if (date == DateTime.MinValue)
				{
					return string.Empty;
				}
				else
				{
					return date.ToString("yyyy年MM月dd日　HH：mm：ss");
				}
			}
		}

		/// <summary>
		/// DBに保存しないキャッシュ(マイリスト文字列)
		/// </summary>
		public string MyListStringCache
		{
			get
			{
				// Returns the stored string if there is one; otherwise it rebuilds through
				// MyListString, which also fills the cache. A card with no active entries builds
				// an empty string again on every read. Nothing here notices later changes to
				// MyList, so a non-empty cache keeps its old text until it is reset, as CopyFrom
				// does.
				if (this.myListStringCache != string.Empty)
				{
					return this.myListStringCache;
				}
				else
				{
					return this.MyListString;
				}
			}
			set { this.myListStringCache = value; }
		}

		/// <summary>
		/// DBに保存しないキャッシュ(ブックマーク文字列)
		/// </summary>
		public string BookmarkStringCache
		{
			get
			{
				// Follows the same cache rule as MyListStringCache, for the bookmark string.
				if (this.bookmarkStringCache != string.Empty)
				{
					return this.bookmarkStringCache;
				}
				else
				{
					return this.BookmarkString;
				}
			}
			set { this.bookmarkStringCache = value; }
		}

		#endregion
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CatseyeNameCardData()
			: base()
		{
			// All strings start empty rather than null, and CompareTo depends on that, since
			// calling String.CompareTo on a null string throws.
			this.fileName = string.Empty;
			this.number = 0;
			this.serialNumber = string.Empty;
			this.memoNumber = 0;
			this.checked_ = false;
			this.starMark = 0;
			this.warehouseMark = 0;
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
			this.smallImageMark = 0;
			this.middleImageMark = 0;
			this.backImageMark = 0;
			this.largeImageMark = 0;
			this.myList = new List<CatseyeMyListData>();
			this.bookmark = new List<CatseyeBookmarkData>();
			this.memo = string.Empty;
			this.frontImageFileName = string.Empty;
			this.backImageFileName = string.Empty;
			// New cards are visible, and both caches start empty so the first cache read builds
			// the strings.
			this.visible = true;
			this.bookmarkStringCache = string.Empty;
			this.myListStringCache = string.Empty;
		}

		#region IComparable メンバ
		/// <summary>
		/// CompareTo
		/// </summary>
		/// <param name="obj">value</param>
		/// <returns>obj</returns>
		/// <remarks>比較基準
		/// [会社(カナ)][名前(カナ)][会社][名前][登録日時][メモ][ブックマーク][マイリスト]
		/// 別のフィールドを使ったデータ作成は想定していない
		/// </remarks>
		public override int CompareTo(object obj)
		{
			int rc;
			CatseyeNameCardData d = obj as CatseyeNameCardData;

			// Null or non-name-card arguments return -1. The chain then compares each key in turn
			// and returns at the first difference; strings use String.CompareTo, which is
			// culture-sensitive.
			if (d == null)
			{
				return -1;
			}

			// 会社ﾌﾘｶﾞﾅで比較
			rc = this.CompanyNameKana.CompareTo(d.CompanyNameKana);
			if (rc != 0)
			{
				return rc;
			}

			// 名前ﾌﾘｶﾞﾅで比較
			rc = this.NameKana.CompareTo(d.NameKana);
			if (rc != 0)
			{
				return rc;
			}

			// 会社名で比較
			rc = this.CompanyName.CompareTo(d.CompanyName);
			if (rc != 0)
			{
				return rc;
			}

			// 名前で比較
			rc = this.Name.CompareTo(d.Name);
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み年比較
			rc = this.BookingYear.CompareTo(d.BookingYear);
			// Booking parts are compared as raw numbers from year down to second, so cards whose
			// BookingDate reads as MinValue still order by their stored values.
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み月比較
			rc = this.BookingMonth.CompareTo(d.BookingMonth);
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み日比較
			rc = this.BookingDay.CompareTo(d.BookingDay);
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み時比較
			rc = this.BookingHour.CompareTo(d.BookingHour);
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み分比較
			rc = this.BookingMinute.CompareTo(d.BookingMinute);
			if (rc != 0)
			{
				return rc;
			}

			// 取り込み秒比較
			rc = this.BookingSecond.CompareTo(d.BookingSecond);
			if (rc != 0)
			{
				return rc;
			}

			// ﾒﾓで比較
			rc = this.Memo.CompareTo(d.Memo);
			if (rc != 0)
			{
				return rc;
			}

			// ﾌﾞｯｸﾏｰｸ文字列比較
			rc = this.BookmarkStringCache.CompareTo(d.BookmarkStringCache);
			// The bookmark and my-list strings come through the cache properties, so comparing can
			// build and store them as a side effect, and a stale cache decides the order.
			if (rc != 0)
			{
				return rc;
			}

			// ﾏｲﾘｽﾄ文字列比較
			rc = this.MyListStringCache.CompareTo(d.MyListStringCache);
			if (rc != 0)
			{
				return rc;
			}

			return 0;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// Equality requires CompareTo to return 0, then matching serial number, memo number, star,
		/// warehouse and back-image marks, deleted flag and internal id. File names, visibility,
		/// selection, view history and the small and middle image marks are not checked.
		/// </summary>
		public bool Equals(CatseyeNameCardData obj)
		{
			if (obj == null) return false;
			if (this.CompareTo(obj) != 0) return false;
			if (this.SerialNumber != obj.SerialNumber) return false;
			if (this.MemoNumber != obj.MemoNumber) return false;
			if (this.starMark != obj.starMark) return false;
			if (this.warehouseMark != obj.warehouseMark) return false;
			if (this.backImageMark != obj.backImageMark) return false;
			if (this.IsDeleted != obj.IsDeleted) return false;
			if (this.InternalId != obj.InternalId) return false;

			return true;
		}
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>クローン返却</returns>
		public override object Clone()
		{
			// MemberwiseClone copies every field, including the cache strings, but on its own
			// would leave both cards sharing the same list objects.
			CatseyeNameCardData data = this.MemberwiseClone() as CatseyeNameCardData;

			// ﾃﾞｨｰﾌﾟｺﾋﾟｰ
			// ﾌﾞｯｸﾏｰｸ管理ﾃｰﾌﾞﾙ -------------------------------------------------
			data.Bookmark = new List<CatseyeBookmarkData>();
			// Each entry is cloned into fresh lists, so changing an entry or list on the copy
			// leaves the original untouched; the entry clones are themselves shallow.
			foreach (CatseyeBookmarkData bookmark in this.Bookmark)
			{
				data.Bookmark.Add(bookmark.Clone() as CatseyeBookmarkData);
			}

			// ﾏｲﾘｽﾄ管理ﾃｰﾌﾞﾙ -------------------------------------------------
			data.MyList = new List<CatseyeMyListData>();
			foreach (CatseyeMyListData myList in this.MyList)
			{
				data.MyList.Add(myList.Clone() as CatseyeMyListData);
			}

			return data;
		}
		#endregion

		#region メソッド

		/// <summary>
		/// Overwrites this card from another name card; anything else throws ArgumentException.
		/// InternalId is not among the copied fields, so the target keeps its own id.
		/// </summary>
		public override void CopyFrom(CatseyeEditBaseData data)
		{
			CatseyeNameCardData nameCard = data as CatseyeNameCardData;
			if (nameCard == null)
			{
				throw new ArgumentException();
			}

			this.BackImageFileName = nameCard.BackImageFileName;
			this.BackImageMark = nameCard.BackImageMark;
			this.SmallImageMark = nameCard.SmallImageMark;
			this.MiddleImageMark = nameCard.MiddleImageMark;
			this.LargeImageMark = nameCard.LargeImageMark;
			this.BookingDay = nameCard.BookingDay;
			this.BookingHour = nameCard.BookingHour;
			this.BookingMinute = nameCard.BookingMinute;
			this.BookingMonth = nameCard.BookingMonth;
			this.BookingSecond = nameCard.BookingSecond;
			this.BookingYear = nameCard.BookingYear;
			this.CompanyName = nameCard.companyName;
			this.CompanyNameKana = nameCard.CompanyNameKana;
			this.IsDeleted = nameCard.IsDeleted;
			this.Visible = nameCard.Visible;
			this.FileName = nameCard.FileName;
			this.FrontImageFileName = nameCard.FrontImageFileName;
			this.Memo = nameCard.Memo;
			this.MemoNumber = nameCard.MemoNumber;
			this.Name = nameCard.Name;
			this.Number = nameCard.Number;
			this.NameKana = nameCard.NameKana;
			// Checked is copied here, unlike in the bookmark and my-list CopyFrom.
			this.Checked = nameCard.Checked;
			this.SerialNumber = nameCard.SerialNumber;
			this.StarMark = nameCard.StarMark;
			this.ViewHistoryDay = nameCard.ViewHistoryDay;
			this.ViewHistoryHour = nameCard.ViewHistoryHour;
			this.ViewHistoryMinute = nameCard.ViewHistoryMinute;
			this.ViewHistoryMonth = nameCard.ViewHistoryMonth;
			this.ViewHistorySecond = nameCard.ViewHistorySecond;
			this.ViewHistoryYear = nameCard.ViewHistoryYear;
			this.WarehouseMark = nameCard.WarehouseMark;
			// The lists are refilled with the source's entry objects rather than clones, so both
			// cards share those entries afterwards. Passing this same card empties its lists,
			// because Clear runs before AddRange reads them.
			this.Bookmark.Clear();
			this.Bookmark.AddRange(nameCard.Bookmark);
			this.MyList.Clear();
			this.MyList.AddRange(nameCard.MyList);
			// Clearing both caches makes the next cache read rebuild the strings from the copied
			// lists.
			this.bookmarkStringCache = string.Empty;
			this.myListStringCache = string.Empty;
		}
		#endregion
	}
}
