namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// フォルダー選択ダイアログで開くフォルダーの種類を表します。
    /// </summary>
    public enum FolderOpenType
    {
        /// <summary>名刺データのフォルダー</summary>
        Card,
        /// <summary>画像のフォルダー</summary>
        Image,
    }
}
