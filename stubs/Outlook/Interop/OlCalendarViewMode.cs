// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlCalendarViewMode (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The modes of a calendar view.
    /// </summary>
    public enum OlCalendarViewMode
    {
        olCalendarViewDay = 0,
        olCalendarViewWeek = 1,
        olCalendarViewMonth = 2,
        olCalendarViewMultiDay = 3,
        olCalendarView5DayWeek = 4
    }
}
