using System;
using System.Collections.Generic;
using System.Drawing;

using Fentabex.Alarm;
using Fentabex.Properties;
using Fentabex.Schedule.Iteration;

namespace Fentabex.Schedule
{
    /// <summary>
    /// One schedule entry; a row of the item table. A repeating entry carries an Iteration, and
    /// CreateChildItems expands it into one entry per occurrence.
    /// </summary>
    public partial class Item : SelectableElement
    {
        /// <summary>
        /// The entry's own colour; Empty means the category colour is used.
        /// </summary>
        private Color backgroundColor = Color.Empty;

        /// <summary>
        /// Creates a new, unsaved entry: ID and IterationId are -1.
        /// </summary>
        public Item()
        {
            ID = -1;
            IterationId = -1;
            Title = "";
            Memo = "";
            Location = "";
        }

        /// <summary>
        /// Row id; -1 until the entry is saved.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Start date and time.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End date and time.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// EndDate minus StartDate.
        /// </summary>
        public TimeSpan Duration
        {
            get { return EndDate.Subtract(StartDate); }
        }

        /// <summary>
        /// For an entry, the selectable element's date is its start.
        /// </summary>
        public override DateTime Date
        {
            get { return StartDate; }
        }

        /// <summary>
        /// True for an all-day entry.
        /// </summary>
        public bool IsAllDay { get; set; }

        /// <summary>
        /// Title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Memo.
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// Location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Category id.
        /// </summary>
        public int CategoryID { get; set; }

