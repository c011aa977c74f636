using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Constants.Ocelot
{
    /// <summary>
    /// Ocelot（モバイルストック）固有の定数を定義します。
    /// </summary>
    public static class OcelotConstants
    {
        /// <summary>
        /// モバイルストックを置くモバイルライブラリの情報を取得します。
        /// </summary>
        public static LibraryManagementData OcelotLibraryData
        {
            get
            {
                LibraryManagementData data = new LibraryManagementData();
                data.LibraryId = "___DA-1_Mobile_Library___";
                data.LibraryName = "DA-1モバイル";
                data.Path = FileNameConstants.OcelotDatabaseFolderPath;
                return data;
            }
        }
    }
}
