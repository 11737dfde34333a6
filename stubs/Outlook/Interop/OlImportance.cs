// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlImportance (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The importance of an item.
    /// </summary>
    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }
}
