namespace LansaNo.Briterel.Common.Entity.Briterel
{
    /// <summary>
    /// 分類表示の名刺に表示する項目
    /// </summary>
    public enum DisplayNameCardItem
    {
        /// <summary>不明（表示しない）</summary>
        Unknown,
        /// <summary>氏名</summary>
        Name,
        /// <summary>登録日番号</summary>
        DisplayOrder,
        /// <summary>グループ内番号</summary>
        NameCardIndex,
        /// <summary>お気に入り順</summary>
        StarIndex,
    }
}
