// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the
// Categories and Exceptions collections.
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// A fixed list of categories or of recurrence exceptions, taken when it was asked for.
    /// </summary>
    internal sealed class StandInList : Categories, Exceptions
    {
        private readonly IEnumerable elements;

        internal StandInList(IEnumerable elements)
        {
            this.elements = elements;
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }
}
