namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// パスワード変更ボタンの状態を表します。
    /// </summary>
    public enum PasswordStatus
    {
        /// <summary>設定なし</summary>
        None = 0,
        /// <summary>設定中</summary>
        Setting = 1,
    }
}
