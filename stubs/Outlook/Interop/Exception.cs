// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Exception (Outlook is not on
// these machines).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An occurrence of a series that was changed or deleted.
    /// </summary>
    public interface Exception
    {
        /// <summary>The start the occurrence had before it was changed.</summary>
        DateTime OriginalDate { get; }

        /// <summary>Whether the occurrence was deleted.</summary>
        bool Deleted { get; }

        /// <summary>The changed occurrence; throws for a deleted one.</summary>
        AppointmentItem AppointmentItem { get; }
    }
}
