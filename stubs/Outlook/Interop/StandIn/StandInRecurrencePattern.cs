// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the
// recurrence pattern of a series, which works out its occurrences.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// How a series recurs from the date of its Start, and its changed and deleted occurrences.
    /// </summary>
    internal sealed class StandInRecurrencePattern : RecurrencePattern
    {
        /// <summary>The end Outlook gives a series that has none.</summary>
        internal static readonly DateTime NoEndDate = new DateTime(4501, 12, 31);

        private readonly StandInAppointment master;
        private readonly List<StandInException> exceptions = new List<StandInException>();

        /// <summary>
        /// A pattern with Outlook's defaults for the series' start: weekly on its weekday, no end.
        /// </summary>
        internal StandInRecurrencePattern(StandInAppointment master)
        {
            this.master = master;
            var start = master.Start;
            RecurrenceType = OlRecurrenceType.olRecursWeekly;
            Interval = 1;
            DayOfWeekMask = DayBit(start);
            DayOfMonth = start.Day;
            MonthOfYear = start.Month;
            Instance = Math.Min((start.Day - 1) / 7 + 1, 5);
            PatternEndDate = NoEndDate;
        }

        public OlRecurrenceType RecurrenceType { get; set; }

        public int Interval { get; set; }

        public int DayOfWeekMask { get; set; }

        public int DayOfMonth { get; set; }

        public int MonthOfYear { get; set; }

        public int Instance { get; set; }

        public DateTime PatternEndDate { get; set; }

        public DateTime StartTime
        {
            get { return master.Start; }
        }

        public Exceptions Exceptions
        {
            get { return new StandInList(ExceptionList()); }
        }

        /// <summary>
        /// The occurrence that starts at startDate, in its changed form when it has one. As in
        /// Outlook, the time must be the series' start time too.
        /// </summary>
        public AppointmentItem GetOccurrence(DateTime startDate)
        {
            var day = startDate.Date;
            if (startDate.TimeOfDay != master.Start.TimeOfDay)
            {
                throw new COMException("The series has no occurrence at " + startDate.ToString("yyyy-MM-dd HH:mm") + ".");
            }
            var exception = FindException(day);
            if (exception != null)
            {
                if (exception.Deleted)
                {
                    throw new COMException("The occurrence on " + day.ToString("yyyy-MM-dd") + " was deleted.");
                }
                return exception.AppointmentItem;
            }
            if (!IsOccurrenceDate(day))
            {
                throw new COMException("The series has no occurrence on " + day.ToString("yyyy-MM-dd") + ".");
            }
            return master.CreateOccurrence(day);
        }

        /// <summary>The exceptions as they are now.</summary>
        internal StandInException[] ExceptionList()
        {
            lock (exceptions)
            {
                return exceptions.ToArray();
            }
        }

        /// <summary>
        /// Records the occurrence as changed (its current fields) or deleted, in place of an earlier
        /// exception for the same day.
        /// </summary>
        internal void PutException(StandInAppointment occurrence, bool deleted)
        {
            lock (exceptions)
            {
                exceptions.RemoveAll(e => e.OriginalDate.Date == occurrence.OriginalDate.Date);
                exceptions.Add(new StandInException(occurrence.OriginalDate, deleted, deleted ? null : occurrence));
            }
        }

        /// <summary>
        /// The unchanged occurrences up to the day of until (or the pattern's end) and all the changed
        /// ones; deleted occurrences are left out.
        /// </summary>
        internal List<AppointmentItem> Occurrences(DateTime? until)
        {
            var result = new List<AppointmentItem>();
            var last = PatternEndDate.Date;
            if (until.HasValue && until.Value.Date < last)
            {
                last = until.Value.Date;
            }
            for (var day = master.Start.Date; day <= last; day = day.AddDays(1))
            {
                if (IsOccurrenceDate(day) && FindException(day) == null)
                {
                    result.Add(master.CreateOccurrence(day));
                }
            }
            foreach (var exception in ExceptionList())
            {
                if (!exception.Deleted)
                {
                    result.Add(exception.AppointmentItem);
                }
            }
            return result;
        }

        /// <summary>
        /// Whether the pattern puts an occurrence on the day (before exceptions), counting from the
        /// date of the series' start up to PatternEndDate. Weeks begin on Sunday; the yearly kinds count
        /// Interval in months.
        /// </summary>
        internal bool IsOccurrenceDate(DateTime day)
        {
            var first = master.Start.Date;
            if (day < first || day > PatternEndDate.Date)
            {
                return false;
            }
            var interval = Math.Max(Interval, 1);
            var months = (day.Year - first.Year) * 12 + day.Month - first.Month;
            switch (RecurrenceType)
            {
                case OlRecurrenceType.olRecursDaily:
                    return (day - first).Days % interval == 0;
                case OlRecurrenceType.olRecursWeekly:
                    var firstSunday = first.AddDays(-(int)first.DayOfWeek);
                    return (DayOfWeekMask & DayBit(day)) != 0 && (day - firstSunday).Days / 7 % interval == 0;
                case OlRecurrenceType.olRecursMonthly:
                    return months % interval == 0 && day.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(day.Year, day.Month));
                case OlRecurrenceType.olRecursMonthNth:
                    return months % interval == 0 && day == NthDay(day.Year, day.Month);
                case OlRecurrenceType.olRecursYearly:
                    return day.Month == MonthOfYear && (day.Year - first.Year) * 12 % interval == 0
                        && day.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(day.Year, day.Month));
                case OlRecurrenceType.olRecursYearNth:
                    return day.Month == MonthOfYear && (day.Year - first.Year) * 12 % interval == 0
                        && day == NthDay(day.Year, day.Month);
                default:
                    return false;
            }
        }

        /// <summary>Adds an exception read from the store's file.</summary>
        internal void AddException(StandInException exception)
        {
            lock (exceptions)
            {
                exceptions.Add(exception);
            }
        }

        private StandInException FindException(DateTime day)
        {
            foreach (var exception in ExceptionList())
            {
                if (exception.OriginalDate.Date == day)
                {
                    return exception;
                }
            }
            return null;
        }

        /// <summary>
        /// The Instance-th day of the month whose weekday is in DayOfWeekMask (5: the last such day);
        /// a mask of all weekdays counts days, 62 counts weekdays, 65 weekend days.
        /// </summary>
        private DateTime NthDay(int year, int month)
        {
            var matching = new List<DateTime>();
            for (var day = new DateTime(year, month, 1); day.Month == month; day = day.AddDays(1))
            {
                if ((DayOfWeekMask & DayBit(day)) != 0)
                {
                    matching.Add(day);
                }
            }
            if (matching.Count == 0)
            {
                return DateTime.MinValue;
            }
            return Instance >= 1 && Instance <= 4 && Instance <= matching.Count ? matching[Instance - 1] : matching[matching.Count - 1];
        }

        private static int DayBit(DateTime day)
        {
            return 1 << (int)day.DayOfWeek;
        }
    }
}
