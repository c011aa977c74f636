using System;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Windows
{
    /// <summary>
    /// comctl32.dll のイメージリストによるドラッグ表示の関数です。
    /// </summary>
    public static class ComCtl32
    {
        /// <summary>
        /// イメージのドラッグを開始します。
        /// </summary>
        /// <param name="himlTrack">イメージリストのハンドル</param>
        /// <param name="iTrack">ドラッグするイメージの番号</param>
        /// <param name="dxHotspot">ホットスポットの X 座標</param>
        /// <param name="dyHotspot">ホットスポットの Y 座標</param>
        /// <returns>成功したかどうか</returns>
        [DllImport("comctl32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        /// <summary>
        /// ウィンドウをロックし、指定した位置にドラッグイメージを表示します。
        /// </summary>
        /// <param name="hwndLock">ロックするウィンドウのハンドル</param>
        /// <param name="x">X 座標</param>
        /// <param name="y">Y 座標</param>
        /// <returns>成功したかどうか</returns>
        [DllImport("comctl32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

        /// <summary>
        /// ドラッグイメージを指定した位置へ移動します。
        /// </summary>
        /// <param name="x">X 座標</param>
        /// <param name="y">Y 座標</param>
        /// <returns>成功したかどうか</returns>
        [DllImport("comctl32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImageList_DragMove(int x, int y);

        /// <summary>
        /// ウィンドウのロックを解除し、ドラッグイメージを隠します。
        /// </summary>
        /// <param name="hwndLock">ロックを解除するウィンドウのハンドル</param>
        /// <returns>成功したかどうか</returns>
        [DllImport("comctl32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImageList_DragLeave(IntPtr hwndLock);

        /// <summary>
        /// イメージのドラッグを終了します。
        /// </summary>
        [DllImport("comctl32.dll")]
        public static extern void ImageList_EndDrag();
    }
}
