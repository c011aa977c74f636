namespace LansaNo.Briterel.Common.Entity.Coyote
{
    /// <summary>
    /// MQ10 の名刺の振り分け方法を表します。
    /// </summary>
    public enum CoyoteImportMethods
    {
        /// <summary>未設定</summary>
        Unknown = 0,
        /// <summary>会社名読みで自動振り分け</summary>
        AutoSaveByCompany,
        /// <summary>氏名読みで自動振り分け</summary>
        AutoSaveByName,
        /// <summary>新規グループに保存</summary>
        SaveToNewGroup,
        /// <summary>既存グループに保存</summary>
        SaveToExistsGroup,
    }
}
