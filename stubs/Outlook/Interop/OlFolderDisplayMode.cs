// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlFolderDisplayMode (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// How an explorer shows its folder.
    /// </summary>
    public enum OlFolderDisplayMode
    {
        olFolderDisplayNormal = 0
    }
}
