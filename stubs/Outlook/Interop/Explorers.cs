// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Explorers (Outlook is not on
// these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The explorer windows of the application.
    /// </summary>
    public interface Explorers
    {
        /// <summary>Creates an explorer window for a folder; it is shown by Display.</summary>
        Explorer Add(object folder, OlFolderDisplayMode displayMode);
    }
}
