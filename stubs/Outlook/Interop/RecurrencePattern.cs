// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.RecurrencePattern (Outlook
// is not on these machines).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// How a series recurs, from the start date of its appointment up to PatternEndDate.
    /// </summary>
    public interface RecurrencePattern
    {
        /// <summary>Daily, weekly, monthly, monthly on the Nth day, yearly, yearly on the Nth day.</summary>
        OlRecurrenceType RecurrenceType { get; set; }

        /// <summary>Days, weeks or months between occurrences (yearly kinds count months: 12 is every year).</summary>
        int Interval { get; set; }

        /// <summary>Weekdays as bits: Sunday 1, Monday 2, Tuesday 4, ..., Saturday 64.</summary>
        int DayOfWeekMask { get; set; }

        /// <summary>The day of the month of monthly and yearly series.</summary>
        int DayOfMonth { get; set; }

        /// <summary>The month of yearly series.</summary>
        int MonthOfYear { get; set; }

        /// <summary>Which matching day of the month, 1 to 4, or 5 for the last one (the Nth kinds).</summary>
        int Instance { get; set; }

        /// <summary>The last day of the series.</summary>
        DateTime PatternEndDate { get; set; }

        /// <summary>The time of day at which the occurrences start.</summary>
        DateTime StartTime { get; }

        /// <summary>The changed and deleted occurrences. Enumerates Exception.</summary>
        Exceptions Exceptions { get; }

        /// <summary>
        /// The occurrence that starts at startDate, date and time (its changed form when it has one);
        /// throws when the series has none then or it was deleted.
        /// </summary>
        AppointmentItem GetOccurrence(DateTime startDate);
    }
}
