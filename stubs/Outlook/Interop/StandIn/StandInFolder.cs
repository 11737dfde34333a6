// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the calendar
// and the deleted-items folder of the stand-in's store.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// A folder: its appointments (single ones and series) and the Items collections listening to it.
    /// </summary>
    internal sealed class StandInFolder : MAPIFolder
    {
        private readonly List<StandInItems> listeners = new List<StandInItems>();

        internal StandInFolder(StandInStore store)
        {
            Store = store;
            Appointments = new List<StandInAppointment>();
        }

        internal StandInStore Store { get; private set; }

        /// <summary>The stored appointments; changed under Store.SyncRoot.</summary>
        internal List<StandInAppointment> Appointments { get; private set; }

        /// <summary>A new collection of all the folder's items.</summary>
        public Items Items
        {
            get { return new StandInItems(this, new List<JetCondition>()); }
        }

        /// <summary>The appointments as they are now.</summary>
        internal List<StandInAppointment> Snapshot()
        {
            lock (Store.SyncRoot)
            {
                return new List<StandInAppointment>(Appointments);
            }
        }

        /// <summary>Puts the appointment in place of the one with its EntryID, or adds it.</summary>
        internal void Put(StandInAppointment item)
        {
            var index = Appointments.FindIndex(a => a.EntryID == item.EntryID);
            if (index < 0)
            {
                Appointments.Add(item);
            }
            else
            {
                Appointments[index] = item;
            }
        }

        /// <summary>Removes the appointment with the item's EntryID.</summary>
        internal void Remove(StandInAppointment item)
        {
            Appointments.RemoveAll(a => a.EntryID == item.EntryID);
        }

        /// <summary>Lets the Items collection receive the folder's ItemAdd and ItemChange.</summary>
        internal void Listen(StandInItems items)
        {
            lock (listeners)
            {
                if (!listeners.Contains(items))
                {
                    listeners.Add(items);
                }
            }
        }

        internal void RaiseItemAdd(StandInAppointment item)
        {
            foreach (var items in Listeners())
            {
                items.RaiseItemAdd(item);
            }
        }

        internal void RaiseItemChange(StandInAppointment item)
        {
            foreach (var items in Listeners())
            {
                items.RaiseItemChange(item);
            }
        }

        private StandInItems[] Listeners()
        {
            lock (listeners)
            {
                return listeners.ToArray();
            }
        }
    }
}
