namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 機器の接続状態の表示名を定義します。
    /// </summary>
    public static class DeviceStatusName
    {
        /// <summary>
        /// 接続状態の表示名を取得します。
        /// </summary>
        public static string ToString(DeviceStatus status)
        {
            switch (status)
            {
                case DeviceStatus.Connected:
                    return "接続中";
                case DeviceStatus.NotConnected:
                    return "未接続";
                default:
                    return string.Empty;
            }
        }
    }
}
