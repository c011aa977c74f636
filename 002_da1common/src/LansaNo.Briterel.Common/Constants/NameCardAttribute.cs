namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 名刺属性の種類を表します。データベースの attribute_kind の値で、名前は NameCardData のプロパティ名です。
    /// </summary>
    public enum NameCardAttribute
    {
        /// <summary>会社名</summary>
        CompanyName = 1,
        /// <summary>会社名読み</summary>
        CompanyNameKana,
        /// <summary>氏名</summary>
        Name,
        /// <summary>氏名読み</summary>
        NameKana,
        /// <summary>部署</summary>
        Department,
        /// <summary>肩書き</summary>
        Title,
        /// <summary>郵便番号</summary>
        ZipCode,
        /// <summary>住所</summary>
        Address,
        /// <summary>電話番号</summary>
        Tel,
        /// <summary>FAX番号</summary>
        Fax,
        /// <summary>URL</summary>
        Url,
        /// <summary>Eメール</summary>
        Mail,
        /// <summary>メモ</summary>
        Memo,
        /// <summary>スター</summary>
        Star,
        /// <summary>倉庫設定</summary>
        Enabled,
        /// <summary>表面縦横</summary>
        FrontImageAngle,
        /// <summary>裏面縦横</summary>
        BackImageAngle,
        /// <summary>マイ名刺設定</summary>
        MyCard,
        /// <summary>マイ名刺番号</summary>
        DisplayOrder,
        /// <summary>送信対象</summary>
        SendTarget,
        /// <summary>インデックス（MQ10）</summary>
        CoyoteRowIndex,
        /// <summary>グループ内番号（MQ10）</summary>
        CoyoteGroupIndex,
        /// <summary>登録日番号（MQ10）</summary>
        CoyoteCreateDateIndex,
        /// <summary>接触日</summary>
        ContactTime,
        /// <summary>グループ（MQ10）</summary>
        CoyoteSubIndex,
        /// <summary>お気に入り（MQ10）</summary>
        CoyoteNameCardIndex,
        /// <summary>お気に入り順（MQ10）</summary>
        CoyoteStarIndex,
        /// <summary>会社名の頭文字（インデックステーブル）</summary>
        CompanyNameInitial,
        /// <summary>氏名の頭文字（インデックステーブル）</summary>
        NameInitial,
    }
}
