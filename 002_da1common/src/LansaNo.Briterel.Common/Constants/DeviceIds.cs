namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// 機器の種類（機器ID）を表します。データベースの device_id の値です。
    /// </summary>
    public enum DeviceIds
    {
        /// <summary>不明</summary>
        Unknown = 0,
        /// <summary>DNH10</summary>
        Catseye = 1,
        /// <summary>DNH11</summary>
        Catseye2 = 2,
        /// <summary>DA-1</summary>
        Caracal = 3,
        /// <summary>MQ10</summary>
        Coyote = 4,
        /// <summary>DNH20</summary>
        Catseye3 = 5,
        /// <summary>モバイルストック</summary>
        Ocelot = 6,
        /// <summary>ジャガー（DA-1 ベースデータ .bnc のストック。Caracal と同じ値）</summary>
        Jaguar = 3,
        /// <summary>モノカル（DNH10。Catseye と同じ値）</summary>
        Monocal = 1,
        /// <summary>カラカルライト（DNH20。Catseye3 と同じ値）</summary>
        CaracalLite = 5,
        /// <summary>DNH20（Catseye3 と同じ値）</summary>
        Dnh20 = 5,
    }
}
