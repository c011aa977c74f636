using System;
using System.IO;
using System.Linq;
using System.Text;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export.Csv
{
    /// <summary>
    /// CSVファイル（PITREC CSV形式、Gmail・Yahoo!メール・Outlook・Windowsアドレス帳・やさしく名刺ファイリングPRO の CSV 形式）にエクスポートする際のライターです。
    /// 項目名は取り込みの項目割り当てと同じ表（NameCardImportFileConstants）のその形式の列の名前で、Gmail は GmailCsvFileConstants に従います。
    /// 名刺画像は、画像の列がある形式では書き出すファイルと同じ名前のフォルダに保存し、そのファイル名を書き込みます（取り込みでそのまま読めます）。
    /// </summary>
    public class ExportCsvWriter : ExportFileWriter
    {
        /// <summary>
        /// 項目の対応表（行は書き出す PITREC CSV の項目と同じ並び、列は ColumnMappingFileType のファイル形式）
        /// </summary>
        private static readonly string[,] Table = NameCardImportFileConstants.Catseye2ColumnMappingTable;

        /// <summary>
        /// 書き出す形式の対応表の列
        /// </summary>
        private readonly int column;

        /// <summary>
        /// 書き出す形式の項目名
        /// </summary>
        private readonly string[] header;

        /// <summary>
        /// 書き出す形式に名刺画像の列があるか（あれば名刺画像を保存する）
        /// </summary>
        private readonly bool hasImageColumn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="fileType">ファイル形式（ColumnMappingFileType のいずれか）</param>
        public ExportCsvWriter(NameCardDatabaseModel nameCardmodel, string fileName, FileType fileType)
            : base(nameCardmodel, fileName, fileType == FileType.GmailCsv ? GmailCsvFileConstants.Encoding : "Shift_JIS")
        {
            this.column = Array.IndexOf(NameCardImportFileConstants.ColumnMappingFileType, fileType);
            this.header = fileType == FileType.GmailCsv ? GmailCsvFileConstants.HeaderText
                : Enumerable.Range(0, Table.GetLength(0)).Select(i => Table[i, this.column]).Where(name => name != null).Distinct().ToArray();
            this.hasImageColumn = Table[Array.IndexOf(PitrecCsvFileConstants.HeaderText, "名刺画像ファイル名（表面）"), this.column] != null;
        }

        /// <summary>
        /// ヘッダー出力メソッド
        /// </summary>
        /// <param name="count">名刺の件数</param>
        public override void OnWriteHeader(int count)
        {
            this.WriteLine(this.header);
        }

        /// <summary>
        /// 書き込み時の処理
        /// </summary>
        /// <param name="data">名刺データ</param>
        public override void OnWrite(NameCardData data)
        {
            if (this.hasImageColumn)
            {
                this.WriteImage(data);
            }
            this.WriteLine(this.ToColumns(new string[]
            {
                data.Number.ToString(),//No.
                data.StarString,//スター
                data.CompanyName,//会社名
                data.CompanyNameKana,//会社名読み
                data.Name,//氏名
                data.NameKana,//氏名読み
                data.Department,//部署
                data.Title,//肩書き
                data.ZipCode1,//郵便番号
                data.Address1,//住所
                data.ZipCode2,//郵便番号２
                data.Address2,//住所２
                data.Tel1,//電話番号
                data.Tel2,//電話番号２
                data.Tel3,//電話番号３
                data.Fax1,//FAX番号
                data.Fax2,//FAX番号２
                data.Fax3,//FAX番号３
                data.Url1,//URL
                data.Url2,//URL２
                data.Mail1,//Eメール
                data.Mail2,//Eメール２
                data.FormattedCreateTime,//登録日
                data.Memo,//メモ
                data.BookmarkString,//しおり
                data.EnabledString,//倉庫設定
                data.MyListString,//マイリスト
                data.FormattedUpdateTime,//閲覧履歴
                data.MyCardString,//マイ名刺設定
                data.MyCardNumber,//マイ名刺番号
                data.SendTargetString,//送信対象
                data.FrontImageAngle.ToString(),//表面縦横
                data.BackImageAngle.ToString(),//裏面縦横
                Path.GetFileName(data.ExportFrontImagePath),//名刺画像ファイル名（表面）
                Path.GetFileName(data.ExportBackImagePath),//名刺画像ファイル名（裏面）
            }));
        }

        /// <summary>
        /// PITREC CSVの並びの値を書き出す形式の項目の並びにします（1つの項目に複数の値が当たるのは Gmail だけで、GmailCsvFileConstants.Separater で区切ります）
        /// </summary>
        /// <param name="values">PITREC CSVの並びの値</param>
        /// <returns>書き出す形式の項目の値</returns>
        private string[] ToColumns(string[] values)
        {
            return this.header.Select(name => string.Join(GmailCsvFileConstants.Separater,
                values.Where((value, i) => Table[i, this.column] == name && !string.IsNullOrEmpty(value)))).ToArray();
        }

        /// <summary>
        /// 1行を書き込みます（項目はダブルクォートで囲みます）
        /// </summary>
        /// <param name="values">項目の値</param>
        private void WriteLine(string[] values)
        {
            StringBuilder line = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0)
                {
                    line.Append(',');
                }
                line.Append('"').Append((values[i] ?? string.Empty).Replace("\"", "\"\"")).Append('"');
            }
            this.streamWriter.Write(line.Append("\r\n").ToString());
        }
    }
}
