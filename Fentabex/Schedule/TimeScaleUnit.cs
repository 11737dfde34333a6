using System;

namespace Fentabex.Schedule
{
    /// <summary>
    /// One time slot of a Day in the expanded view, for example 9:30 to 10:00 with a 30-minute
    /// TimeScale. Date is the slot's start.
    /// </summary>
    public class TimeScaleUnit : SelectableElement
    {
        /// <summary>
        /// The day the slot belongs to.
        /// </summary>
        public Day Day { get; set; }

        /// <summary>
        /// Length of the slot, equal to the view's TimeScale.
        /// </summary>
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// Position of the slot in Day.TimeUnits, counted from midnight.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// True while the slot lies at least partly inside the scrolled day body; only visible
        /// slots are hit-tested and painted.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// True when the slot starts inside one of the operating-time ranges of its weekday.
        /// </summary>
        internal bool Highlighted { get; set; }
    }
}
