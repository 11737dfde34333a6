// Stand-in for Outlook's interop delegate Microsoft.Office.Interop.Outlook.ItemsEvents_ItemChangeEventHandler
// (Outlook is not on these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Handles Items.ItemChange; Item is the changed item.
    /// </summary>
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
}
