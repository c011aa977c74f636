namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 機器の接続状態を表します。
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>未接続</summary>
        NotConnected = 0,
        /// <summary>接続中</summary>
        Connected = 1,
    }
}
