// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the calendar
// view, whose saved settings the store records in its file.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The calendar view: mode, date and days, recorded by Save.
    /// </summary>
    internal sealed class StandInCalendarView : CalendarView
    {
        private readonly StandInStore store;
        private DateTime date;

        internal StandInCalendarView(StandInStore store)
        {
            this.store = store;
            lock (store.SyncRoot)
            {
                CalendarViewMode = store.ViewMode;
                DaysInMultiDayMode = store.ViewDays;
                date = store.ViewDate;
            }
        }

        public OlCalendarViewMode CalendarViewMode { get; set; }

        public int DaysInMultiDayMode { get; set; }

        public void GoToDate(DateTime date)
        {
            this.date = date;
        }

        /// <summary>Writes the mode, the date and the days to the store's file.</summary>
        public void Save()
        {
            store.SaveView(CalendarViewMode, date, DaysInMultiDayMode);
        }
    }
}
