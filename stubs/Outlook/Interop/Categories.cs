// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Categories (Outlook is not on
// these machines).
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The master category list. Enumerates Category.
    /// </summary>
    public interface Categories : IEnumerable
    {
    }
}
