// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): a category of
// the master category list.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// A category: name and colour.
    /// </summary>
    internal sealed class StandInCategory : Category
    {
        internal StandInCategory(string name, OlCategoryColor color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; private set; }

        public OlCategoryColor Color { get; private set; }
    }
}
