/*
 * Startup entry point for a Windows Forms app: it puts the OCR license file in place, makes sure
 * only one instance runs, repairs unreadable user settings, applies command-line flags, and then
 * shows the splash and main window. Sync returns the held single-instance mutex, or null when
 * another copy owns it, and GetPreviousProcess and WakeupWindow then bring that copy forward. The
 * mutex must stay open until Main ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Forms.Application;
using LansaNo.Briterel.Common.Windows;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Main;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main(params string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Logger.Initialize(FileNameConstants.ApplicationLogFilePath);

            #region OCRのライセンスファイル

            try
            {
                //業務PC用にライセンスファイルを配置する
                string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments); //C:\Users\Public\Document
                // The parent of the shared Documents folder is used, so C:\Users\Public\Documents
                // becomes C:\Users\Public and then C:\Users\Public\MediaDrive\Recog.
                docFolder = Path.GetDirectoryName(docFolder);
                docFolder = Path.Combine(docFolder, "MediaDrive", "Recog");

                if (!Directory.Exists(docFolder)) Directory.CreateDirectory(docFolder);

                string licenseFilePath = Path.Combine(docFolder, "MdcRecog.LANSANOcardlib_v8.dat");
                // An existing copy is never overwritten; it is copied from the executable's folder
                // only when it is absent.
                if (!File.Exists(licenseFilePath))
                {
                    string exeFile = Application.ExecutablePath;
                    exeFile = Path.GetDirectoryName(exeFile);
                    exeFile = Path.Combine(exeFile, "MdcRecog.LANSANOcardlib_v8.dat");

                    File.Copy(exeFile, licenseFilePath);
                }
            }
            catch (Exception ex)
            {
                // A failed copy, for example when the source file is missing, is only logged and
                // startup continues.
                Logger.Error("OCRライセンスファイルの配置に失敗", ex);
            }
            #endregion
            #region 二重起動の防止

            // Null means another instance holds the lock or Sync itself failed; in both cases this
            // process exits after trying to raise the other copies.
            Mutex mutex = Sync("LansaNo.Briterel");
            if (mutex == null)
            {
                // すでに、同一アプリケーションが起動している場合
                Process[] prevProcess = GetPreviousProcess();
                foreach (Process prev in prevProcess)
                {
                    // Processes without a main window have a zero handle and are skipped.
                    if (prev != null && prev.MainWindowHandle != IntPtr.Zero) WakeupWindow(prev.MainWindowHandle);
                }
                return;
            }
            #endregion

            try
            {
                UserSettings.Upgrade();
                UserSettings.Counter++;
            }
            catch (Exception ex)
            {
                // Settingsの自動移行動作にエラーが発生した場合
                Logger.Error("例外発生", ex);
                // 読み込めなかった設定ファイル（例外、またはその内側の例外のファイル）を削除する
                string configFile = (ex as ConfigurationErrorsException)?.Filename ?? (ex.InnerException as ConfigurationErrorsException)?.Filename;
                if (configFile != null)
                {
                    File.Delete(configFile);
                    // Restarting after the delete lets the next launch start without the file that
                    // could not be read.
                    Application.Restart();
                    return;
                }
            }

            if (ApplicationInformation.IsDaemonInstalled)
            {
                // 常駐プログラムを起動
                try
                {
                    string commandArgs = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "da-1_daemon.exe");
                    Process.Start(commandArgs);
                }
                catch (Exception ex)
                {
                    Logger.Error("常駐プログラムの起動に失敗", ex);
                }
            }

            if (args != null)
            {
                // All flags are applied in this first pass before /Q is checked, so "/Q /Tsdn"
                // still sets the stock flag before quitting.
                foreach (string arg in args)
                {
                    if (arg == "/Tdnx100")
                    {
                        UserSettings.ShowCaracalTutorial = true;
                    }
                    if (arg == "/Tsdn")
                    {
                        // The database is opened only for this one setting, and the finally block
                        // closes it even if the assignment throws.
                        SystemDatabaseModel.Instance.Initialize();
                        try
                        {
                            CommonSettings.IsCreateSdnStock = true;
                        }
                        finally
                        {
                            SystemDatabaseModel.Instance.Terminate();
                        }
                    }
                }

                foreach (string arg in args)
                {
                    if (arg == "/Q")
                    {
                        // /Q ends the run without showing any window, releasing the
                        // single-instance lock first.
                        mutex.Close();
                        return;
                    }
                }
            }

            IWin32Window owner = null;
            ApplicationController controller = new ApplicationController(owner);
            // Any result other than Success ends startup before the splash is shown.
            if (controller.InitializeApplication(args) != ProcessResult.Success)
            {
                return;
            }

            // The splash is modal, so the main form is only created after it closes.
            new SplashWindow().ShowDialog();

            // This blocks until the main form closes; the code below is shutdown work.
            Application.Run(new MainForm());

            /* ここから先はアプリケーションの終了処理 */
            //OCR8終了処理
            try
            {
                // Errors from OCR shutdown are ignored so the mutex below is still closed.
                Card2Txt8.Terminate();
            }
            catch { }

            // 二重起動防止のMutexを保持させる（アプリケーション終了までDisposeされないように）
            GC.KeepAlive(mutex);
            // Closing the mutex here, after the message loop, lets a new instance acquire it.
            mutex.Close();
        }

        /// <summary>
        /// <para>機　能：　アプリケーションの二重起動防止判定を行います</para>
        /// <para>補　足：　なし</para>
        /// <para>備　考：　なし</para>
        /// </summary>
        /// <param name="mutexName">二重起動判定に使用するMutex名</param>
        /// <returns>防止判定用Mutex</returns>
        private static Mutex Sync(string mutexName)
        {
            Mutex mutex = null;
            try
            {
                mutex = new Mutex(false, mutexName);

                bool acquired;
                try
                {
                    // A zero timeout tests ownership without waiting, so a second instance returns
                    // immediately.
                    acquired = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // 前の所有プロセスが解放せず終了した場合も所有権は取得できている
                    acquired = true;
                }
                if (!acquired)
                {
                    // The handle is closed when ownership was not gained, so only the winning
                    // process keeps one open.
                    mutex.Close();
                    return null;
                }

                // 名前付きミューテックスがプロセスをまたがない環境（Mono）のため、同じ名前のロックファイルもロックする。
                if (!MutexLockFile.Lock(mutexName))
                {
                    mutex.Close();
                    return null;
                }

                // 呼び出し元の終了前(mainを抜ける前に)にCloseしてはいけない。
                // 閉じると判定が無効になる。
                return mutex;
            }
            catch (Exception ex)
            {
                // On failure the method falls through to return null, which the caller treats the
                // same as a running instance.
                Logger.Error("二重起動防止判定に失敗", ex);

                // すでに使われているとか、非常に稀に「スレッド内から呼び出された」エラーが起きます。
                // その場合は閉じる。
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// <para>機　能：　起動済みのアプリケーションを最前面化する</para>
        /// <para>補　足：　なし</para>
        /// <para>備　考：　なし</para>
        /// </summary>
        /// <param name="hWnd">最前面化するアプリケーションのウィンドウハンドル</param>
        public static void WakeupWindow(nint hWnd)
        {
            // A minimized window is restored first, because bringing an iconic window to the top
            // would leave it minimized.
            if (User32.IsIconic(hWnd)) User32.ShowWindowAsync(hWnd, User32.SW_RESTORE);
            User32.BringWindowToTop(hWnd);
        }

        /// <summary>
        /// <para>機　能：　同一アプリケーションの起動済みプロセスを取得する</para>
        /// <para>補　足：　なし</para>
        /// <para>備　考：　なし</para>
        /// </summary>
        /// <returns>同一アプリケーションのプロセス</returns>
        public static Process[] GetPreviousProcess()
        {
            // Other instances are matched by process name, and the current process is left out by
            // Id; with no other copies the array is empty.
            Process coreProcess = Process.GetCurrentProcess();
            Process[] prevProecess = Process.GetProcessesByName(coreProcess.ProcessName);
            List<Process> targetProecess = new List<Process>();

            foreach (Process process in prevProecess)
            {
                if (process.Id != coreProcess.Id)
                {
                    targetProecess.Add(process);
                }
            }

            return targetProecess.ToArray();
        }
    }
}
