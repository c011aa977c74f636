using LansaNo.Briterel.Common.Constants.Catseye;

namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 名刺データ取込みファイル項目マッピングを定義します。
    /// </summary>
    public static class NameCardImportFileConstants
    {
        #region CSV・EXCEL光塾用マッピング

        /// <summary>DNH11</summary>
        public static readonly string[,] Catseye2ColumnMappingTable =
        {
            //　No.
            { "No.",                           null,                               null,                    null,                          null,                          null,                          null },
            // お気に入り
            { "スター",                         null,                               null,                    null,                          null,                          null,                          null },
            // 会社名
            { "会社名",                         "Organization 1 - Name",            "Company",               "会社名",                      "会社名",                      "会社名",                      "社名" },
            // 会社名フリガナ
            { "会社名読み",                     "Organization 1 - Yomi Name",       null,                    "会社名フリガナ",              null,                          "会社名ﾌﾘｶﾞﾅ",                 "社名読み" },
            // 氏名
            { "氏名",                           "Name",                             "Last",                  "姓",                          "姓",                          "氏名",                        "氏名（姓）" },
            // 氏名ヨミ
            { "氏名読み",                       "Yomi Name",                        "LastSound",             "姓フリガナ",                  null,                          "氏名ﾌﾘｶﾞﾅ",                   "氏名読み(姓)" },
            // 部署
            { "部署",                           "Organization 1 - Department",      null,                    "部署",                        "部署名",                      "部署",                        "所属" },
            // 肩書き
            { "肩書き",                         "Organization 1 - Title",           "Title",                 "役職",                        "役職",                        "役職",                        "役職" },
            // 郵便番号
            { "郵便番号",                       "Address 1 - Postal Code",          "Work ZIP",              "郵便番号 (会社)",             "勤務先の郵便番号",            "〒",                          "〒(A)" },
            // 住所
            { "住所",                           "Address 1 - Street",               "Work Address",          "番地 (会社)",                 "勤務先の番地",                "住所",                        "住所(A)(都道府県)" },
            // 郵便番号２
            { "郵便番号２",                     "Address 1 - Postal Code",          null,                    "郵便番号 (その他)",           null,                          "〒2",                          "〒(B)" },
            // 住所２
            { "住所２",                         "Address 1 - Street",               null,                    "番地 (その他)",               null,                          "住所2",                        "住所(B)(都道府県)" },
            // 電話番号
            { "電話番号",                       "Phone 1 - Value",                  "Work",                  "会社電話",                    "勤務先電話番号",              "電話",                        "TEL(A)" },
            // 電話番号２
            { "電話番号２",                     "Phone 1 - Value",                  "Other",                 "会社電話 2",                  null,                          "電話2",                        "TEL(B)" },
            // 電話番号３
            { "電話番号３",                     "Phone 1 - Value",                  null,                    "その他の電話",                null,                          "電話3",                        "携帯(A)" },
            // FAX番号
            { "FAX番号",                        "Phone 2 - Value",                  "Fax",                   "会社 FAX",                    "勤務先ファックス",            "FAX",                         "FAX(A)" },
            // FAX番号２
            { "FAX番号２",                      "Phone 2 - Value",                  null,                    "その他の FAX",                null,                          "FAX2",                         "FAX(B)" },
            // FAX番号３
            { "FAX番号３",                      "Phone 2 - Value",                  null,                    null,                          null,                          "FAX3",                          null },
            // URL
            { "URL",                            "Website 1 - Value",                "Business Website",      "Web ページ",                  "ビジネス Web ページ",         "ﾎｰﾑﾍﾟｰｼﾞ",                    "URL(A)" },
            // URL２
            { "URL２",                          "Website 1 - Value",                null,                    null,                          null,                          "ﾎｰﾑﾍﾟｰｼﾞ2",                    "URL(B)" },
            // Eメール
            { "Eメール",                        "E-mail 1 - Value",                 "Email",                 "電子メール アドレス",         "電子メール アドレス",         "電子ﾒｰﾙ",                     "電子メール(A)" },
            // Eメール２
            { "Eメール２",                      "E-mail 2 - Value",                 "Alternate Email 1",     "電子メール 2 アドレス",       null,                          "電子ﾒｰﾙ2",                    "電子メール(B)" },
            // 登録日
            { "登録日",                         null,                               null,                    null,                          null,                          "登録日付",                    "登録日" },
            // メモ
            { "メモ",                           "Notes",                            "Comments",              "メモ",                        "メモ",                        "ﾒﾓ",                          "メモ" },
            // しおり
            { "しおり",                         null,                               null,                    null,                          null,                          null,                          null },
            // 倉庫設定
            { "倉庫設定",                       null,                               null,                    null,                          null,                          null,                          null },
            // マイリスト
            { "マイリスト",                     null,                               null,                    null,                          null,                          null,                          null },
            // 閲覧履歴
            { "閲覧履歴",                       null,                               null,                    null,                          null,                          "更新日付",                    "更新日" },
            // マイ名刺設定
            { "マイ名刺設定",                   null,                               null,                    null,                          null,                          null,                          null },
            // マイ名刺番号
            { "マイ名刺番号",                   null,                               null,                    null,                          null,                          null,                          null },
            // 送信対象
            { "送信対象",                       null,                               null,                    null,                          null,                          null,                          null },
            // 表面縦横
            { "表面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 裏面縦横
            { "裏面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 名刺画像ファイル名（表面）
            { "名刺画像ファイル名（表面）",     null,                               null,                    null,                          null,                          "表面ｲﾒｰｼﾞﾊﾟｽ",                "画像（表）" },
            // 名刺画像ファイル名（裏面）
            { "名刺画像ファイル名（裏面）",     null,                               null,                    null,                          null,                          "裏面ｲﾒｰｼﾞﾊﾟｽ",                "画像（裏）" },
        };

        /// <summary>DNH20</summary>>
        public static readonly string[,] Catseye3ColumnMappingTable =
        {
            //　No.
            { "No.",                           null,                               null,                    null,                          null,                          null,                          null },
            // お気に入り
            { "スター",                         null,                               null,                    null,                          null,                          null,                          null },
            // 会社名
            { "会社名",                         "Organization 1 - Name",            "Company",               "会社名",                      "会社名",                      "会社名",                      "社名" },
            // 会社名フリガナ
            { "会社名読み",                     "Organization 1 - Yomi Name",       null,                    "会社名フリガナ",              null,                          "会社名ﾌﾘｶﾞﾅ",                 "社名読み" },
            // 氏名
            { "氏名",                           "Name",                             "Last",                  "姓",                          "姓",                          "氏名",                        "氏名（姓）" },
            // 氏名ヨミ
            { "氏名読み",                       "Yomi Name",                        "LastSound",             "姓フリガナ",                  null,                          "氏名ﾌﾘｶﾞﾅ",                   "氏名読み(姓)" },
            // 部署
            { "部署",                           "Organization 1 - Department",      null,                    "部署",                        "部署名",                      "部署",                        "所属" },
            // 肩書き
            { "肩書き",                         "Organization 1 - Title",           "Title",                 "役職",                        "役職",                        "役職",                        "役職" },
            // 郵便番号
            { "郵便番号",                       "Address 1 - Postal Code",          "Work ZIP",              "郵便番号 (会社)",             "勤務先の郵便番号",            "〒",                          "〒(A)" },
            // 住所
            { "住所",                           "Address 1 - Street",               "Work Address",          "番地 (会社)",                 "勤務先の番地",                "住所",                        "住所(A)(都道府県)" },
            // 郵便番号２
            { "郵便番号２",                     "Address 1 - Postal Code",          null,                    "郵便番号 (その他)",           null,                          "〒2",                          "〒(B)" },
            // 住所２
            { "住所２",                         "Address 1 - Street",               null,                    "番地 (その他)",               null,                          "住所2",                        "住所(B)(都道府県)" },
            // 電話番号
            { "電話番号",                       "Phone 1 - Value",                  "Work",                  "会社電話",                    "勤務先電話番号",              "電話",                        "TEL(A)" },
            // 電話番号２
            { "電話番号２",                     "Phone 1 - Value",                  "Other",                 "会社電話 2",                  null,                          "電話2",                        "TEL(B)" },
            // 電話番号３
            { "電話番号３",                     "Phone 1 - Value",                  null,                    "その他の電話",                null,                          "電話3",                        "携帯(A)" },
            // FAX番号
            { "FAX番号",                        "Phone 2 - Value",                  "Fax",                   "会社 FAX",                    "勤務先ファックス",            "FAX",                         "FAX(A)" },
            // FAX番号２
            { "FAX番号２",                      "Phone 2 - Value",                  null,                    "その他の FAX",                null,                          "FAX2",                         "FAX(B)" },
            // FAX番号３
            { "FAX番号３",                      "Phone 2 - Value",                  null,                    null,                          null,                          "FAX3",                          null },
            // URL
            { "URL",                            "Website 1 - Value",                "Business Website",      "Web ページ",                  "ビジネス Web ページ",         "ﾎｰﾑﾍﾟｰｼﾞ",                    "URL(A)" },
            // URL２
            { "URL２",                          "Website 1 - Value",                null,                    null,                          null,                          "ﾎｰﾑﾍﾟｰｼﾞ2",                    "URL(B)" },
            // Eメール
            { "Eメール",                        "E-mail 1 - Value",                 "Email",                 "電子メール アドレス",         "電子メール アドレス",         "電子ﾒｰﾙ",                     "電子メール(A)" },
            // Eメール２
            { "Eメール２",                      "E-mail 2 - Value",                 "Alternate Email 1",     "電子メール 2 アドレス",       null,                          "電子ﾒｰﾙ2",                    "電子メール(B)" },
            // 登録日
            { "登録日",                         null,                               null,                    null,                          null,                          "登録日付",                    "登録日" },
            // メモ
            { "メモ",                           "Notes",                            "Comments",              "メモ",                        "メモ",                        "ﾒﾓ",                          "メモ" },
            // しおり
            { "しおり",                         null,                               null,                    null,                          null,                          null,                          null },
            // 倉庫設定
            { "倉庫設定",                       null,                               null,                    null,                          null,                          null,                          null },
            // マイリスト
            { "マイリスト",                     null,                               null,                    null,                          null,                          null,                          null },
            // 閲覧履歴
            { "閲覧履歴",                       null,                               null,                    null,                          null,                          "更新日付",                    "更新日" },
            // 会った日
            { "会った日",                       null,                               null,                    null,                          null,                          null,                          "面会日" },
            // 表面縦横
            { "表面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 裏面縦横
            { "裏面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 名刺画像ファイル名（表面）
            { "名刺画像ファイル名（表面）",     null,                               null,                    null,                          null,                          "表面ｲﾒｰｼﾞﾊﾟｽ",                "画像（表）" },
            // 名刺画像ファイル名（裏面）
            { "名刺画像ファイル名（裏面）",     null,                               null,                    null,                          null,                          "裏面ｲﾒｰｼﾞﾊﾟｽ",                "画像（裏）" },
            // 手描きメモデータファイル名
            { "手描きメモデータファイル名", null, null, null, null, null, null },
        };

        #endregion CSV・EXCEL光塾用マッピング

        #region CSV magic-am用マッピング

        /// <summary>DA-1</summary>
        public static readonly string[,] CaracalColumnMappingTable =
        {
            // No.
            { "No.",                           null,                               null,                    null,                          null,                          null,                          null },
            // お気に入り
            { "スター",                         null,                               null,                    null,                          null,                          null,                          null },
            // 会社名
            { "会社名",                         "Organization 1 - Name",            "Company",               "会社名",                      "会社名",                      "会社名",                      "社名" },
            // 会社名フリガナ
            { "会社名読み",                     "Organization 1 - Yomi Name",       null,                    "会社名フリガナ",              null,                          "会社名ﾌﾘｶﾞﾅ",                 "社名読み" },
            // 氏名
            { "氏名",                           "Name",                             "Last",                  "姓",                          "姓",                          "氏名",                        "氏名（姓）" },
            // 氏名ヨミ
            { "氏名読み",                       "Yomi Name",                        "LastSound",             "姓フリガナ",                  null,                          "氏名ﾌﾘｶﾞﾅ",                   "氏名読み(姓)" },
            // 部署
            { "部署",                           "Organization 1 - Department",      null,                    "部署",                        "部署名",                      "部署",                        "所属" },
            // 肩書き
            { "肩書き",                         "Organization 1 - Title",           "Title",                 "役職",                        "役職",                        "役職",                        "役職" },
            // 郵便番号
            { "郵便番号",                       "Address 1 - Postal Code",          "Work ZIP",              "郵便番号 (会社)",             "勤務先の郵便番号",            "〒",                          "〒(A)" },
            // 住所
            { "住所",                           "Address 1 - Street",               "Work Address",          "番地 (会社)",                 "勤務先の番地",                "住所",                        "住所(A)(都道府県)" },
            // 郵便番号２
            { "郵便番号２",                     "Address 1 - Postal Code",          null,                    "郵便番号 (その他)",           null,                          "〒2",                          "〒(B)" },
            // 住所２
            { "住所２",                         "Address 1 - Street",               null,                    "番地 (その他)",               null,                          "住所2",                        "住所(B)(都道府県)" },
            // 電話番号
            { "電話番号",                       "Phone 1 - Value",                  "Work",                  "会社電話",                    "勤務先電話番号",              "電話",                        "TEL(A)" },
            // 電話番号２
            { "電話番号２",                     "Phone 1 - Value",                  "Other",                 "会社電話 2",                  null,                          "電話2",                        "TEL(B)" },
            // 電話番号３
            { "電話番号３",                     "Phone 1 - Value",                  null,                    "その他の電話",                null,                          "電話3",                        "携帯(A)" },
            // FAX番号
            { "FAX番号",                        "Phone 2 - Value",                  "Fax",                   "会社 FAX",                    "勤務先ファックス",            "FAX",                         "FAX(A)" },
            // FAX番号２
            { "FAX番号２",                      "Phone 2 - Value",                  null,                    "その他の FAX",                null,                          "FAX2",                         "FAX(B)" },
            // FAX番号３
            { "FAX番号３",                      "Phone 2 - Value",                  null,                    null,                          null,                          "FAX3",                          null },
            // URL
            { "URL",                            "Website 1 - Value",                "Business Website",      "Web ページ",                  "ビジネス Web ページ",         "ﾎｰﾑﾍﾟｰｼﾞ",                    "URL(A)" },
            // URL２
            { "URL２",                          "Website 1 - Value",                null,                    null,                          null,                          "ﾎｰﾑﾍﾟｰｼﾞ2",                    "URL(B)" },
            // Eメール
            { "Eメール",                        "E-mail 1 - Value",                 "Email",                 "電子メール アドレス",         "電子メール アドレス",         "電子ﾒｰﾙ",                     "電子メール(A)" },
            // Eメール２
            { "Eメール２",                      "E-mail 2 - Value",                 "Alternate Email 1",     "電子メール 2 アドレス",       null,                          "電子ﾒｰﾙ2",                    "電子メール(B)" },
            // 登録日
            { "登録日",                         null,                               null,                    null,                          null,                          "登録日付",                    "登録日" },
            // メモ
            { "メモ",                           "Notes",                            "Comments",              "メモ",                        "メモ",                        "ﾒﾓ",                          "メモ" },
            // しおり
            { "しおり",                         null,                               null,                    null,                          null,                          null,                          null },
            // 倉庫設定
            { "倉庫設定",                       null,                               null,                    null,                          null,                          null,                          null },
            // マイリスト
            { "マイリスト",                     null,                               null,                    null,                          null,                          null,                          null },
            // 閲覧履歴
            { "閲覧履歴",                       null,                               null,                    null,                          null,                          "更新日付",                    "更新日" },
            // 会った日
            { "会った日",                       null,                               null,                    null,                          null,                          null,                          "面会日" },
            // マイ名刺設定
            { "マイ名刺設定",                   null,                               null,                    null,                          null,                          null,                          null },
            // マイ名刺番号
            { "マイ名刺番号",                   null,                               null,                    null,                          null,                          null,                          null },
            // 送信対象
            { "送信対象",                       null,                               null,                    null,                          null,                          null,                          null },
            // お気に入り順
            { "お気に入り順", null, null, null, null, null, null },
            // インデックス
            { "インデックス", null, null, null, null, null, null },
            // グループ
            { "グループ", null, null, null, null, null, null },
            // グループ内番号
            { "グループ内番号", null, null, null, null, null, null },
            // 登録日番号
            { "登録日番号", null, null, null, null, null, null },
            // 表面縦横
            { "表面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 裏面縦横
            { "裏面縦横",                       null,                               null,                    null,                          null,                          null,                          null },
            // 名刺画像ファイル名（表面）
            { "名刺画像ファイル名（表面）",     null,                               null,                    null,                          null,                          "表面ｲﾒｰｼﾞﾊﾟｽ",                "画像（表）" },
            // 名刺画像ファイル名（裏面）
            { "名刺画像ファイル名（裏面）",     null,                               null,                    null,                          null,                          "裏面ｲﾒｰｼﾞﾊﾟｽ",                "画像（裏）" },
            // 手描きメモデータファイル名
            { "手描きメモデータファイル名", null, null, null, null, null, null },
        };

        /// <summary>MQ10</summary>
        public static readonly string[,] CoyoteColumnMappingTable =
        {
            // No.
            { "No.",                           null,                               null,                    null,                          null,                          null,                          null },
            // お気に入り
            {"お気に入り", null, null, null, null, null, null },
            // お気に入り順
            { "お気に入り順", null, null, null, null, null, null },
            // インデックス
            { "インデックス", null, null, null, null, null, null },
            // グループ
            { "グループ", null, null, null, null, null, null },
            // グループ内番号
            { "グループ内番号", null, null, null, null, null, null },
            // 登録日
            { "登録日",                         null,                               null,                    null,                          null,                          "登録日付",                    "登録日" },
            // 登録日番号
            { "登録日番号", null, null, null, null, null, null },
            // 名刺画像ファイル名（表面）
            { "名刺画像ファイル名（表面）",     null,                               null,                    null,                          null,                          "表面ｲﾒｰｼﾞﾊﾟｽ",                "画像（表）" },
            // 名刺画像ファイル名（裏面）
            { "名刺画像ファイル名（裏面）",     null,                               null,                    null,                          null,                          "裏面ｲﾒｰｼﾞﾊﾟｽ",                "画像（裏）" },
        };

        #endregion CSV magic-am用マッピング

        /// <summary>
        /// 各マッピング列に対応するファイル形式を取得します
        /// </summary>
        public static readonly FileType[] ColumnMappingFileType =
        {
                FileType.Csv, //          iIndex = 0;
                FileType.GmailCsv, //     iIndex = 1;
                FileType.YahooMailCsv, // iIndex = 2;
                FileType.OutlookCsv, //   iIndex = 3;
                FileType.WinAddressBookCsv, // iIndex = 4;
                FileType.MeishiFilingOcrCsv, // iIndex = 5;
                FileType.YmfpCsv, //          iIndex = 6;
        };
    }
}
