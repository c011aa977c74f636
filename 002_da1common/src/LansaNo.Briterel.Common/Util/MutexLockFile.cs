using System.Collections.Generic;
using System.IO;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// 二重起動防止の名前付きミューテックスと同じ名前のロックファイル（ユーザーごとのシステムデータベースのフォルダ）をロックします。
    /// Mono の名前付きミューテックスはプロセスをまたがないため、ミューテックスを取得できたときに併せてロックし、
    /// ほかのプロセスが持っていれば取得できなかったものとします。ロックはプロセスが終われば解けます。
    /// </summary>
    public static class MutexLockFile
    {
        #region フィールド

        /// <summary>
        /// このプロセスがロックしているファイル（ミューテックスの名前ごと）
        /// </summary>
        private static readonly Dictionary<string, FileStream> locks = new Dictionary<string, FileStream>();

        #endregion

        #region メソッド

        /// <summary>
        /// ミューテックスの名前のロックファイルをロックします。
        /// </summary>
        /// <param name="mutexName">ミューテックスの名前</param>
        /// <returns>ロックできた場合は true、ほかのプロセスがロックしている場合は false</returns>
        public static bool Lock(string mutexName)
        {
            lock (locks)
            {
                if (locks.ContainsKey(mutexName))
                {
                    return true;
                }
                Directory.CreateDirectory(FileNameConstants.SystemDatabaseFolderPath);
                string path = Path.Combine(FileNameConstants.SystemDatabaseFolderPath, mutexName + ".lock");
                FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                try
                {
                    stream.Lock(0, 1);
                }
                catch (IOException)
                {
                    stream.Close();
                    return false;
                }
                locks.Add(mutexName, stream);
                return true;
            }
        }

        /// <summary>
        /// ミューテックスの名前のロックファイルのロックを解きます。
        /// </summary>
        /// <param name="mutexName">ミューテックスの名前</param>
        public static void Unlock(string mutexName)
        {
            lock (locks)
            {
                FileStream stream;
                if (locks.TryGetValue(mutexName, out stream))
                {
                    locks.Remove(mutexName);
                    stream.Close();
                }
            }
        }

        #endregion
    }
}
