using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookSync
{
    public partial class OutlookRealTimeSyncronizer
    {
        /// <summary>
        /// Connects to Outlook: takes the calendar and the deleted-items folder with their Items and
        /// hooks the handlers that follow additions and changes in the calendar and deletions (items
        /// arriving in the deleted items). Called again when Outlook was closed.
        /// </summary>
        private void Initialize()
        {
            outlook = new Outlook.Application();
            ns = outlook.GetNamespace("MAPI");

            // The Items collections are kept in fields: Outlook raises their events only while they
            // are referenced.
            folder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
            items = folder.Items;
            items.ItemAdd += new Outlook.ItemsEvents_ItemAddEventHandler(Items_ItemAdd);
            items.ItemChange += new Outlook.ItemsEvents_ItemChangeEventHandler(Items_ItemChange);

            delFolder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDeletedItems);
            delItems = delFolder.Items;
            delItems.ItemAdd += new Outlook.ItemsEvents_ItemAddEventHandler(DelFolder_ItemAdd);
        }
    }
}
