/*
 * Keeps a queue of pending Google Calendar changes in the delay_sync_google table, one row per
 * schedule item, each holding an operation of add, update or delete plus the Google event ID and
 * calendar name. Set records a request, merging it with any row already queued for the item, and
 * can start a real-time sync afterwards. LoadDelaySyncData reads the queue, and Clear deletes the
 * entries that were processed. Set runs its read-then-write under lockObj, so two callers going
 * through Set can't interleave. Operations are stored as the lowercase strings produced and parsed
 * by the two conversion helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Fentabex.Schedule;
using Common;

namespace Fentabex.Store
{
    public class GoogleDelaySyncDB : DBAccess
    {
        /// <summary>
        /// DBからGoogle同期遅延要求情報を取得する
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, GoogleDelaySyncData> LoadDelaySyncData()
        {
            // Keys are the event's online id, or "FentabexID=<item id>" when the row has no online
            // id yet, so an entry that is only pending an add is still keyed uniquely.
            Dictionary<string, GoogleDelaySyncData> en = db.LoadDelaySyncDataMain();
            Log.Debug("遅延実行リクエストを取得しました。データ数:" + en.Count);
            return en;
        }

        /// <summary>
        /// DBにGoogle同期遅延要求情報が存在するか確認する
        /// </summary>
        /// <returns></returns>
        public static bool ExsitData(Item item)
        {
            // True when a queued row exists for item.ID, whatever its operation.
            bool b = db.ExsitDataMain(item);
            if (b)
            {
                Log.Debug("指定したIDの遅延実行リクエストが存在します。itemID=" + item.ID);
                return b;
            }
            Log.Debug("指定したIDの遅延実行リクエストはありません。itemID=" + item.ID);
            return b;
        }

        /// <summary>
        /// DBからGoogle同期遅延要求情報を削除する
        /// </summary>
        /// <returns></returns>
        public static void Clear(Dictionary<string, GoogleDelaySyncData> finished)
        {
            Log.Debug("遅延実行リクエストを削除します。データ数:" + finished.Count);
            // Rows are removed by item ID, so the dictionary keys themselves play no part in the
            // delete.
            db.ClearMain(finished);
        }

        /// <summary>
        /// 同期要求せっと処理
        /// </summary>
        /// <param name="item"></param>
        /// <param name="operation"></param>
        /// <param name="isRealTimeSync"></param>
        /// <param name="calendar"></param>
        public static void Set(Item item, DelaySyncType operation, bool isRealTimeSync, string calendar = null)
        {
            Log.Debug("遅延実行リクエストを追加します。呼出元:" + Log.GetCallerMethod() + ",処理タイプ:" + operation + ",リアルタイム:" + isRealTimeSync + ",itemID" + item.ID);
            // The lock covers both the merge in SetMain and the optional real-time sync, so a
            // second call to Set waits until both finish.
            lock (lockObj)
            {
                db.SetMain(item, operation, calendar);
                if (isRealTimeSync)
                {
                    Sync.SyncManager.SyncGoogleRealTime();
                }
            }
        }

        /// <summary>
        /// DB内の遅延実行リクエストリストの追加操作に、リストに含まれる予定を追加する。
        /// </summary>
        /// <param name="items"></param>
        internal static void AddDelaySyncDataIfNeed(List<Item> items)
        {
            // Nothing is queued when Google sync is off or no calendar is chosen for new events.
            if (!Properties.Settings.Default.SyncGoogleCalendar)
            {
                return;
            }
            string calendar = Sync.Google.GoogleCalendarList.GetCalendarNameToAdd();
            if (string.IsNullOrEmpty(calendar))
            {
                return;
            }

            // Each item is queued with real-time sync off, and a single sync starts after the
            // loop, so a batch triggers one sync instead of one per item. Items whose
            // IsGoogleEvent is already true are not queued.
            bool anyQueued = false;
            foreach (Item item in items)
            {
                if (!item.IsGoogleEvent)
                {
                    anyQueued = true;
                    Set(item, DelaySyncType.Add, false, calendar);
                }
            }
            if (anyQueued)
            {
                Sync.SyncManager.SyncGoogleRealTime();
            }
        }

        /// <summary>
        /// DBからGoogle同期遅延要求情報を取得する
        /// </summary>
        /// <returns></returns>
        Dictionary<string, GoogleDelaySyncData> LoadDelaySyncDataMain()
        {
            // There is no try/catch here, so a database error propagates through LoadDelaySyncData
            // to its caller.
            var dsData = new Dictionary<string, GoogleDelaySyncData>();
            using (var connection = new SQLiteConnection("Data Source=" + DBAccess.DBPath))
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = "select * from delay_sync_google;";
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            long itemId = reader.GetInt32(0);
                            // Unknown operation strings, including the "none" that
                            // GetDelayOperationString writes for None, parse to None, and that row
                            // is skipped.
                            DelaySyncType ope = GetDelayOperation(reader.GetString(1));
                            string googleId = GetString(reader, 2);
                            string calendar = GetString(reader, 3);
                            if (ope != DelaySyncType.None)
                            {
                                var dsd = new GoogleDelaySyncData(itemId, ope, googleId, calendar);
                                string key = dsd.GoogleId;
                                if (string.IsNullOrEmpty(key))
                                {
                                    // Example: item 42 with an empty googleId gets the key
                                    // "FentabexID=42".
                                    key = "FentabexID=" + dsd.ItemId;
                                }
                                // If two rows produce the same key, only the first one read is
                                // kept.
                                if (!dsData.ContainsKey(key))
                                {
                                    dsData.Add(key, dsd);
                                }
                            }
                        }
                    }
                }
            }
            return dsData;
        }

        /// <summary>
        /// DBからデータの存在確認をする
        /// </summary>
        /// <returns></returns>
        bool ExsitDataMain(Item item)
        {
            using (var connection = new SQLiteConnection("Data Source=" + DBAccess.DBPath))
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = string.Format("select item_id from delay_sync_google where item_id='{0}';", item.ID);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // Returns on the first row. item_id is the table's primary key, so there
                        // is at most one.
                        while (reader.Read())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// DBからGoogle同期遅延要求情報を削除する
        /// </summary>
        /// <returns></returns>
        void ClearMain(Dictionary<string, GoogleDelaySyncData> finished)
        {
            try
            {
                // Deletes by item ID. The first failing delete ends the loop and leaves the later
                // entries queued; the error is only logged.
                foreach (GoogleDelaySyncData data in finished.Values)
                {
                    string del = string.Format("delete from delay_sync_google where item_id='{0}'", data.ItemId);
                    ExecuteNonQuery(del);
                }
            }
            catch (Exception ex)
            {
                Log.Error("遅延同期情報をクリアできません。", ex);
            }
        }

        /// <summary>
        /// 同期要求せっと処理
        /// </summary>
        /// <param name="item"></param>
        /// <param name="newOperation"></param>
        /// <param name="calendar"></param>
        public void SetMain(Item item, DelaySyncType newOperation, string calendar)
        {
            // Both checks happen before the database is read, so when sync is off or writing to
            // Google is not allowed, no request is recorded at all.
            if (!Properties.Settings.Default.SyncGoogleCalendar)
            {
                //Google同期なし
                return;
            }
            if (!Util.SpecialThanks.AllowSyncFentabexToGoogle)
            {
                //Googleカレンダー書き込み許可なし
                return;
            };

            // Merges the new request with the one row already queued for this item. A queued add
            // followed by a delete removes the row, so nothing is sent for that item. A queued
            // update followed by a delete becomes a delete when the item has a Google event. A
            // queued delete absorbs any new request. Any other new request on a queued add or
            // update changes nothing. With no row, or a row with an unknown operation, the request
            // is inserted.
            DelaySyncType dt = GetDelaySyncOperation(item);
            switch (dt)
            {
                case DelaySyncType.Add:
                    if (newOperation == DelaySyncType.Delete)
                    {
                        //追加のリクエストがかかっているものを削除する場合は、同期リストから削除するだけでいい
                        DeleteDelaySync(item);
                    }
                    else
                    {
                        //さらに要求をかける必要なし
                    }
                    break;

                case DelaySyncType.Update:
                    if (newOperation == DelaySyncType.Delete)
                    {
                        //googleIDがなければ元からGoogleカレンダーにイベントが存在しないのでDBの処理として処理終了
                        if (item.IsGoogleEvent)
                        {
                            UpdateDelaySync(item, DelaySyncType.Delete);
                        }
                    }
                    else
                    {
                        //さらに要求をかける必要なし
                    }
                    break;

                case DelaySyncType.Delete:
                    //なにもしない
                    break;

                default:
                    InsertDelaySync(item, newOperation, calendar);
                    break;
            }
        }

        /// <summary>
        /// DBから遅延同期操作を取得する。
        /// </summary>
        DelaySyncType GetDelaySyncOperation(Item item)
        {
            using (var connection = new SQLiteConnection("Data Source=" + DBAccess.DBPath))
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // Only the first row is read. No row maps to None, which SetMain treats as
                    // nothing queued.
                    command.CommandText = "select * from delay_sync_google where item_id='" + item.ID + "';";
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string ope = reader.GetString(1);
                            // These strings must match those written by GetDelayOperationString;
                            // anything else reads as None.
                            switch (ope)
                            {
                                case "add":
                                    return DelaySyncType.Add;

                                case "update":
                                    return DelaySyncType.Update;

                                case "delete":
                                    return DelaySyncType.Delete;

                                default:
                                    return DelaySyncType.None;
                            }
                        }
                    }
                }
            }
            return DelaySyncType.None;
        }

        /// <summary>
        /// DBに遅延同期情報を登録する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="operation"></param>
        /// <param name="calendar"></param>
        void InsertDelaySync(Item item, DelaySyncType operation, string calendar)
        {
            try
            {
                // The values go in as parameters. A null googleId or calendar is stored as an
                // empty string, which LoadDelaySyncDataMain then treats as having no Google ID.
                const string insert = "insert into delay_sync_google (item_id,operation,googleId,calendar) VALUES(@itemId, @operation, @googleId, @calendar);";
                // An add uses the calendar argument. Update and delete take the calendar stored in
                // the item's google_event row.
                if (operation == DelaySyncType.Add)
                {
                    ExecuteNonQueryWithParameters(insert,
                        new SQLiteParameter("@itemId", item.ID),
                        new SQLiteParameter("@operation", GetDelayOperationString(operation)),
                        new SQLiteParameter("@googleId", item.GoogleId ?? string.Empty),
                        new SQLiteParameter("@calendar", calendar ?? string.Empty));
                }
                else
                {
                    GoogleEvent ge = GoogleDB.GetGoogleEvent(item.GoogleId);
                    // When no google_event row exists for item.GoogleId, nothing is queued and no
                    // error is logged.
                    if (ge != null)
                    {
                        ExecuteNonQueryWithParameters(insert,
                            new SQLiteParameter("@itemId", item.ID),
                            new SQLiteParameter("@operation", GetDelayOperationString(operation)),
                            new SQLiteParameter("@googleId", item.GoogleId ?? string.Empty),
                            new SQLiteParameter("@calendar", ge.Calendar ?? string.Empty));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Googleカレンダーに遅延登録する予定を登録できません。", ex);
                Log.Debug(ex.StackTrace);
            }
        }

        /// <summary>
        /// DBに遅延同期情報を更新する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="operation"></param>
        void UpdateDelaySync(Item item, DelaySyncType operation)
        {
            try
            {
                // Only operation and googleId change; the calendar recorded when the row was
                // inserted stays.
                string update = "update delay_sync_google set operation=@operation, googleId=@googleId where item_id=@itemId;";
                ExecuteNonQueryWithParameters(update,
                    new SQLiteParameter("@operation", GetDelayOperationString(operation)),
                    new SQLiteParameter("@googleId", item.GoogleId ?? string.Empty),
                    new SQLiteParameter("@itemId", item.ID));
            }
            catch (Exception ex)
            {
                Log.Error("Googleカレンダーに遅延更新する予定を登録できません。", ex);
            }
        }

        /// <summary>
        /// パラメータ付きのSQLを実行する
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        void ExecuteNonQueryWithParameters(string sql, params SQLiteParameter[] parameters)
        {
            // Opens its own connection for each call and does not catch, leaving error handling to
            // the calling method.
            using (var connection = new SQLiteConnection("Data Source=" + DBAccess.DBPath))
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// DBに遅延同期情報を削除する
        /// </summary>
        /// <param name="item"></param>
        void DeleteDelaySync(Item item)
        {
            try
            {
                // Removes the queued row outright, which is how a pending add is cancelled.
                string delete = "delete from delay_sync_google where item_id=" + item.ID;
                ExecuteNonQuery(delete);
            }
            catch (Exception ex)
            {
                Log.Error("Googleカレンダーに遅延削除する予定を登録できません。", ex);
            }
        }

        /// <summary>
        /// 遅延同期操作を文字列に変換する
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        static string GetDelayOperationString(DelaySyncType operation)
        {
            // Inverse of GetDelayOperation. None and any other value become "none", which reads
            // back as None.
            switch (operation)
            {
                case DelaySyncType.Add:
                    return "add";

                case DelaySyncType.Update:
                    return "update";

                case DelaySyncType.Delete:
                    return "delete";

                default:
                    return "none";
            }
        }

        /// <summary>
        /// 文字列を遅延同期操作に変換する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static DelaySyncType GetDelayOperation(string str)
        {
            switch (str)
            {
                case "add":
                    return DelaySyncType.Add;

                case "update":
                    return DelaySyncType.Update;

                case "delete":
                    return DelaySyncType.Delete;

                default:
                    return DelaySyncType.None;
            }
        }

        static GoogleDelaySyncDB db = new GoogleDelaySyncDB();
        /// <summary>
        /// Taken only in Set; the other public methods read and write the table without it.
        /// </summary>
        static object lockObj = new object();
    }
}
