/*
 * Describes the Coyote spreadsheet layout for the base Excel exporter and switches between two
 * column sets on nameCardModel.IsCoyoteVer2OrLater. The version-2-or-later set has 13 columns and
 * adds "インデックス２" at index 4. The earlier set has 12, so every later column, both image columns
 * included, sits one position further left. Headings, widths, row cells and the image indices each
 * test the same flag, so all four agree as long as the flag does not change between reads. Unlike
 * the Catseye3 layout, neither set defines a hand-drawn memo image column.
 */
using System;
using System.IO;

using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Dao.Export.Excel
{
    /// <summary>
    /// コヨーテ用の Excel エクスポーターです。
    /// </summary>
    public class CoyoteExportExcelWriter : ExportExcelWriter
    {
        /// <summary>
        /// ヘッダーのテキスト
        /// </summary>
        protected override string[] HeaderText
        {
            get
            {
                // The flag is read each time, so the returned heading set always matches the
                // model's current version.
                if (nameCardModel.IsCoyoteVer2OrLater)
                {
                    // 13 headings. The extra "インデックス２" at index 4 pushes the image columns to 11
                    // and 12.
                    return new string[] 
                { 
                    "No.",
                    "お気に入り",
                    "お気に入り順",
                    "インデックス",
                    "インデックス２",
                    "グループ",
                    "グループ内番号",
                    "登録日",
                    "登録日番号",
                    "名刺画像ファイル名（表面）",
                    "名刺画像ファイル名（裏面）",
                    "名刺画像イメージ（表面）",
                    "名刺画像イメージ（裏面）"
                };
                }
                else
                {
                    // 12 headings, the same as the set above minus "インデックス２", with the image
                    // columns at 10 and 11.
                    return new string[] 
                { 
                    "No.",
                    "お気に入り",
                    "お気に入り順",
                    "インデックス",
                    "グループ",
                    "グループ内番号",
                    "登録日",
                    "登録日番号",
                    "名刺画像ファイル名（表面）",
                    "名刺画像ファイル名（裏面）",
                    "名刺画像イメージ（表面）",
                    "名刺画像イメージ（裏面）"
                };
                }
            }
        }

        /// <summary>
        /// ヘッダー列のサイズ
        /// </summary>
        protected override string[] HeaderWidth
        {
            get
            {
                // The widths test the same flag as the headings, so the width count matches the
                // heading count, 13 or 12.
                if (nameCardModel.IsCoyoteVer2OrLater)
                {
                    // Three 10s, eight 20s and two 44s. The eighth 20 is the width for "インデックス２".
                    return new string[] 
                {
                    "10",
                    "10",
                    "10",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "44",
                    "44"
                };
                }
                else
                {
                    // Three 10s, seven 20s and two 44s, one 20 fewer than the set above.
                    return new string[] 
                {
                    "10",
                    "10",
                    "10",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "20",
                    "44",
                    "44"
                };
                }
            }
        }

        /// <summary>
        /// 名刺画像イメージ（表面）の列位置
        /// </summary>
        protected override int FrontImageColumnIndex
        {
            get
            {
                // Example: with the 12-column set, removing "インデックス２" shifts "名刺画像イメージ（表面）" from
                // 11 to 10.
                return nameCardModel.IsCoyoteVer2OrLater ? 11 : 10;
            }
        }

        /// <summary>
        /// 名刺画像イメージ（裏面）の列位置
        /// </summary>
        protected override int BackImageColumnIndex
        {
            get
            {
                // This is always one past the front image column: 12 in the newer set and 11 in
                // the older one.
                return nameCardModel.IsCoyoteVer2OrLater ? 12 : 11;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">出力先ファイル名</param>
        public CoyoteExportExcelWriter(NameCardDatabaseModel nameCardmodel, string fileName)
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
            // The same flag chooses the cell layout, so each row has as many cells as the header,
            // 13 or 12.
            if (nameCardModel.IsCoyoteVer2OrLater)
            {
                // Cell 4 fills "インデックス２" from CoyoteSubIndexName. Number and CoyoteStarIndex go
                // through ToString, and the file-name cells keep only the name part of each export
                // path. The two image cells are String.Empty.
                return new string[]
                { 
                    data.Number.ToString(),                             // No.
                    data.StarString,                                    // お気に入り
                    data.CoyoteStarIndex.ToString(),                    // お気に入り順
                    data.CoyoteRowName,                                 // インデックス
                    data.CoyoteSubIndexName,                            // インデックス２
                    data.CoyoteGroupName,                               // グループ
                    data.CoyoteNameCardIndexName,                       // グループ内番号
                    data.FormattedCoyoteCreateDate,                     // 登録日
                    data.CoyoteCreateDateNumberName,                    // 登録日No.
                    Path.GetFileName(data.ExportFrontImagePath),        // 名刺画像ファイル名（表面）
                    Path.GetFileName(data.ExportBackImagePath),         // 名刺画像ファイル名（裏面）
                    String.Empty,                                       // 名刺画像イメージ（表面）
                    String.Empty                                        // 名刺画像イメージ（裏面）
                };
            }
            else
            {
                // Same as above without the sub-index cell, which gives 12 cells whose positions
                // match the older heading set.
                return new string[]
                { 
                    data.Number.ToString(),                             // No.
                    data.StarString,                                    // お気に入り
                    data.CoyoteStarIndex.ToString(),                    // お気に入り順
                    data.CoyoteRowName,                                 // インデックス
                    data.CoyoteGroupName,                               // グループ
                    data.CoyoteNameCardIndexName,                       // グループ内番号
                    data.FormattedCoyoteCreateDate,                     // 登録日
                    data.CoyoteCreateDateNumberName,                    // 登録日No.
                    Path.GetFileName(data.ExportFrontImagePath),        // 名刺画像ファイル名（表面）
                    Path.GetFileName(data.ExportBackImagePath),         // 名刺画像ファイル名（裏面）
                    String.Empty,                                       // 名刺画像イメージ（表面）
                    String.Empty                                        // 名刺画像イメージ（裏面）
                };
            }
        }
    }
}
