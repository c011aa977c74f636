namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// WM_DEVICECHANGE の wParam の値（DBT_*）を表します。
    /// </summary>
    public enum DbtValues
    {
        /// <summary>デバイスが追加または削除された</summary>
        DBT_DEVNODES_CHANGED = 0x0007,
        /// <summary>デバイスが挿入された</summary>
        DBT_DEVICEARRIVAL = 0x8000,
        /// <summary>デバイスが取り外された</summary>
        DBT_DEVICEREMOVECOMPLETE = 0x8004,
    }
}
