// Stand-in for Outlook's interop delegate Microsoft.Office.Interop.Outlook.ItemsEvents_ItemAddEventHandler
// (Outlook is not on these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Handles Items.ItemAdd; Item is the added item.
    /// </summary>
    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
}
