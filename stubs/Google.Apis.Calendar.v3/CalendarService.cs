// Stand-in for Google.Apis.Calendar.v3 and Google's calendar server (neither can be had here): the
// service, its resources and requests that Fentabex calls. It keeps the calendars and their events in
// a JSON file under the user's application-data folder (<ApplicationName>/GoogleCalendarStandIn.json)
// and does the server's work on it: ids, ETags, Updated and HtmlLink for new and patched events,
// time-range listing ordered by start and paged, ETag checks on patch, 404/410 errors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3
{
    /// <summary>The calendar service: its two resources over one store.</summary>
    public class CalendarService
    {
        /// <summary>OAuth scopes.</summary>
        public class Scope
        {
            public static readonly string Calendar = "https://www.googleapis.com/auth/calendar";
        }

        public CalendarService(BaseClientService.Initializer initializer)
        {
            // Unlike the library, which sends each request to Google's servers over HTTP, this
            // stub reads only ApplicationName from the initializer and keeps every calendar and
            // event in one JSON file under the user's application-data folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                string.IsNullOrEmpty(initializer.ApplicationName) ? "Google.Apis.Calendar.v3" : initializer.ApplicationName);
            var store = new CalendarStore(Path.Combine(folder, "GoogleCalendarStandIn.json"));
            CalendarList = new CalendarListResource(store);
            Events = new EventsResource(store);
        }

        public virtual CalendarListResource CalendarList { get; private set; }

        public virtual EventsResource Events { get; private set; }
    }

    /// <summary>A request that runs against the store when executed.</summary>
    public abstract class CalendarRequest<T>
    {
        internal CalendarRequest(CalendarStore store)
        {
            Store = store;
        }

        internal CalendarStore Store { get; private set; }

        public abstract T Execute();
    }

    /// <summary>The user's calendar list.</summary>
    public class CalendarListResource
    {
        private readonly CalendarStore store;

        internal CalendarListResource(CalendarStore store)
        {
            this.store = store;
        }

        public virtual ListRequest List()
        {
            return new ListRequest(store);
        }

        public class ListRequest : CalendarRequest<Data.CalendarList>
        {
            internal ListRequest(CalendarStore store) : base(store)
            {
            }

            public override Data.CalendarList Execute()
            {
                return Store.Read(data => new Data.CalendarList { Items = data.Calendars.ToList() });
            }
        }
    }

    /// <summary>The events of the calendars.</summary>
    public class EventsResource
    {
        private readonly CalendarStore store;

        internal EventsResource(CalendarStore store)
        {
            this.store = store;
        }

        public virtual ListRequest List(string calendarId)
        {
            return new ListRequest(store, calendarId);
        }

        public virtual GetRequest Get(string calendarId, string eventId)
        {
            return new GetRequest(store, calendarId, eventId);
        }

        public virtual InsertRequest Insert(Event body, string calendarId)
        {
            return new InsertRequest(store, body, calendarId);
        }

        public virtual PatchRequest Patch(Event body, string calendarId, string eventId)
        {
            return new PatchRequest(store, body, calendarId, eventId);
        }

        public virtual DeleteRequest Delete(string calendarId, string eventId)
        {
            return new DeleteRequest(store, calendarId, eventId);
        }

        /// <summary>Lists the events that overlap TimeMin..TimeMax, a page of MaxResults at a time.</summary>
        public class ListRequest : CalendarRequest<Events>
        {
            private readonly string calendarId;

            internal ListRequest(CalendarStore store, string calendarId) : base(store)
            {
                this.calendarId = calendarId;
            }

            public enum OrderByEnum
            {
                StartTime,
                Updated
            }

            public virtual bool? SingleEvents { get; set; }
            public virtual OrderByEnum? OrderBy { get; set; }
            public virtual DateTime? TimeMin { get; set; }
            public virtual DateTime? TimeMax { get; set; }
            public virtual int? MaxResults { get; set; }
            public virtual string PageToken { get; set; }

            public override Events Execute()
            {
                return Store.Read(data =>
                {
                    IEnumerable<Event> found = data.CalendarEvents(calendarId).Where(e => !data.IsDeleted(calendarId, e.Id)
                        && (TimeMin == null || CalendarStore.EndOf(e) > TimeMin.Value)
                        && (TimeMax == null || CalendarStore.StartOf(e) < TimeMax.Value));
                    // SingleEvents is never read, and StartTime ordering is accepted without it,
                    // unlike the service, which refuses startTime ordering unless single events
                    // are asked for; with no OrderBy this stub still sorts by start.
                    found = OrderBy == OrderByEnum.Updated ? found.OrderBy(e => e.Updated) : found.OrderBy(CalendarStore.StartOf);
                    List<Event> all = found.ToList();
                    // A page token here is the decimal count of events already returned, read back
                    // with int.Parse; the service's tokens are opaque strings, so one from the
                    // service cannot be used with this stub.
                    int skip = string.IsNullOrEmpty(PageToken) ? 0 : int.Parse(PageToken);
                    int take = MaxResults ?? 250;
                    return new Events
                    {
                        Items = all.Skip(skip).Take(take).ToList(),
                        NextPageToken = skip + take < all.Count ? (skip + take).ToString() : null,
                    };
                });
            }
        }

        public class GetRequest : CalendarRequest<Event>
        {
            private readonly string calendarId;
            private readonly string eventId;

            internal GetRequest(CalendarStore store, string calendarId, string eventId) : base(store)
            {
                this.calendarId = calendarId;
                this.eventId = eventId;
            }

            public override Event Execute()
            {
                return Store.Read(data => data.Find(calendarId, eventId));
            }
        }

        /// <summary>Adds an event; the server gives it its id, ETag, Updated and HtmlLink.</summary>
        public class InsertRequest : CalendarRequest<Event>
        {
            private readonly Event body;
            private readonly string calendarId;

            internal InsertRequest(CalendarStore store, Event body, string calendarId) : base(store)
            {
                this.body = body;
                this.calendarId = calendarId;
            }

            public override Event Execute()
            {
                return Store.Write(data =>
                {
                    data.Calendar(calendarId);
                    Event e = CalendarStore.Clone(body);
                    e.Id = Guid.NewGuid().ToString("N");
                    e.HtmlLink = "https://www.google.com/calendar/event?eid=" + e.Id;
                    CalendarStore.Stamp(e);
                    data.CalendarEvents(calendarId).Add(e);
                    return CalendarStore.Clone(e);
                });
            }
        }

        /// <summary>Changes the fields the body sets; a body ETag that is not the current one is refused.</summary>
        public class PatchRequest : CalendarRequest<Event>
        {
            private readonly Event body;
            private readonly string calendarId;
            private readonly string eventId;

            internal PatchRequest(CalendarStore store, Event body, string calendarId, string eventId) : base(store)
            {
                this.body = body;
                this.calendarId = calendarId;
                this.eventId = eventId;
            }

            public override Event Execute()
            {
                return Store.Write(data =>
                {
                    Event e = data.Find(calendarId, eventId);
                    if (body.ETag != null && body.ETag != e.ETag)
                    {
                        throw CalendarStore.Error(HttpStatusCode.PreconditionFailed, "Precondition Failed");
                    }
                    foreach (var property in typeof(Event).GetProperties())
                    {
                        object value = property.GetValue(body);
                        if (value != null && property.Name != "Id" && property.Name != "ETag" && property.Name != "Updated" && property.Name != "HtmlLink")
                        {
                            property.SetValue(e, value);
                        }
                    }
                    CalendarStore.Stamp(e);
                    return CalendarStore.Clone(e);
                });
            }
        }

        /// <summary>Deletes an event; it stays known as deleted, so a second delete answers 410.</summary>
        public class DeleteRequest : CalendarRequest<string>
        {
            private readonly string calendarId;
            private readonly string eventId;

            internal DeleteRequest(CalendarStore store, string calendarId, string eventId) : base(store)
            {
                this.calendarId = calendarId;
                this.eventId = eventId;
            }

            public override string Execute()
            {
                return Store.Write(data =>
                {
                    data.Find(calendarId, eventId);
                    data.Deleted.Add(calendarId + "/" + eventId);
                    return string.Empty;
                });
            }
        }
    }

    /// <summary>The server's data in one JSON file; each request reads it, and writes it back when it changes it.</summary>
    internal class CalendarStore
    {
        private static readonly object FileLock = new object();
        private readonly string path;

        public CalendarStore(string path)
        {
            this.path = path;
        }

        public class Content
        {
            public List<CalendarListEntry> Calendars = new List<CalendarListEntry>();
            public Dictionary<string, List<Event>> Events = new Dictionary<string, List<Event>>();
            public HashSet<string> Deleted = new HashSet<string>();

            public CalendarListEntry Calendar(string calendarId)
            {
                CalendarListEntry calendar = Calendars.FirstOrDefault(c => c.Id == calendarId);
                if (calendar == null)
                {
                    throw Error(HttpStatusCode.NotFound, "Not Found");
                }
                return calendar;
            }

            public List<Event> CalendarEvents(string calendarId)
            {
                Calendar(calendarId);
                List<Event> events;
                if (!Events.TryGetValue(calendarId, out events))
                {
                    events = new List<Event>();
                    Events[calendarId] = events;
                }
                return events;
            }

            public bool IsDeleted(string calendarId, string eventId)
            {
                return Deleted.Contains(calendarId + "/" + eventId);
            }

            public Event Find(string calendarId, string eventId)
            {
                Event e = CalendarEvents(calendarId).FirstOrDefault(x => x.Id == eventId);
                if (e == null)
                {
                    throw Error(HttpStatusCode.NotFound, "Not Found");
                }
                if (IsDeleted(calendarId, eventId))
                {
                    throw Error(HttpStatusCode.Gone, "Resource has been deleted");
                }
                return e;
            }
        }

        public T Read<T>(Func<Content, T> action)
        {
            lock (FileLock)
            {
                return action(Load());
            }
        }

        public T Write<T>(Func<Content, T> action)
        {
            lock (FileLock)
            {
                Content data = Load();
                T result = action(data);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(data, Formatting.Indented));
                return result;
            }
        }

        /// <summary>A new account holds its primary calendar.</summary>
        private Content Load()
        {
            if (File.Exists(path))
            {
                return JsonConvert.DeserializeObject<Content>(File.ReadAllText(path));
            }
            // Until the first write no file exists, so each read builds this default list afresh
            // and its ETag differs between calls, unlike the service, where it stays fixed until
            // the calendar changes.
            var data = new Content();
            // The only calendar has the literal Id "primary", and Calendar matches ids exactly; in
            // the service "primary" is a keyword for the signed-in user's calendar, whose list
            // entry carries the account's own id instead.
            data.Calendars.Add(new CalendarListEntry
            {
                Id = "primary",
                Summary = "primary",
                Kind = "calendar#calendarListEntry",
                ETag = NewETag(),
                TimeZone = TimeZoneInfo.Local.Id,
                BackgroundColor = "#9fc6e7",
                Selected = true,
            });
            return data;
        }

        public static Google.GoogleApiException Error(HttpStatusCode status, string message)
        {
            return new Google.GoogleApiException("calendar", message) { HttpStatusCode = status };
        }

        public static void Stamp(Event e)
        {
            e.ETag = NewETag();
            e.Updated = DateTime.Now;
        }

        private static string NewETag()
        {
            return "\"" + DateTime.UtcNow.Ticks + Guid.NewGuid().ToString("N").Substring(0, 8) + "\"";
        }

        public static Event Clone(Event e)
        {
            return JsonConvert.DeserializeObject<Event>(JsonConvert.SerializeObject(e));
        }

        public static DateTime StartOf(Event e)
        {
            return Time(e.Start);
        }

        public static DateTime EndOf(Event e)
        {
            return e.End == null ? StartOf(e) : Time(e.End);
        }

        private static DateTime Time(EventDateTime edt)
        {
            return edt.Date != null ? DateTime.Parse(edt.Date) : edt.DateTime.Value;
        }
    }
}
