/*
 * Mirrors appointment changes made in Outlook into the app's local item store as they happen. Each
 * of the three event entry points hands the Outlook item to the thread pool, and the worker looks
 * up stored rows by the item's EntryID and then adds, updates or deletes them. When it cannot map
 * a change directly, it falls back to a full Outlook sync. A one-second table keyed by EntryID,
 * shared under lockObj, drops a second event that arrives right after one already handled. The
 * static SuppressRealTimeSyncID set lets other code mark an EntryID so that the next event for it
 * is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;
using Common;
using Common.Util;
using Fentabex.Alarm;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Sync;
using Fentabex.Forms;
using System.Threading;

namespace OutlookSync
{
    //============================================================
    // Outlookで行われた変更は、CalNotesにリアルタイムに反映する。
    //============================================================
    public partial class OutlookRealTimeSyncronizer : ISyncronizer
    {
        /// <summary>
        /// These Outlook COM references are kept for the object's lifetime; CheckOutlookSession
        /// probes outlook to notice when the session has died.
        /// </summary>
        private Outlook.Application outlook;
        private Outlook._NameSpace ns;
        private Outlook.MAPIFolder folder;
        private Outlook.Items items;
        private Outlook.MAPIFolder delFolder;
        private Outlook.Items delItems;
        /// <summary>
        /// A second event for the same EntryID that arrives less than this one second after the
        /// first is skipped.
        /// </summary>
        private readonly TimeSpan span = new TimeSpan(0, 0, 1);
        /// <summary>
        /// Maps an EntryID to the time its event was last handled; entries older than span are
        /// pruned on every access.
        /// </summary>
        private Dictionary<string, DateTime> addDic = new Dictionary<string, DateTime>();
        private object lockObj = new object();

        /// <summary>
        /// Each entry is consumed by the first add or change event that finds it, so it suppresses
        /// only one event.
        /// </summary>
        public static Set<string> SuppressRealTimeSyncID = new Set<string>();

        public OutlookRealTimeSyncronizer()
        {
            Initialize();

            // A crashed Outlook raises no event, so liveness is polled from this timer handler
            // instead.
            AlarmManager.CalledEvery10Seconds += new EventHandler(CheckOutlookSession);
        }

        /// <summary>
        /// OLアプリが落ちた際には、イベントで拾えないので、定期的にアプリが生きているかを確認し
        /// 落ちていた場合には再度、同期設定を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOutlookSession(object sender, EventArgs e)
        {
            // Any exception is taken as a dead session, including a NullReferenceException if
            // outlook was never set, and in every such case Initialize runs again.
            try
            {
                // アプリ・プロパティが取得できなかった場合は落ちている。
                var app = this.outlook.Application;
            }
            catch
            {
                Log.Debug("Outlookのリアルタイム設定が無効になったので、再設定します。");
                Initialize();
            }
        }

        /// <summary>
        /// Outlookで予定が登録された場合は、CalNotesにも予定を登録していく。
        /// </summary>
        /// <param name="o"></param>
        private void Items_ItemAdd(object o)
        {
            // Queuing returns control to Outlook's event thread at once; the actual work and all
            // its failures happen on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Items_ItemAddMain), o);
        }

        private void Items_ItemAddMain(object o)
        {
            Outlook.AppointmentItem ai = o as Outlook.AppointmentItem;

            if (ai == null)
            {
                return;
            }

            try
            {
                // Reading EntryID can throw if the COM item is no longer valid; the catch below
                // then drops the event silently.
                if (SuppressRealTimeSyncID.Contains(ai.EntryID))
                {
                    Log.Debug("Fentabexで登録したばかりの予定なので無視します。EntryID=" + ai.EntryID);
                    SuppressRealTimeSyncID.Remove(ai.EntryID);
                    return;
                }
            }
            catch
            {
                return;
            }

            Log.Debug("Outlookで予定が登録されました。EntryID=" + ai.EntryID);

            // 登録→直後の更新イベント化ときは、更新イベントを無視する。
            if (CheckSkipUpdate(ai))
            {
                return;
            }

            // Recording the time here makes a change event for the same item within one second a
            // no-op in CheckSkipUpdate.
            SaveIdAndTime(ai);

            // 会議出席依頼が登録された場合は、簡単のためにフル同期に依存する。
            if (!String.IsNullOrEmpty(ai.ConversationID))
            {
                Log.Debug("会議出席依頼が登録されたのでフル同期します。");
                // Returns before the lookup, so this path does not call ForceRepaintAll itself.
                SyncManager.SyncOutlook(new ThreadArgs() { SuppressMessage = true });
                return;
            }

            try
            {
                // EscapeSql doubles quotes so the EntryID stays inside the quoted SQL literal.
                List<Item> itemList = ItemDBUtil.LoadItems(String.Format("select * from item where (outlookId = '{0}')", EscapeSql(ai.EntryID)));

                // An existing row means the item is already known, so it is overwritten rather
                // than added twice.
                if (itemList.Count == 0)
                {
                    Log.Debug("Fentabexに予定を登録します。");
                    if (!ai.IsRecurring)
                    {
                        ItemDBUtil.Add(OutlookSyncUtil.ToOutlookItem(ai).ToItem(), Caller.OutlookSync);
                    }
                    else // 繰り返し予定
                    {
                        AddRecurrenceItem(ai);
                    }
                }
                else
                {
                    Log.Debug("Fentabexの予定を更新します。ID=" + itemList[0].ID);
                    Item item = OutlookSyncUtil.ToOutlookItem(ai).ToItem();
                    // Outlookから引き継ぐことができないGoogleIDだけは、登録済みの予定から持ってくる。
                    item.GoogleId = itemList[0].GoogleId;
                    // Reusing the stored ID makes Update target the existing row instead of
                    // creating a new one.
                    item.ID = itemList[0].ID;
                    ItemDBUtil.Update(item, Caller.OutlookSync);
                }

                CalendarForm.ForceRepaintAll();
            }
            catch (Exception ex)
            {
                Log.Error("Outlookで登録された予定をFentabexへ反映できません。", ex);
            }
        }

        /// <summary>
        /// 繰り返し予定の定義分と個別編集分を本Appに登録する。
        /// </summary>
        /// <param name="parentItem"></param>
        private static void AddRecurrenceItem(Outlook.AppointmentItem parentItem)
        {
            // Walks the series date by date from its start and stores each plain occurrence inside
            // the display range, then stores each edited occurrence separately.
            Outlook.RecurrencePattern rpat = parentItem.GetRecurrencePattern();

            DateTime definedTime = parentItem.Start;
            // A do-while runs the body at least once, even when the series start is already past
            // the range end.
            do
            {
                try
                {
                    // 表示が始まる前の繰り返し予定は無視する。
                    if (definedTime >= ISyncronizer.Range.Start)
                    {
                        // The occurrence is addressed by the stepped date plus the pattern's own
                        // start time, e.g. a stepped date with a StartTime of 09:30 asks for that
                        // day at 09:30.
                        Outlook.AppointmentItem occurrenceItem = rpat.GetOccurrence(definedTime.Date.Add(rpat.StartTime.TimeOfDay));

                        // 繰り返し予定を個別編集している場合は、個別編集側の予定を登録したいのでこの予定はスキップする。
                        if (occurrenceItem.RecurrenceState == Microsoft.Office.Interop.Outlook.OlRecurrenceState.olApptException)
                        {
                            // This continue still runs the finally block, so definedTime always
                            // advances and the loop cannot stall on one date.
                            continue;
                        }

                        ItemDBUtil.Add(OutlookSyncUtil.ToOutlookItemAsOccurrence(occurrenceItem).ToItem(), Caller.OutlookSync);
                    }
                }
                catch
                {
                    // A failing date, such as one where GetOccurrence finds no occurrence, is
                    // skipped, and stepping continues.
                    continue;
                }
                finally
                {
                    // The step size comes from IncrementDate using the pattern; the loop stops a
                    // day past either the range end or the pattern end, whichever comes first.
                    definedTime = OutlookSyncUtil.IncrementDate(definedTime, rpat);
                }
            }
            while (definedTime <= ISyncronizer.Range.End.AddDays(1) && definedTime <= rpat.PatternEndDate.AddDays(1));

            // 個別編集分。削除予定の場合は、新たにできあがっていないのでスキップする。
            foreach (Outlook.Exception e in rpat.Exceptions)
            {
                // Edited occurrences are added without checking them against the display range,
                // and a failure on one does not stop the rest.
                try
                {
                    if (e.Deleted)
                    {
                        Log.Debug("      {0}の予定は削除されています。", e.OriginalDate.ToString("yyyy/MM/dd"));
                    }
                    else
                    {
                        ItemDBUtil.Add(OutlookSyncUtil.ToOutlookItemAsOccurrence(e.AppointmentItem).ToItem(), Caller.OutlookSync);
                    }
                }
                catch
                {
                }
            }

            // COM オブジェクトを解放する。
            // (only COM objects: a managed stand-in for Outlook makes ReleaseComObject throw)
            if (rpat != null && System.Runtime.InteropServices.Marshal.IsComObject(rpat))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rpat);
            }
        }

        /// <summary>
        /// Outlookで予定が変更された場合は、CalNotesの予定を更新する。
        /// </summary>
        /// <param name="o"></param>
        private void Items_ItemChange(object o)
        {
            // Same hand-off as Items_ItemAdd, so Outlook's event thread is not blocked.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Items_ItemChangeMain), o);
        }

        private void Items_ItemChangeMain(object o)
        {
            Outlook.AppointmentItem ai = o as Outlook.AppointmentItem;

            if (ai == null)
            {
                return;
            }

            // Fentabexで更新したばかりの予定は無視する。
            try
            {
                if (SuppressRealTimeSyncID.Contains(ai.EntryID))
                {
                    Log.Debug("Fentabexで更新したばかりの予定なので無視します。EntryID=" + ai.EntryID);
                    SuppressRealTimeSyncID.Remove(ai.EntryID);
                    return;
                }
            }
            catch
            {
                return;
            }

            Log.Debug("Outlookで予定が更新されました。EntryID=" + ai.EntryID);

            // 登録→直後の更新イベント化ときは、更新イベントを無視する。
            if (CheckSkipUpdate(ai))
            {
                return;
            }

            SaveIdAndTime(ai);
            try
            {
                List<Item> itemList = ItemDBUtil.LoadItems(String.Format("select * from item where (outlookId = '{0}')", EscapeSql(ai.EntryID)));

                // Unlike the add path, a change to an unknown item is not inserted here; the full
                // sync is left to reconcile it.
                if (itemList.Count == 0)
                {
                    Log.Debug("Outlookで更新された予定がFentabexに登録されていないため、フル同期します。");
                    SyncManager.SyncOutlook(new ThreadArgs() { SuppressMessage = true });
                    return;
                }
                else
                {
                    Log.Debug("Fentabexの予定を更新します。ID=" + itemList[0].ID);
                    Item item = OutlookSyncUtil.ToOutlookItem(ai).ToItem();
                    // Outlookから引き継ぐことができないGoogleIDだけは、登録済みの予定から持ってくる。
                    item.GoogleId = itemList[0].GoogleId;
                    item.ID = itemList[0].ID;
                    ItemDBUtil.Update(item, Caller.OutlookSync);
                }

                CalendarForm.ForceRepaintAll();
            }
            catch (Exception ex)
            {
                Log.Error("Outlookで更新された予定をFentabexへ反映できません。", ex);
            }
        }

        /// <summary>
        /// 削除フォルダに登録された予定を、Fentabexでは消去する。
        /// </summary>
        /// <param name="o"></param>
        private void DelFolder_ItemAdd(object o)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(DelFolder_ItemAddMain), o);
        }

        /// <summary>
        /// Runs when an appointment lands in the deleted-items folder and removes every matching
        /// stored row.
        /// </summary>
        private void DelFolder_ItemAddMain(object o)
        {
            Outlook.AppointmentItem ai = o as Outlook.AppointmentItem;

            if (ai == null)
            {
                return;
            }

            try
            {
                List<Item> itemList = null;

                // A single appointment must match exactly; for a series the LIKE prefix match
                // selects every row whose outlookId begins with the series EntryID.
                if (!ai.IsRecurring)
                {
                    itemList = ItemDBUtil.LoadItems(String.Format("select * from item where (outlookId = '{0}')", EscapeSql(ai.EntryID)));
                }
                else // 繰り返し予定
                {
                    // 繰り返し予定に対応するため比較方法を変更する。
                    itemList = ItemDBUtil.LoadItems(String.Format("select * from item where (outlookId like '{0}%')", EscapeSql(ai.EntryID)));
                }

                Log.Debug("Outlookで予定が削除されました。ItemId=" + ai.EntryID);

                if (itemList.Count == 0)
                {
                    Log.Debug("Fentabexに登録されていない予定なので無視します。");
                    return;
                }

                foreach (Item item in itemList)
                {
                    Log.Debug("Fentabexの予定を削除します。ItemId=" + item.ID);
                    ItemDBUtil.Delete(item, Caller.OutlookSync);
                }
            }
            catch (Exception ex)
            {
                // If lookup or deletion throws, a full sync runs instead.
                Log.Error("Outlookで削除された予定をFentabexへ反映できないためフル同期します。", ex);
                SyncManager.SyncOutlook(new ThreadArgs() { SuppressMessage = true });
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void SaveIdAndTime(Outlook.AppointmentItem ai)
        {
            lock (lockObj)
            {
                // Pruning first keeps addDic from growing with IDs whose window has already
                // closed.
                CleanUpAddDic();
                this.addDic[ai.EntryID] = DateTime.Now;
            }
        }

        /// <summary>
        /// 登録が非同期のため、登録→直後の変更が来る場合があるので、その対策
        /// </summary>
        /// <param name="ai"></param>
        /// <returns></returns>
        private bool CheckSkipUpdate(Outlook.AppointmentItem ai)
        {
            // Shared by both add and change workers, so a duplicate add within the window is
            // skipped as well as a change.
            lock (lockObj)
            {
                CleanUpAddDic();

                if (this.addDic.ContainsKey(ai.EntryID))
                {
                    DateTime time = this.addDic[ai.EntryID];

                    // At exactly one second elapsed the entry survives CleanUpAddDic, which
                    // removes only when elapsed is greater than span, but this test needs less
                    // than span, so the event is not skipped.
                    if ((DateTime.Now.Subtract(time) < this.span))
                    {
                        Log.Debug("登録・更新イベントが連続して呼び出されたので、更新イベントを無視します。");
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 不要なエントリを削除する。
        /// </summary>
        private void CleanUpAddDic()
        {
            // Monitor locks are re-entrant, so taking lockObj again from SaveIdAndTime or
            // CheckSkipUpdate does not deadlock.
            lock (lockObj)
            {
                // Keys are collected first because removing from a Dictionary while enumerating it
                // throws InvalidOperationException.
                List<string> removeTarget = new List<string>();

                foreach (string id in this.addDic.Keys)
                {
                    if (DateTime.Now.Subtract(this.addDic[id]) > this.span)
                    {
                        removeTarget.Add(id);
                    }
                }

                foreach (string id in removeTarget)
                {
                    this.addDic.Remove(id);
                }
            }
        }

        /// <summary>
        /// The batch sync steps are empty here because this synchronizer works only through the
        /// Outlook event handlers.
        /// </summary>
        protected override void CheckDifference()
        {
        }

        protected override void Commit()
        {
        }

        protected override void PrepareData()
        {
        }

        /// <summary>
        /// Name string this synchronizer reports as its sync type.
        /// </summary>
        protected override string SyncType { get { return "Outlookリアルタイム同期"; } }
    }
}
