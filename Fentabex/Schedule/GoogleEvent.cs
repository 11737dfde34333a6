using System;
using Fentabex.Store;
using Google.Apis.Calendar.v3.Data;

namespace Fentabex.Schedule
{
	/// <summary>
	/// Links a Fentabex item to its Google Calendar event.
	/// </summary>
	public class GoogleEvent
	{
		private string calendar;

		/// <summary>
		/// GoogleカレンダーのイベントIDです。
		/// http://www.google.com/calendar/feeds/default/allcalendars/full/1234/abc/etag/5678
		/// </summary>
		public string GoogleId { get; set; }

		/// <summary>
		/// Fentabexイベントの一意なIDです。
		/// </summary>
		public long FentabexItemId { get; set; }

		public string ETag
		{
			get;
			set;
		}

		/// <summary>
		/// 編集URLです。
		/// http://www.google.com/calendar/event?eid=xxxxx
		/// </summary>
		public string HtmlLink
		{
			get;
			set;
		}

		/// <summary>
		/// 最終更新日時です。
		/// </summary>
		public DateTime Updated
		{
			get;
			set;
		}

		/// <summary>
		/// GoogleのカレンダーのIDです。
		/// abc@group.calendar.google.com
		/// 指定されていない場合はプライマリカレンダーと解釈します。
		/// </summary>
		public string Calendar
		{
			// Null or empty reads as "primary", the Google alias for the user's main calendar. The
			// setter keeps the raw value.
			get
			{
				if (string.IsNullOrEmpty(calendar))
				{
					return "primary";
				}
				return calendar;
			}
			set
			{
				calendar = value;
			}
		}

		public GoogleEvent() { }

		public GoogleEvent(string googleId, string calendar)
		{
			GoogleId = googleId;
			Calendar = calendar;
		}

		/// <summary>
		/// A null item gives FentabexItemId -1. ev.Updated must have a value, or .Value throws.
		/// </summary>
		public GoogleEvent(Item item, Event ev, string calendar)
		{
			if (item == null)
			{
				FentabexItemId = -1;
			}
			else
			{
				FentabexItemId = item.ID;
			}
			GoogleId = ev.Id;
			ETag = ev.ETag;
			HtmlLink = ev.HtmlLink;
			Updated = ev.Updated.Value;
			Calendar = calendar;
		}
	}

}
