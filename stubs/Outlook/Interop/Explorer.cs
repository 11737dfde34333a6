// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Explorer (Outlook is not on
// these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An explorer window showing a folder.
    /// </summary>
    public interface Explorer
    {
        /// <summary>The folder the window shows.</summary>
        MAPIFolder CurrentFolder { get; set; }

        /// <summary>The view of the current folder: a CalendarView for the calendar folder.</summary>
        object CurrentView { get; }

        /// <summary>Shows the window; it becomes the active explorer.</summary>
        void Display();
    }
}
