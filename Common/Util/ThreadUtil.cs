using System;
using System.Threading;

namespace Common.Util
{
    /// <summary>
    /// Keeps track of the GUI thread and names the worker threads for the log.
    /// </summary>
    public static class ThreadUtil
    {
        /// <summary>Managed id of the GUI thread, or 0 until <see cref="SetGuiThread"/> runs.</summary>
        private static int guiThreadId;

        /// <summary>Mark given by <see cref="MarkThread"/> to the current thread.</summary>
        [ThreadStatic]
        private static string threadMark;

        /// <summary>
        /// Records the calling thread as the GUI thread. Called once at the start of Main.
        /// </summary>
        public static void SetGuiThread()
        {
            guiThreadId = Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> when called from a thread other than the
        /// GUI thread. Windows must be created on the thread that runs the message loop. Before
        /// <see cref="SetGuiThread"/> has run there is nothing to compare with and it passes.
        /// </summary>
        public static void CheckIfRunAsGuiThread()
        {
            int id = guiThreadId;
            if (id != 0 && id != Thread.CurrentThread.ManagedThreadId)
            {
                throw new InvalidOperationException("GUIスレッド以外から呼び出されました。スレッド:" + GetThreadMark());
            }
        }

        /// <summary>
        /// Marks the current thread with a name that the log shows. The thread's Name is set too
        /// when it has none yet (a thread-pool thread keeps the first name it was given). Never throws.
        /// </summary>
        public static void MarkThread(string name)
        {
            threadMark = name;
            try
            {
                Thread thread = Thread.CurrentThread;
                if (thread.Name == null && name != null)
                {
                    thread.Name = name;
                }
            }
            catch
            {
                // The name was set meanwhile; the mark above still applies.
            }
        }

        /// <summary>
        /// The current thread's mark, else its name, else its managed id.
        /// </summary>
        internal static string GetThreadMark()
        {
            if (threadMark != null)
            {
                return threadMark;
            }
            Thread thread = Thread.CurrentThread;
            return thread.Name ?? thread.ManagedThreadId.ToString();
        }
    }
}
