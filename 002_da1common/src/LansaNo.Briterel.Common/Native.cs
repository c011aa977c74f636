using System;
using System.Runtime.InteropServices;
using System.Text;
using LansaNo.Briterel.Common.Entity;

namespace LansaNo.Briterel.Common
{
    /// <summary>
    /// Windows の API（shell32）とウィンドウメッセージの定数を表すクラスです。
    /// </summary>
    public static class Native
    {
        #region 定数

        /// <summary>キーが押されたことを表すウィンドウメッセージです。</summary>
        public const int WM_KEYDOWN = 0x0100;

        /// <summary>機器の構成が変わったことを表すウィンドウメッセージです。</summary>
        public const int WM_DEVICECHANGE = 0x0219;

        /// <summary>SHChangeNotifyRegister で登録したシェルの変更通知のウィンドウメッセージです。</summary>
        public const int WM_SHNOTIFY = 0x0401;

        #endregion

        #region shell32

        /// <summary>
        /// シェルの変更通知を受け取るウィンドウを登録します。
        /// </summary>
        /// <param name="hWnd">通知を受け取るウィンドウのハンドル</param>
        /// <param name="fSources">通知元</param>
        /// <param name="fEvents">通知を受け取るイベント（SHCNE_*）</param>
        /// <param name="wMsg">通知に使うウィンドウメッセージ</param>
        /// <param name="cEntries">監視対象の数</param>
        /// <param name="pfsne">監視対象</param>
        /// <returns>登録 ID（失敗時は 0）</returns>
        [DllImport("shell32.dll", EntryPoint = "SHChangeNotifyRegister")]
        public static extern uint SHChangeNotifyRegister(IntPtr hWnd, uint fSources, int fEvents, uint wMsg, int cEntries, ref SHChangeNotifyEntry pfsne);

        /// <summary>
        /// シェルの変更通知の登録を解除します。
        /// </summary>
        /// <param name="hNotify">登録 ID</param>
        /// <returns>成功した場合は true</returns>
        [DllImport("shell32.dll", EntryPoint = "SHChangeNotifyDeregister")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SHChangeNotifyUnregister(uint hNotify);

        /// <summary>
        /// ID リストからファイルシステムのパスを取得します。
        /// </summary>
        /// <param name="pidl">ID リスト</param>
        /// <param name="pszPath">パスを受け取るバッファ</param>
        /// <returns>成功した場合は true</returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SHGetPathFromIDListW(IntPtr pidl, StringBuilder pszPath);

        #endregion
    }
}
