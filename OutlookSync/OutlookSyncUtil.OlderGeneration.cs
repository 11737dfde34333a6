/*
 * Turns Outlook appointments into OutlookItem records and finds the appointment behind a schedule
 * item's Outlook ID. A whole item keeps its EntryID as ID, while an expanded occurrence gets the
 * EntryID plus '#' and its start date as yyyyMMdd. GetOutlookItem rebuilds that same ID to find
 * the matching exception of the parent's recurrence pattern. IncrementDate moves a date to the
 * next occurrence of a recurrence pattern.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Fentabex.Sync.Outlook;

namespace OutlookSync
{  
    class OutlookSyncUtil
    {
        public static OutlookItem ToOutlookItem(AppointmentItem item)
        {
            var ret = new OutlookItem();
            ret.ID = item.EntryID;
            ret.Start = item.Start;
            ret.End = item.End;
            ret.IsAllDay = item.AllDayEvent;
            ret.Subject = item.Subject;
            ret.Location = item.Location;
            ret.Memo = item.Body;
            ret.Categories = item.Categories;
            ret.LastUpdate = item.LastModificationTime;

            return ret;
        }

        public static OutlookItem ToOutlookItemAsOccurrence(AppointmentItem item)
        {
            var ret = new OutlookItem();
            // Occurrences share the series' EntryID, so the start date keeps their IDs apart. Two
            // occurrences of one series on the same day would get the same ID.
            ret.ID = item.EntryID +'#' + item.Start.ToString("yyyyMMdd");
            ret.Start = item.Start;
            ret.End = item.End;
            ret.IsAllDay = item.AllDayEvent;
            ret.Subject = item.Subject;
            ret.Location = item.Location;
            ret.Memo = item.Body;
            ret.Categories = item.Categories;
            if (ret.Memo == null) ret.Memo = "";
            // Marks the memo with a fixed note and the occurrence's start time, after any existing
            // body.
            ret.Memo += OutlookItem.OUTLOOK_MEMO_LINE_BREAKER + "繰り返しの予定を展開：" + item.Start.ToString();
            ret.LastUpdate = item.LastModificationTime;

            return ret;
        }

        public static Microsoft.Office.Interop.Outlook.AppointmentItem GetOutlookItem(Microsoft.Office.Interop.Outlook._NameSpace ns, Fentabex.Schedule.Item item)
        {
            string outlookId = item.OutlookId;
            if (string.IsNullOrEmpty(outlookId))
                return null;

            if (outlookId.Contains("#"))
            {
                // The parent ID is the text before the first '#'. Only the exceptions of the
                // parent's pattern are searched, so an occurrence that matches none of them, or a
                // deleted one, gives null.
                string parentId = outlookId.Substring(0, outlookId.IndexOf("#"));
                foreach (var appointment in ns.GetItemFromID(parentId).GetRecurrencePattern().Exceptions) {
                    if (appointment.Deleted) continue;
                    var apptItem = appointment.AppointmentItem;
                    if (outlookId.Equals(apptItem.EntryID + '#' + apptItem.Start.ToString("yyyyMMdd")))
                        return apptItem;
                }
                return null;
            } else
            {
                return ns.GetItemFromID(item.OutlookId);
            }
        }

        public static DateTime IncrementDate(DateTime dateTime, Microsoft.Office.Interop.Outlook.RecurrencePattern pattern)
        {
            switch (pattern.RecurrenceType)
            {
                case OlRecurrenceType.olRecursDaily:
                    return dateTime.Date.AddDays(pattern.Interval);
                case OlRecurrenceType.olRecursWeekly:
                    // Weekly steps ignore Interval and always add seven days.
                    return dateTime.Date.AddDays(7);
                case OlRecurrenceType.olRecursMonthly:
                    var nextMonth = dateTime.Date.AddMonths(pattern.Interval);
                    // The day is clamped to the month's length. With DayOfMonth 31 and a 30-day
                    // next month the result is the 30th, and the step after that returns to the
                    // 31st because DayOfMonth is used again.
                    return new DateTime(nextMonth.Year, nextMonth.Month, Math.Min(pattern.DayOfMonth, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month)));
                case OlRecurrenceType.olRecursYearly:
                    return dateTime.Date.AddYears(pattern.Interval);
                default:
                    // Other recurrence types move one day on. Every branch drops the time of day.
                    return dateTime.Date.AddDays(1);
            }
        }
    }
}
