// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlDefaultFolders (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The default folders of a namespace (the two the stand-in keeps).
    /// </summary>
    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderCalendar = 9
    }
}
