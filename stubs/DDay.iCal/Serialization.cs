// Stand-in for the DDay.iCal library (not served by any package registry here): the serializer that
// Fentabex's DataManager asks SerializerFactory for, and the reader behind iCalendar.LoadFromFile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DDay.iCal.Serialization
{
    /// <summary>Options of a serialization; none are needed here.</summary>
    public interface ISerializationContext
    {
    }

    public class SerializationContext : ISerializationContext
    {
    }

    public interface ISerializer
    {
    }

    /// <summary>A serializer that writes iCalendar text.</summary>
    public interface IStringSerializer : ISerializer
    {
        string SerializeToString(object obj);

        void Serialize(object obj, Stream stream, Encoding encoding);
    }
}

namespace DDay.iCal.Serialization.iCalendar
{
    /// <summary>Gives the serializer for a calendar type.</summary>
    public class SerializerFactory
    {
        /// <summary>The iCalendar serializer for calendars; null for any other type.</summary>
        public virtual ISerializer Build(Type objectType, ISerializationContext ctx)
        {
            // In this stub only calendar types get a serializer and ctx is ignored, whereas
            // DDay.iCal's SerializerFactory also builds serializers for components, properties and
            // data types.
            return typeof(IICalendar).IsAssignableFrom(objectType) ? new CalendarWriter() : null;
        }
    }

    /// <summary>Writes a calendar as iCalendar text: folded lines, escaped text, UTC date-times.</summary>
    internal class CalendarWriter : IStringSerializer
    {
        public string SerializeToString(object obj)
        {
            var calendar = (IICalendar)obj;
            var sb = new StringBuilder();
            Line(sb, "BEGIN:VCALENDAR");
            Line(sb, "VERSION:2.0");
            Line(sb, "PRODID:-//DDay.iCal stand-in//EN");
            string stamp = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            foreach (IEvent e in calendar.Events)
            {
                var ev = (Event)e;
                Line(sb, "BEGIN:VEVENT");
                Line(sb, "UID:" + Guid.NewGuid().ToString("N"));
                Line(sb, "DTSTAMP:" + stamp);
                if (ev.Start != null)
                {
                    Line(sb, ev.IsAllDay ? "DTSTART;VALUE=DATE:" + FormatDate(ev.Start.Value) : "DTSTART:" + FormatDateTime(ev.Start.Value));
                }
                if (ev.End != null)
                {
                    // The end of an all-day event is its last day (Fentabex ends one at 0:00 or 23:59
                    // of it); a DATE end is exclusive, so it is the day after.
                    DateTime end = ev.End.Value;
                    Line(sb, ev.IsAllDay ? "DTEND;VALUE=DATE:" + FormatDate(end.Date.AddDays(1)) : "DTEND:" + FormatDateTime(end));
                }
                Text(sb, "SUMMARY", ev.Summary);
                Text(sb, "DESCRIPTION", ev.Description);
                Text(sb, "LOCATION", ev.Location);
                if (ev.Categories != null && ev.Categories.Count > 0)
                {
                    var values = new List<string>();
                    foreach (string category in ev.Categories)
                    {
                        values.Add(Escape(category));
                    }
                    Line(sb, "CATEGORIES:" + string.Join(",", values));
                }
                Line(sb, "END:VEVENT");
            }
            Line(sb, "END:VCALENDAR");
            return sb.ToString();
        }

        public void Serialize(object obj, Stream stream, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(SerializeToString(obj));
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string FormatDate(DateTime value)
        {
            return value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        private static string FormatDateTime(DateTime value)
        {
            DateTime utc = value.Kind == DateTimeKind.Utc ? value : value.ToUniversalTime();
            return utc.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }

        private static void Text(StringBuilder sb, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Line(sb, name + ":" + Escape(value));
            }
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
        }

        /// <summary>Appends a content line folded at 75 octets, never inside a UTF-8 character.</summary>
        private static void Line(StringBuilder sb, string line)
        {
            int octets = 0;
            int limit = 75;
            for (int i = 0; i < line.Length; i++)
            {
                int size = Encoding.UTF8.GetByteCount(line.Substring(i, char.IsHighSurrogate(line[i]) && i + 1 < line.Length ? 2 : 1));
                if (octets + size > limit)
                {
                    sb.Append("\r\n ");
                    octets = 0;
                    limit = 74;
                }
                sb.Append(line[i]);
                if (char.IsHighSurrogate(line[i]) && i + 1 < line.Length)
                {
                    sb.Append(line[++i]);
                }
                octets += size;
            }
            sb.Append("\r\n");
        }
    }

