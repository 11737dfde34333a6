// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlRecurrenceState (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Whether an appointment is single, a series, an occurrence or a changed occurrence.
    /// </summary>
    public enum OlRecurrenceState
    {
        olApptNotRecurring = 0,
        olApptMaster = 1,
        olApptOccurrence = 2,
        olApptException = 3
    }
}
