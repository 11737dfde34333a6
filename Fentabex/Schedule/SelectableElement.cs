using System;
using System.Drawing;

namespace Fentabex.Schedule
{
    /// <summary>
    /// Anything in the schedule view that can be hit, selected and ordered by date: items, days,
    /// the all-day cells of days and time units.
    /// </summary>
    public abstract class SelectableElement
    {
        /// <summary>
        /// Position in the view's client coordinates, set by the renderer's layout.
        /// </summary>
        public virtual Rectangle Bounds { get; set; }

        /// <summary>
        /// The date and time the element stands for.
        /// </summary>
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Whether the element belongs to the current selection; the renderer paints it so.
        /// </summary>
        public virtual bool Selected { get; set; }

        /// <summary>
        /// Orders elements by Date. A null element sorts before any other.
        /// </summary>
        public virtual int CompareTo(SelectableElement other)
        {
            if (other == null)
            {
                return 1;
            }

            return Date.CompareTo(other.Date);
        }
    }
}
