/*
 * Reads and writes calendar items, their repeat rules and the repeat rules' excluded dates in an
 * SQLite database, and moves alarms when an item is updated. Every public method opens its own
 * connection on DBPath and closes it before returning, so calls share no open connection or
 * transaction. Bulk inserts, updates and exclude-date writes are split into transactions of
 * MaxItemPerTran rows, and each batch commits on its own. Several writers catch exceptions, log
 * them and return false. Readers map rows to Item objects by column position through
 * CreateItemEntity. Deleting items is followed by a check that removes a repeat rule once no item
 * refers to it.
 */
using Fentabex.Alarm;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Fentabex.Store
{
    /// <summary>
    /// Inherits DBPath, MaxItemPerTran, GetMaxId, ToSQLDateTime, Escape, ExecuteNonQuery and the
    /// typed reader helpers from DBAccess, and builds each statement as text before running it.
    /// </summary>
    public class ItemDB : DBAccess
    {
        /// <summary>
        /// Inserts every item in list order and writes the new row IDs back into the same Item
        /// objects, so callers can use them after this returns true; any exception is logged and
        /// reported as false.
        /// </summary>
        public bool InsertItems(List<Item> items)
        {
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    // IDの最大値を取得しておく
                    long maxId = GetMaxId("item");

                    connection.Open();

                    // 一定件ずつに分けてコミットする
                    for (int i = 0; i <= items.Count / MaxItemPerTran; i++)
                    {
                        // Each batch has its own transaction, so an exception in a later batch
                        // rolls back only that batch; earlier batches stay committed even though
                        // the method then returns false.
                        using (var tran = connection.BeginTransaction())
                        {
                            // Worked example with MaxItemPerTran 100 and 250 items: the outer loop
                            // runs i = 0, 1, 2, giving counts 100, 100 and 250 % 100 = 50. With
                            // exactly 200 items the third pass gets a count of 0 and commits an
                            // empty transaction.
                            int tranItemCount = items.Count >= (i + 1) * MaxItemPerTran ? MaxItemPerTran : (items.Count % MaxItemPerTran);
                            for (int j = 0; j < tranItemCount; j++)
                            {
                                // Batch i covers list positions i * MaxItemPerTran up to one less
                                // than (i + 1) * MaxItemPerTran.
                                Item item = items[i * MaxItemPerTran + j];

                                string start = DBAccess.ToSQLDateTime(item.StartDate);
                                string end = ToSQLDateTime(item.EndDate);
                                // string.Format writes this bool as "True" or "False", which
                                // CreateItemEntity turns back into a bool by comparing in lower
                                // case with "true".
                                bool allDay = item.IsAllDay;
                                string title = item.Title;
                                string memo = item.Memo;
                                string location = item.Location;
                                string categoryId = item.CategoryID.ToString();
                                // A null result, meaning the item uses its category's color, is
                                // formatted by string.Format as an empty string in the color
                                // column.
                                string color = GetSaveColor(item.BackgroundColor, item.CategoryID);
                                // Items with no repeat rule store -1, the same value
                                // DeleteIterationDataIfNeed treats as meaning no repeat rule.
                                string iterationId = item.Iteration != null ? item.Iteration.IterationId.ToString() : "-1";
                                string googleId = item.GoogleId;
                                string outlookId = item.OutlookId;
                                string lastupdate = DBAccess.ToSQLDateTime(DateTime.Now);

                                // Title, memo, location and the two external IDs pass through
                                // Escape before being placed between quotes, and null external IDs
                                // become empty strings first; lastupdate is the time of this call.
                                string insert = string.Format("insert into item (start,end,allday,title,memo,categoryId,color,location,iteration_id,googleId,outlookId,lastupdate) VALUES" +
                                                              "('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}');",
                                                     start, end, allDay, Escape(title), Escape(memo), categoryId, color, Escape(location), iterationId, Escape(googleId ?? ""), Escape(outlookId ?? ""), lastupdate);
                                ExecuteNonQuery(command, insert);

                                // The ID is set only after the insert has run, so an item whose
                                // insert throws keeps its old ID.
                                item.ID = ++maxId; // DBに登録した予定データにIDをセットしとく
                            }

                            tran.Commit();
                        }
                    }
                }
                // Reached only when every batch has committed.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("予定を登録できません。", ex);
                return false;
            }
        }
        
        /// <summary>
        /// Rewrites each item's stored fields by ID in batches and shifts that item's alarms. Any
        /// exception is logged and reported as false.
        /// </summary>
        public bool UpdateItems(List<Item> items)
        {
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // 一定件ずつに分けてコミットする
                    for (int i = 0; i <= items.Count / MaxItemPerTran; i++)
                    {
                        using (var tran = connection.BeginTransaction())
                        {
                            // Same batch arithmetic as in InsertItems: full batches of
                            // MaxItemPerTran, then the remainder, with an empty last batch when
                            // the count is an exact multiple.
                            int tranItemCount = items.Count >= (i + 1) * MaxItemPerTran ? MaxItemPerTran : (items.Count % MaxItemPerTran);
                            for (int j = 0; j < tranItemCount; j++)
                            {
                                Item item = items[i * MaxItemPerTran + j];
                                string id = item.ID.ToString();
                                string start = DBAccess.ToSQLDateTime(item.StartDate);
                                string end = ToSQLDateTime(item.EndDate);
                                bool allDay = item.IsAllDay;
                                string title = item.Title;
                                string memo = item.Memo;
                                string location = item.Location;
                                string categoryId = item.CategoryID.ToString();
                                string color = GetSaveColor(item.BackgroundColor, item.CategoryID);
                                string googleId = item.GoogleId;
                                string outlookId = item.OutlookId;
                                string lastupdate = DBAccess.ToSQLDateTime(DateTime.Now);

                                // iteration_id is not in the SET list, so an update never moves an
                                // item into or out of a repeat series.
                                string update = string.Format("update item set start='{0}',end='{1}',allday='{2}',title='{3}',memo='{4}',categoryId='{5}',color='{6}',location='{7}'," +
                                                              "googleId='{8}',outlookId='{9}',lastupdate='{10}' where id='{11}';",
                                                        start, end, allDay, Escape(title), Escape(memo), categoryId, color, Escape(location), Escape(googleId ?? ""), Escape(outlookId ?? ""), lastupdate, id);
                                ExecuteNonQuery(command, update);

                                // 予定が移動した場合はアラームを更新する
                                Item oldItem = ItemDBUtil.Load(item.ID);
                                // Alarms are shifted only when both ItemDBUtil.Load and
                                // AlarmDB.LoadAssociatedItem return non-null results.
                                List<AlarmTaskBase> alarmTasks = AlarmDB.LoadAssociatedItem(item.ID);
                                if (oldItem != null && alarmTasks != null)
                                {
                                    // The offset is the item's new start minus the start of the
                                    // item returned by ItemDBUtil.Load. For example, a start 30
                                    // minutes later moves every alarm 30 minutes later, and a zero
                                    // span leaves the alarm times as they are.
                                    TimeSpan moveSpan = item.StartDate.Subtract(oldItem.StartDate);
                                    foreach (var a in alarmTasks)
                                    {
                                        // The in-memory alarm object is changed before its row is
                                        // written, so it holds the new time even if the SQL then
                                        // throws.
                                        a.AlarmTime = a.AlarmTime.Add(moveSpan);
                                        string type = a.Type;
                                        string alarmTime = a.AlarmTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        // The alarm time is written in the fixed "yyyy-MM-dd
                                        // HH:mm:ss" pattern rather than through ToSQLDateTime; the
                                        // type column is rewritten with its current value.
                                        string alarmUpdateSql = string.Format("update alarm set type='{0}',alarmTime='{1}' where id='{2}';", type, alarmTime, a.ID);
                                        ExecuteNonQuery(command, alarmUpdateSql);

                                        // Each shifted alarm is passed to AlarmManager.Push while
                                        // the batch's transaction is still open, before the
                                        // commit.
                                        AlarmManager.Push(a);
                                    }
                                }
                            }

                            // If an alarm update fails, this batch's item updates roll back along
                            // with it, but the alarm objects already changed and pushed stay
                            // changed.
                            tran.Commit();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("繰り返し予定を更新できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// 繰り返し予定を登録する
        /// </summary>
        /// <returns></returns>
        public bool InsertIteration(IterationBase iteration)
        {
            // These fields are read before the try block, so a null iteration raises
            // NullReferenceException to the caller instead of being logged and returned as false.
            int type = iteration.IterationType;
            int step = iteration.Step;
            int count = iteration.Count;
            DateTime end = iteration.IterationEnd;
            string extraData = iteration.ExtraData;

            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // Inserts the rule on its own connection with no explicit transaction. Null
                    // ExtraData is stored as an empty string.
                    string insert = string.Format("insert into iteration (iteration_type, step, count, end_date, extra_data) VALUES" +
                                                  "('{0}', '{1}', '{2}', '{3}', '{4}');",
                                         type, step, count, DBAccess.ToSQLDateTime(end), Escape(extraData ?? ""));
                    ExecuteNonQuery(command, insert);
                }

                // 登録したデータのIDを取得
                iteration.IterationId = GetMaxId("iteration");

                // 除外日

                List<DateTime> exDates = iteration.ExcludeDate;

                // Exclude dates are written on a second connection. If this part fails, the rule
                // row stays inserted and the method returns false.
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // 一定件ずつに分けてコミットする
                    for (int i = 0; i <= exDates.Count / MaxItemPerTran; i++)
                    {
                        using (var tran = connection.BeginTransaction())
                        {
                            // Uses the same batch arithmetic as the item writers; an empty
                            // ExcludeDate list runs one pass with a count of 0.
                            int tranItemCount = exDates.Count >= (i + 1) * MaxItemPerTran ? MaxItemPerTran : (exDates.Count % MaxItemPerTran);
                            for (int j = 0; j < tranItemCount; j++)
                            {
                                DateTime date = exDates[i * MaxItemPerTran + j];

                                string sql = string.Format("insert into iteration_exclude_days (iteration_id, date) VALUES" +
                                                           "('{0}', '{1}');",
                                                           iteration.IterationId, DBAccess.ToSQLDateTime(date));
                                ExecuteNonQuery(command, sql);
                            }

                            tran.Commit();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("繰り返し情報を登録できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// 繰り返し情報を取得する
        /// </summary>
        /// <param name="iterationId"></param>
        /// <returns></returns>
        public IterationBase GetIteration(long iterationId)
        {
            // Returns the first row with this ID, built as one of four concrete rule types, with
            // its exclude dates added; returns null and logs at debug level when no row matches.
            // This method has no try block, so database errors reach the caller.
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = string.Format("select * from iteration where id='" + iterationId.ToString() + "';");
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 1 holds the rule type: 1 is Daily, 2 Weekly, 3 Monthly and 4
                        // Yearly.
                        int type = reader.GetInt32(1);
                        IterationBase iteration = null;
                        switch (type)
                        {
                            case 1:
                                iteration = new Daily();
                                break;
                            case 2:
                                iteration = new Weekly();
                                break;
                            case 3:
                                iteration = new Monthly();
                                break;
                            case 4:
                                iteration = new Yearly();
                                break;
                        }
                        // Columns are read by position: 0 id, 2 step, 3 count, 4 end date, 5 extra
                        // data. The table's column order must match these positions.
                        iteration.IterationId = reader.GetInt32(0);
                        iteration.Step = reader.GetInt32(2);
                        iteration.Count = reader.GetInt32(3);
                        iteration.IterationEnd = reader.GetDateTime(4);
                        iteration.ExtraData = reader.GetString(5);

                        // Adds to the ExcludeDate list the new object already has, loading the
                        // dates through a separate connection while this reader is still open.
                        iteration.ExcludeDate.AddRange(GetIterationExcludeDays(iteration.IterationId));

                        return iteration;
                    }
                }
            }
            Log.Debug("指定したIDの繰り返し予定はありません。ID=" + iterationId);
            return null;
        }

        /// <summary>
        /// 繰り返し除外日を取得する
        /// </summary>
        /// <param name="iterationId"></param>
        /// <returns></returns>
        public List<DateTime> GetIterationExcludeDays(long iterationId)
        {
            // Collects column 1 of every exclude-date row for the rule, in the order the reader
            // returns them; returns an empty list when there are none.
            List<DateTime> ret = new List<DateTime>();
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = string.Format("select * from iteration_exclude_days where iteration_id='" + iterationId.ToString() + "';");
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DateTime date = reader.GetDateTime(1);
                        ret.Add(date);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 古い予定を削除する（引数指定日時以前の予定を削除する）
        /// </summary>
        /// <param name="old"></param>
        /// <returns></returns>
        public int DeleteOldData(DateTime old)
        {
            try
            {
                // Deletes every item whose end is before the given moment, whether or not it
                // belongs to a repeat series. Repeat rules are not cleaned up here. The result is
                // whatever ExecuteNonQuery reports for the statement.
                string sql = "delete from item where end < '" + ToSQLDateTime(old) + "'";
                return ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.Error("古い予定を削除できません。", ex);
                // Unlike most writers here, a failure is logged and then rethrown, not turned into
                // a return value.
                throw;
            }
        }

        /// <summary>
        /// 予定を削除する
        /// </summary>
        /// <returns></returns>
        public bool DeleteItem(Item item)
        {
            try
            {
                // Deletes by ID alone. If no row matches, the call still succeeds.
                string sql = "delete from item where id=" + item.ID.ToString();
                ExecuteNonQuery(sql);
                // Removes the item's repeat rule once no items of the series remain. A false
                // result from that cleanup is ignored, so this method still returns true.
                DeleteIterationDataIfNeed(item);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("予定を削除できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// 予定を削除する
        /// </summary>
        /// <returns></returns>
        public bool DeleteItem(List<long> ids)
        {
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // All IDs are deleted in one transaction, so a failure leaves none of them
                    // deleted; an empty list commits an empty transaction. Repeat rules are not
                    // checked here; DeleteIterationDataIfNeed(List<long>) is the separate step for
                    // that.
                    using (var tran = connection.BeginTransaction())
                    {
                        foreach (var id in ids)
                        {
                            string sql = "delete from item where id=" + id;
                            ExecuteNonQuery(command, sql);
                        }
                        tran.Commit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("繰り返し予定を削除できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// 繰り返し予定の指定部分を削除する（繰り返し情報と指定日時より前の予定は削除しない）
        /// </summary>
        /// <param name="item"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public bool DeleteIterationItem(Item item, DateTime start)
        {
            try
            {
                // Deletes the series items that start at or after the given time and keeps earlier
                // ones. For example, deleting from the third occurrence leaves the first two.
                var iterationId = item.IterationId.ToString();
                var startStr = ToSQLDateTime(start);
                var sql = "delete from item where iteration_id=" + iterationId + " and '" + startStr + "' <= start";
                ExecuteNonQuery(sql);
                // Runs after the delete so the count it takes reflects the rows just removed; the
                // rule survives while any earlier occurrence remains.
                DeleteIterationDataIfNeed(item);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("繰り返し予定を削除できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// 削除対象の繰り返し情報を削除する
        /// </summary>
        /// <returns></returns>
        private bool DeleteIterationDataIfNeed(Item item)
        {
            // 繰り返し予定部分を削除した結果、予定が存在しなくなった場合は繰り返し情報を削除する
            if (item.IterationId == -1)
            {
                // 繰り返し予定ではなかった
                return true;
            }
            // The count query and both deletes run on this method's own connection with no
            // transaction, so the rule row can be removed while its exclude-date rows fail to
            // delete.
            long iterationId = item.IterationId;
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();

                    // count(*) returns a single row, so the loop below reads at most one value.
                    command.CommandText = string.Format("select count(*) from item where (iteration_id={0})", iterationId);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int count = reader.GetInt32(0);
                            // Any remaining item of the series keeps the rule and its exclude
                            // dates in place.
                            if (0 < count)
                            {
                                // まだ繰り返し予定が残っているのでこちらでは削除しない
                                return true;
                            }
                        }
                    }

                    // 繰り返し情報を削除する
                    var sql = "delete from iteration where id=" + iterationId.ToString();
                    // The rule row is deleted first, then its exclude dates; a failure is logged
                    // as a warning and reported as false.
                    ExecuteNonQuery(command, sql);
                    sql = "delete from iteration_exclude_days where iteration_id=" + iterationId.ToString();
                    ExecuteNonQuery(command, sql);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Warn("繰り返し情報を削除できませんでした。" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 削除対象の繰り返し情報を削除する
        /// </summary>
        /// <returns></returns>
        public bool DeleteIterationDataIfNeed(List<long> iterationIds)
        {
            // 繰り返し予定部分を削除した結果、予定が存在しなくなった場合は繰り返し情報を削除する
            if (iterationIds == null || iterationIds.Count == 0)
            {
                // A null or empty list does nothing and counts as success.
                return true;
            }
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();

                    // The deletes for every listed ID share one transaction, so either all of them
                    // commit or none do.
                    using (var tran = connection.BeginTransaction())
                    {
                        foreach (var iterationId in iterationIds)
                        {
                            command.CommandText = string.Format("select count(*) from item where (iteration_id={0})", iterationId);
                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    int count = reader.GetInt32(0);
                                }
                            }

                            // 繰り返し情報を削除する
                            var sql = "delete from iteration where id=" + iterationId;
                            ExecuteNonQuery(command, sql);
                            sql = "delete from iteration_exclude_days where iteration_id=" + iterationId;
                            ExecuteNonQuery(command, sql);
                        }
                        tran.Commit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Warn("繰り返し情報を削除できませんでした。" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 予定一覧を取得する
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<Item> LoadItems(string sql)
        {
            // Runs caller-supplied SQL with no parameters; the query's columns must follow
            // CreateItemEntity's positional layout.
            return LoadItems(sql, new System.Data.SQLite.SQLiteParameter[0]);
        }

        // パラメータ付きで予定一覧を取得する
        private List<Item> LoadItems(string sql, System.Data.SQLite.SQLiteParameter[] parameters)
        {
            List<Item> ret = new List<Item>();
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = sql;
                    // Binds the named parameters, such as @word in Find, so their values are not
                    // pasted into the SQL text.
                    command.Parameters.AddRange(parameters);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var entity = CreateItemEntity(reader);
                            ret.Add(entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the SQL, not thrown; the caller gets the items read
                // before the failure, possibly an empty list.
                Log.Warn("予定の読み込みでエラーが発生しました。" + ex.Message + "SQL=" + sql);
            }
            return ret;
        }

        /// <summary>
        /// 予定を読み込む
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Item Load(long id)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // Returns the first matching row as an Item, or null after a debug log entry.
                // Exceptions are not caught here.
                command.CommandText = string.Format("select * from item where id='" + id.ToString() + "';");
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return CreateItemEntity(reader);
                    }
                }
            }
            Log.Debug("指定したIDの予定はありません。ID=" + id);
            return null;
        }

        /// <summary>
        /// 予定一覧を読み込む
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<Item> Load(DateTime start, DateTime end)
        {
            string sqlStart = DBAccess.ToSQLDateTime(start);
            string sqlEnd = DBAccess.ToSQLDateTime(end);

            // Matches items that start inside [start, end), end inside (start, end], or cover the
            // whole range. For the range 10:00 to 12:00, an item from 9:00 to 13:00 matches the
            // third clause, while items from 9:00 to 10:00 or from 12:00 to 13:00 match none, so
            // items that only touch an edge are excluded.
            string sql = string.Format("select * from item where " +
                                       "('{0}' <= start and start < '{1}') or " +
                                       "('{0}' < end and end <= '{1}') or "+
                                       "(start <='{0}' and '{1}' <= end)",
                                        sqlStart, sqlEnd);
            return LoadItems(sql);
        }

        public int GetScheduleNum(DateTime start, DateTime end)
        {
            try
            {
                using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();

                    // Counts only items lying wholly inside the range, both ends inclusive, unlike
                    // Load's overlap test. Errors are logged and rethrown.
                    command.CommandText = string.Format("select count(*) from item where ('{0}' <= start and end <= '{1}')", ToSQLDateTime(start), ToSQLDateTime(end));
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var count = reader.GetInt32(0);
                            return count;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("予定の件数の取得でエラーが発生しました。" + ex.Message);
                throw;
            }
            // Returned only if the count query yields no row.
            return 0;
        }

        /// <summary>
        /// 繰り返し予定を読み込む
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<Item> LoadIterationItems(long iteId, DateTime start, DateTime end)
        {
            string sqlStart = DBAccess.ToSQLDateTime(start);
            string sqlEnd = DBAccess.ToSQLDateTime(end);

            // Returns the series' items that lie wholly between start and end, both inclusive,
            // through LoadItems, so errors produce a partial or empty list instead of an
            // exception.
            string sql = string.Format("select * from item where (iteration_id='{0}' and '{1}' <= start and end <= '{2}')",
                                        iteId, sqlStart, sqlEnd);
            return LoadItems(sql);
        }

        /// <summary>
        /// 予定を検索する
        /// </summary>
        /// <param name="str">検索ワード</param>
        /// <param name="condition">抽出条件</param>
        /// <returns></returns>
        public List<Item> Find(string str, FindCondition condition, int page)
        {
            // 検索条件の組み立て
            var parameters = new List<System.Data.SQLite.SQLiteParameter>();
            // The word is wrapped in % for a substring match. A null word becomes "%%", which
            // matches every row whose searched column is not null.
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@word", "%" + (str ?? "") + "%"));
            string where = null;
            switch (condition.FindTarget)
            {
                case FindTarget.TitleOnly:
                    where = " where title like @word";
                    break;
                case FindTarget.MemoOnly:
                    where = " where memo like @word";
                    break;
                case FindTarget.TitleAndMemo:
                    where = " where (title like @word or memo like @word)";
                    break;
                default:
                    where = " where title like @word";
                    break;
            }
            if (condition.FindStart != DateTime.MinValue)
            {
                var v = DBAccess.ToSQLDateTime(condition.FindStart.Date);
                // Inclusive, so an item starting at midnight of the first day (an all-day item) is found.
                where += " and @findStart<=start";
                parameters.Add(new System.Data.SQLite.SQLiteParameter("@findStart", v));
            }
            if (condition.FindEnd != DateTime.MinValue)
            {
                // The end bound is midnight after FindEnd's day, exclusive, so an item ending at
                // any time on that day is included; searching up to the 5th, for instance, accepts
                // items ending before midnight starting the 6th.
                var v = DBAccess.ToSQLDateTime(condition.FindEnd.Date.AddDays(1));
                where += " and end<@findEnd";
                parameters.Add(new System.Data.SQLite.SQLiteParameter("@findEnd", v));
            }
            // Only conditions that are set are added. Category and all-day values are bound as
            // text, and a true IsAllday becomes "True", matching how the inserts store allday.
            if (condition.CategoryID != null)
            {
                where += " and categoryId=@categoryId";
                parameters.Add(new System.Data.SQLite.SQLiteParameter("@categoryId", condition.CategoryID.ToString()));
            }
            if (condition.IsAllday != null)
            {
                where += " and allday=@allday";
                parameters.Add(new System.Data.SQLite.SQLiteParameter("@allday", condition.IsAllday.ToString()));
            }

            // ソート条件の組み立て
            string order = "";
            if (condition.SortKey != null)
            {
                // The sort key is quoted as an identifier, so it can name a column but cannot add
                // SQL; ascending or descending is appended afterwards.
                order = " order by " + QuoteSortKey(condition.SortKey);
                if (condition.SortAscending)
                {
                    order = order + " asc";
                }
                else
                {
                    order = order + " desc";
                }
            }

            // ページ条件の組み立て
            string limit = " limit " + (condition.MaxCount + 1) + " offset " + (condition.MaxCount * page);

            // SQLの作成
            var selectField = "item.id,item.start,item.end,item.allday,item.parentId,item.title,item.memo,item.categoryId,item.color,item.location,item.iteration_id,item.googleId,item.outlookId,item.lastupdate";
            // Paging asks for MaxCount + 1 rows from offset MaxCount * page, with page counting
            // from 0. With MaxCount 20 and page 2 that is limit 21 offset 40, so the returned list
            // can hold one more item than a page.
            string sql = null;
            if ((condition.Alarm != null) && (bool)condition.Alarm)
            {
                // With the alarm filter on, rows come from alarm joined to item, so only items
                // that have an alarm are returned, once per alarm row. The extra alarm.id column
                // is ignored by CreateItemEntity.
                sql = "select " + selectField + ",alarm.id from alarm left outer join item on item.id=alarm.itemId" + where + order + limit;
            }
            else
            {
                sql = "select " + selectField + " from item " + where + order + limit;
            }
            return LoadItems(sql, parameters.ToArray());
        }

        // ソートキーを識別子として引用符で囲む
        private static string QuoteSortKey(string key)
        {
            // Quotes each dot-separated part after trimming it and doubles any embedded quote. For
            // example, " item.start " becomes "item"."start" and a"b becomes "a""b".
            return string.Join(".", key.Split('.').Select(p => "\"" + p.Trim().Replace("\"", "\"\"") + "\""));
        }

        // 指定した行から予定を作成する
        private Item CreateItemEntity(System.Data.SQLite.SQLiteDataReader reader)
        {
            // Reads columns purely by position: 0 id, 1 start, 2 end, 3 allday, 5 to 13 the
            // remaining fields. Column 4 is not read, so every query fed to LoadItems must keep
            // this order. IsAllDay is true only when column 3 is "true" in any letter case.
            return new Item()
            {
                ID = reader.GetInt32(0),
                StartDate = GetDateTime(reader, 1),
                EndDate = GetDateTime(reader, 2),
                IsAllDay = reader.GetString(3).ToLower() == "true",
                Title = GetString(reader, 5),
                Memo = GetString(reader, 6),
                CategoryID = GetInt32(reader, 7),
                BackgroundColor = GetColor(reader, 8),
                Location = GetString(reader, 9),
                IterationId = GetInt32(reader, 10),
                GoogleId = GetString(reader, 11),
                OutlookId = GetString(reader, 12),
                LastUpdate = GetDateTime(reader, 13),
            };
        }

        // DBに保存する色を取得する、カテゴリ色と同じならnullを返却する
        private string GetSaveColor(Color color, int id)
        {
            // Returns null when the color equals the category's color, so the item stores no color
            // of its own; any other color is stored as the text from ColorUtil's converter.
            Color categoryColor = CategoryMaster.GetCategory(id).Color;
            if (color == categoryColor)
            {
                return null;
            }
            else
            {
                return Common.Util.ColorUtil.ColorConverter.ConvertToString(color);
            }
        }
    }
}
