using System;
using System.Drawing;

namespace LansaNo.Briterel.Common.Constants.Catseye
{
    /// <summary>
    /// DNH11（Catseye2）固有の定数を定義します。
    /// </summary>
    public static class CatseyeCommonConstants
    {
        /// <summary>
        /// 機器型番正規表現パターンを表す文字列を取得します。
        /// 機器型番の使用用途の組み合わせにより、シリアル番号はパターンが異なります。
        /// </summary>
        public const string SerialNumberPattern = @"^N10[A-M][0-9]{7}$";

        /// <summary>
        /// アプリケーション名を取得します。
        /// </summary>
        public const string ApplicationName = "PITREC on PC";
        
        /// <summary>
        /// CSVファイルの ファイルの日付記録形式を表す文字列を取得します。
        /// </summary>
        public const string DateFormat = "yyyy年MM月dd日\u3000HH：mm：ss";
        
        /// <summary>
        /// DA-1と送受信するときのシリアル番号の保持長を表す数値を取得します。
        /// </summary>
        public const int SerialNumberLength = 11;

        /// <summary>
        /// CSVファイルの拡張子を表す文字列を取得します。
        /// </summary>
        /// <example>
        /// ".csv"
        /// </example>
        public const string CsvFileExtension = ".csv";

        /// <summary>
        /// Excelファイルの拡張子を表す文字列を取得します。
        /// </summary>
        /// <example>
        /// ".xls"
        /// </example>
        public const string ExcelFileExtension = ".xls";
        
        /// <summary>
        /// パスワード最小文字数を表す数値を取得します。
        /// </summary>
        public const int PasswordMinLength = 4;

        /// <summary>
        /// パスワード最大文字数を表す数値を取得します。
        /// </summary>
        public const int PasswordMaxLength = 16;
        
        /// <summary>
        /// パスワード正規表現パターンを表す文字列を取得します。
        /// </summary>
        public const string RegexPatternPassword = @"^[0-9]{4,16}$";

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
        /// 操作履歴の保存件数上限値を表す数値を取得します。
        /// </summary>
        public const int OperationsHistoryMaxCount = 90;
        
        /// <summary>
        /// 最大取込枚数（ワーニング出力する取込枚数）を表す数値を取得します。
        /// </summary>
        public const int NameCardMaxDisplayCount = 32768;

        /// <summary>
        /// 最大しおり取込枚数（ワーニング出力する取込枚数）を表す数値を取得します。
        /// </summary>
        public const int BookmarkMaxDisplayCount = 9999;

        /// <summary>
        /// 最大マイリスト取込枚数（ワーニング出力する取込枚数）を表す数値を取得します。
        /// </summary>
        public const int MyListMaxDisplayCount = 9999;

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
        /// 名刺データ取り込みの最大取込件数を表す数値を取得します。
        /// </summary>
        public const int ImportDataMaxCount = 9999;
        
        /// <summary>
        /// 最小登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1975, 1, 1);

        /// <summary>
        /// 最大登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MaxDate = new DateTime(2050, 12, 31, 23, 59, 59);
        
        /// <summary>
        /// ストラップ赤色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundRed   = Color.FromArgb(231,   0,   0);
        
        /// <summary>
        /// ストラップ緑色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundGreen = Color.FromArgb(  0, 191,   0);
        
        /// <summary>
        /// ストラップ青色画像の背景色情報を取得します。
        /// </summary>
        public static readonly Color DummyImageBackgroundBlue  = Color.FromArgb(  0,   0, 191);
    }
}
