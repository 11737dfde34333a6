// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the store the
// stand-in works on in place of Outlook's, kept in a file so that a sync can be tried both ways.
//
// The file is <application data>/OutlookStandIn/Outlook.xml (~/.config/OutlookStandIn/Outlook.xml under
// Mono). Each new Application reads it again when it changed since it was last read or written; saving
// or deleting an item and saving a calendar view write it. Times are local, as "2024-03-05T10:00:00";
// enum values are names or numbers. Every element may be left out except an appointment's Start:
//
// <Outlook>
//   <Categories>
//     <Category><Name>Work</Name><Color>olCategoryColorBlue</Color></Category>
//   </Categories>
//   <Calendar>
//     <Appointment>
//       <EntryID>...</EntryID>                  made (and written back) when left out
//       <Subject/> <Location/> <Body/> <Categories>Work, Private</Categories>
//       <Start>2024-03-05T10:00:00</Start> <End>2024-03-05T11:00:00</End>     End: Start when left out
//       <AllDayEvent>false</AllDayEvent> <ReminderSet>false</ReminderSet>
//       <Importance>olImportanceNormal</Importance> <Sensitivity>olNormal</Sensitivity>
//       <LastModificationTime/>                  the file's time when left out
//       <ConversationID/>                        not empty for meeting requests
//       <Recurrence>                             makes the appointment a series from the date of Start
//         <RecurrenceType>olRecursWeekly</RecurrenceType>  <Interval>1</Interval>   (yearly: months, 12)
//         <DayOfWeekMask>2</DayOfWeekMask> <DayOfMonth/> <MonthOfYear/> <Instance/>   (from Start when left out)
//         <PatternEndDate>2024-12-31T00:00:00</PatternEndDate>                       (no end when left out)
//         <Exception>
//           <OriginalDate>2024-03-12T10:00:00</OriginalDate> <Deleted>false</Deleted>
//           <Appointment>the changed occurrence: the fields that differ from the series</Appointment>
//         </Exception>
//       </Recurrence>
//     </Appointment>
//   </Calendar>
//   <DeletedItems> <Appointment>...</Appointment> </DeletedItems>
//   <View>                                       the calendar view last saved
//     <CalendarViewMode>olCalendarViewWeek</CalendarViewMode> <Date>2024-03-05T00:00:00</Date>
//     <DaysInMultiDayMode>0</DaysInMultiDayMode>
//   </View>
// </Outlook>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The stand-in's store, one per process and file: calendar, deleted items, categories and the saved
    /// calendar view.
    /// </summary>
    internal sealed class StandInStore
    {
        private const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";

        private static readonly object instanceLock = new object();
        private static StandInStore instance;

        private readonly object syncRoot = new object();
        private readonly string path;
        private DateTime readTime;
        private long readLength = -2;

        private StandInStore(string path)
        {
            this.path = path;
            Calendar = new StandInFolder(this);
            DeletedItems = new StandInFolder(this);
            Categories = new List<StandInCategory>();
        }

        /// <summary>Guards the folders' lists, the categories, the view and the file.</summary>
        internal object SyncRoot
        {
            get { return syncRoot; }
        }

        internal StandInFolder Calendar { get; private set; }

        internal StandInFolder DeletedItems { get; private set; }

        internal List<StandInCategory> Categories { get; private set; }

        internal OlCalendarViewMode ViewMode { get; private set; }

        internal DateTime ViewDate { get; private set; }

        internal int ViewDays { get; private set; }

        /// <summary>The explorer last displayed in this process.</summary>
        internal Explorer ActiveExplorer { get; set; }

        /// <summary>
        /// The store of the file under the current application-data folder, read again when the file
        /// changed.
        /// </summary>
        internal static StandInStore Open()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OutlookStandIn", "Outlook.xml");
            StandInStore store;
            lock (instanceLock)
            {
                if (instance == null || instance.path != path)
                {
                    instance = new StandInStore(path);
                }
                store = instance;
            }
            store.ReadIfChanged();
            return store;
        }

        /// <summary>A new EntryID.</summary>
        internal string NewEntryID()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        /// <summary>The stored appointment with the EntryID, in the calendar or the deleted items.</summary>
        internal StandInAppointment Find(string entryID)
        {
            lock (SyncRoot)
            {
                return Calendar.Appointments.Concat(DeletedItems.Appointments).FirstOrDefault(a => a.EntryID == entryID);
            }
        }

        /// <summary>Records the calendar view and writes the file.</summary>
        internal void SaveView(OlCalendarViewMode mode, DateTime date, int days)
        {
            lock (SyncRoot)
            {
                ViewMode = mode;
                ViewDate = date;
                ViewDays = days;
                Write();
            }
        }

        /// <summary>Writes the whole store to the file.</summary>
        internal void Write()
        {
            lock (SyncRoot)
            {
                var root = new XElement("Outlook",
                    new XElement("Categories", Categories.Select(c => new XElement("Category",
                        new XElement("Name", c.Name),
                        new XElement("Color", c.Color)))),
                    new XElement("Calendar", Calendar.Appointments.Select(WriteAppointment)),
                    new XElement("DeletedItems", DeletedItems.Appointments.Select(WriteAppointment)),
                    new XElement("View",
                        new XElement("CalendarViewMode", ViewMode),
                        new XElement("Date", ViewDate.ToString(DateFormat, CultureInfo.InvariantCulture)),
                        new XElement("DaysInMultiDayMode", ViewDays)));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
                RememberFile(new FileInfo(path));
            }
        }

        private void ReadIfChanged()
        {
            lock (SyncRoot)
            {
                var file = new FileInfo(path);
                if (file.Exists ? file.LastWriteTimeUtc == readTime && file.Length == readLength : readLength == -1)
                {
                    return;
                }
                Read(file);
            }
        }

        private void Read(FileInfo file)
        {
            Calendar.Appointments.Clear();
            DeletedItems.Appointments.Clear();
            Categories = new List<StandInCategory>();
            ViewMode = OlCalendarViewMode.olCalendarViewDay;
            ViewDate = DateTime.Today;
            ViewDays = 0;
            if (!file.Exists)
            {
                RememberFile(file);
                return;
            }

            var root = XDocument.Load(path).Root;
            var fileTime = file.LastWriteTime;
            var madeIDs = false;
            foreach (var element in Children(root, "Categories", "Category"))
            {
                Categories.Add(new StandInCategory(Text(element, "Name", ""), Value(element, "Color", OlCategoryColor.olCategoryColorNone)));
            }
            foreach (var element in Children(root, "Calendar", "Appointment"))
            {
                Calendar.Appointments.Add(ReadAppointment(element, Calendar, fileTime, ref madeIDs));
            }
            foreach (var element in Children(root, "DeletedItems", "Appointment"))
            {
                DeletedItems.Appointments.Add(ReadAppointment(element, DeletedItems, fileTime, ref madeIDs));
            }
            var view = root.Element("View");
            if (view != null)
            {
                ViewMode = Value(view, "CalendarViewMode", ViewMode);
                ViewDate = Value(view, "Date", ViewDate);
                ViewDays = Value(view, "DaysInMultiDayMode", ViewDays);
            }
            RememberFile(file);
            if (madeIDs)
            {
                Write();
            }
        }

        private void RememberFile(FileInfo file)
        {
            file.Refresh();
            readTime = file.Exists ? file.LastWriteTimeUtc : DateTime.MinValue;
            readLength = file.Exists ? file.Length : -1;
        }

        private StandInAppointment ReadAppointment(XElement element, StandInFolder folder, DateTime fileTime, ref bool madeIDs)
        {
            if (element.Element("Start") == null)
            {
                throw new InvalidDataException("An appointment in " + path + " has no Start.");
            }
            var item = new StandInAppointment(this) { Folder = folder };
            ReadFields(element, item);
            if (element.Element("End") == null)
            {
                item.End = item.Start;
            }
            var entryID = Text(element, "EntryID", "");
            if (entryID.Length == 0)
            {
                entryID = NewEntryID();
                madeIDs = true;
            }
            item.SetStored(entryID, Value(element, "LastModificationTime", fileTime));

            var recurrence = element.Element("Recurrence");
            if (recurrence != null)
            {
                item.Pattern = ReadPattern(recurrence, item);
            }
            return item;
        }

        private StandInRecurrencePattern ReadPattern(XElement element, StandInAppointment master)
        {
            var pattern = new StandInRecurrencePattern(master);
            pattern.RecurrenceType = Value(element, "RecurrenceType", pattern.RecurrenceType);
            var yearly = pattern.RecurrenceType == OlRecurrenceType.olRecursYearly || pattern.RecurrenceType == OlRecurrenceType.olRecursYearNth;
            pattern.Interval = Value(element, "Interval", yearly ? 12 : 1);
            if (yearly && pattern.Interval % 12 != 0)
            {
                throw new InvalidDataException("A yearly Interval counts months (12 is every year); " + pattern.Interval + " in " + path + " is not whole years.");
            }
            pattern.DayOfWeekMask = Value(element, "DayOfWeekMask", pattern.DayOfWeekMask);
            pattern.DayOfMonth = Value(element, "DayOfMonth", pattern.DayOfMonth);
            pattern.MonthOfYear = Value(element, "MonthOfYear", pattern.MonthOfYear);
            pattern.Instance = Value(element, "Instance", pattern.Instance);
            pattern.PatternEndDate = Value(element, "PatternEndDate", pattern.PatternEndDate);

            foreach (var exception in element.Elements("Exception"))
            {
                // The original start is the day given, at the series' time.
                var originalDate = Value(exception, "OriginalDate", DateTime.MinValue).Date + master.Start.TimeOfDay;
                var deleted = Value(exception, "Deleted", false);
                StandInAppointment changed = null;
                if (!deleted)
                {
                    // A changed occurrence starts as the series' occurrence of that day and takes the fields given.
                    changed = master.CreateOccurrence(originalDate);
                    changed.SetException();
                    var fields = exception.Element("Appointment");
                    if (fields != null)
                    {
                        ReadFields(fields, changed);
                    }
                }
                pattern.AddException(new StandInException(originalDate, deleted, changed));
            }
            return pattern;
        }

        private static void ReadFields(XElement element, StandInAppointment item)
        {
            item.Subject = Text(element, "Subject", item.Subject);
            item.Start = Value(element, "Start", item.Start);
            item.End = Value(element, "End", item.End);
            item.AllDayEvent = Value(element, "AllDayEvent", item.AllDayEvent);
            item.Location = Text(element, "Location", item.Location);
            item.Body = Text(element, "Body", item.Body);
            item.Categories = Text(element, "Categories", item.Categories);
            item.Importance = Value(element, "Importance", item.Importance);
            item.Sensitivity = Value(element, "Sensitivity", item.Sensitivity);
            item.ReminderSet = Value(element, "ReminderSet", item.ReminderSet);
            item.ConversationID = Text(element, "ConversationID", item.ConversationID);
        }

        private XElement WriteAppointment(StandInAppointment item)
        {
            var element = new XElement("Appointment", new XElement("EntryID", item.EntryID));
            WriteFields(element, item);
            element.Add(new XElement("LastModificationTime", item.LastModificationTime.ToString(DateFormat, CultureInfo.InvariantCulture)));
            var pattern = item.Pattern;
            if (pattern != null)
            {
                element.Add(new XElement("Recurrence",
                    new XElement("RecurrenceType", pattern.RecurrenceType),
                    new XElement("Interval", pattern.Interval),
                    new XElement("DayOfWeekMask", pattern.DayOfWeekMask),
                    new XElement("DayOfMonth", pattern.DayOfMonth),
                    new XElement("MonthOfYear", pattern.MonthOfYear),
                    new XElement("Instance", pattern.Instance),
                    new XElement("PatternEndDate", pattern.PatternEndDate.ToString(DateFormat, CultureInfo.InvariantCulture)),
                    pattern.ExceptionList().Select(WriteException)));
            }
            return element;
        }

        private static XElement WriteException(StandInException exception)
        {
            var element = new XElement("Exception",
                new XElement("OriginalDate", exception.OriginalDate.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XElement("Deleted", exception.Deleted));
            if (!exception.Deleted)
            {
                var fields = new XElement("Appointment");
                WriteFields(fields, (StandInAppointment)exception.AppointmentItem);
                element.Add(fields);
            }
            return element;
        }

        private static void WriteFields(XElement element, StandInAppointment item)
        {
            element.Add(
                new XElement("Subject", item.Subject),
                new XElement("Start", item.Start.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XElement("End", item.End.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XElement("AllDayEvent", item.AllDayEvent),
                new XElement("Location", item.Location),
                new XElement("Body", item.Body),
                new XElement("Categories", item.Categories),
                new XElement("Importance", item.Importance),
                new XElement("Sensitivity", item.Sensitivity),
                new XElement("ReminderSet", item.ReminderSet),
                new XElement("ConversationID", item.ConversationID));
        }

        private static IEnumerable<XElement> Children(XElement root, string list, string name)
        {
            var element = root.Element(list);
            return element == null ? Enumerable.Empty<XElement>() : element.Elements(name);
        }

        private static string Text(XElement element, string name, string otherwise)
        {
            var child = element.Element(name);
            return child == null ? otherwise : child.Value;
        }

        private static T Value<T>(XElement element, string name, T otherwise)
        {
            var child = element.Element(name);
            if (child == null || child.Value.Trim().Length == 0)
            {
                return otherwise;
            }
            var text = child.Value.Trim();
            object value;
            if (typeof(T).IsEnum)
            {
                value = Enum.Parse(typeof(T), text, true);
            }
            else if (typeof(T) == typeof(DateTime))
            {
                value = DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            else
            {
                value = Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
            return (T)value;
        }
    }
}
