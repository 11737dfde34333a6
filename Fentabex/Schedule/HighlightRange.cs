/*
 * Holds one highlighted time span on a weekday and stores the whole weekly table as JSON in
 * RoamingFolder. The table is a dictionary keyed by DayOfWeek, with each key mapping to a list of
 * spans. Changing a span through its properties triggers a highlight redraw on
 * ScheduleView.Instance. The constructor writes the fields directly, so creating spans, as Load
 * does, causes no redraw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Util;

namespace Fentabex.Schedule
{
	[Serializable]
	public class HighlightRange
	{
		private DayOfWeek dayOfWeek;
		private TimeSpan startTime;
		private TimeSpan endTime;

		public DayOfWeek DayOfWeek
		{
			get { return dayOfWeek; }
			// Each setter redraws the highlights through ScheduleView.Instance, so set these only
			// once the view exists.
			set
			{
				dayOfWeek = value;
				Update();
			}
		}

		public TimeSpan StartTime
		{
			get { return startTime; }
			set
			{
				startTime = value;
				Update();
			}
		}

		public TimeSpan EndTime
		{
			get { return endTime; }
			set
			{
				endTime = value;
				Update();
			}
		}

		private const string filename = "OperationTime.json";

		public HighlightRange() { }

		public HighlightRange(DayOfWeek day, TimeSpan startTime, TimeSpan endTime)
			: this()
		{
			this.dayOfWeek = day;
			this.startTime = startTime;
			this.endTime = endTime;
		}

		private void Update()
		{
			ScheduleView.Instance.UpdateHighlights();
		}

		public static void Save(Dictionary<DayOfWeek, List<HighlightRange>> val)
		{
			JsonUtil.Serialize(Path.Combine(Program.RoamingFolder, filename), val, "稼働時間");
		}

		public static Dictionary<DayOfWeek, List<HighlightRange>> Load()
		{
			Dictionary<DayOfWeek, List<HighlightRange>> val = JsonUtil.Desialize<Dictionary<DayOfWeek, List<HighlightRange>>>(Path.Combine(Program.RoamingFolder, filename), "稼働時間");
			// A null result from deserializing yields the defaults: Monday to Friday each get one
			// span from 8:00 to 17:00, and Sunday and Saturday get empty lists. These defaults are
			// saved at once, so the file exists on the next load.
			if (val == null)
			{
				TimeSpan start = new TimeSpan(8, 0, 0);
				TimeSpan end = new TimeSpan(17, 0, 0);
				val = new Dictionary<DayOfWeek, List<HighlightRange>>();
				val.Add(DayOfWeek.Sunday, new List<HighlightRange>());
				val.Add(DayOfWeek.Monday, new List<HighlightRange>() { new HighlightRange(DayOfWeek.Monday, start, end) });
				val.Add(DayOfWeek.Tuesday, new List<HighlightRange>() { new HighlightRange(DayOfWeek.Tuesday, start, end) });
				val.Add(DayOfWeek.Wednesday, new List<HighlightRange>() { new HighlightRange(DayOfWeek.Wednesday, start, end) });
				val.Add(DayOfWeek.Thursday, new List<HighlightRange>() { new HighlightRange(DayOfWeek.Thursday, start, end) });
				val.Add(DayOfWeek.Friday, new List<HighlightRange>() { new HighlightRange(DayOfWeek.Friday, start, end) });
				val.Add(DayOfWeek.Saturday, new List<HighlightRange>());
				Save(val);
			}
			return val;
		}
	}
}
