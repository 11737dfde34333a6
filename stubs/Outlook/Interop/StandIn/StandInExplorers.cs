// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the explorer
// windows, which the stand-in does not draw.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Makes explorers.
    /// </summary>
    internal sealed class StandInExplorers : Explorers
    {
        private readonly StandInStore store;

        internal StandInExplorers(StandInStore store)
        {
            this.store = store;
        }

        /// <summary>A new explorer on the folder; Display makes it the active one.</summary>
        public Explorer Add(object folder, OlFolderDisplayMode displayMode)
        {
            return new StandInExplorer(store) { CurrentFolder = folder as MAPIFolder };
        }
    }
}
