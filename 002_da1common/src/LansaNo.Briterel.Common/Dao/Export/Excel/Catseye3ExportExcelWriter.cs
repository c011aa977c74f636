/*
 * Describes the Catseye3 spreadsheet layout for the base Excel exporter: 39 column headings, 39
 * matching widths, one 39-cell text row per card, and the positions of the three image columns.
 * The heading, width and row arrays are aligned by position, so entry n of each describes the same
 * column. The image positions 36, 37 and 38 are the zero-based indices of the last three headings.
 * Every property builds a fresh array or value on each read and keeps no state of its own, and the
 * constructor passes the model and output file name straight to the base class.
 */
using System;
using System.IO;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Dao.Export.Excel
{
    /// <summary>
    /// Catseye3用 Excelエクスポーターです。
    /// </summary>
    public class Catseye3ExportExcelWriter : ExportExcelWriter
    {
        /// <summary>
        /// ヘッダーのテキスト
        /// </summary>
        protected override string[] HeaderText
        {
            // A new array is built on every read, so changing a returned array has no effect on
            // later reads.
            get
            {
                // Headings are in the same order as the cells from GetDataString, for example
                // "郵便番号２" at index 10 and "住所２" at 11 line up with ZipCode2 and Address2. Indices
                // 32 to 35 hold file names, and the final three, 36 to 38, are the image columns.
                return new string[] 
                { 
                    "No.",
                    "スター",
                    "会社名",
                    "会社名読み",
                    "氏名",
                    "氏名読み",
                    "部署",
                    "肩書き",
                    "郵便番号",
                    "住所",
                    "郵便番号２",
                    "住所２",
                    "電話番号",
                    "電話番号２",
                    "電話番号３",
                    "FAX番号",
                    "FAX番号２",
                    "FAX番号３",
                    "URL",
                    "URL２",
                    "Eメール",
                    "Eメール２",
                    "登録日",
                    "メモ",
                    "しおり",
                    "倉庫設定",
                    "マイリスト",
                    "裏面",
                    "閲覧日",
                    "会った日",
                    "表面縦横",
                    "裏面縦横",
                    "名刺画像ファイル名（表面）",
                    "名刺画像ファイル名（裏面）",
                    "手描きメモ画像ファイル名",
                    "手描きメモデータファイル名",
                    "名刺画像イメージ（表面）",
                    "名刺画像イメージ（裏面）",
                    "手描きメモ画像イメージ"
                };
            }
        }

        /// <summary>
        /// ヘッダー列のサイズ
        /// </summary>
        protected override string[] HeaderWidth
        {
            // One width per heading, kept as strings, with the same count of 39 and the same order
            // as HeaderText.
            get
            {
                // Example: index 9, the address heading, gets 25, and the three image columns get
                // 44, the widest value. The trailing comma after the last "44" is allowed by C#
                // array initializers and does not add a 40th element.
                return new string[] 
                {
                    "10",
                    "10",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "15",
                    "25",
                    "15",
                    "25",
                    "15",
                    "15",
                    "15",
                    "15",
                    "15",
                    "15",
                    "25",
                    "25",
                    "25",
                    "25",
                    "20",
                    "25",
                    "15",
                    "15",
                    "15",
                    "10",
                    "20",
                    "20",
                    "15",
                    "15",
                    "20",
                    "20",
                    "20",
                    "20",
                    "44",
                    "44",
                    "44",
                };
            }
        }

        /// <summary>
        /// 名刺画像イメージ（表面）の列位置
        /// </summary>
        protected override int FrontImageColumnIndex
        {
            get
            {
                // 36 is the zero-based position of "名刺画像イメージ（表面）" in HeaderText, the 37th of 39
                // entries. If a column is inserted or removed earlier in the three arrays, this
                // value and the two below must move with it.
                return 36;
            }
        }

        /// <summary>
        /// 名刺画像イメージ（裏面）の列位置
        /// </summary>
        protected override int BackImageColumnIndex
        {
            get
            {
                // 37 is the entry right after the front image, "名刺画像イメージ（裏面）".
                return 37;
            }
        }

        /// <summary>
        /// 手描きメモ画像イメージの列位置
        /// </summary>
        protected override int FreeHandMemoImageColumnIndex
        {
            get
            {
                // 38 is the last index of the 39-element arrays, "手描きメモ画像イメージ".
                return 38;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">出力先ファイル名</param>
        public Catseye3ExportExcelWriter(NameCardDatabaseModel nameCardmodel, string fileName)
            : base(nameCardmodel, fileName)
        {
        }

        /// <summary>
        /// カードデータから出力用列データを取得します。
        /// </summary>
        /// <param name="data">カードデータ</param>
        /// <returns>文字列型の配列</returns>
        protected override string[] GetDataString(NameCardData data)
        {
            // Most cells are copied as they stand from the card properties. Number and the two
            // image angles go through ToString, and ContactTime is passed to DateUtil.ChangeFormat
            // with the pattern "yyyy/MM/dd HH:mm:ss", while the created and viewed dates come
            // already formatted from the card. The four file-name cells cut each export path down
            // to its bare name with Path.GetFileName, so a path ending in "\img\front001.jpg"
            // gives "front001.jpg", and a null path gives null. The last three cells are
            // String.Empty, so the image columns carry no text from this method.
            return new string[]
                { 
                    data.Number.ToString(),                                                     // No.
                    data.StarString,                                                            // スター
                    data.CompanyName,                                                           // 会社名
                    data.CompanyNameKana,                                                       // 会社名読み
                    data.Name,                                                                  // 氏名
                    data.NameKana,                                                              // 氏名読み
                    data.Department,                                                            // 部署
                    data.Title,                                                                 // 肩書き
                    data.ZipCode1,                                                              // 郵便番号
                    data.Address1,                                                              // 住所
                    data.ZipCode2,                                                              // 郵便番号２
                    data.Address2,                                                              // 住所２
                    data.Tel1,                                                                  // 電話番号
                    data.Tel2,                                                                  // 電話番号２
                    data.Tel3,                                                                  // 電話番号３
                    data.Fax1,                                                                  // FAX番号
                    data.Fax2,                                                                  // FAX番号２
                    data.Fax3,                                                                  // FAX番号３
                    data.Url1,                                                                  // URL
                    data.Url2,                                                                  // URL２
                    data.Mail1,                                                                 // Eメール
                    data.Mail2,                                                                 // Eメール２
                    data.FormattedCreateTime,                                                   // 登録日
                    data.Memo,                                                                  // メモ
                    data.BookmarkString,                                                        // しおり
                    data.EnabledString,                                                         // 倉庫設定
                    data.MyListString,                                                          // マイリスト
                    data.HasBackImageString,                                                    // 裏面
                    data.FormattedUpdateTime,                                                   // 閲覧日
                    DateUtil.ChangeFormat(data.ContactTime, "yyyy/MM/dd HH:mm:ss"),             // 会った日
                    data.FrontImageAngle.ToString(),                                            // 表面縦横
                    data.BackImageAngle.ToString(),                                             // 裏面縦横
                    Path.GetFileName(data.ExportFrontImagePath),                                // 名刺画像ファイル名（表面）
                    Path.GetFileName(data.ExportBackImagePath),                                 // 名刺画像ファイル名（裏面）
                    Path.GetFileName(data.ExportFreeHandMemoImagePath),                         // 手描きメモ画像ファイル名
                    Path.GetFileName(data.ExportFreeHandMemoDataPath),                          // 手描きメモデータファイル名
                    String.Empty,                                                               // 名刺画像イメージ（表面）
                    String.Empty,                                                               // 名刺画像イメージ（裏面）
                    String.Empty                                                                // 手描きメモ画像イメージ
                };
        }
    }
}
