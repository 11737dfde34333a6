/*
 * Carries the Day that a day-related event refers to; the Day is fixed in the constructor.
 */
using System;

namespace Fentabex.Schedule
{
	public class DayEventArgs : EventArgs
	{
		public Day Day
		{
			get;
			private set;
		}

		public DayEventArgs(Day day)
		{
			Day = day;
		}
	}
}
