using System;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// SHChangeNotifyRegister に渡す監視対象（SHChangeNotifyEntry 構造体）です。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHChangeNotifyEntry
    {
        /// <summary>監視するフォルダーの ID リスト（IntPtr.Zero でデスクトップ）</summary>
        public IntPtr pIdl;

        /// <summary>サブフォルダーも監視するかどうか</summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool Recursively;
    }
}
