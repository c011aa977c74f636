/*
 * Turns an import method value into a fixed Japanese label string.
 */
namespace LansaNo.Briterel.Common.Entity.Coyote
{
    public static class CoyoteImportMethodsName
    {
        public static string ToString(CoyoteImportMethods methods)
        {
            switch (methods)
            {
                case CoyoteImportMethods.AutoSaveByCompany:
                    return "会社名読みで自動振り分け";
                case CoyoteImportMethods.AutoSaveByName:
                    return "氏名読みで自動振り分け";
                case CoyoteImportMethods.SaveToNewGroup:
                    return "新規グループに保存";
                case CoyoteImportMethods.SaveToExistsGroup:
                    return "既存グループに保存";
                case CoyoteImportMethods.Unknown:
                    return "未設定";
                // Any value outside the five named cases, such as an unlisted integer cast to the
                // enum, yields an empty string rather than an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
