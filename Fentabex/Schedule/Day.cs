using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fentabex.Schedule
{
    /// <summary>
    /// One day of the schedule view: a column with a header, an all-day row (DayTop) and time
    /// units in the expanded view, or a cell with a date header in the short view. The renderer
    /// sets the bounds; the time units follow the view's TimeScale.
    /// </summary>
    public class Day : SelectableElement
    {
        public Day(DateTime date, int index)
        {
            Date = date;
            Index = index;
            DayTop = new DayTop(this);
            UpdateUnits();
        }

        /// <summary>
        /// Position of the day in ScheduleView.Days.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The strip with the date (and weekday in the expanded view) at the top of the day.
        /// </summary>
        public Rectangle HeaderBounds { get; set; }

        /// <summary>
        /// Expanded view: the time-unit area below the all-day row. Short view: the cell below
        /// the date header, where the item bars go.
        /// </summary>
        public Rectangle BodyBounds { get; set; }

        /// <summary>
        /// The all-day cell of this day.
        /// </summary>
        public DayTop DayTop { get; set; }

        /// <summary>
        /// The slots of the day from midnight on, one per TimeScale step.
        /// </summary>
        public TimeScaleUnit[] TimeUnits { get; set; }

        /// <summary>
        /// Item bars of this day that did not fit (in the cell in the short view, in the all-day
        /// row in the expanded view). Set by the item layout.
        /// </summary>
        internal int HiddenItemCount { get; set; }

        /// <summary>
        /// Expanded view: timed items of this day lie above the scrolled part of the body.
        /// </summary>
        internal bool HasItemsAbove { get; set; }

        /// <summary>
        /// Expanded view: timed items of this day lie below the scrolled part of the body.
        /// </summary>
        internal bool HasItemsBelow { get; set; }

        /// <summary>
        /// Rebuilds TimeUnits for the view's current TimeScale, for example 48 units of 30
        /// minutes, and marks their highlights again.
        /// </summary>
        public void UpdateUnits()
        {
            var view = ScheduleView.Instance;
            var minutes = view != null ? (int)view.TimeScale : (int)TimeScale.ThirtyMinutes;
            var units = new TimeScaleUnit[24 * 60 / minutes];

            for (var i = 0; i < units.Length; i++)
            {
                units[i] = new TimeScaleUnit
                {
                    Day = this,
                    Index = i,
                    Date = Date.AddMinutes(i * minutes),
                    Duration = TimeSpan.FromMinutes(minutes)
                };
            }

            TimeUnits = units;
            UpdateHighlights();
        }

        /// <summary>
        /// Marks the units that start inside an operating-time range (ScheduleView.HighlightRanges)
        /// of this day's weekday. For example, with 8:00–17:00 the units from 8:00 to 16:30 are
        /// highlighted.
        /// </summary>
        public void UpdateHighlights()
        {
            if (TimeUnits == null)
            {
                return;
            }

            List<HighlightRange> ranges = null;
            var view = ScheduleView.Instance;
            if (view != null && view.HighlightRanges != null)
            {
                view.HighlightRanges.TryGetValue(Date.DayOfWeek, out ranges);
            }

            foreach (var unit in TimeUnits)
            {
                var start = unit.Date.TimeOfDay;
                var highlighted = false;

                if (ranges != null)
                {
                    foreach (var range in ranges)
                    {
                        if (range != null && range.StartTime <= start && start < range.EndTime)
                        {
                            highlighted = true;
                            break;
                        }
                    }
                }

                unit.Highlighted = highlighted;
            }
        }
    }
}
