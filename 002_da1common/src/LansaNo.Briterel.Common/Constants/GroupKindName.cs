namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// グループの種別の表示名を定義します。
    /// </summary>
    public static class GroupKindName
    {
        /// <summary>
        /// グループの種別の表示名を取得します。
        /// </summary>
        public static string ToString(GroupKind groupKind)
        {
            switch (groupKind)
            {
                case GroupKind.Bookmark:
                    return "しおり";
                case GroupKind.MyList:
                    return "マイリスト";
                default:
                    return string.Empty;
            }
        }
    }
}
