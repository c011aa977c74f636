namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// カレンダーで絞り込む日付の種類を表します。
    /// </summary>
    public enum CalendarKind
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>登録日</summary>
        CreateTime,
        /// <summary>閲覧履歴</summary>
        UpdateTime,
        /// <summary>接触日</summary>
        ContactTime,
    }
}
