/*
 * Base for each alarm kind. It holds the alarm time and the schedule item the alarm belongs to,
 * orders alarms by time for AlarmManager's queue, and builds from Item the texts that subclasses
 * show. Subclasses supply only Notify, which AlarmManager runs on a thread-pool thread after
 * SetItemFromDB has filled Item.
 */
using System;
using System.IO;

using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Util;
using Common.Util;

namespace Fentabex.Alarm
{
	/**
	 * AlarmThread で処理する処理の基底クラスです。
	 *  
	 * Comparable を継承しており、アラーム時刻の順序でキューにたまっていきます。
	 * アラームの時刻になるとAlarmThreadによって処理される仕組みです。
	 */
	public abstract class AlarmTaskBase : IComparable<AlarmTaskBase>
	{
		public string Type { get; set; }

		public long ID { get; set; }

		public long ItemId { get; set; }

		public Item Item { get; set; }

		public int MinuteBefore
		{
			// Whole minutes from AlarmTime to the item's start, truncated; Item must be set.
			// Example: an alarm at 8:45 for a 9:00 start gives 15.
			get { return (int)(Item.StartDate.Subtract(AlarmTime).TotalMinutes); }
		}

		public DateTime AlarmTime { get; set; }

		public abstract void Notify(object o);

		/// <summary>
		/// The order is reversed: an earlier AlarmTime compares as greater.
		/// </summary>
		public int CompareTo(AlarmTaskBase other)
		{
			if (this.AlarmTime < other.AlarmTime)
			{
				return 1;
			}
			else if (this.AlarmTime == other.AlarmTime)
			{
				return 0;
			}
			return -1;
		}

		/**
		 * DBから予定情報を更新します。
		 */
		public void SetItemFromDB()
		{
			Item item = ItemDBUtil.Load(ItemId);
			this.Item = item;
		}

		/**
		 * アラーム時刻のテキストを作成します。
		 */
		public string ToAlarmTimeString()
		{
			string alarmTimeString = null;
			if (AlarmTime < Item.StartDate)
			{
				// Buckets use integer division: 90 minutes gives 1時間前, 1500 gives 1日前 and 20160
				// gives 2週間前. An alarm at or after the start shows HH:mm instead.
				if (MinuteBefore < 60)
				{
					alarmTimeString = MinuteBefore + "分前";
				}
				else if (MinuteBefore < 24 * 60)
				{
					alarmTimeString = (MinuteBefore / 60) + "時間前";
				}
				else if (MinuteBefore < 24 * 60 * 7)
				{
					alarmTimeString = (MinuteBefore / 60 / 24) + "日前";
				}
				else
				{
					alarmTimeString = (MinuteBefore / 60 / 24 / 7) + "週間前";
				}
			}
			else
			{
				alarmTimeString = DateUtil.ToDigit2(AlarmTime.Hour) + ":" + DateUtil.ToDigit2(AlarmTime.Minute);
			}

			return alarmTimeString;
		}

		public override string ToString()
		{
			return Type + " アラーム時刻=" + AlarmTime + "," + MinuteBefore + "分前,予定ID=" + ItemId;
		}

		protected string GetTitle()
		{
			string title = null;
			if (Item.StartDate < DateTime.Now)
			{
				title = Item.Title + " の時間です。";
			}
			else
			{
				// Truncated minutes plus one, so 4.5 minutes left shows 5分前.
				int min = (int)Item.StartDate.Subtract(DateTime.Now).TotalMinutes;
				title = (min + 1) + "分前 " + Item.Title;
			}
			return title;
		}

		protected string GetBody(string filename)
		{
			string body = null;
			try
			{
				using (var sr = new StreamReader(filename))
				{
					body = sr.ReadToEnd();
					body = body.Replace("%title%", Item.Title);
					body = body.Replace("%start%", Item.StartDate.ToString());
					body = body.Replace("%end%", Item.EndDate.ToString());
					body = body.Replace("%category%", CategoryMaster.GetCategory(Item.CategoryID).Name);
					body = body.Replace("%memo%", Item.Memo);
					body = body.Replace("%location%", Item.Location);
				}
			}
			catch
			{
				// Any failure while reading or filling the template, including a missing file,
				// falls back to this fixed text.
				body = "Fentabexからのお知らせ\n\n" +
					"件名：" + Item.Title + "\n" +
					"メモ：" + Item.Memo + "\n" +
					"場所：" + Item.Location + "\n" +
					"開始：" + Item.StartDate.ToString() + "\n" +
					"終了：" + Item.EndDate.ToString();
			}
			return body;
		}
	}
}
