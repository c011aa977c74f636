namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// カテゴリービューのカテゴリー種別を表します。
    /// </summary>
    public enum CategoryKind
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>会社名</summary>
        CompanyName,
        /// <summary>氏名</summary>
        Name,
        /// <summary>登録日</summary>
        CreateTime,
        /// <summary>閲覧履歴</summary>
        UpdateTime,
        /// <summary>マイリスト</summary>
        MyList,
        /// <summary>接触日</summary>
        ContactTime,
        /// <summary>重複</summary>
        Duplicate,
        /// <summary>グループ（MQ10）</summary>
        CoyoteGroup,
        /// <summary>お気に入り（MQ10）</summary>
        CoyoteFavorite,
        /// <summary>登録日（MQ10）</summary>
        CoyoteCreateTime,
    }
}
