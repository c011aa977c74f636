using System;

namespace LansaNo.Briterel.Common.Constants.Caracal
{
    /// <summary>
    /// カラカルI/Fの定数
    /// </summary>
    public static class CaracalIFConstants
    {
        /// <summary>
        /// カラカルに設定できる最小の時刻
        /// </summary>
        public static readonly DateTime MinSystemTime = new DateTime(2000, 1, 1, 0, 0, 0);

        /// <summary>
        /// カラカルに設定できる最大の時刻
        /// </summary>
        public static readonly DateTime MaxSystemTime = new DateTime(2099, 12, 31, 23, 59, 59);
    }
}
