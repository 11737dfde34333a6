// Stand-in for Outlook's interop interface Microsoft.Office.Interop.Outlook.Application (Outlook is
// not on these machines). As in the interop assembly, "new Application()" creates an ApplicationClass.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The Outlook application: namespaces, new items and explorer windows.
    /// </summary>
    [ComImport]
    [Guid("FDD9A333-8640-4981-A95A-6D8C91C9365F")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        /// <summary>The application itself; reading it tells that Outlook is still running.</summary>
        Application Application { get; }

        /// <summary>The MAPI namespace of the session.</summary>
        _NameSpace Session { get; }

        /// <summary>The explorer windows.</summary>
        Explorers Explorers { get; }

        /// <summary>The explorer window last displayed, or null when none is open.</summary>
        Explorer ActiveExplorer();

        /// <summary>Returns the namespace of the given type; only "MAPI" exists.</summary>
        _NameSpace GetNamespace(string type);

        /// <summary>Creates a new, unsaved item of the given type.</summary>
        object CreateItem(OlItemType itemType);
    }
}
