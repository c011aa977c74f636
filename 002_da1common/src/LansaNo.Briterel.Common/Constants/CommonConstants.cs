using System;

using System.Drawing;

namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 全機種共通に使用する定数を定義します。
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// トランザクションIDに使用する数値を取得します。
        /// </summary>
        public const int TransactionId = -1;

        /// <summary>
        /// データベースファイルから日付情報を取得する際の形式を表す文字列を取得します。
        /// </summary>
        public const string DbDateFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// アプリケーション名を取得します。
        /// </summary>
        public const string ApplicationName = "PITREC on PC 2";
        
        /// <summary>
        /// CSVファイルの ファイルの日付記録形式を表す文字列を取得します。
        /// </summary>
        public const string DateFormat = "yyyy年MM月dd日\u3000HH：mm：ss";

        /// <summary>
        /// パスワード最小文字数を表す数値を取得します。
        /// </summary>
        public const int PasswordMinLength = 4;

        /// <summary>
        /// 名刺ファイルの全件保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int NameCardSaveMaxCount = 9999;

        /// <summary>
        /// マイリスト情報の保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int MyListSaveMaxCount = 120;

        /// <summary>
        /// しおり情報の保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int BookmarkSaveMaxCount = 120;

        /// <summary>
        /// 倉庫情報の保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int BoxSaveMaxCount = 120;

        /// <summary>
        /// マイ名刺に登録可能な件数を表す数値を取得します。
        /// </summary>
        public const int MyCardSaveMaxCount = 6;

        /// <summary>
        /// 操作履歴の保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int OperationsHistoryMaxCount = 90;

        /// <summary>
        /// 会社名の最大文字数を表す数値を取得します。
        /// </summary>
        public const int CompanyNameLength = 48;

        /// <summary>
        /// 会社名のヨミの最大文字数を表す数値を取得します。
        /// </summary>
        public const int CompanyNameKanaLength = 48;

        /// <summary>
        /// 氏名の最大文字数を表す数値を取得します。
        /// </summary>
        public const int NameLength = 48;

        /// <summary>
        /// 氏名のヨミの最大文字数を表す数値を取得します。
        /// </summary>
        public const int NameKanaLength = 48;

        /// <summary>
        /// マイリストの最大文字数を表す数値を取得します。
        /// </summary>
        public const int MyListLength = 48;

        /// <summary>
        /// しおりの最大文字数を表す数値を取得します。
        /// </summary>
        public const int BookmarkLength = 48;

        /// <summary>
        /// 住所メモの最大文字数を表す数値を取得します。
        /// </summary>
        public const int MemoLength = 400;
        
        /// <summary>
        /// 部署の最大文字数を表す数値を取得します。
        /// </summary>
        public const int DepartmentLength = 48;

        /// <summary>
        /// 役職の最大文字数を表す数値を取得します。
        /// </summary>
        public const int TitleLength = 48;

        /// <summary>
        /// 郵便番号の最大文字数を表す数値を取得します。
        /// </summary>
        public const int PostalCodeLength = 20;

        /// <summary>
        /// 住所の最大文字数を表す数値を取得します。
        /// </summary>
        public const int AddressLength = 200;

        /// <summary>
        /// 電話番号の最大文字数を表す数値を取得します。
        /// </summary>
        public const int PhoneLength = 20;

        /// <summary>
        /// FAX番号の最大文字数を表す数値を取得します。
        /// </summary>
        public const int FaxLength = 20;

        /// <summary>
        /// URLの最大文字数を表す数値を取得します。
        /// </summary>
        public const int UrlLength = 100;

        /// <summary>
        /// Eメールの最大文字数を表す数値を取得します。
        /// </summary>
        public const int MailLength = 255;

        /// <summary>
        /// 倉庫情報の最大文字数を表す数値を取得します。
        /// </summary>
        public const int BoxNameLength = 48;

        /// <summary>
        /// 基準年を表す数値を取得します。
        /// </summary>
        public const int BaseYear = 1900;

        /// <summary>
        /// OnMarkを表す数値を取得します。
        /// </summary>
        public const int OnMark = 1;

        /// <summary>
        /// OffMarkを表す数値を取得します。
        /// </summary>
        public const int OffMark = 0;

        /// <summary>
        /// ONMarkStringを表す文字列を取得します。
        /// </summary>
        public const string StarMarkOnString = "★";

        /// <summary>
        /// OffMarkStringを表す文字列を取得します。
        /// </summary>
        public const string StarMarkOffString = "";

        /// <summary>
        /// OnMarkStringを表す文字列を取得します。
        /// </summary>
        public const string WarehouseMarkOnString = "倉庫";

        /// <summary>
        /// OffMarkStringを表す文字列を取得します。
        /// </summary>
        public const string WarehouseMarkOffString = "活用";

        /// <summary>
        /// OnMarkStringを表す文字列を取得します。
        /// </summary>
        public const string BackImageMarkOnString = "有り";

        /// <summary>
        /// OffMarkStringを表す文字列を取得します。
        /// </summary>
        public const string BackImageMarkOffString = "無し";

        /// <summary>
        /// 最小登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1975, 1, 1);

        /// <summary>
        /// 最大登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MaxDate = new DateTime(2037, 12, 31, 23, 59, 59);

        /// <summary>
        /// ストラップ赤色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundRed = Color.FromArgb(231, 0, 0);

        /// <summary>
        /// ストラップ緑色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundGreen = Color.FromArgb(0, 191, 0);

        /// <summary>
        /// ストラップ青色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundBlue = Color.FromArgb(0, 0, 191);
    }
}
