using System;

namespace Common.Util
{
    /// <summary>
    /// A span of time from <see cref="Start"/> to <see cref="End"/> (e.g. the range a sync covers).
    /// </summary>
    public class DateRange
    {
        /// <summary>
        /// Creates the range from start to end.
        /// </summary>
        public DateRange(DateTime start, DateTime end)
        {
            this.Start = start;
            this.End = end;
        }

        /// <summary>Beginning of the range.</summary>
        public DateTime Start { get; private set; }

        /// <summary>End of the range.</summary>
        public DateTime End { get; private set; }
    }
}
