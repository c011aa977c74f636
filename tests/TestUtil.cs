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
            string dir = Path.Combine(Path.GetTempPath(), "da1test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
