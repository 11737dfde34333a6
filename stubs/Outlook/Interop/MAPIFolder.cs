// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.MAPIFolder (Outlook is not
// on these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// A folder of items.
    /// </summary>
    public interface MAPIFolder
    {
        /// <summary>The items of the folder; each call returns a new collection.</summary>
        Items Items { get; }
    }
}
