namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 名刺画像の種類を表します。データベースの image_kind の値です。
    /// </summary>
    public enum ImageKind
    {
        /// <summary>表面の元画像</summary>
        FrontImageOrg = 1,
        /// <summary>裏面の元画像</summary>
        BackImageOrg = 2,
        /// <summary>表面画像</summary>
        FrontImage = 3,
        /// <summary>裏面画像</summary>
        BackImage = 4,
        /// <summary>手描きメモ</summary>
        FreeHandMemo = 5,
        /// <summary>手描きメモ（FreeHandMemo と同じ値）</summary>
        FreeHandMemoImage = 5,
    }
}
