/*
 * Base for worker classes that run MainLoop on one dedicated thread. Start creates and registers
 * that thread only while none exists; Stop clears running, waits about five seconds for the thread
 * to end, calls Abort after that, and then clears the thread so Start can run again. lockObject
 * serializes Start, Stop and ThreadState. An exception escaping MainLoop is logged and triggers
 * Stop from the worker itself.
 */
using System;
using System.Threading;

namespace LansaNo.Briterel.Common.Util
{
    /// <summary>
    /// スレッドのベースクラス
    /// </summary>
    public abstract class BaseThread
    {
        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// スレッドオブジェクト
        /// </summary>
        private Thread thread;

        /// <summary>
        /// スレッドの状態
        /// </summary>
        public ThreadState ThreadState
        {
            get
            {
                lock (lockObject)
                {
                    // No thread, either before Start or after Stop, reads as Stopped.
                    if (this.thread == null) return ThreadState.Stopped;
                    return this.thread.ThreadState;
                }
            }
        }

        /// <summary>
        /// スレッドの実行状態
        /// </summary>
        protected bool running;

        /// <summary>
        /// スレッドの実行する処理
        /// </summary>
        protected abstract void MainLoop();

        /// <summary>
        /// スレッドを起動します。
        /// </summary>
        public void Start()
        {
            lock (lockObject)
            {
                // A second Start while a thread exists is ignored.
                if (this.thread != null) return;

                this.running = true;
                this.thread = new Thread(new ThreadStart(DoMainLoop));
                this.thread.Start();

                ThreadManager.AddThread(this);
            }

        }

        /// <summary>
        /// スレッドを停止します。
        /// </summary>
        public virtual void Stop()
        {
            lock (lockObject)
            {
                //スレッド停止処理
                this.running = false;
                Thread nowThread = this.thread;
                // When called from the worker itself, as DoMainLoop does after an error, the wait
                // is skipped, since a thread cannot wait for its own end.
                if (nowThread != null && nowThread != Thread.CurrentThread)
                {
                    // Polls every 100 ms at most 50 times, about five seconds; the lock is held
                    // throughout, so Start and ThreadState wait too.
                    for (int i = 0; nowThread.IsAlive && i < 50; i++)
                    {
                        Thread.Sleep(100);
                    }
                    if (nowThread.IsAlive)
                    {
                        Abort();
                    }
                }

                this.thread = null;
            }
        }

        /// <summary>
        /// スレッドを強制的に終了します。
        /// </summary>
        public virtual void Abort()
        {
            try
            {
                if (this.thread.IsAlive)
                {
                    this.thread.Abort();
                }
            }
            catch(Exception ex)
            {
                Logger.Error("スレッド強制終了に失敗", ex);
            }
        }

        /// <summary>
        /// スレッドの実行処理
        /// </summary>
        /// <remarks>例外発生時はログ出力を行い、処理を停止する</remarks>
        /// <seealso cref="MainLoop()"/>
        protected void DoMainLoop()
        {
            try
            {
                this.MainLoop();
            }
            catch (Exception ex)
            {
                Logger.Error("スレッド実行中に例外発生", ex);
                this.Stop();
            }
        }
    }
}
