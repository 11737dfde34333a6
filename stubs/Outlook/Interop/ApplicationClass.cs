// Stand-in for Outlook's interop class Microsoft.Office.Interop.Outlook.ApplicationClass (Outlook is not
// on these machines). Instead of starting Outlook it opens the stand-in's store (StandIn/StandInStore.cs).
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The application that "new Application()" creates.
    /// </summary>
    public class ApplicationClass : Application
    {
        private readonly StandInStore store;
        private readonly StandInNameSpace session;
        private readonly StandInExplorers explorers;

        /// <summary>
        /// Opens the store, reading its file again when it changed since it was last read or written.
        /// </summary>
        public ApplicationClass()
        {
            store = StandInStore.Open();
            session = new StandInNameSpace(store);
            explorers = new StandInExplorers(store);
        }

        /// <summary>The application itself.</summary>
        public Application Application
        {
            get { return this; }
        }

        /// <summary>The MAPI namespace.</summary>
        public _NameSpace Session
        {
            get { return session; }
        }

        /// <summary>The explorer windows.</summary>
        public Explorers Explorers
        {
            get { return explorers; }
        }

        /// <summary>The explorer window last displayed, or null when none is open.</summary>
        public Explorer ActiveExplorer()
        {
            return store.ActiveExplorer;
        }

        /// <summary>Returns the MAPI namespace; other types do not exist.</summary>
        public _NameSpace GetNamespace(string type)
        {
            if (!string.Equals(type, "MAPI", StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("Unknown namespace type: " + type);
            }
            return session;
        }

        /// <summary>
        /// Creates an unsaved appointment starting at the next half hour and lasting 30 minutes, with a
        /// reminder, as Outlook does.
        /// </summary>
        public object CreateItem(OlItemType itemType)
        {
            if (itemType != OlItemType.olAppointmentItem)
            {
                throw new COMException("The stand-in makes appointments only: " + itemType);
            }
            var now = DateTime.Now;
            var start = now.Date.AddMinutes((Math.Floor(now.TimeOfDay.TotalMinutes / 30) + 1) * 30);
            return new StandInAppointment(store)
            {
                Start = start,
                End = start.AddMinutes(30),
                ReminderSet = true
            };
        }
    }
}
