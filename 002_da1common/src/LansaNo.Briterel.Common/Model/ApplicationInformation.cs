/*
 * Reports whether the background daemon is running and whether the main and daemon executables sit
 * beside the current one. Running is probed through Sync, which tries to take a named mutex plus a
 * lock file of the same name; if either cannot be taken, another process is taken to hold them. A
 * successful probe is undone at once, so checking does not keep the daemon from acquiring the
 * name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model {
    public static class ApplicationInformation {

        public static bool IsDaemonRunning {
            get {
                // Lower-casing makes the match on the executable's file name case-insensitive, so
                // the daemon process itself answers true without probing.
                if (Path.GetFileName(Application.ExecutablePath).ToLower() == @"da-1_daemon.exe") {
                    // 常駐プロセス自身が実行している時はtrueを返す。
                    return true;
                }

                // ミューテックス取得できない場合に常駐プロセスが起動してるものとみなす
                Mutex keepProcessMutex = Sync(AppSettings.DaemonMutexName);
                // A null result means the mutex or lock file is held elsewhere, but Sync also
                // returns null after logging any exception, so a failed probe reads as running
                // too. The field is overwritten on every probe.
                isDaemonRunning = keepProcessMutex == null;
                if (keepProcessMutex != null) {
                    // Releasing, closing and unlocking give back everything Sync took, so the
                    // daemon or a later probe can still acquire the same name.
                    keepProcessMutex.ReleaseMutex();
                    keepProcessMutex.Close();
                    keepProcessMutex.Dispose();
                    keepProcessMutex = null;
                    MutexLockFile.Unlock(AppSettings.DaemonMutexName);
                }
                return isDaemonRunning.Value;
            }
            set {
                isDaemonRunning = value;
            }
        }

        private static bool? isDaemonRunning = null;

        public static bool IsDaemonInstalled {
            get {
                string applicationDirectory = Application.ExecutablePath;
                applicationDirectory = Path.GetDirectoryName(applicationDirectory);
                applicationDirectory = Path.Combine(applicationDirectory, "da-1_daemon.exe");

                return File.Exists(applicationDirectory);
            }
        }

        /// <summary>
        /// アプリケーションがインストールされているか
        /// </summary>
        public static bool IsApplicationInstalled {
            get {
                string applicationDirectory = Application.ExecutablePath;
                applicationDirectory = Path.GetDirectoryName(applicationDirectory);
                applicationDirectory = Path.Combine(applicationDirectory, "DA-1.exe");

                return File.Exists(applicationDirectory);
            }
        }

        /// <summary>
        /// 二重起動防止ミューテックスを取得する。
        /// </summary>
        private static Mutex Sync(string mutexName) {
            Mutex mutex = null;
            try {
                mutex = new Mutex(false, mutexName);
                bool acquired;
                try {
                    // A zero timeout keeps the probe non-blocking: false comes back at once while
                    // another holder owns the mutex.
                    acquired = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException) {
                    // 前の所有プロセスが解放せず終了した場合も所有権は取得できている
                    acquired = true;
                }
                if (acquired == false) {
                    mutex.Close();
                    return null;
                }

                // 名前付きミューテックスがプロセスをまたがない環境（Mono）のため、同じ名前のロックファイルもロックする。
                if (!MutexLockFile.Lock(mutexName)) {
                    mutex.Close();
                    return null;
                }

                // 一旦ミューテックスは解放しない

                return mutex;
            }
            catch (Exception ex) {
                Logger.Error(@"二重起動防止判定に失敗", ex);
                if (mutex != null) {
                    mutex.Close();
                }
                return null;
            }
        }
    }
}
