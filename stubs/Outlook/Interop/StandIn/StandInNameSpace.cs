// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the MAPI
// namespace over the stand-in's store.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The namespace: the calendar and deleted-items folders, items by EntryID, the categories.
    /// </summary>
    internal sealed class StandInNameSpace : _NameSpace
    {
        private readonly StandInStore store;

        internal StandInNameSpace(StandInStore store)
        {
            this.store = store;
        }

        /// <summary>The master category list as it is now.</summary>
        public Categories Categories
        {
            get
            {
                lock (store.SyncRoot)
                {
                    return new StandInList(store.Categories.ToArray());
                }
            }
        }

        /// <summary>Returns the calendar or the deleted-items folder.</summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            switch (folderType)
            {
                case OlDefaultFolders.olFolderCalendar:
                    return store.Calendar;
                case OlDefaultFolders.olFolderDeletedItems:
                    return store.DeletedItems;
                default:
                    throw new COMException("The stand-in has no such folder: " + folderType);
            }
        }

        /// <summary>
        /// Returns the appointment (in the calendar or the deleted items) with the given EntryID.
        /// </summary>
        public object GetItemFromID(string entryIDItem, object entryIDStore = null)
        {
            var item = store.Find(entryIDItem);
            if (item == null)
            {
                throw new COMException("No item has the EntryID " + entryIDItem);
            }
            return item;
        }
    }
}
