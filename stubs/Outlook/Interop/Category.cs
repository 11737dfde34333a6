// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Category (Outlook is not on
// these machines).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// A category of the master category list.
    /// </summary>
    public interface Category
    {
        /// <summary>The category's colour.</summary>
        OlCategoryColor Color { get; }

        /// <summary>The category's name, as it appears in AppointmentItem.Categories.</summary>
        string Name { get; }
    }
}
