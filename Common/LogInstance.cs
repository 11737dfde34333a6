using System;
using System.IO;
using System.Text;
using System.Threading;
using Common.Util;

namespace Common
{
    /// <summary>
    /// The logger behind <see cref="Log"/>. It appends one line per message to a daily file in the
    /// "log" folder under <see cref="FileUtil.CashPathBase"/>, the program's data folder. Writes
    /// from several threads are serialized, and no failure reaches the caller.
    /// </summary>
    public class LogInstance
    {
        /// <summary>Log files older than this many days are removed by <see cref="Setup"/>.</summary>
        private const int KeepDays = 30;

        private readonly object lockObject = new object();

        private volatile LogLevel level = LogLevel.Warn;

        internal LogInstance()
        {
        }

        /// <summary>
        /// Lowest level that is written. Messages below it are dropped.
        /// </summary>
        public LogLevel Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        /// <summary>
        /// Folder that holds the log files.
        /// </summary>
        internal string Folder
        {
            get { return Path.Combine(FileUtil.CashPathBase, "log"); }
        }

        /// <summary>
        /// Creates the log folder and removes log files older than <see cref="KeepDays"/> days.
        /// </summary>
        internal void Setup()
        {
            try
            {
                lock (this.lockObject)
                {
                    string folder = this.Folder;
                    Directory.CreateDirectory(folder);
                    DateTime limit = DateTime.Now.Date.AddDays(-KeepDays);
                    foreach (string file in Directory.GetFiles(folder, "*.log"))
                    {
                        if (File.GetLastWriteTime(file) < limit)
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            catch
            {
                // The log must never break its caller.
            }
        }

        /// <summary>
        /// Appends a message (and the exception, if any) to today's file when the level allows it.
        /// </summary>
        internal void Write(LogLevel messageLevel, string message, Exception ex)
        {
            if (messageLevel < this.level)
            {
                return;
            }
            try
            {
                DateTime now = DateTime.Now;
                var sb = new StringBuilder();
                sb.Append(now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                sb.Append(" [").Append(GetLevelName(messageLevel)).Append("] [");
                sb.Append(ThreadUtil.GetThreadMark()).Append("] ");
                sb.Append(message);
                if (ex != null)
                {
                    sb.AppendLine();
                    sb.Append(ex);
                }
                sb.AppendLine();

                lock (this.lockObject)
                {
                    string folder = this.Folder;
                    Directory.CreateDirectory(folder);
                    string path = Path.Combine(folder, now.ToString("yyyyMMdd") + ".log");
                    using (var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (var writer = new StreamWriter(stream, Encoding.UTF8))
                    {
                        writer.Write(sb.ToString());
                    }
                }
            }
            catch
            {
                // The log must never break its caller.
            }
        }

        private static string GetLevelName(LogLevel messageLevel)
        {
            switch (messageLevel)
            {
                case LogLevel.Trace:
                    return "TRACE";
                case LogLevel.Debug:
                    return "DEBUG";
                case LogLevel.Info:
                    return "INFO";
                case LogLevel.Warn:
                    return "WARN";
                case LogLevel.Error:
                    return "ERROR";
                default:
                    return messageLevel.ToString();
            }
        }
    }
}
