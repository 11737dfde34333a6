// Stand-in for Google.Apis.Calendar.v3 (not served by any package registry here): the data classes
// that Fentabex reads and writes, with only the members it uses.
using System.Collections.Generic;

namespace Google.Apis.Calendar.v3.Data
{
    /// <summary>A calendar event.</summary>
    public class Event
    {
        public virtual string Id { get; set; }
        public virtual string ETag { get; set; }
        public virtual string HtmlLink { get; set; }
        public virtual System.DateTime? Updated { get; set; }
        public virtual string Summary { get; set; }
        public virtual string Description { get; set; }
        public virtual string Location { get; set; }
        public virtual string ColorId { get; set; }
        public virtual string Transparency { get; set; }
        public virtual EventDateTime Start { get; set; }
        public virtual EventDateTime End { get; set; }
    }

    /// <summary>The start or end of an event: a date ("yyyy-mm-dd") for all-day events, otherwise a date-time.</summary>
    public class EventDateTime
    {
        public virtual string Date { get; set; }
        public virtual System.DateTime? DateTime { get; set; }
    }

    /// <summary>One page of an event list.</summary>
    public class Events
    {
        public virtual IList<Event> Items { get; set; }
        public virtual string NextPageToken { get; set; }
    }

    /// <summary>The user's calendar list.</summary>
    public class CalendarList
    {
        public virtual IList<CalendarListEntry> Items { get; set; }
    }

    /// <summary>A calendar as it appears in the user's calendar list.</summary>
    public class CalendarListEntry
    {
        public virtual string Id { get; set; }
        public virtual string ETag { get; set; }
        public virtual string Kind { get; set; }
        public virtual string Summary { get; set; }
        public virtual string Description { get; set; }
        public virtual string Location { get; set; }
        public virtual string TimeZone { get; set; }
        public virtual string BackgroundColor { get; set; }
        public virtual bool? Selected { get; set; }
    }

    /// <summary>A calendar's own metadata.</summary>
    public class Calendar
    {
        public virtual string Id { get; set; }
        public virtual string ETag { get; set; }
        public virtual string Kind { get; set; }
        public virtual string Summary { get; set; }
        public virtual string Description { get; set; }
        public virtual string Location { get; set; }
        public virtual string TimeZone { get; set; }
    }
}
