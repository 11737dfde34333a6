// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlSensitivity (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The sensitivity of an item.
    /// </summary>
    public enum OlSensitivity
    {
        olNormal = 0,
        olPersonal = 1,
        olPrivate = 2,
        olConfidential = 3
    }
}
