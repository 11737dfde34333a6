namespace Common
{
    /// <summary>
    /// Severity of a log message, from the most detailed to the most severe. A logger writes the
    /// messages whose level is at or above its own level.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>Step-by-step tracing.</summary>
        Trace,

        /// <summary>Details for finding faults (the debug mode of the settings).</summary>
        Debug,

        /// <summary>Notable events of normal operation.</summary>
        Info,

        /// <summary>Something went wrong but the program carries on.</summary>
        Warn,

        /// <summary>Same level as <see cref="Warn"/>; both spellings are in use.</summary>
        Warning = Warn,

        /// <summary>An operation failed.</summary>
        Error,
    }
}
