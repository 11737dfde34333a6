// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.AppointmentItem (Outlook is
// not on these machines).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An appointment: a single one, a recurring series, or one occurrence of a series.
    /// </summary>
    public interface AppointmentItem
    {
        /// <summary>The item's ID; null until first saved. Occurrences carry the series' ID.</summary>
        string EntryID { get; }

        /// <summary>The title.</summary>
        string Subject { get; set; }

        /// <summary>The start.</summary>
        DateTime Start { get; set; }

        /// <summary>The end.</summary>
        DateTime End { get; set; }

        /// <summary>Whether the appointment lasts whole days.</summary>
        bool AllDayEvent { get; set; }

        /// <summary>The place.</summary>
        string Location { get; set; }

        /// <summary>The notes.</summary>
        string Body { get; set; }

        /// <summary>The category names, separated by commas.</summary>
        string Categories { get; set; }

        /// <summary>The importance.</summary>
        OlImportance Importance { get; set; }

        /// <summary>The sensitivity.</summary>
        OlSensitivity Sensitivity { get; set; }

        /// <summary>Whether a reminder is set.</summary>
        bool ReminderSet { get; set; }

        /// <summary>When the item was last saved.</summary>
        DateTime LastModificationTime { get; }

        /// <summary>The conversation a meeting request belongs to; empty for plain appointments.</summary>
        string ConversationID { get; }

        /// <summary>Whether the item is a recurring series or one of its occurrences.</summary>
        bool IsRecurring { get; }

        /// <summary>Not recurring, series, occurrence, or changed occurrence (exception).</summary>
        OlRecurrenceState RecurrenceState { get; }

        /// <summary>
        /// The recurrence pattern of the series; on a single appointment it makes one (weekly on the
        /// start's weekday), which turns the appointment into a series.
        /// </summary>
        RecurrencePattern GetRecurrencePattern();

        /// <summary>
        /// Stores the item: a new one gets an EntryID and is added to the calendar, an occurrence
        /// becomes an exception of its series.
        /// </summary>
        void Save();

        /// <summary>
        /// Moves the item to the deleted items (from there it is removed for good); an occurrence
        /// becomes a deleted exception of its series.
        /// </summary>
        void Delete();
    }
}
