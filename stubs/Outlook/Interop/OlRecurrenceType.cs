// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlRecurrenceType (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The kinds of recurrence.
    /// </summary>
    public enum OlRecurrenceType
    {
        olRecursDaily = 0,
        olRecursWeekly = 1,
        olRecursMonthly = 2,
        olRecursMonthNth = 3,
        olRecursYearly = 5,
        olRecursYearNth = 6
    }
}
