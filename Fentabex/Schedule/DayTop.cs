/*
 * Selectable header element for one day; it records the items that run across the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fentabex.Schedule
{
	public class DayTop : SelectableElement
	{
		/// <summary>
		/// Rebuilt from year, month and day, so the time of day is always midnight.
		/// </summary>
		public override DateTime Date { get { return new DateTime(Day.Date.Year, Day.Date.Month, Day.Date.Day); } }

		public Day Day
		{
			get;
			private set;
		}

		/// <summary>
		/// 日付欄と予定の重なり調整の際に位置を決定した後で設定されます。
		/// 各ページを表示する際はこの情報を利用して初期位置を設定してください。
		/// </summary>
		public List<Item> PassingItems
		{
			get;
			private set;
		}

		public DayTop(Day day)
		{
			Day = day;
			PassingItems = new List<Item>();
		}

		/// <summary>
		/// An item already in the list is skipped, so each item appears at most once.
		/// </summary>
		internal void AddPassingItem(Item item)
		{
			if (!PassingItems.Contains(item))
			{
				PassingItems.Add(item);
			}
		}
	}
}
