namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// グループの種別を表します。データベースの group_kind の値です。
    /// </summary>
    public enum GroupKind
    {
        /// <summary>しおり</summary>
        Bookmark = 1,
        /// <summary>マイリスト</summary>
        MyList = 2,
    }
}
