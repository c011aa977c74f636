using System;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Entity
{
    /// <summary>
    /// WM_SHNOTIFY の wParam が指す、変更された項目の ID リストの組です。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHNotifyStruct
    {
        /// <summary>1 つ目の項目の ID リスト</summary>
        public IntPtr dwItem1;

        /// <summary>2 つ目の項目の ID リスト</summary>
        public IntPtr dwItem2;
    }
}
