using System;

namespace LansaNo.Briterel.Common.Constants.Catseye2
{
    /// <summary>
    /// DNH11（Catseye2）固有の定数を定義します。
    /// </summary>
    public static class Catseye2CommonConstants
    {
        /// <summary>
        /// 最小登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1975, 1, 1);

        /// <summary>
        /// 最大登録日時を表す日付を取得します。
        /// </summary>
        public static readonly DateTime MaxDate = new DateTime(2050, 12, 31, 23, 59, 59);
    }
}
