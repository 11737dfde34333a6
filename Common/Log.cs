using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Common
{
    /// <summary>
    /// Static logging facade. Every method forwards to <see cref="Instance"/>, is safe to call
    /// from any thread and never throws.
    /// </summary>
    public static class Log
    {
        private static readonly LogInstance instance = new LogInstance();

        /// <summary>
        /// The single logger; its <see cref="LogInstance.Level"/> selects what is written.
        /// </summary>
        public static LogInstance Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Prepares the log folder and removes old log files. Logging works before this is called.
        /// </summary>
        public static void Setup()
        {
            instance.Setup();
        }

        /// <summary>Writes a trace message.</summary>
        public static void Trace(string message)
        {
            instance.Write(LogLevel.Trace, message, null);
        }

        /// <summary>Writes a debug message.</summary>
        public static void Debug(string message)
        {
            instance.Write(LogLevel.Debug, message, null);
        }

        /// <summary>Writes a debug message built with <see cref="string.Format(string, object[])"/>.</summary>
        public static void Debug(string format, params object[] args)
        {
            if (LogLevel.Debug < instance.Level)
            {
                return;
            }
            string message;
            try
            {
                message = string.Format(CultureInfo.CurrentCulture, format, args);
            }
            catch (FormatException)
            {
                // A bad format still leaves a trace of the message.
                message = format + " " + string.Join(", ", args ?? new object[0]);
            }
            instance.Write(LogLevel.Debug, message, null);
        }

        /// <summary>Writes a debug message indented by two spaces per level.</summary>
        public static void Debug(int indent, string message)
        {
            instance.Write(LogLevel.Debug, new string(' ', Math.Max(0, indent) * 2) + message, null);
        }

        /// <summary>Writes a debug message with an exception.</summary>
        public static void Debug(string message, Exception ex)
        {
            instance.Write(LogLevel.Debug, message, ex);
        }

        /// <summary>Writes an information message.</summary>
        public static void Info(string message)
        {
            instance.Write(LogLevel.Info, message, null);
        }

        /// <summary>Writes a warning.</summary>
        public static void Warn(string message)
        {
            instance.Write(LogLevel.Warn, message, null);
        }

        /// <summary>Writes an error.</summary>
        public static void Error(string message)
        {
            instance.Write(LogLevel.Error, message, null);
        }

        /// <summary>Writes an error with its exception.</summary>
        public static void Error(string message, Exception ex)
        {
            instance.Write(LogLevel.Error, message, ex);
        }

        /// <summary>
        /// Name ("Type.Method") of the method that called the method calling this one, or an empty
        /// string when the stack does not show it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCallerMethod()
        {
            try
            {
                // Skips this method and its direct caller.
                StackFrame frame = new StackTrace(2, false).GetFrame(0);
                var method = frame == null ? null : frame.GetMethod();
                if (method == null)
                {
                    return string.Empty;
                }
                return method.DeclaringType == null ? method.Name : method.DeclaringType.Name + "." + method.Name;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
