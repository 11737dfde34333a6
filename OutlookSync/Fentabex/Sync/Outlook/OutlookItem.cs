/*
 * Holds one Outlook appointment in plain fields and converts it to and from the program's schedule
 * item. CopyTo writes every field onto an existing item, cutting the memo at the marker and
 * turning Outlook's category names into a category ID; ToItem builds a new item with a fresh UUID
 * and then calls CopyTo. CheckDiff compares field by field in the same form CopyTo produces. The
 * AdjustEndTime methods move the end of an all-day span between Outlook's midnight-after end and
 * the item's stored last day.
 */
using System;

namespace Fentabex.Sync.Outlook
{
    public class OutlookItem
    {
        /// <summary>
        /// Text from this marker on is dropped from the memo when copying and ignored when
        /// comparing, so "Notes\nOutlook..." is treated as "Notes".
        /// </summary>
        public const string OUTLOOK_MEMO_LINE_BREAKER = "\nOutlook";

        public string ID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsAllDay { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Memo { get; set; }
        public string Categories { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Returns true at the first field that differs. Location and Memo are compared only when
        /// Outlook's value is non-null, so a null there never counts as a change. Subject.Equals is
        /// called directly, so Subject is expected to be non-null.
        /// </summary>
        public bool CheckDiff(Fentabex.Schedule.Item item)
        {
            if (!Start.Equals(item.StartDate))
                return true;
            // The stored end is turned back into Outlook's form, as it is when written to Outlook,
            // because CopyTo already moved an all-day end to the previous day.
            if (!End.Equals(AdjustEndTimeToOutlook(item)))
                return true;
            if (!IsAllDay.Equals(item.IsAllDay))
                return true;
            if (!Subject.Equals(item.Title))
                return true;
            if (Location != null && !Location.Equals(item.Location))
                return true;
            var itemMemo = item.Memo;
            if (Memo != null)
            {
                int index = Memo.IndexOf(OUTLOOK_MEMO_LINE_BREAKER);
                if (index >= 0)
                {
                    if (!Memo.Substring(0, index).Equals(itemMemo))
                        return true;
                } 
                else
                {
                    if (!Memo.Equals(itemMemo))
                        return true;
                }
            }
            // The category check passes when any one of Outlook's names maps to the item's colour.
            if (!OutlookCategoryMapping.IsCategory(Categories, item.CategoryID)) 
                return true;
            return false;
        }

        /// <summary>
        /// An end with a non-zero hour, minute or second is returned unchanged. An exact midnight
        /// moves back one day, so the 6th at 00:00 becomes the 5th at 00:00. Milliseconds are not
        /// looked at.
        /// </summary>
        public static DateTime AdjustEndTimeFromOutlook(DateTime dateTime)
        {
            if (dateTime.Hour != 0 || dateTime.Minute != 0 || dateTime.Second != 0)
                return dateTime;
            return dateTime.AddDays(-1);
        }

        public static DateTime AdjustEndTimeFromOutlook(Fentabex.Schedule.Item item)
        {
            return AdjustEndTimeFromOutlook(item.EndDate);
        }

        /// <summary>
        /// Reverses the move for all-day items. If the stored end is at midnight, the result is the
        /// next midnight, so the 5th becomes the 6th at 00:00. A timed item, or an all-day end with
        /// a time of day, is returned as stored.
        /// </summary>
        public static DateTime AdjustEndTimeToOutlook(Fentabex.Schedule.Item item)
        {
            if (item.IsAllDay && !AdjustEndTimeFromOutlook(item.EndDate).Equals(item.EndDate))
                return item.EndDate.Date.AddDays(1);
            return item.EndDate;
        }

        public Fentabex.Schedule.Item CopyTo(Fentabex.Schedule.Item item)
        {
            item.StartDate = Start;
            // Only all-day ends are moved back; a timed appointment ending at midnight keeps its
            // end.
            if (IsAllDay) {
                item.EndDate = AdjustEndTimeFromOutlook(End);
            } else
            {
                item.EndDate = End;
            }
            item.IsAllDay = IsAllDay;
            item.Title = Subject;
            item.Location = Location;
            int endIndex = Memo != null ? Memo.IndexOf(OUTLOOK_MEMO_LINE_BREAKER) : -1;
            if (endIndex >= 0)
            {
                item.Memo = Memo.Substring(0, endIndex);
            }
            else
            {
                item.Memo = Memo;
            }
            // With several names, the first one whose colour is in Category.List sets the ID.
            item.CategoryID = OutlookCategoryMapping.GetCategoryMap(Categories);

            return item;
        }

        public Fentabex.Schedule.Item ToItem()
        {
            var item = new Fentabex.Schedule.Item();
            item.OutlookId = ID;
            // Each call gives a new UUID. ID stays null because CopyTo does not touch it, and
            // OutlookId keeps the link back to the appointment.
            item.UUID = Guid.NewGuid().ToString("D");
            item.ID = null;
            item.LastUpdate = LastUpdate;

            return CopyTo(item);
        }
    }
}
