using System;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Windows
{
    /// <summary>
    /// user32.dll の関数と定数です。
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// マウスの右ボタンが押されていることを表すキー状態（MK_RBUTTON）です。
        /// </summary>
        public const int MK_RBUTTON = 0x0002;

        /// <summary>
        /// デスクトップウィンドウのハンドルを取得します。
        /// </summary>
        /// <returns>デスクトップウィンドウのハンドル</returns>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
    }
}
