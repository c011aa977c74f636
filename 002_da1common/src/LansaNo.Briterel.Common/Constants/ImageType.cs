namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 手描きメモの背景にする名刺画像の面を表します（背景モードの値）。
    /// </summary>
    public enum ImageType
    {
        /// <summary>表面</summary>
        Front = 1,
        /// <summary>裏面</summary>
        Back = 2,
    }
}
