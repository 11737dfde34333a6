// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): an explorer
// window, kept as the folder it shows.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An explorer: its folder, and the calendar view when that folder is the calendar.
    /// </summary>
    internal sealed class StandInExplorer : Explorer
    {
        private readonly StandInStore store;

        internal StandInExplorer(StandInStore store)
        {
            this.store = store;
        }

        public MAPIFolder CurrentFolder { get; set; }

        /// <summary>
        /// A calendar view holding the last saved view settings when the folder is the calendar;
        /// null for other folders.
        /// </summary>
        public object CurrentView
        {
            get { return CurrentFolder == store.Calendar ? new StandInCalendarView(store) : null; }
        }

        public void Display()
        {
            store.ActiveExplorer = this;
        }
    }
}
