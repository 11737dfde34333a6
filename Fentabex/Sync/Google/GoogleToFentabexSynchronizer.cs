/*
 * Pulls events from the selected Google calendars into the local item store in one ISyncronizer
 * run. CanSync gets the calendar service and requires at least one selected calendar. Setup
 * disables the sync menu commands and stamps the last update time. PrepareData loads the Google
 * events, the stored link rows for the sync range and the pending delayed operations.
 * CheckDifference sorts events into insert and update lists and marks unmatched link rows for
 * deletion, and Commit writes those lists. Each step reads what the previous one left in the
 * fields, so the steps only work in that order.
 */
using Google.Apis.Calendar.v3.Data;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fentabex.Sync.Google
{
    public class GoogleToFentabexSynchronizer : ISyncronizer
    {
        protected global::Google.Apis.Calendar.v3.CalendarService service;
        private CalendarListEntry currentCalendar;
        private List<Event> events;
        /// <summary>
        /// Link rows keyed by Google event ID. CheckDifference removes each matched key, so
        /// whatever remains afterwards is the delete set.
        /// </summary>
        private Dictionary<string, FentabexGoogleSync> fentabexItems;
        protected Dictionary<string, GoogleDelaySyncData> delaySyncData;

        /// <summary>
        /// Items and their GoogleEvent link records are added to the insert and update lists in
        /// pairs.
        /// </summary>
        private List<Item> insertItems = new List<Item>();
        private List<GoogleEvent> insertGevents = new List<GoogleEvent>();
        private List<Item> updateItems = new List<Item>();
        private List<GoogleEvent> updateGevents = new List<GoogleEvent>();
        private List<long> deleteItems = new List<long>();
        private List<long> deleteIterationItems = new List<long>();

        protected override string SyncType
        {
            get
            {
                return "Googleカレンダー";
            }
        }

        public override string Result
        {
            get
            {
                // The counts come from the lists as they stand, so they read zero before
                // CheckDifference runs.
                return "GoogleカレンダーからFentabexへ同期した件数\n" +
                        "　登録：" + insertItems.Count + "件\n" +
                        "　更新：" + updateItems.Count + "件\n" +
                        "　削除：" + deleteItems.Count + "件";
            }
        }

        internal GoogleToFentabexSynchronizer()
        {
        }

        public async override System.Threading.Tasks.Task<bool> CanSync()
        {
            service = await GoogleOAuth.GetCalendarService();
            // A null service means authorization already failed and showed its own dialog, so this
            // only logs.
            if (service == null)
            {
                Common.Log.Debug("Googleカレンダーへの接続に失敗しています。同期せずに終了します。");
                return false;
            }

            if (GoogleCalendarList.SelectedCalendars.Count == 0)
            {
                Common.Controls.AdvancedDialog.ShowModal(Common.Controls.AdvancedDialogType.Information,
                    "選択されているGoogleカレンダーがない状態で同期開始", "Googleカレンダーと同期しません",
                    "同期するGoogleカレンダーが選択されていません。\n" +
                    "設定画面→Google連携から、同期するGoogleカレンダーを選択してください。");
                return false;
            }

            return true;
        }

        protected override bool Setup()
        {
            // Disables both sync commands for the run; GoogleCalendarUtil reads the first of these
            // to decide whether a manual sync may start.
            CalendarForm.Instance.CalendarMenu.SetEnable(Calendar.Menu.Command.同期SEPGoogleカレンダー同期, false);
            CalendarForm.Instance.CalendarMenu.SetEnable(Calendar.Menu.Command.同期SEPすべて同期, false);

            // Stamped and saved before any data moves, so the timestamp is set even if a later
            // step fails.
            Properties.Settings.Default.GoogleLastUpdate = DateTime.Now;
            Properties.Settings.Default.Save();

            return true;
        }

        protected override void HandleException(Exception e)
        {
            Common.Log.Error("Googleカレンダーとの同期でエラーが発生しました。", e);
            // On error, the timestamp written in Setup is replaced by one a day earlier.
            Properties.Settings.Default.GoogleLastUpdate = DateTime.Now.AddDays(-1);
            Properties.Settings.Default.Save();
            Common.Log.Debug("エラーが発生したため、Googleカレンダー最終更新日時を過去に設定しました。"
                 + Properties.Settings.Default.GoogleLastUpdate.ToString("yyyy/MM/dd hh:mm:ss"));

            // Name-resolution failures, matched on the message text of the exception or its inner
            // exception, are only logged as warnings; every other error shows a critical dialog.
            if (e.Message.Contains("リモート名を解決") ||
               (e.InnerException != null && e.InnerException.Message.Contains("リモート名を解決")))
            {
                Common.Log.Warn("Googleカレンダーとの同期でエラーが発生しました。" + e.Message);
            }
            else
            {
                Common.Controls.AdvancedDialog.ShowModal(
                    Common.Controls.AdvancedDialogType.Critical,
                    "Googleカレンダー同期エラー",
                    "Googleカレンダー同期",
                        "Googleカレンダーとの同期でエラーが発生しました。",
                        e.Message);
            }
        }

        protected override void PrepareData()
        {
            events = new List<Event>();

            foreach (var calendar in GoogleCalendarList.SelectedCalendars)
            {
                Common.Log.Debug("Googleカレンダー「" + calendar.Summary + "」の予定を取得します。");
                // After the loop, currentCalendar holds the last selected calendar.
                currentCalendar = calendar;

                var evs = service.GetEvents(currentCalendar, ISyncronizer.Range);
                
                // A calendar that returns null or no events adds nothing.
                if (evs != null && evs.Count != 0)
                {
                    events.AddRange(evs);
                }
            }

            Common.Log.Debug("Fentabexに登録されている予定の一覧を取得します。");
            // Link rows are loaded for the same range as the event fetch, so a row outside that
            // range is never treated as deleted.
            fentabexItems = GoogleDB.LoadSyncData(ISyncronizer.Range);

            Common.Log.Debug("FentabexからGoogleカレンダーに遅延反映する情報を取得します。");
            delaySyncData = GoogleDelaySyncDB.LoadDelaySyncData();
        }

        protected override void CheckDifference()
        {
            Common.Log.Debug("FentabexとGoogleカレンダーの差分をチェックします。");

            // 二度と同期しないアイテムを取得
            var dontReSyncItems = GoogleDB.GetGoogleIds();

            foreach (var gevent in events)
            {
                // Assumes every event carries an updated time.
                DateTime googleUpdated = gevent.Updated.Value;

                if (fentabexItems.ContainsKey(gevent.Id))
                {
                    FentabexGoogleSync fentabexItem = fentabexItems[gevent.Id];

                    // The ten-second margin ignores Google changes only slightly newer than the
                    // stored time. With a stored time of 12:00:00, a Google time of 12:00:08 is
                    // skipped and 12:00:11 is examined.
                    if (fentabexItem.Updated.AddSeconds(10) < googleUpdated)
                    {
                        Item item = gevent.ToFentabexItem(fentabexItem.Id);
                        Item orgItem = ItemDBUtil.Load(fentabexItem.Id);

                        // A newer Google event is queued only if its converted item differs in
                        // full from the stored item, so unchanged items are not rewritten.
                        if (item != null && orgItem != null && item.IsEqualFull(orgItem) == false)
                        {
                            Common.Log.Debug(gevent.Summary + "は更新されています。"
                                 + "保存日:" + fentabexItem.Updated + ",最終更新日:" + googleUpdated);

                            // Keeps the calendar from the stored link row, not from the event.
                            GoogleEvent newGEvent = new GoogleEvent(null, gevent, fentabexItem.Calendar)
                            {
                                FentabexItemId = fentabexItem.Id,
                                Updated=googleUpdated,
                            };
                            updateGevents.Add(newGEvent);

                            // Copies the stored Outlook ID so the update keeps it.
                            item.OutlookId = orgItem.OutlookId;
                            updateItems.Add(item);
                        }
                    }
                    else
                    {
                        Common.Log.Trace(gevent.Summary + "はすでに登録されており、更新されていません。");
                    }

                    // Removing the matched key keeps this event out of the deletion pass below.
                    fentabexItems.Remove(gevent.Id);
                }
                else if (dontReSyncItems.Contains(gevent.Id))
                {
                    // もう同期しない予定の場合
                    Common.Log.Debug("GoogleId[" + gevent.Id + "]は二度と同期しない予定です。");
                }
                else
                {
                    // An event with a pending delayed delete is skipped instead of being imported
                    // again.
                    if (delaySyncData.ContainsKey(gevent.Id))
                    {
                        var delaySync = delaySyncData[gevent.Id];
                        if (delaySync.Operation == DelaySyncType.Delete)
                        {
                            Common.Log.Debug("Googleカレンダーから削除する予定です。");
                            continue;
                        }
                    }

                    // Passes -1 as the local ID for a new item; a null result means the event is
                    // not imported.
                    Item item = gevent.ToFentabexItem(-1);

                    if (item != null)
                    {
                        GoogleEvent newGoogleEvent = new GoogleEvent(null, gevent, gevent.Transparency)
                        {
                            Updated = googleUpdated
                        };

                        insertItems.Add(item);
                        insertGevents.Add(newGoogleEvent);
                    }
                }
            }

            // 残ったfentabexItemsは削除
            foreach (FentabexGoogleSync fentabexItem in fentabexItems.Values)
            {
                deleteItems.Add(fentabexItem.Id);
                // Rows whose IterationId is not -1 also queue that ID for iteration deletion.
                if (fentabexItem.IterationId != -1)
                {
                    deleteIterationItems.Add(fentabexItem.IterationId);
                }
            }

            Common.Log.Debug("FentabexとOutlookの差分をチェックしました。");
            Common.Log.Debug("  Google→Fentabex 登録:{0} 更新:{1} 削除:{2}",
                insertItems.Count, updateItems.Count, deleteItems.Count);
        }

        protected override void Commit()
        {
            Common.Log.Debug("差分を反映します。");

            // Removes conflicting items and link rows first, so the inserts that follow do not
            // duplicate them.
            PrepareInsertItems();
            // New link rows are written before their items, while updates write the items first.
            GoogleDB.Add(insertGevents);
            ItemDBUtil.Add(insertItems, Caller.GoogleSync);
            ItemDBUtil.UpdateForGoogleSync(updateItems);
            GoogleDB.Update(updateGevents);
            ItemDBUtil.DeleteForGoogleSync(deleteItems, Caller.GoogleSync);
            ItemDBUtil.DeleteIterationForGoogleSync(deleteIterationItems);
        }

        private void PrepareInsertItems()
        {
            // 登録する予定と同じ時刻、件名の予定があったら消す
            foreach (Item item in insertItems)
            {
                // Doubles single quotes so the title fits inside the quoted SQL literal; a null
                // title is matched as empty.
                string escapedTitle = (item.Title ?? string.Empty).Replace("'", "''");
                Item orgItem = ItemDBUtil.LoadItem(string.Format(
                   "select * from item where start='{0}' and end='{1}' and title='{2}'",
                   DBAccess.ToSQLDateTime(item.StartDate), DBAccess.ToSQLDateTime(item.EndDate),
                   escapedTitle));

                if (orgItem != null)
                {
                    Common.Log.Debug("同じ時刻、件名の予定があったので削除します。"
                        + "開始時刻：" + orgItem.StartDate + ",件名:" + orgItem.Title);
                    ItemDBUtil.DeleteForGoogleSync(orgItem);
                }
            }

            // 同じGoogleIdのデータがあったら削除
            foreach (var gevent in insertGevents)
            {
                // Any existing link row with this Google ID is deleted, so the add in Commit
                // leaves only one.
                GoogleEvent orgGEvent = GoogleDB.GetGoogleEvent(gevent.GoogleId);
                if (orgGEvent != null)
                {
                    Common.Log.Debug("同じGoogleIdのデータがあったので削除します。"
                        + "GoogleId:" + orgGEvent.GoogleId);
                    GoogleDB.Delete(orgGEvent);
                }
            }
        }
    }
}
