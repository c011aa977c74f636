using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// WM_DEVICECHANGE の lParam が指す論理ボリュームの情報（DEV_BROADCAST_VOLUME 構造体）です。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DevBroadcastVolume
    {
        /// <summary>構造体のサイズ</summary>
        public int dbcv_size;

        /// <summary>デバイスの種類</summary>
        public int dbcv_devicetype;

        /// <summary>予約</summary>
        public int dbcv_reserved;

        /// <summary>ドライブレターのビットマスク（ビット 0 が A:）</summary>
        public int dbcv_unitmask;

        /// <summary>フラグ</summary>
        public short dbcv_flags;
    }
}