        /// <summary>
        /// Background colour; the category colour when the entry has none of its own.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                if (backgroundColor.IsEmpty)
                {
                    return CategoryMaster.GetCategory(CategoryID).Color;
                }
                return backgroundColor;
            }
            set { backgroundColor = value; }
        }

        /// <summary>
        /// The category's icon, or null.
        /// </summary>
        public Image CategoryImage
        {
            get { return CategoryMaster.GetCategory(CategoryID).Image; }
        }

        /// <summary>
        /// Google Calendar event id.
        /// </summary>
        public string GoogleId { get; set; }

        /// <summary>
        /// Outlook appointment id.
        /// </summary>
        public string OutlookId { get; set; }

        /// <summary>
        /// True when the entry is linked to a Google event.
        /// </summary>
        public bool IsGoogleEvent
        {
            get { return !string.IsNullOrEmpty(GoogleId); }
        }

        /// <summary>
        /// True when the entry is linked to an Outlook appointment.
        /// </summary>
        public bool IsOutlookEvent
        {
            get { return !string.IsNullOrEmpty(OutlookId); }
        }

        /// <summary>
        /// Time of the last save, as read from the store.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// True when the alarm manager holds an alarm for this entry.
        /// </summary>
        public bool HasAlarm
        {
            get { return AlarmManager.HasAlarm(ID); }
        }

        /// <summary>
        /// Repeat rule; null when the entry does not repeat or the rule is not loaded.
        /// </summary>
        public IterationBase Iteration { get; set; }

        /// <summary>
        /// Id of the repeat rule the entry belongs to; -1 for none.
        /// </summary>
        public long IterationId { get; set; }

        /// <summary>
        /// True when the entry carries a repeat rule.
        /// </summary>
        public bool IsIteration
        {
            get { return Iteration != null; }
        }

        /// <summary>
        /// Occurrence entries of the repeat rule.
        /// </summary>
        public List<Item> ChildItems { get; set; }

        /// <summary>
        /// Title for item bars, with the location when PopupLocationOnSchedule is set.
        /// </summary>
        public string TitleLocation
        {
            get { return GetTitleLocation(Settings.Default.PopupLocationOnSchedule); }
        }

        /// <summary>
        /// Title for the calendar popup, with the location when PopupLocationOnCalender is set.
        /// </summary>
        public string TitleLocationInCalendar
        {
            get { return GetTitleLocation(Settings.Default.PopupLocationOnCalender); }
        }

        /// <summary>
        /// Builds one unsaved entry per date of the repeat rule, skipping excluded dates, stores the
        /// list in ChildItems and returns it. Each occurrence keeps this entry's time of day and
        /// length and refers to the same Iteration, whose id the store writes as iteration_id.
        /// </summary>
        public List<Item> CreateChildItems()
        {
            List<Item> children = new List<Item>();
            if (Iteration != null)
            {
                TimeSpan length = Duration;
                IEnumerator<DateTime> dates = Iteration.GetEnumerator();
                if (dates != null)
                {
                    using (dates)
                    {
                        while (dates.MoveNext())
                        {
                            DateTime day = dates.Current.Date;
                            if (IsExcluded(day))
                            {
                                continue;
                            }
                            Item child = Copy();
                            child.StartDate = day.Add(StartDate.TimeOfDay);
                            child.EndDate = child.StartDate.Add(length);
                            child.Iteration = Iteration;
                            child.IterationId = Iteration.IterationId;
                            children.Add(child);
                        }
                    }
                }
            }
            ChildItems = children;
            return children;
        }

        /// <summary>
        /// A new unsaved, non-repeating entry with the same dates, texts, all-day flag, category and
        /// colour; id, repeat rule and sync ids are not copied.
        /// </summary>
        public Item Copy()
        {
            Item item = new Item();
            item.StartDate = StartDate;
            item.EndDate = EndDate;
            item.IsAllDay = IsAllDay;
            item.Title = Title;
            item.Memo = Memo;
            item.Location = Location;
            item.CategoryID = CategoryID;
            item.backgroundColor = backgroundColor;
            return item;
        }

        /// <summary>
        /// A copy of every field, id, repeat rule, sync ids and update time included.
        /// </summary>
        public Item CopyFull()
        {
            Item item = Copy();
            item.ID = ID;
            item.GoogleId = GoogleId;
            item.OutlookId = OutlookId;
            item.LastUpdate = LastUpdate;
            item.Iteration = Iteration;
            item.IterationId = IterationId;
            item.ChildItems = ChildItems != null ? new List<Item>(ChildItems) : null;
            return item;
        }

        /// <summary>
        /// True for the same entry: the same id, or the same instance when unsaved.
        /// </summary>
        public bool IsEqual(Item other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return ID != -1 && ID == other.ID;
        }

        /// <summary>
        /// True for the same entry with the same dates, all-day flag, texts, category, colour and
        /// GoogleId; null and empty text count as equal.
        /// </summary>
        public bool IsEqualFull(Item other)
        {
            if (!IsEqual(other))
            {
                return false;
            }
            return StartDate == other.StartDate
                && EndDate == other.EndDate
                && IsAllDay == other.IsAllDay
                && SameText(Title, other.Title)
                && SameText(Memo, other.Memo)
                && SameText(Location, other.Location)
                && CategoryID == other.CategoryID
                && BackgroundColor.ToArgb() == other.BackgroundColor.ToArgb()
                && SameText(GoogleId, other.GoogleId);
        }

        /// <summary>
        /// Orders entries by start, then by id.
        /// </summary>
        public static int SortItemByStart(Item a, Item b)
        {
            int ret = a.StartDate.CompareTo(b.StartDate);
            if (ret != 0)
            {
                return ret;
            }
            return a.ID.CompareTo(b.ID);
        }

        /// <summary>
        /// True when the day is one of the rule's excluded dates.
        /// </summary>
        private bool IsExcluded(DateTime day)
        {
            foreach (DateTime ex in Iteration.ExcludeDate)
            {
                if (ex.Date == day)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// "Title（Location）" when asked for and a location is set, otherwise the title.
        /// </summary>
        private string GetTitleLocation(bool withLocation)
        {
            string title = Title ?? "";
            if (withLocation && !string.IsNullOrEmpty(Location))
            {
                return title + "（" + Location + "）";
            }
            return title;
        }

        /// <summary>
        /// Compares texts, taking null as empty.
        /// </summary>
        private static bool SameText(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "");
        }
    }
}
