using System.IO;
using System.Text;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export.Csv
{
    /// <summary>
    /// CSVファイル（PITREC CSV形式）にエクスポートする際のライターです。
    /// 名刺画像は書き出すファイルと同じ名前のフォルダに保存し、そのファイル名を書き込みます（取り込みでそのまま読めます）。
    /// </summary>
    public class ExportCsvWriter : ExportFileWriter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">ファイル名</param>
        public ExportCsvWriter(NameCardDatabaseModel nameCardmodel, string fileName)
            : base(nameCardmodel, fileName, "Shift_JIS")
        {
        }

        /// <summary>
        /// ヘッダー出力メソッド
        /// </summary>
        /// <param name="count">名刺の件数</param>
        public override void OnWriteHeader(int count)
        {
            this.WriteLine(PitrecCsvFileConstants.HeaderText);
        }

        /// <summary>
        /// 書き込み時の処理
        /// </summary>
        /// <param name="data">名刺データ</param>
        public override void OnWrite(NameCardData data)
        {
            this.WriteImage(data);
            this.WriteLine(new string[]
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
            });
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
