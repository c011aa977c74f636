namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// DEV_BROADCAST_HDR のデバイスの種類（DBT_DEVTYP_*）を表します。
    /// </summary>
    public enum DbtDevType
    {
        /// <summary>論理ボリューム（DBT_DEVTYP_VOLUME）</summary>
        DevTypeVolume = 0x00000002,
    }
}
