// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook._NameSpace (Outlook is not
// on these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The MAPI namespace: default folders, items by EntryID and the master category list.
    /// </summary>
    public interface _NameSpace
    {
        /// <summary>The master category list.</summary>
        Categories Categories { get; }

        /// <summary>Returns the default folder of the given kind.</summary>
        MAPIFolder GetDefaultFolder(OlDefaultFolders folderType);

        /// <summary>Returns the item with the given EntryID; throws when there is none.</summary>
        object GetItemFromID(string entryIDItem, object entryIDStore = null);
    }
}
