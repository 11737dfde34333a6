/*
 * Models one cell of a month grid: its date, its screen rectangle and the special days looked up
 * for that date when the cell is built. The Is* methods judge the cell against a CalendarMonth and
 * that month's MonthView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Fentabex.Util;

namespace Fentabex.Calendar
{
    class CalendarDay
    {
        public DateTime Date { get; private set; }

        public Rectangle Bounds { get; set; }

        public List<SpecialDay> SpecialDays { get; private set; }

        public bool IsHoliday
        {
            get
            {
                if (this.SpecialDays == null)
                    return false;

                foreach (SpecialDay day in this.SpecialDays)
                    if (day.IsHoliday)
                        return true;

                return false;
            }
        }

        internal CalendarDay(DateTime date)
        {
            this.Date = date;
            this.SpecialDays = SpecialDayMaster.GetSpecialDay(date);
        }

        internal bool IsSelected(CalendarMonth month)
        {
            return this.Date >= month.MonthView.SelectionStart && this.Date <= month.MonthView.SelectionEnd;
        }

        internal bool IsGrayed(CalendarMonth month)
        {
            // A grayed cell spills over from a neighboring month, such as the 31st shown in the
            // next month's grid.
            return month.FirstDay.Month != this.Date.Month;
        }

        internal bool IsVisible(CalendarMonth month)
        {
            // A grayed cell is hidden only when its date lies strictly between ViewStart and
            // ViewEnd.
            return !this.IsGrayed(month) ||
                !(month.MonthView.ViewStart < this.Date && this.Date < month.MonthView.ViewEnd);
        }
    }
}
