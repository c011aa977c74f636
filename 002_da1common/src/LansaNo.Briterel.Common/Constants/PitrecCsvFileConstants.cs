namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// PITREC CSVファイルの定数。
    /// </summary>
    public static class PitrecCsvFileConstants
    {
        /// <summary>
        /// PITREC CSVファイルの項目名を表す文字列配列を取得します。
        /// </summary>
        public static readonly string[] HeaderText =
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
            "閲覧履歴",
            "マイ名刺設定",
            "マイ名刺番号",
            "送信対象",
            "表面縦横",
            "裏面縦横",
            "名刺画像ファイル名（表面）",
            "名刺画像ファイル名（裏面）",
        };
    }
}
