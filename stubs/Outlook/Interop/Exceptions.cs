// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Exceptions (Outlook is not on
// these machines).
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The exceptions of a recurrence pattern. Enumerates Exception.
    /// </summary>
    public interface Exceptions : IEnumerable
    {
    }
}
