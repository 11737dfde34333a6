// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlItemType (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The kinds of items Application.CreateItem makes (the one the stand-in makes).
    /// </summary>
    public enum OlItemType
    {
        olAppointmentItem = 1
    }
}
