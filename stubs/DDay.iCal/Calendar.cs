// Stand-in for the DDay.iCal library (not served by any package registry here): only the members that
// Fentabex's DataManager calls, reading and writing real iCalendar (RFC 5545) text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DDay.iCal
{
    /// <summary>A date or date-time value of a property.</summary>
    public interface IDateTime
    {
        DateTime Value { get; set; }
    }

    /// <summary>A date-time value; local time.</summary>
    public class iCalDateTime : IDateTime
    {
        public iCalDateTime(DateTime value)
        {
            Value = value;
        }

        public DateTime Value { get; set; }
    }

    /// <summary>A calendar component that is an event.</summary>
    public interface IEvent
    {
    }

    /// <summary>A VEVENT.</summary>
    public class Event : IEvent
    {
        public Event()
        {
            Categories = new List<string>();
        }

        public string Summary { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        /// <summary>True when the event is given by dates only (DTSTART;VALUE=DATE).</summary>
        public bool IsAllDay { get; set; }

        public IDateTime Start { get; set; }

        /// <summary>DTEND, or null when the event has none.</summary>
        public IDateTime End { get; set; }

        public IList<string> Categories { get; set; }
    }

    /// <summary>A VCALENDAR.</summary>
    public interface IICalendar
    {
        IList<IEvent> Events { get; }
    }

    /// <summary>The calendars of one file.</summary>
    public interface IICalendarCollection : IList<IICalendar>
    {
    }

    /// <summary>A list of calendars.</summary>
    public class iCalendarCollection : List<IICalendar>, IICalendarCollection
    {
    }

    /// <summary>A VCALENDAR with its events.</summary>
    public class iCalendar : IICalendar
    {
        private readonly List<IEvent> events = new List<IEvent>();

        public IList<IEvent> Events
        {
            get { return events; }
        }

        /// <summary>Reads every VCALENDAR of a file (UTF-8).</summary>
        public static IICalendarCollection LoadFromFile(string filepath)
        {
            return Serialization.iCalendar.CalendarReader.Read(File.ReadAllText(filepath, Encoding.UTF8));
        }
    }
}
