/*
 * Routes all reads and writes of schedule items through one shared ItemDB instance held in a
 * static field. Most add, update and delete methods also notify SyncManager with the given Caller,
 * while UpdateOutlookIdForOutlookSync, the Google update methods and DeleteForGoogleSync(Item)
 * write to the DB only. A recurring item is stored as an iteration record plus child occurrences
 * built by CreateChildItems; the iteration is inserted first, then its children. Deletes remove
 * any alarm in AlarmDB before the row, and several lookups build SQL text that is passed to
 * LoadItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Fentabex.Sync;

namespace Fentabex.Store
{
    /// <summary>
    /// DB内の予定を利用するための
    /// ユーティリティです。
    /// 全てのDB操作はここを経由します。
    /// </summary>
    public static class ItemDBUtil
    {
        /// <summary>
        /// The single instance every method here uses; the DB property hands out this same object.
        /// </summary>
        private static ItemDB db = new ItemDB();
        public static ItemDB DB
        {
            get { return db; }
        }

        public static bool Add(Item item, Caller caller)
        {
            if (item == null) return false;
            // Single quotes are doubled so the id can sit inside the SQL literal (O'X becomes
            // O''X). If a row already has this outlookId, the method returns false with no insert
            // and no sync notification.
            if (caller == Caller.OutlookSync && !string.IsNullOrEmpty(item.OutlookId))
            {
                List<Item> items = LoadItems("select * from item where outlookId='" + item.OutlookId.Replace("'", "''") + "'");
                if (items != null && items.Count > 0)
                {
                    Log.Debug("予定[" + item.Title + "]は登録されているので無視します。登録済みの予定ID=" + items[0].ID);
                    return false;
                }
            }

            if (!item.IsIteration)
            {
                List<Item> items = new List<Item>();
                items.Add(item);

                // SyncManager.Add runs whatever InsertItems returns, and the insert result is what
                // the caller gets.
                bool ret = db.InsertItems(items);
                SyncManager.Add(caller, items);
                return ret;
            }

            // The InsertIteration result is not checked, so the return value reflects only the
            // child insert.
            db.InsertIteration(item.Iteration);
            List<Item> childItems = item.CreateChildItems();

            bool ret2 = db.InsertItems(childItems);
            SyncManager.Add(caller, childItems);

            return ret2;
        }

        public static bool Add(List<Item> items, Caller caller)
        {
            if (items == null || items.Count == 0) return false;
            List<Item> plainItems = items.Where(i => !i.IsIteration).ToList();
            // ret starts true when the batch has no plain items. If the plain insert fails, the
            // method returns before any recurring item is touched.
            bool ret = plainItems.Count == 0 || db.InsertItems(plainItems);
            if (!ret)
                return ret;
            SyncManager.Add(caller, plainItems);

            foreach (var item in items)
            {
                if (item.IsIteration)
                {
                    db.InsertIteration(item.Iteration);
                    List<Item> childItems = item.CreateChildItems();
                    // &= makes any failed child insert turn the result false, but the loop still
                    // processes the remaining recurring items.
                    ret &= db.InsertItems(childItems);
                    SyncManager.Add(caller, childItems);
                }
            }

            return ret;
        }

        public static bool Update(Item item, Caller caller)
        {
            // An ID of -1 marks an item that is not stored, so there is nothing to update.
            if (item == null || item.ID == -1) return false;

            // Sync is notified before the DB update and regardless of its result.
            SyncManager.Update(caller, item);
            List<Item> items = new List<Item>();
            items.Add(item);

            bool ret = db.UpdateItems(items);

            return ret;
        }

        public static bool UpdateOutlookIdForOutlookSync(Item item, string outlookId)
        {
            if (item == null || item.ID == -1) return false;

            List<Item> items = new List<Item>();
            // The id is set on the caller's own object, so it keeps the new OutlookId even if the
            // update fails.
            item.OutlookId = outlookId;
            items.Add(item);

            bool ret = db.UpdateItems(items);

            return ret;
        }

        public static bool UpdateGoogleIdForGoogleSync(Item item)
        {
            if (item == null || item.ID == -1) return false;

            List<Item> items = new List<Item>();
            items.Add(item);

            // Saves the item's current fields as they are, with no sync notification.
            bool ret = db.UpdateItems(items);

            return ret;
        }

        public static bool UpdateForGoogleSync(List<Item> items)
        {
            if (items == null || items.Count == 0) return false;

            bool ret = db.UpdateItems(items);

            return ret;
        }


        public static bool UpdateIterationItem(Caller caller, Item item, IterationBase oldIteration, OperateIterationType opeType)
        {
            // The stored version is the baseline for shifting dates. If no row has this ID, the
            // overload below returns false.
            Item oldItem = db.Load(item.ID);

            return UpdateIterationItem(caller, oldItem, item, oldIteration, opeType);
        }

        private static bool UpdateIterationItem(Caller caller, Item oldItem, Item newItem, IterationBase oldIteration, OperateIterationType opeType)
        {
            if (oldItem == null || oldItem.ID == -1) return false;
            if (newItem == null || newItem.ID == -1) return false;

            // With After, only occurrences from the edited item's start onward are affected.
            // Otherwise MinValue selects the whole series, and the end bound is always open.
            DateTime start = (opeType == OperateIterationType.After) ? newItem.StartDate : DateTime.MinValue;
            DateTime end = DateTime.MaxValue;

            /* もし、繰り返しの設定が変わっているな根、削除して新しいデータを登録する */
            if (oldIteration != null && !oldIteration.Equals(newItem.Iteration))
            {
                // When the recurrence rule changed, occurrences from start on are deleted and
                // newItem is inserted again through Add instead of being edited in place.
                DeleteIterationItem(caller, newItem, start);
                return Add(newItem, caller);
            }

            List<Item> items = db.LoadIterationItems(newItem.IterationId, start, end);
            return UpdateIteration(caller, oldItem, newItem, items);
        }

        private static bool UpdateIteration(Caller caller, Item oldItem, Item newItem, List<Item> items)
        {
            foreach (Item item in items)
            {
                // Only date parts are used, so each occurrence keeps its day offset from the old
                // item and takes the new time of day. Example: old item on 1 May, occurrence on 8
                // May, span 7 days; new start 2 May 10:00 moves the occurrence to 9 May 10:00.
                // EndDate uses the same span, so the new duration carries over.
                DateTime time = item.StartDate.Date;
                TimeSpan span = time.Subtract(oldItem.StartDate.Date);

                item.StartDate = newItem.StartDate.Add(span);
                item.EndDate = newItem.EndDate.Add(span);
                item.IsAllDay = newItem.IsAllDay;
                item.Title = newItem.Title;
                item.Memo = newItem.Memo;
                item.Location = newItem.Location;
                item.CategoryID = newItem.CategoryID;
                item.BackgroundColor = newItem.BackgroundColor;
            }

            // Sync is notified with the modified list before it is written to the DB.
            SyncManager.UpdateIterationItems(caller, items);
            return db.UpdateItems(items);
        }

        public static List<Item> LoadItems(string sql)
        {
            return db.LoadItems(sql);
        }

        public static Item LoadItem(string sql)
        {
            // Returns the first row, or null when the query yields nothing.
            List<Item> items = db.LoadItems(sql);
            if (items != null && items.Count > 0)
            {
                return items[0];
            }

            return null;
        }

        /* idをキーに予定を取得 */
        public static Item Load(long id)
        {
            // -1 returns null without querying.
            if (id == -1) return null;
            return db.Load(id);
        }

        /* startからendの区間の予定を取得 */
        public static List<Item> Load(DateTime start, DateTime end)
        {
            return db.Load(start, end);
        }

        /* 繰り返し予定情報を取得 
              * 既に予定のIterationIDが設定されていないといけない */
        public static void LoadIterationInfo(Item item)
        {
            if (item == null)
            {
                return;
            }

            // Replaces Iteration with the record looked up by IterationId.
            item.Iteration = db.GetIteration(item.IterationId);
        }

        /* 繰り返し予定の予定情報を取得
         * 既に予定のItem.Idが設定されていないといけない */
        public static void LoadIterationItems(Item item, DateTime start, DateTime end)
        {
            if (item == null) return;
            if (item.ChildItems == null)
                item.ChildItems = new List<Item>();
            // Falls back to the loaded Iteration's id when IterationId is -1; Iteration must then
            // be non-null.
            long id = (item.IterationId != -1) ? item.IterationId : item.Iteration.IterationId;
            List<Item> iterationItems = db.LoadIterationItems(id, start, end);

            // The existing ChildItems list is cleared and refilled rather than replaced.
            item.ChildItems.Clear();
            item.ChildItems.AddRange(iterationItems);
        }

        public static bool Delete(Item item, Caller caller)
        {
            if (item == null || item.ID == -1) return false;

            SyncManager.Delete(caller, item);

            // The alarm is removed before the item row.
            AlarmDB.Delete(item.ID);
            bool ret = db.DeleteItem(item);

            return ret;
        }

        public static bool DeleteIterationItem(Caller caller, Item item, DateTime start)
        {
            if (item == null || item.ID == -1) return false;
            string iterationIdStr = item.IterationId.ToString();

            ///// for Sync /////////////////////////////////////////////
            string sql = "select * from item where iteration_id=" + iterationIdStr;
            string sqlStart = DBAccess.ToSQLDateTime(start);
            sql += " and '" + sqlStart + "' <= start";         /* start時点以降が対象 */

            // Loads the occurrences from start on so that each can be reported to sync and lose
            // its alarm before DeleteIterationItem removes them with the same bound.
            List<Item> items = db.LoadItems(sql);
            foreach (var i in items)
            {
                SyncManager.Delete(caller, i);
                AlarmDB.Delete(i.ID);/*アラームが設定されている場合は削除*/
            }

            return db.DeleteIterationItem(item, start);
        }

        public static bool DeleteForGoogleSync(List<long> ids, Caller caller)
        {
            foreach (var id in ids)
            {
                // Ids with no stored item skip sync and alarm cleanup but are still passed to
                // DeleteItem.
                var item = Load(id);
                if (item != null)
                {
                    SyncManager.Delete(caller, item);
                    AlarmDB.Delete(item.ID);/*アラームが設定されている場合は削除*/
                }
            }

            bool ret = db.DeleteItem(ids);
            return ret;
        }

        public static bool DeleteForGoogleSync(Item item)
        {
            if (item == null || item.ID == -1) return false;

            AlarmDB.Delete(item.ID);/*アラームが設定されている場合は削除*/
            bool ret = db.DeleteItem(item);

            return ret;
        }

        public static bool DeleteIterationForGoogleSync(List<long> iterationIds)
        {
            // Delegates to DeleteIterationDataIfNeed with the given iteration ids.
            bool ret = db.DeleteIterationDataIfNeed(iterationIds);
            return ret;
        }

        public static List<Item> Find(string str, FindCondition condition, int page)
        {
            return db.Find(str, condition, page);
        }

        static public Item SelectPrevItem(DateTime time, long itemId)
        {
            // Orders by (start, id) so items sharing a start time are stepped through one by one:
            // an earlier start, or the same start with a smaller id. Descending order with limit 1
            // gives the nearest one, or null.
            string sql = string.Format("select * from item where (start < '{0}' or (start='{0}' and id<{1})) order by start desc ,id desc limit 1;", DBAccess.ToSQLDateTime(time), itemId);
            return LoadItem(sql);
        }

        static public Item SelectNextItem(DateTime time, long itemId)
        {
            // Mirror of SelectPrevItem: a later start, or the same start with a larger id,
            // ascending, nearest first.
            string sql = string.Format("select * from item where (start > '{0}' or (start='{0}' and id>{1})) order by start ,id limit 1;", DBAccess.ToSQLDateTime(time), itemId);
            return LoadItem(sql);
        }
    }
}
