/*
 * Holds one Outlook appointment and converts it to and from Fentabex schedule items. ToItem and
 * CopyTo write the same fields. The category is translated through OutlookCategoryMapping and the
 * end time through AdjustEndTimeToFentabex. CheckDiff compares those fields to decide whether an
 * existing item needs updating. For all-day events, an end that falls exactly on the hour is
 * stored one minute earlier in Fentabex; the two Adjust methods convert between the forms.
 */
using Fentabex.Properties;
using System;
using Common.Util;

namespace Fentabex.Sync.Outlook
{
    public class OutlookItem
    {
        public string ID { get; set; }
        public DateTime LastUpdate { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsAllDay { get; set; }
        public string Title { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public string Category { get; set; }
        public Sensitivity Sensitivity { get; set; }
        public Importance Importance { get; set; }

        public Schedule.Item ToItem()
        {
            // Sensitivity, Importance and LastUpdate are not carried into the new item.
            return new Schedule.Item()
            {
                Title = Title,
                Memo = Body,
                Location = Location,
                StartDate = Start,
                EndDate = AdjustEndTimeToFentabex(this),
                IsAllDay = IsAllDay,
                OutlookId = ID,
                CategoryID = OutlookCategoryMapping.GetFentabexCategoryID(this.Category)
            };
        }

        public Schedule.Item CopyTo(Schedule.Item item)
        {
            // Overwrites the same fields as ToItem on the passed item and returns it, so fields
            // not set here, such as GoogleId, keep their values.
            item.Title = this.Title;
            item.Memo = this.Body;
            item.Location = this.Location;
            item.StartDate = this.Start;
            item.EndDate = AdjustEndTimeToFentabex(this);
            item.IsAllDay = this.IsAllDay;
            item.OutlookId = this.ID;
            item.CategoryID = OutlookCategoryMapping.GetFentabexCategoryID(this.Category);
            return item;
        }

        public bool CheckDiff(Schedule.Item item)
        {
            // Returns true at the first field that differs; text fields are compared through
            // StringUtil.EqualsIgnoreNull, and the category is compared after being mapped to an
            // ID.
            if (!StringUtil.EqualsIgnoreNull(item.Title, this.Title))
            {
                return true;
            }
            if (!StringUtil.EqualsIgnoreNull(item.Memo, this.Body))
            {
                return true;
            }
            if (!StringUtil.EqualsIgnoreNull(item.Location, this.Location))
            {
                return true;
            }
            if (item.StartDate != this.Start)
            {
                return true;
            }
            if (item.IsAllDay != this.IsAllDay)
            {
                return true;
            }
            // For all-day events the Fentabex end is one minute before Outlook's, so only a gap
            // other than exactly one minute counts; e.g. a Fentabex end of 23:59 against an
            // Outlook end of 00:00 the next day is not a change.
            if (item.EndDate != this.End)
            {
                if (!this.IsAllDay)
                {
                    return true;
                }
                else if (item.EndDate.AddMinutes(1) != this.End)
                {
                    return true;
                }
            }
            if (item.CategoryID != OutlookCategoryMapping.GetFentabexCategoryID(this.Category))
            {
                return true;
            }
            return false;
        }

        public static DateTime AdjustEndTimeToFentabex(OutlookItem outlookItem)
        {
            if (!outlookItem.IsAllDay)
            {
                return outlookItem.End;
            }

            var adjusted = outlookItem.End;
            // Only an end with zero minutes and seconds is shifted; e.g. 00:00:00 becomes 23:59:00
            // of the day before, while 17:30 stays as it is.
            if (adjusted.Minute == 0 && adjusted.Second == 0)
            {
                adjusted = adjusted.AddMinutes(-1);
            }
            return adjusted;
        }

        public static DateTime AdjustEndTimeToOutlook(Schedule.Item item)
        {
            if (!item.IsAllDay)
            {
                return item.EndDate;
            }

            var adjusted = item.EndDate;
            // Reverses AdjustEndTimeToFentabex. For example, 23:59:30 becomes 00:00:00 of the next
            // day.
            if (adjusted.Minute == 59)
            {
                return adjusted.AddSeconds(-adjusted.Second).AddMinutes(1);
            }
            return adjusted;
        }

        public override string ToString()
        {
            // Shows only the last 15 characters of ID, so ID must be at least 15 characters long
            // or Substring throws.
            var idwrite = ID.Substring(ID.Length - 15);
            var ret = String.Format(
                "ID=～{0},開始={1},終了={2},件名={3},カテゴリ={4},重要度={5}",
                idwrite,
                Start.ToString("yyyy/MM/dd HH:mm"),
                End.ToString("yyyy/MM/dd HH:mm"),
                Title,
                this.Category,
                this.Importance);

            return ret;
        }
    }
}
