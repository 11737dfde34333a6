// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Items (Outlook is not on
// these machines).
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The items of a folder, or the part of them that a filter selects. Enumerates AppointmentItem.
    /// </summary>
    public interface Items : IEnumerable
    {
        /// <summary>
        /// When true, Restrict selects the single occurrences of recurring appointments instead of the
        /// series.
        /// </summary>
        bool IncludeRecurrences { get; set; }

        /// <summary>
        /// Returns the items that match a filter such as "[Start] &gt;= '24/03/05 0:00 AM' AND [End] &lt;= '24/04/05 0:00 AM'".
        /// </summary>
        Items Restrict(string filter);

        /// <summary>Raised when an item is added to the folder.</summary>
        event ItemsEvents_ItemAddEventHandler ItemAdd;

        /// <summary>Raised when an item of the folder is saved with changes.</summary>
        event ItemsEvents_ItemChangeEventHandler ItemChange;
    }
}
