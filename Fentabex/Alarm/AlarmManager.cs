/*
 * Keeps pending alarms in a priority queue ordered by alarm time and fires them from a background
 * loop. Initialize starts two timers that raise CalledEvery10Seconds and CalledEveryDay, and
 * queues AlarmNotifyThread. That thread loads stored alarms, waits for the main form, then
 * repeatedly takes every alarm due within the next 30 seconds and runs its Notify on the thread
 * pool. Push wakes that loop through autoEvent when the queue is empty. Every push and pop also
 * updates itemDic, a per-item count of queued alarms behind HasAlarm, and syncRoot guards the
 * queue and that count together.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using Common;
using Common.Util;

using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;



namespace Fentabex.Alarm
{
	/**
	 * アラームを管理するクラス。
	 * 
	 * アラーム時間順に並んでいる AlarmTask を一件ずつ監視します。
	 */
	public static class AlarmManager
	{
		public static readonly string DefaultTime = "15分前";

		/// <summary>
		/// The same 15 minutes as DefaultTime, as a number; keep the two in step.
		/// </summary>
		public static readonly int DefaultTimeAsInt = 15;

		/// <summary>
		/// Must be one of the names returned by GetAlarmTypes and accepted by Create.
		/// </summary>
		public static readonly string DefaultType = "ダイアログ";

		/// <summary>
		/// Top is treated as the next alarm due; Pops(DateTime) and Remove(DateTime) stop at the
		/// first later alarm, so they rely on this order.
		/// </summary>
		private static PriorityQueue<AlarmTaskBase> queue = new PriorityQueue<AlarmTaskBase>();

		//アイテムID、アラーム数
		private static Dictionary<long, int> itemDic = new Dictionary<long, int>();

		// queue と itemDic を保護するロック
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Both timers are held in static fields so they stay referenced after Initialize returns.
		/// </summary>
		private static Timer timer1;

		private static Timer timer2;

		//タイマーを待機している為に停止するイベント。
		private static AutoResetEvent autoEvent = new AutoResetEvent(false);
		/// <summary>
		/// Both events start with an empty handler, so the timer callbacks can raise them without a
		/// null check even when nothing has subscribed.
		/// </summary>
		public static event EventHandler CalledEvery10Seconds = ((a, b) => { });
		public static event EventHandler CalledEveryDay = ((a, b) => { });

		public static AlarmTaskBase Top
		{
			// The lock covers only this read; the alarm returned may be popped by another thread
			// before the caller uses it, which is why the loop takes alarms again through Pops.
			get { lock (syncRoot) { return queue.Top; } }
		}

		public static int Count
		{
			get { lock (syncRoot) { return queue.Count; } }
		}

		/// <summary>
		/// The spelling here must match the case labels in Create; each call returns a new list, so
		/// callers may change it.
		/// </summary>
		public static List<string> GetAlarmTypes()
		{
			return new List<string>(new string[] { "ダイアログ", "フルスクリーン", "ポップアップ", "メール", "ホームページ表示", "コマンド実行" });
		}

		/// <summary>
		/// Maps the display name to a subclass and then fills in the common fields; Item stays
		/// unset until SetItemFromDB runs or a caller assigns it.
		/// </summary>
		public static AlarmTaskBase Create(string type, long id, DateTime alarmTime, long itemId)
		{
			AlarmTaskBase result = null;
			switch (type)
			{
				case "ダイアログ":
					result = new DialogAlarm();
					break;

				case "フルスクリーン":
					result = new FullScreenAlarm();
					break;

				case "ポップアップ":
					result = new PopupAlarm();
					break;

				case "メール":
					result = new MailAlarm();
					break;

				case "ホームページ表示":
					result = new DisplayHomepageArarm();
					break;

				case "コマンド実行":
					result = new CommandArarm();
					break;

				default:
					Log.Error("不明なアラーム型です。type=" + type);
					break;
			}
			result.Type = type;
			result.ID = id;
			result.AlarmTime = alarmTime;
			result.ItemId = itemId;
			return result;
		}

		/**
		 * アラームを初期化します。
		 * 
		 * 定期実行用のタイマーを開始し、
		 * 別スレッドでアラームチェックを行うAlarmNotifyThreadを起動します。
		 */
		public static void Initialize()
		{
			// The first tick comes after 5 seconds and then every 10 seconds; the daily timer
			// first fires after 10 seconds and then every 24 hours. Both callbacks run on
			// thread-pool threads.
			timer1 = new Timer(CalledEvery10SecondsMain, null, 5 * 1000, 10 * 1000);

			timer2 = new Timer(CalledEveryDayMain, null, 10 * 1000, 24 * 60 * 60 * 1000);

			ThreadPool.QueueUserWorkItem(AlarmNotifyThread);
		}

		private static void CalledEvery10SecondsMain(object o)
		{
			CalledEvery10Seconds(null, null);
			if (CalendarForm.Instance != null && CalendarForm.Instance.MonthView != null)
			{
				// OnFormMoved is called here from the timer's thread-pool thread.
				CalendarForm.Instance.MonthView.OnFormMoved();
			}
		}

		private static void CalledEveryDayMain(object o)
		{
			CalledEveryDay(null, null);
		}

		/// <summary>
		/// The loop has no exit path. Stored alarms are pushed first, but nothing fires until the
		/// main form reports Loaded.
		/// </summary>
		private static void AlarmNotifyThread(object o)
		{
			ThreadUtil.MarkThread("AlarmNotifyThread");

			List<AlarmTaskBase> list = AlarmDB.Load(100);
			if (list.Count != 0)
			{
				foreach (AlarmTaskBase alarm in list)
				{
					Push(alarm);
				}
			}

			// Polls every 100 ms, so no Notify can start before MainDummyForm exists and is
			// loaded.
			while (MainDummyForm.Instance == null || !MainDummyForm.Instance.Loaded)
			{
				System.Threading.Thread.Sleep(100);
			}


			while (true)
			{
				DateTime next = DateTime.Now.AddSeconds(30);
				AlarmTaskBase top = Top;
				if (top == null)
				{
					// キューが空ならば Push で AutoEvent がセットされるまで待機します。
					autoEvent.WaitOne();
				}
				else
				{
					// 30秒以内にアラーム時刻がとどくならば処理を実行。
					if (top.AlarmTime < next)
					{
						// Takes every alarm at or before now plus 30 s, not just the top, so
						// alarms due together fire in one pass. Example: at 10:00:00, alarms at
						// 10:00:10 and 10:00:25 both fire; one at 10:00:40 waits for a later pass.
						List<AlarmTaskBase> l = Pops(next);
						foreach (AlarmTaskBase task in l)
						{
							// Item is reloaded from the DB on every firing, so Notify shows
							// current data.
							task.SetItemFromDB();
							if (task.Item == null)
							{
								// 存在しないスケジュールのアラームはスルー
								RemoveFromDB(task);
								continue;
							}

							// アラーム時刻について、ここまで最大30秒のマイナス。
							// 今 は30秒のプラスの猶予を与えて処理します
							ThreadPool.QueueUserWorkItem(task.Notify);
						}
					}
					// A Push during this sleep is seen only on the next pass, so a newly due alarm
					// can wait up to 10 seconds.
					Thread.Sleep(10 * 1000);
				}
			}
		}

		/**
		 * アイテムをDBに更新
		 */
		public static void UpdateDB(AlarmTaskBase alarm)
		{
			AlarmDB.Update(alarm);
		}

		/**
		 * アイテムをDBから削除
		 */
		public static void RemoveFromDB(AlarmTaskBase alarm)
		{
			// Only the store changes here; the queue and itemDic are left as they are.
			AlarmDB.Delete(alarm);
		}

		/**
		 * Alarm を AlarmThread に処理してもらうための操作。
		 * 
		 * 処理を追加し、AutoEventを動作させます。
		 * AutoEvent中の時はAlarmThreadは動作しないため、 PushされるまでAlarmThreadは停止してますが、この処理でAlarmThreadを開始させます。
		 */
		public static void Push(AlarmTaskBase alarmTask)
		{
			lock (syncRoot)
			{
				// The queue and the count change under one lock, so HasAlarm never sees one
				// without the other.
				queue.Push(alarmTask);
				AddItem(alarmTask.ItemId);
			}
			// If the loop is not waiting, the AutoResetEvent stays signaled, and the next WaitOne
			// on an empty queue returns at once for one extra pass.
			autoEvent.Set(); // イベントをセットすると待ち状態を抜ける。
		}

		/**
		 * キューの先頭のアラームを取り出します。
		 */
		public static AlarmTaskBase Pop()
		{
			lock (syncRoot)
			{
				// An empty queue gives null rather than an exception.
				if (queue.Count == 0)
				{
					return null;
				}

				AlarmTaskBase result = queue.Pop();
				RemoveItem(result.ItemId);
				return result;
			}
		}

		public static List<AlarmTaskBase> Pops()
		{
			// Takes the top alarm plus every following one with exactly the same AlarmTime.
			// Example: from 9:00, 9:00 and 9:05 it returns both 9:00 alarms and leaves 9:05. An
			// empty queue gives an empty list.
			List<AlarmTaskBase> taskList = new List<AlarmTaskBase>();

			lock (syncRoot)
			{
				if (queue.Count == 0)
				{
					return taskList;
				}
				AlarmTaskBase first = queue.Pop();

				taskList.Add(first);
				RemoveItem(first.ItemId);

				while (queue.Count != 0 && queue.Top.AlarmTime == first.AlarmTime)
				{
					AlarmTaskBase task = queue.Pop();
					RemoveItem(task.ItemId);
					taskList.Add(task);
				}
			}

			return taskList;
		}

		/**
		 * 指定された日時以下のタスクを取り出します。
		 */
		public static List<AlarmTaskBase> Pops(DateTime dt)
		{
			List<AlarmTaskBase> taskList = new List<AlarmTaskBase>();

			lock (syncRoot)
			{
				// The bound is inclusive: an alarm at exactly dt is taken.
				while (queue.Count != 0 && queue.Top.AlarmTime <= dt)
				{
					AlarmTaskBase task = queue.Pop();
					RemoveItem(task.ItemId);
					taskList.Add(task);
				}
			}

			return taskList;
		}

		/**
		 * キューからアラーム項目を削除
		 */
		public static void Remove(AlarmTaskBase target)
		{
			lock (syncRoot)
			{
				// Rebuilds the queue without every alarm whose ID equals target's, lowering the
				// item count once for each alarm dropped.
				PriorityQueue<AlarmTaskBase> queue2 = new PriorityQueue<AlarmTaskBase>();

				while (queue.Count != 0)
				{
					AlarmTaskBase task = queue.Pop();
					if (task.ID != target.ID)
					{
						queue2.Push(task);
					}
					else
					{
						RemoveItem(task.ItemId);
					}
				}

				AlarmManager.queue = queue2;
			}
		}

		/**
		 * キューからアラーム項目を削除
		 */
		public static void Remove(long itemId)
		{
			lock (syncRoot)
			{
				PriorityQueue<AlarmTaskBase> queue2 = new PriorityQueue<AlarmTaskBase>();

				while (queue.Count != 0)
				{
					AlarmTaskBase task = queue.Pop();
					if (task.ItemId != itemId)
					{
						queue2.Push(task);
					}
				}

				// The count entry is removed outright rather than lowered per alarm, so
				// HasAlarm(itemId) is false afterwards.
				itemDic.Remove(itemId);
				AlarmManager.queue = queue2;
			}
		}

		/**
		 * キューから指定時刻以前のアラーム項目を削除
		 */
		public static void Remove(DateTime dt)
		{
			lock (syncRoot)
			{
				// Discards due alarms without notifying them; each one still lowers its item's
				// count.
				while (queue.Count != 0 && queue.Top.AlarmTime <= dt)
				{
					RemoveItem(queue.Pop().ItemId);
				}
			}
		}

		/**
		 * 予定がアラームを持っているかを取得
		 * 予定を表示する際に使用
		 */
		public static bool HasAlarm(long itemId)
		{
			lock (syncRoot)
			{
				return itemDic.ContainsKey(itemId);
			}
		}

		private static void AddItem(long itemId)
		{
			// Example: two alarms pushed for item 7 leave itemDic[7] at 2.
			if (!itemDic.ContainsKey(itemId))
			{
				itemDic[itemId] = 0;
			}
			itemDic[itemId]++;
		}

		private static void RemoveItem(long itemId)
		{
			// Counts that reach zero are removed, so HasAlarm needs only ContainsKey; an unknown
			// item is just logged as a warning. Example: itemDic[7] = 1 becomes no entry.
			if (!itemDic.ContainsKey(itemId))
			{
				Log.Warn("予定に紐づくアラームはありません。");
			}
			else
			{
				itemDic[itemId]--;
				if (itemDic[itemId] == 0)
				{
					itemDic.Remove(itemId);
				}
			}
		}

		/**
		 *  設定から飛ぶサンプルディスプレイ用アラームスレッドを起動して表示する
		 */
		public static void DisplaySample(string type)
		{
			// Fires one alarm straight on the thread pool without queuing or storing it, with ID
			// and item ID of -1. The alarm time and the item start are both yesterday at 16:00, so
			// MinuteBefore is 0, ToAlarmTimeString shows 16:00 and GetTitle takes the
			// already-started branch.
			long id = -1;
			DateTime dt = DateTime.Now;
			dt = dt.Date;
			dt = dt.AddDays(-1);
			AlarmTaskBase alarm = AlarmManager.Create(type, id, dt.AddHours(16), -1);
			alarm.Item = GetSampleItem();
			ThreadPool.QueueUserWorkItem(alarm.Notify);

		}

		private static Item GetSampleItem()
		{

			Item item = new Item();
			
				DateTime now = DateTime.Now;
				now = now.Date;
				now = now.AddDays(-1);
				item.StartDate = now.AddHours(16);
			
			DateTime dt = item.StartDate;
			// The sample runs from yesterday 16:00 to 19:00.
			item.EndDate = dt.AddHours(3);
			item.Title = "予定のサンプル";
			item.CategoryID = 0;
			item.ID = -1;
			item.Memo = "メモのサンプル";
			item.Location = "場所のサンプル";

			return item;
		}
	}
}
