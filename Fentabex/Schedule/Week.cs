using System;
using System.Drawing;

namespace Fentabex.Schedule
{
    /// <summary>
    /// One row of seven days in the short (month-like) view.
    /// </summary>
    public class Week
    {
        public Week(DateTime firstDay)
        {
            FirstDay = firstDay.Date;
        }

        /// <summary>
        /// The first day of the row, which falls on the view's first day of the week.
        /// </summary>
        internal DateTime FirstDay { get; private set; }

        /// <summary>
        /// The week header cell at the left of the row, set by the renderer's layout.
        /// </summary>
        internal Rectangle HeaderBounds { get; set; }
    }
}
