// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the Items
// collection of a folder, whole or restricted by a filter, with its events.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The items of a folder that meet all the conditions (all items when there are none), taken
    /// afresh on each enumeration.
    /// </summary>
    internal sealed class StandInItems : Items
    {
        private readonly StandInFolder folder;
        private readonly List<JetCondition> conditions;
        private readonly object eventLock = new object();
        private ItemsEvents_ItemAddEventHandler itemAdd;
        private ItemsEvents_ItemChangeEventHandler itemChange;

        internal StandInItems(StandInFolder folder, List<JetCondition> conditions)
        {
            this.folder = folder;
            this.conditions = conditions;
        }

        public bool IncludeRecurrences { get; set; }

        /// <summary>
        /// The items that also meet the filter. Parse errors are thrown here, as Outlook does.
        /// </summary>
        public Items Restrict(string filter)
        {
            var all = new List<JetCondition>(conditions);
            all.AddRange(JetCondition.ParseFilter(filter));
            return new StandInItems(folder, all) { IncludeRecurrences = IncludeRecurrences };
        }

        /// <summary>
        /// Enumerates the matching appointments. When IncludeRecurrences is set and there is a filter,
        /// a series gives its occurrences and changed occurrences instead of itself.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            var result = new List<AppointmentItem>();
            var until = JetCondition.LatestStart(conditions);
            foreach (var item in folder.Snapshot())
            {
                if (IncludeRecurrences && conditions.Count > 0 && item.Pattern != null)
                {
                    result.AddRange(item.Pattern.Occurrences(until).Where(Matches));
                }
                else if (Matches(item))
                {
                    result.Add(item);
                }
            }
            return result.GetEnumerator();
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd
        {
            add
            {
                lock (eventLock)
                {
                    itemAdd += value;
                }
                folder.Listen(this);
            }
            remove
            {
                lock (eventLock)
                {
                    itemAdd -= value;
                }
            }
        }

        public event ItemsEvents_ItemChangeEventHandler ItemChange
        {
            add
            {
                lock (eventLock)
                {
                    itemChange += value;
                }
                folder.Listen(this);
            }
            remove
            {
                lock (eventLock)
                {
                    itemChange -= value;
                }
            }
        }

        internal void RaiseItemAdd(StandInAppointment item)
        {
            var handler = itemAdd;
            if (handler != null && Matches(item))
            {
                handler(item);
            }
        }

        internal void RaiseItemChange(StandInAppointment item)
        {
            var handler = itemChange;
            if (handler != null && Matches(item))
            {
                handler(item);
            }
        }

        private bool Matches(AppointmentItem item)
        {
            return conditions.All(c => c.Matches(item));
        }
    }
}
