using System.Text.RegularExpressions;

using LansaNo.Briterel.Common.Model.NameCard;

namespace LansaNo.Briterel.Common.Dao.Export.VCard
{
    /// <summary>
    /// vCard 3.0 形式にエクスポートする際のライターです。
    /// vCard 2.1 と同じ項目を UTF-8 で書き、CHARSET パラメーターは書かず、型のパラメーターは TYPE= にまとめ、画像は ENCODING=b にします。
    /// </summary>
    public class ExportVCard30Writer : ExportVCard21Writer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameCardmodel">名刺データベースモデル</param>
        /// <param name="fileName">ファイル名</param>
        public ExportVCard30Writer(NameCardDatabaseModel nameCardmodel, string fileName)
            : base(nameCardmodel, fileName, "UTF-8")
        {
        }

        /// <summary>
        /// vCard 2.1 の行を vCard 3.0 の書き方にして書き込みます（画像のあとの空行は書きません）。
        /// </summary>
        /// <param name="row">vCard 2.1 の行</param>
        protected override void WriteRow(string row)
        {
            if (row.Length == 0)
            {
                return;
            }
            row = Regex.Replace(row == "VERSION:2.1" ? "VERSION:3.0" : row, "^([^:]*);CHARSET=shift_jis", "$1");
            row = Regex.Replace(row, "^([^:]*)ENCODING=BASE64", "$1ENCODING=b");
            base.WriteRow(Regex.Replace(row, "^([A-Z-]+);([A-Z-;]+):", m => m.Groups[1].Value + ";TYPE=" + m.Groups[2].Value.Replace(';', ',') + ":"));
        }
    }
}