    /// <summary>Reads the VCALENDARs and their VEVENTs from iCalendar text.</summary>
    internal static class CalendarReader
    {
        public static IICalendarCollection Read(string text)
        {
            var calendars = new iCalendarCollection();
            global::DDay.iCal.iCalendar calendar = null;
            Event ev = null;
            bool endIsDate = false;
            // Components nested in an event (e.g. VALARM) are skipped with their properties.
            int nested = 0;
            foreach (string line in Unfold(text))
            {
                string name;
                Dictionary<string, string> parameters;
                string value;
                if (!Parse(line, out name, out parameters, out value))
                {
                    continue;
                }
                if (name == "BEGIN")
                {
                    string component = value.ToUpperInvariant();
                    if (ev != null || (calendar != null && component != "VEVENT"))
                    {
                        nested++;
                    }
                    else if (component == "VCALENDAR")
                    {
                        calendar = new global::DDay.iCal.iCalendar();
                    }
                    else if (component == "VEVENT" && calendar != null)
                    {
                        ev = new Event();
                        endIsDate = false;
                    }
                    continue;
                }
                if (name == "END")
                {
                    if (nested > 0)
                    {
                        nested--;
                    }
                    else if (ev != null)
                    {
                        // A DATE end is exclusive; an all-day event ends at 23:59 of its last day,
                        // as one made in Fentabex does.
                        if (ev.IsAllDay && endIsDate && ev.Start != null && ev.End.Value > ev.Start.Value)
                        {
                            ev.End.Value = ev.End.Value.AddMinutes(-1);
                        }
                        calendar.Events.Add(ev);
                        ev = null;
                    }
                    else if (calendar != null)
                    {
                        calendars.Add(calendar);
                        calendar = null;
                    }
                    continue;
                }
                if (ev == null || nested > 0)
                {
                    continue;
                }
                switch (name)
                {
                    case "SUMMARY":
                        ev.Summary = Unescape(value);
                        break;
                    case "DESCRIPTION":
                        ev.Description = Unescape(value);
                        break;
                    case "LOCATION":
                        ev.Location = Unescape(value);
                        break;
                    case "CATEGORIES":
                        foreach (string category in SplitList(value))
                        {
                            ev.Categories.Add(Unescape(category));
                        }
                        break;
                    case "DTSTART":
                        bool isDate;
                        ev.Start = new iCalDateTime(ParseDate(value, parameters, out isDate));
                        ev.IsAllDay = isDate;
                        break;
                    case "DTEND":
                        ev.End = new iCalDateTime(ParseDate(value, parameters, out endIsDate));
                        break;
                }
            }
            if (calendars.Count == 0 && text.IndexOf("BEGIN:VCALENDAR", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new FormatException("iCalendar text has no VCALENDAR.");
            }
            return calendars;
        }

        /// <summary>Joins folded lines (a line break followed by a space or tab continues the line).</summary>
        private static IEnumerable<string> Unfold(string text)
        {
            var current = new StringBuilder();
            foreach (string raw in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                if (raw.Length > 0 && (raw[0] == ' ' || raw[0] == '\t'))
                {
                    current.Append(raw, 1, raw.Length - 1);
                    continue;
                }
                if (current.Length > 0)
                {
                    yield return current.ToString();
                }
                current.Clear();
                current.Append(raw);
            }
            if (current.Length > 0)
            {
                yield return current.ToString();
            }
        }

        /// <summary>Splits "NAME;PARAM=x;PARAM="y:z":value" into its parts.</summary>
        private static bool Parse(string line, out string name, out Dictionary<string, string> parameters, out string value)
        {
            name = null;
            value = null;
            parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            bool quoted = false;
            int colon = -1;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    quoted = !quoted;
                }
                else if (line[i] == ':' && !quoted)
                {
                    colon = i;
                    break;
                }
            }
            if (colon < 0)
            {
                return false;
            }
            string[] head = line.Substring(0, colon).Split(';');
            name = head[0].Trim().ToUpperInvariant();
            for (int i = 1; i < head.Length; i++)
            {
                int eq = head[i].IndexOf('=');
                if (eq > 0)
                {
                    parameters[head[i].Substring(0, eq)] = head[i].Substring(eq + 1).Trim('"');
                }
            }
            value = line.Substring(colon + 1);
            return true;
        }

        /// <summary>A DATE gives that day at 00:00; a UTC date-time is turned into local time; a TZID one is converted from that zone when it is known.</summary>
        private static DateTime ParseDate(string value, Dictionary<string, string> parameters, out bool isDate)
        {
            value = value.Trim();
            string type;
            isDate = value.Length == 8 || (parameters.TryGetValue("VALUE", out type) && type.Equals("DATE", StringComparison.OrdinalIgnoreCase));
            if (isDate)
            {
                return DateTime.ParseExact(value.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture);
            }
            bool utc = value.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
            DateTime dt = DateTime.ParseExact(value.TrimEnd('Z', 'z'), new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd'T'HHmm" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            if (utc)
            {
                return DateTime.SpecifyKind(dt, DateTimeKind.Utc).ToLocalTime();
            }
            string tzid;
            if (parameters.TryGetValue("TZID", out tzid))
            {
                try
                {
                    TimeZoneInfo zone = TimeZoneInfo.FindSystemTimeZoneById(tzid);
                    return TimeZoneInfo.ConvertTime(dt, zone, TimeZoneInfo.Local);
                }
                catch (TimeZoneNotFoundException)
                {
                }
                catch (InvalidTimeZoneException)
                {
                }
            }
            return dt;
        }

        /// <summary>Splits a comma-separated list at the commas that are not escaped.</summary>
        private static IEnumerable<string> SplitList(string value)
        {
            var part = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    part.Append(value[i]).Append(value[++i]);
                }
                else if (value[i] == ',')
                {
                    yield return part.ToString();
                    part.Clear();
                }
                else
                {
                    part.Append(value[i]);
                }
            }
            yield return part.ToString();
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char c = value[++i];
                    sb.Append(c == 'n' || c == 'N' ? "\r\n" : c.ToString());
                }
                else
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }
    }
}
