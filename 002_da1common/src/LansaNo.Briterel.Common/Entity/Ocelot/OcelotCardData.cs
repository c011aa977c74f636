using System.Runtime.Serialization;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// 名刺データ
    /// </summary>
    [DataContract]
    public class OcelotCardData
    {
        /// <summary>
        /// 名刺ID
        /// </summary>
        [DataMember(Name = "card_id", Order = 1)]
        public string NameCardId { get; set; }

        /// <summary>
        /// 製品型番（名刺追加/変更時には設定しない）
        /// </summary>
        [DataMember(Name = "device_code", Order = 2)]
        public string PartNumber { get; set; }

        /// <summary>
        /// 会社名
        /// </summary>
        [DataMember(Name = "company_name", Order = 3)]
        public string CompanyName { get; set; }

        /// <summary>
        /// 会社名（よみ）
        /// </summary>
        [DataMember(Name = "company_kana", Order = 4)]
        public string CompanyNameKana { get; set; }

        /// <summary>
        /// 氏名
        /// </summary>
        [DataMember(Name = "name", Order = 5)]
        public string Name { get; set; }

        /// <summary>
        /// 氏名（よみ）
        /// </summary>
        [DataMember(Name = "kana", Order = 6)]
        public string NameKana { get; set; }

        /// <summary>
        /// 住所１
        /// </summary>
        [DataMember(Name = "address_1", Order = 7)]
        public string Address1 { get; set; }

        /// <summary>
        /// 住所２
        /// </summary>
        [DataMember(Name = "address_2", Order = 8)]
        public string Address2 { get; set; }

        /// <summary>
        /// 郵便番号１
        /// </summary>
        [DataMember(Name = "postal_code_1", Order = 9)]
        public string ZipCode1 { get; set; }

        /// <summary>
        /// 郵便番号２
        /// </summary>
        [DataMember(Name = "postal_code_2", Order = 10)]
        public string ZipCode2 { get; set; }

        /// <summary>
        /// メール１
        /// </summary>
        [DataMember(Name = "email_1", Order = 11)]
        public string Mail1 { get; set; }

        /// <summary>
        /// メール２
        /// </summary>
        [DataMember(Name = "email_2", Order = 12)]
        public string Mail2 { get; set; }

        /// <summary>
        /// TEL１
        /// </summary>
        [DataMember(Name = "tel_1", Order = 13)]
        public string Tel1 { get; set; }

        /// <summary>
        /// TEL２
        /// </summary>
        [DataMember(Name = "tel_2", Order = 14)]
        public string Tel2 { get; set; }

        /// <summary>
        /// TEL３
        /// </summary>
        [DataMember(Name = "tel_3", Order = 15)]
        public string Tel3 { get; set; }

        /// <summary>
        /// FAX１
        /// </summary>
        [DataMember(Name = "fax_1", Order = 16)]
        public string Fax1 { get; set; }

        /// <summary>
        /// FAX２
        /// </summary>
        [DataMember(Name = "fax_2", Order = 17)]
        public string Fax2 { get; set; }

        /// <summary>
        /// FAX３
        /// </summary>
        [DataMember(Name = "fax_3", Order = 18)]
        public string Fax3 { get; set; }

        /// <summary>
        /// URL１
        /// </summary>
        [DataMember(Name = "url_1", Order = 19)]
        public string Url1 { get; set; }

        /// <summary>
        /// URL２
        /// </summary>
        [DataMember(Name = "url_2", Order = 20)]
        public string Url2 { get; set; }

        /// <summary>
        /// 部署
        /// </summary>
        [DataMember(Name = "company_section", Order = 21)]
        public string Department { get; set; }

        /// <summary>
        /// 役職
        /// </summary>
        [DataMember(Name = "company_title", Order = 22)]
        public string Title { get; set; }

        /// <summary>
        /// お気に入りフラグ
        /// </summary>
        [DataMember(Name = "star", Order = 23)]
        public int StarFlag { get; set; }

        /// <summary>
        /// 登録日時
        /// </summary>
        [DataMember(Name = "entry_at", Order = 24)]
        public string CreateTime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        [DataMember(Name = "view_at", Order = 25)]
        public string UpdateTime { get; set; }

        /// <summary>
        /// 名刺交換日時
        /// </summary>
        [DataMember(Name = "met_at", Order = 26)]
        public string ContactTime { get; set; }

        /// <summary>
        /// 行No.
        /// </summary>
        [DataMember(Name = "index", Order = 27)]
        public int CoyoteRowIndex { get; set; }

        /// <summary>
        /// グループ順序（コヨーテ画面内での手動並び替え用）
        /// </summary>
        [DataMember(Name = "group_seq", Order = 28)]
        public int CoyoteGroupIndex { get; set; }

        /// <summary>
        /// 名刺順序（コヨーテ画面内での手動並び替え用）
        /// </summary>
        [DataMember(Name = "group_sub_seq", Order = 29)]
        public int CoyoteNameCardIndex { get; set; }

        /// <summary>
        /// お気に入り順序（器画面内での手動並び替え用）
        /// </summary>
        [DataMember(Name = "favorite_seq", Order = 30)]
        public int CoyoteStarIndex { get; set; }

        /// <summary>
        /// 登録日時順序（コヨーテ画面内での手動並び替え用）
        /// </summary>
        [DataMember(Name = "entry_seq", Order = 31)]
        public int CoyoteCreateTimeIndex { get; set; }

        /// <summary>
        /// 表面の画像ファイル名
        /// </summary>
        [DataMember(Name = "image_front", Order = 32)]
        public string FrontImageFileName { get; set; }

        /// <summary>
        /// 裏面の画像ファイル名
        /// </summary>
        [DataMember(Name = "image_back", Order = 33)]
        public string BackImageFileName { get; set; }

        /// <summary>
        /// メモ画像ファイル名
        /// </summary>
        [DataMember(Name = "image_memo", Order = 34)]
        public string FreeHandMemoFileName { get; set; }

        /// <summary>
        /// 画像１の回転する角度
        /// </summary>
        [DataMember(Name = "image_front_angle", Order = 35)]
        public int FrontImageAngle { get; set; }

        /// <summary>
        /// 画像２の回転する角度
        /// </summary>
        [DataMember(Name = "image_back_angle", Order = 36)]
        public int BackImageAngle { get; set; }

        /// <summary>
        /// 画像３の背景モード
        /// </summary>
        [DataMember(Name = "image_memo_bg", Order = 37)]
        public int FreeHandMemoBackgroundMode { get; set; }

        /// <summary>
        /// メモ情報
        /// </summary>
        [DataMember(Name = "memo", Order = 38)]
        public string Memo { get; set; }
    }
}
