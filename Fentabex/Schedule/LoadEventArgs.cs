/*
 * Carries the date range to load; DateStart is publicly settable, so handlers can change it.
 */
using System;

namespace Fentabex.Schedule
{
	public class LoadEventArgs : EventArgs
	{
		public DateTime DateStart
		{
			get;
			set;
		}
		public DateTime DateEnd
		{
			get;
			private set;
		}
		public LoadEventArgs(DateTime dateStart, DateTime dateEnd)
		{
			DateEnd = dateEnd;
			DateStart = dateStart;
		}
	}
}
