/*
 * Starts the resident process: it sets up logging, tries to relaunch itself as the logged-in user,
 * then takes a single-instance lock through Sync before running a hidden form's message loop. Sync
 * returns a held named mutex, backed by a lock file of the same name, or null when another
 * instance holds either one. On null, Main goes straight to the closing log line. After the form's
 * loop ends, the device manager, ThreadManager threads and the system database are terminated in
 * that order, and the mutex is closed.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller.Daemon;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Util.Daemon;
using System;
using System.Threading;
using System.Windows.Forms;

namespace LansaNo.Briterel.Daemon
{
    /// <summary>名刺管理ソフトの常駐プログラムです。</summary>
    internal static class Program
    {
        #region メソッド

        #region スレッド処理メソッド

        /// <summary>常駐プログラムのメインスレッドで実行される処理です。</summary>
        [STAThread]
        private static void Main(params String[] args)
        {
            // ログを初期化します。
            Logger.Initialize(FileNameConstants.DaemonLogFilePath);

            // ログインユーザーで実行されていない場合、再起動します。
            if (!DaemonUtil.IsRunByLoginUser())
            {
                Logger.Info("ログインユーザーで再起動します。");
                // ログインユーザーではない場合、ログインユーザーでプロセスを再起動する。
                if (DaemonUtil.RunAsLoginUser("\"" + Application.ExecutablePath + "\""))
                {
                    // A copy has been started as the login user, so this process ends here, before
                    // taking the lock or showing any UI.
                    return;
                }
                // ログインユーザーで起動できなかった場合、諦めて起動する。
                Logger.Warn("ログインユーザーでの再起動に失敗しました。このまま起動します。");
            }
            
            // Windows XP 以降で有効になる、VisualStyle を有効にします。
            Application.EnableVisualStyles();
            // GDI ベースのテキストレンダリングを既定にします。
            Application.SetCompatibleTextRenderingDefault(false);

            // 常駐プログラムの通知メッセージバルーンを初期化する。
            DaemonMessagePopup.Initialize();

            Logger.Info("デジタル名刺管理ソフト　常駐プログラム開始");
            try
            {
                // Null means another instance holds the lock or the check failed, and none of the
                // startup below runs.
                Mutex daemonRunning = Sync(AppSettings.DaemonMutexName);
                if (daemonRunning != null)
                {
                    UserSettings.Upgrade();
                    // 常駐プログラムが多重起動では無ければ、実行可能とします。
                    ApplicationInformation.IsDaemonRunning = true;
                    SystemDatabaseModel.Instance.Initialize();
                    // 常駐プロセスが終了しないように、ダミーフォームを表示する。
                    Application.Run(new DummyForm());
                    // デバイス監視を終了する。
                    try
                    {
                        if (DeviceManager.Instance != null)
                        {
                            DeviceManager.Instance.Terminate();
                            // Processes any window messages queued so far, because the form's
                            // message loop has already returned.
                            Application.DoEvents();
                        }
                        ThreadManager.StopAll();
                    }
                    catch (Exception e)
                    {
                        Logger.Error("終了処理に失敗", e);
                    }
                    // Runs even if the cleanup above threw, since that exception is caught and
                    // logged.
                    SystemDatabaseModel.Instance.Terminate();
                    // Keeps the mutex reachable until this point, so it cannot be collected and
                    // lose ownership while the form runs.
                    GC.KeepAlive(daemonRunning);
                    daemonRunning.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Error("常駐プログラムの起動に失敗", e);
            }
            Logger.Info("デジタル名刺管理ソフト　常駐プログラム終了");
        }

        #endregion

        #region 排他制御を行うメソッド

        /// <summary>二重起動を防止します。</summary>
        /// <param name="mutexName">排他制御に用いるミューテックスの名前。</param>
        /// <returns>排他的制御のインスタンス</returns>
        private static Mutex Sync(string mutexName)
        {
            Mutex daemonRunning = null;
            try
            {
                // Passing false means the mutex is not owned on creation; WaitOne below takes
                // ownership instead.
                daemonRunning = new Mutex(false, mutexName);
                // 既に他のプロセスが所有している場合は、起動しない。
                bool acquired;
                try
                {
                    // A zero timeout makes this a non-blocking test that returns false at once if
                    // another process owns the mutex.
                    acquired = daemonRunning.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // 前の所有プロセスが解放せず終了した場合も所有権は取得できている
                    acquired = true;
                }
                if (!acquired)
                {
                    // This process never owned the mutex, so only its handle is released.
                    daemonRunning.Close();
                    return null;
                }
                // 名前付きミューテックスがプロセスをまたがない環境（Mono）のため、同じ名前のロックファイルもロックする。
                if (!MutexLockFile.Lock(mutexName))
                {
                    daemonRunning.Close();
                    return null;
                }
                return daemonRunning;
            }
            catch (Exception e)
            {
                // Any failure, including creating the mutex, is treated as a reason not to start.
                Logger.Error("二重起動防止判定に失敗", e);
                if (daemonRunning != null)
                {
                    daemonRunning.Close();
                }
                return null;
            }
        }

        #endregion

        #endregion
    }
}
