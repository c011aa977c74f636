/*
 * Holds one static list of BaseThread objects that AddThread grows and StopAll empties; both lock
 * the single static instance, so changes to the list from different threads never overlap.
 */
using System.Collections.Generic;
using System.Threading;

namespace LansaNo.Briterel.Common.Util
{
    public class ThreadManager
    {
        private List<BaseThread> threadList = new List<BaseThread>();

        private static ThreadManager Instance = new ThreadManager();

        public static void AddThread(BaseThread thread)
        {
            lock (Instance)
            {
                for (int i = 0; i < Instance.threadList.Count; i++)
                {
                    BaseThread baseThread = Instance.threadList[i];

                    // Entries that are Stopped or Unstarted are pruned before the add, so a thread
                    // that is still unstarted at the next AddThread call is dropped too.
                    if ((baseThread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) != 0)
                    {
                        Instance.threadList.RemoveAt(i);
                        // Stepping back keeps the entry that shifted into slot i from being
                        // skipped.
                        i--;
                    }
                }

                Instance.threadList.Add(thread);
            }
        }

        public static void StopAll()
        {
            lock (Instance)
            {
                // The i-- and i++ cancel out, so i stays 0 and each pass removes the head entry
                // until none remain; Abort follows only if Stop left the thread running.
                for (int i = 0; i < Instance.threadList.Count; i--, i++)
                {
                    BaseThread baseThread = Instance.threadList[i];

                    if ((baseThread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) == 0)
                    {
                        baseThread.Stop();

                        if ((baseThread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) == 0)
                        {
                            baseThread.Abort();
                        }
                    }

                    Instance.threadList.RemoveAt(i);
                }
            }
        }
    }
}
