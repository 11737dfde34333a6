// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): an
// appointment of the stand-in's store, or an occurrence of one of its series.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An appointment. A stored one (single or series) lives in a folder; an occurrence belongs to its
    /// series (Master) and is made on demand, or kept as an exception once changed.
    /// </summary>
    internal sealed class StandInAppointment : AppointmentItem
    {
        private readonly StandInStore store;
        private string entryID;
        private DateTime lastModificationTime;
        private OlRecurrenceState occurrenceState;

        internal StandInAppointment(StandInStore store)
        {
            this.store = store;
            Subject = "";
            Location = "";
            Body = "";
            Categories = "";
            ConversationID = "";
            Importance = OlImportance.olImportanceNormal;
            Sensitivity = OlSensitivity.olNormal;
        }

        /// <summary>The folder of a stored appointment; null before the first Save and after final deletion.</summary>
        internal StandInFolder Folder { get; set; }

        /// <summary>The pattern of a series; null for single appointments and occurrences.</summary>
        internal StandInRecurrencePattern Pattern { get; set; }

        /// <summary>The series of an occurrence; null otherwise.</summary>
        internal StandInAppointment Master { get; private set; }

        /// <summary>The start an occurrence has by its series' pattern.</summary>
        internal DateTime OriginalDate { get; private set; }

        public string EntryID
        {
            get { return Master != null ? Master.EntryID : entryID; }
        }

        public string Subject { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public bool AllDayEvent { get; set; }

        public string Location { get; set; }

        public string Body { get; set; }

        public string Categories { get; set; }

        public OlImportance Importance { get; set; }

        public OlSensitivity Sensitivity { get; set; }

        public bool ReminderSet { get; set; }

        /// <summary>When the item, or for an occurrence its series, was last saved.</summary>
        public DateTime LastModificationTime
        {
            get { return Master != null ? Master.LastModificationTime : lastModificationTime; }
        }

        public string ConversationID { get; internal set; }

        public bool IsRecurring
        {
            get { return Master != null || Pattern != null; }
        }

        public OlRecurrenceState RecurrenceState
        {
            get
            {
                if (Master != null)
                {
                    return occurrenceState;
                }
                return Pattern != null ? OlRecurrenceState.olApptMaster : OlRecurrenceState.olApptNotRecurring;
            }
        }

        public RecurrencePattern GetRecurrencePattern()
        {
            if (Master != null)
            {
                return Master.GetRecurrencePattern();
            }
            if (Pattern == null)
            {
                Pattern = new StandInRecurrencePattern(this);
            }
            return Pattern;
        }

        public void Save()
        {
            if (Master != null)
            {
                lock (store.SyncRoot)
                {
                    Master.Pattern.PutException(this, false);
                    occurrenceState = OlRecurrenceState.olApptException;
                    Master.lastModificationTime = DateTime.Now;
                    store.Write();
                }
                RaiseChange(Master);
                return;
            }

            bool added;
            lock (store.SyncRoot)
            {
                lastModificationTime = DateTime.Now;
                added = Folder == null;
                if (added)
                {
                    entryID = store.NewEntryID();
                    Folder = store.Calendar;
                }
                Folder.Put(this);
                store.Write();
            }
            if (added)
            {
                Folder.RaiseItemAdd(this);
            }
            else
            {
                RaiseChange(this);
            }
        }

        public void Delete()
        {
            if (Master != null)
            {
                lock (store.SyncRoot)
                {
                    Master.Pattern.PutException(this, true);
                    Master.lastModificationTime = DateTime.Now;
                    store.Write();
                }
                RaiseChange(Master);
                return;
            }

            StandInFolder movedTo = null;
            lock (store.SyncRoot)
            {
                if (Folder == null)
                {
                    return;
                }
                Folder.Remove(this);
                if (Folder == store.Calendar)
                {
                    movedTo = store.DeletedItems;
                    movedTo.Put(this);
                }
                Folder = movedTo;
                store.Write();
            }
            if (movedTo != null)
            {
                movedTo.RaiseItemAdd(this);
            }
        }

        /// <summary>
        /// The occurrence of this series on the day: the series' fields, started at the series' time.
        /// </summary>
        internal StandInAppointment CreateOccurrence(DateTime day)
        {
            var occurrence = new StandInAppointment(store)
            {
                Master = this,
                OriginalDate = day.Date + Start.TimeOfDay,
                occurrenceState = OlRecurrenceState.olApptOccurrence,
                Subject = Subject,
                AllDayEvent = AllDayEvent,
                Location = Location,
                Body = Body,
                Categories = Categories,
                Importance = Importance,
                Sensitivity = Sensitivity,
                ReminderSet = ReminderSet,
                ConversationID = ConversationID
            };
            occurrence.Start = occurrence.OriginalDate;
            occurrence.End = occurrence.Start + (End - Start);
            return occurrence;
        }

        /// <summary>Marks an occurrence as changed (an exception of its series), for the store's reading.</summary>
        internal void SetException()
        {
            occurrenceState = OlRecurrenceState.olApptException;
        }

        /// <summary>Sets what the store reads from its file.</summary>
        internal void SetStored(string entryID, DateTime lastModificationTime)
        {
            this.entryID = entryID;
            this.lastModificationTime = lastModificationTime;
        }

        private static void RaiseChange(StandInAppointment stored)
        {
            var folder = stored.Folder;
            if (folder != null)
            {
                folder.RaiseItemChange(stored);
            }
        }
    }
}
