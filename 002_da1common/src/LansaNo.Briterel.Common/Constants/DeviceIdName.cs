/*
 * Turns each DeviceIds value into the model name shown to users with one switch; each listed case
 * returns a fixed string.
 */
namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 名刺器機種依存な定数を定義します。
    /// </summary>
    public static class DeviceIdName
    {
        /// <summary>
        /// フレンドリー機種名を取得します。
        /// </summary>
        public static string ToString(DeviceIds deviceId)
        {
            switch (deviceId)
            {
                case DeviceIds.Catseye:
                    return "DNH10";
                case DeviceIds.Catseye2:
                    return "DNH11";
                case DeviceIds.Caracal:
                    return "DA-1";
                case DeviceIds.Coyote:
                    return "MQ10";
                case DeviceIds.Catseye3:
                    return "DNH20";
                case DeviceIds.Ocelot:
                    return "モバイルストック";
                // Any value without its own case gets string.Empty, not null, so callers show a
                // blank name rather than failing.
                default:
                    return string.Empty;
            }
        }
    }
}
