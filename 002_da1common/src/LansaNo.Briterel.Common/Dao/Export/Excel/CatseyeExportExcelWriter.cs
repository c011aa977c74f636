/*
 * Defines the smallest of the three export layouts, 17 columns per name card, by overriding the
 * header, width, image-position and row members of ExportExcelWriter. It keeps number, star,
 * company and person names, dates, memo and flag columns, plus front and back image file names and
 * image columns. It leaves out department, title, addresses, phone, fax, URL and e-mail. Position
 * n in each array refers to the same column, and the two image indices point at the last two.
 */
using System.IO;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export.Excel
{
    /// <summary>
    /// キャットアイ形式Excelにエクスポートする際のライターです
    /// </summary>
    public class CatseyeExportExcelWriter : ExportExcelWriter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">ファイル名</param>
        public CatseyeExportExcelWriter(NameCardDatabaseModel nameCardmodel, string fileName)
            : base(nameCardmodel, fileName)
        {

        }

        /// <summary>
        /// ヘッダー文字列
        /// </summary>
        protected override string[] HeaderText
        {
            get
            {
                // There are 17 captions, at indices 0 to 16; 登録日 sits at 6 here, rather than at 22
                // as in the longer layouts.
                return new string[]
                { 
                    "No.", 
                    "スター",
                    "会社名",
                    "会社名読み",
                    "氏名",
                    "氏名読み",
                    "登録日",
                    "メモ",
                    "しおり",
                    "倉庫設定",
                    "マイリスト",
                    "裏面",
                    "閲覧履歴",
                    "名刺画像ファイル名（表面）", 
                    "名刺画像ファイル名（裏面）",
                    "名刺画像イメージ（表面）",
                    "名刺画像イメージ（裏面）"
                };
            }
        }

        /// <summary>
        /// ヘッダーの幅の配列を取得します
        /// </summary>
        protected override string[] HeaderWidth
        {
            get
            {
                // The 17 widths match the captions one-to-one and run narrower than in the other
                // layouts; for example, No. and スター are "5", and the two image columns are "39".
                return new string[]
                {
                    "5", 
                    "5", 
                    "15", 
                    "15",
                    "15", 
                    "15",
                    "15",
                    "20",
                    "10",
                    "10",
                    "10",
                    "5",
                    "15",
                    "15",
                    "15",
                    "39",
                    "39"
                };
            }
        }

        /// <summary>
        /// 表面画像の1列で保存されているインデックス
        /// </summary>
        protected override int FrontImageColumnIndex
        {
            get
            {
                // 15 is 名刺画像イメージ（表面）; it follows the file-name columns at 13 and 14.
                return 15; 
            }
        }

        /// <summary>
        /// 裏面画像の1列で保存されているインデックス
        /// </summary>
        protected override int BackImageColumnIndex
        {
            get
            {
                // 16 is the last column, for 名刺画像イメージ（裏面）.
                return 16; 
            }
        }

        /// <summary>
        /// 名刺データの、出力用データの配列を取得します
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>出力用データ</returns>
        protected override string[] GetDataString(NameCardData data)
        {
            // The row follows HeaderText order with no per-field comments, so the captions are the
            // guide. Entries 0 to 5 are number, star and names; 6 to 12 are dates, memo and flags;
            // 13 and 14 are file names from Path.GetFileName; and 15 and 16 are empty strings at
            // the two image indices.
            return new string[]
            {
                data.Number.ToString(),
                data.StarString,
                data.CompanyName,
                data.CompanyNameKana,
                data.Name,
                data.NameKana,
                data.FormattedCreateTime,
                data.Memo,
                data.BookmarkString,
                data.EnabledString,
                data.MyListString,
                data.HasBackImageString,
                data.FormattedUpdateTime,
                Path.GetFileName(data.ExportFrontImagePath),
                Path.GetFileName(data.ExportBackImagePath),
                string.Empty,
                string.Empty
            };
        }
    }
}
