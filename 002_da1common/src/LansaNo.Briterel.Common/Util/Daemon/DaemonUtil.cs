using System;
using System.Runtime.InteropServices;

namespace LansaNo.Briterel.Common.Util.Daemon
{
    /// <summary>
    /// 常駐プログラムの実行ユーザーを扱うユーティリティです。
    /// </summary>
    public static class DaemonUtil
    {
        #region Native

        /// <summary>WTSQuerySessionInformation で取得するユーザー名の種別</summary>
        private const int WTSUserName = 5;

        /// <summary>CreateProcessAsUser で新しいプロセスに Unicode の環境ブロックを渡すフラグ</summary>
        private const uint CREATE_UNICODE_ENVIRONMENT = 0x00000400;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STARTUPINFO
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
            public short wShowWindow, cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PROCESS_INFORMATION
        {
            public IntPtr hProcess, hThread;
            public int dwProcessId, dwThreadId;
        }

        [DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();

        [DllImport("wtsapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool WTSQuerySessionInformationW(IntPtr hServer, uint sessionId, int infoClass, out IntPtr buffer, out int bytesReturned);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr memory);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQueryUserToken(uint sessionId, out IntPtr token);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CreateProcessAsUserW(IntPtr token, string applicationName, string commandLine, IntPtr processAttributes, IntPtr threadAttributes,
            bool inheritHandles, uint creationFlags, IntPtr environment, string currentDirectory, ref STARTUPINFO startupInfo, out PROCESS_INFORMATION processInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        #endregion

        #region メソッド

        /// <summary>
        /// このプロセスがログインユーザー（コンソールセッションのユーザー）で実行されているかを返します。
        /// </summary>
        /// <returns>ログインユーザーで実行されている場合、またはログインユーザーが分からない場合は true</returns>
        public static bool IsRunByLoginUser()
        {
            IntPtr buffer;
            int bytes;
            if (!WTSQuerySessionInformationW(IntPtr.Zero, WTSGetActiveConsoleSessionId(), WTSUserName, out buffer, out bytes))
            {
                return true;
            }
            try
            {
                string loginUser = Marshal.PtrToStringUni(buffer);
                return String.IsNullOrEmpty(loginUser)
                    || String.Equals(loginUser, Environment.UserName, StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                WTSFreeMemory(buffer);
            }
        }

        /// <summary>
        /// コマンドをログインユーザー（コンソールセッションのユーザー）の権限で実行します。
        /// </summary>
        /// <param name="commandLine">実行するコマンドライン</param>
        /// <returns>起動できた場合は true</returns>
        public static bool RunAsLoginUser(string commandLine)
        {
            IntPtr token;
            if (!WTSQueryUserToken(WTSGetActiveConsoleSessionId(), out token))
            {
                Logger.Warn("ログインユーザーのトークンが取得できません。エラー：" + Marshal.GetLastWin32Error());
                return false;
            }
            try
            {
                STARTUPINFO si = new STARTUPINFO();
                si.cb = Marshal.SizeOf(typeof(STARTUPINFO));
                si.lpDesktop = @"winsta0\default";
                PROCESS_INFORMATION pi;
                if (!CreateProcessAsUserW(token, null, commandLine, IntPtr.Zero, IntPtr.Zero, false, CREATE_UNICODE_ENVIRONMENT,
                    IntPtr.Zero, null, ref si, out pi))
                {
                    Logger.Warn("ログインユーザーでのプロセス起動に失敗。エラー：" + Marshal.GetLastWin32Error());
                    return false;
                }
                CloseHandle(pi.hThread);
                CloseHandle(pi.hProcess);
                return true;
            }
            finally
            {
                CloseHandle(token);
            }
        }

        #endregion
    }
}
