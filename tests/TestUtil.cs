using System;
using System.IO;
using System.Reflection;

namespace LansaNo.Briterel.Tests
{
    /// <summary>テストの補助（一時フォルダ、非公開フィールドの読み出し）</summary>
    internal static class TestUtil
    {
        public static string NewTempDir()
        {
            // The GUID in the name keeps repeated or parallel runs from sharing a folder; the
            // folders are not deleted afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "da1test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>共通ライブラリのアプリケーション設定（テストホストでは .config の applicationSettings が読まれないため、テストが値を入れる）</summary>
        public static System.Configuration.ApplicationSettingsBase Settings()
        {
            // The settings class is found by name through a type in the same assembly. Default is
            // static, hence GetValue(null).
            return (System.Configuration.ApplicationSettingsBase)typeof(LansaNo.Briterel.Common.Model.Daemon.CaracalTcpIF).Assembly
                .GetType("LansaNo.Briterel.Common.Properties.Settings").GetProperty("Default").GetValue(null);
        }

        /// <summary>Caracal の要求タイムアウトの設定を短くする</summary>
        public static void ShortenCaracalTimeout()
        {
            Settings()["CaracalRequestTimeoutSecond"] = 1;
            Settings()["CaracalRequestRetryCount"] = 1;
        }

        /// <summary>コントロールの点 point を右クリックする（WM_RBUTTONDOWN と WM_RBUTTONUP をウィンドウプロシージャへ送る）</summary>
        public static void RightClick(System.Windows.Forms.Control control, System.Drawing.Point point)
        {
            MethodInfo wndProc = typeof(System.Windows.Forms.Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // The button-down message is sent first, then button-up.
            foreach (int msg in new[] { 0x0204, 0x0205 })
            {
                // lParam packs the client point with y in the high 16 bits and x in the low 16
                // bits, so (10, 5) gives 0x0005000A.
                wndProc.Invoke(control, new object[] { System.Windows.Forms.Message.Create(control.Handle, msg, IntPtr.Zero, (IntPtr)((point.Y << 16) | point.X)) });
            }
        }

        public static T Field<T>(object target, string name)
        {
            // Base types are walked because GetField with NonPublic does not return private fields
            // declared on a base class.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            // This is reached only when no class in the chain declares the field.
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
