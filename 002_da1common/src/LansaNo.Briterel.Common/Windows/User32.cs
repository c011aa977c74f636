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

        /// <summary>
        /// ウィンドウを元の大きさと位置で表示することを表す ShowWindow の指定（SW_RESTORE）です。
        /// </summary>
        public const int SW_RESTORE = 9;

        /// <summary>
        /// ウィンドウが最小化されているかどうかを調べます。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <returns>最小化されていれば true</returns>
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// ウィンドウの表示状態を、そのウィンドウのスレッドを待たずに設定します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="nCmdShow">表示の指定</param>
        /// <returns>以前に表示されていれば true</returns>
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// ウィンドウを Z オーダーの先頭に移します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <returns>成功すれば true</returns>
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);
    }
}
