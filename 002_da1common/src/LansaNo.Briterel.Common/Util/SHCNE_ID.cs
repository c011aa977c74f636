using System;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// SHChangeNotifyRegister で通知を受けるシェルの変更イベント（SHCNE_*）を表します。
    /// </summary>
    [Flags]
    public enum SHCNE_ID : uint
    {
        /// <summary>メディアが挿入された</summary>
        SHCNE_MEDIAINSERTED = 0x00000020,
        /// <summary>メディアが取り出された</summary>
        SHCNE_MEDIAREMOVED = 0x00000040,
    }
}
