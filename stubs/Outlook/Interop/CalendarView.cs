// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.CalendarView (Outlook is not
// on these machines).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The view of a calendar folder.
    /// </summary>
    public interface CalendarView
    {
        /// <summary>Day, work week, week, month or multi-day view.</summary>
        OlCalendarViewMode CalendarViewMode { get; set; }

        /// <summary>The number of days the multi-day view shows.</summary>
        int DaysInMultiDayMode { get; set; }

        /// <summary>Moves the view to a date.</summary>
        void GoToDate(DateTime date);

        /// <summary>Keeps the view's settings.</summary>
        void Save();
    }
}
