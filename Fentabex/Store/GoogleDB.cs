/*
 * Keeps local records of Google Calendar events in google_event (googleId, eTag, htmlLink,
 * updated, calendar) and a list of googleIds in dont_resync_google. The static methods reject null
 * or empty input and forward to one shared instance, db, whose Main methods build and run the SQL
 * through the DBAccess helpers. LoadSyncDataMain joins stored items to google_event and returns
 * one FentabexGoogleSync per googleId. AddMain and UpdateMain write lists in transactions of up to
 * MaxItemPerTran rows on a single connection. Most Main methods log failures and return false or
 * what they have, but GetGoogleEventMain and GetGoogleIdsMain let exceptions out.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;

using Common;
using Common.Util;
using Fentabex.Schedule;

namespace Fentabex.Store
{
    /// <summary>
    /// GoogleEventテーブル操作クラス
    /// </summary>
    public class GoogleDB : DBAccess
    {
        #region メソッド(static)
        /// <summary>
        /// 指定した期間内の同期データを読み込みます。
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public static Dictionary<string, FentabexGoogleSync> LoadSyncData(DateRange range)
        {
            // db is created by a static field initializer, so it already exists when the first
            // static method runs.
            return db.LoadSyncDataMain(range);
        }

        /// <summary>
        /// GoogleEventを登録します。
        /// </summary>
        /// <param name="ev"></param>
        /// <returns></returns>
        public static bool Add(GoogleEvent ev)
        {
            if (ev == null)
            {
                // Null is rejected without touching the database. A single event is wrapped in a
                // one-element list so it takes the same batched path as a list.
                return false;
            }

            return db.AddMain(new List<GoogleEvent>() { ev });
        }

        /// <summary>
        /// GoogleEventを登録します。
        /// </summary>
        /// <param name="events">登録するイベントのリスト</param>
        /// <returns></returns>
        public static bool Add(List<GoogleEvent> events)
        {
            if (events == null || events.Count == 0)
            {
                // An empty list returns false, the same result as a failed write.
                return false;
            }

            return db.AddMain(events);
        }

        /// <summary>
        /// GoogleEventを更新します。
        /// </summary>
        /// <param name="ge"></param>
        /// <returns></returns>
        public static bool Update(GoogleEvent ge)
        {
            if (ge == null)
            {
                return false;
            }

            // Wrapped in a one-element list so it goes through the same batched update as a list.
            return db.UpdateMain(new List<GoogleEvent>() { ge });
        }

        /// <summary>
        /// GoogleEventを更新します。
        /// </summary>
        /// <param name="events">更新するイベントのリスト</param>
        /// <returns></returns>
        public static bool Update(List<GoogleEvent> events)
        {
            if (events == null || events.Count == 0)
            {
                // An empty list returns false without opening a connection.
                return false;
            }

            return db.UpdateMain(events);
        }

        /// <summary>
        /// GoogleEventをDBから削除します
        /// </summary>
        /// <param name="ge">削除するGoogleイベント</param>
        /// <returns>成功/失敗</returns>
        public static bool Delete(GoogleEvent ge)
        {
            if (ge == null)
            {
                return false;
            }

            return db.DeleteMain(ge);
        }

        /// <summary>
        /// GoogleイベントIdでイベントを取得します。
        /// イベントが無い場合はnullを返します
        /// </summary>
        /// <param name="googleId"></param>
        /// <returns>イベント</returns>
        public static GoogleEvent GetGoogleEvent(string googleId)
        {
            if (String.IsNullOrEmpty(googleId))
            {
                // A null or empty id returns null without running a query. A miss is only logged
                // at debug level.
                return null;
            }

            GoogleEvent ge = db.GetGoogleEventMain(googleId);

            if (ge == null)
            {
                Log.Debug("指定したGoogleイベントはありません。GoogleId=" + googleId);
            }

            return ge;
        }

        /// <summary>
        /// Fentabex予定に付随するGoogleイベントを取得します。
        /// イベントが無い場合はnullを返します。
        /// </summary>
        /// <param name="item"></param>
        /// <returns>イベント</returns>
        public static GoogleEvent GetGoogleEvent(Item item)
        {
            if (item == null || !item.IsGoogleEvent)
            {
                // Items not marked as Google events return null without a query. Otherwise the
                // lookup uses item.GoogleId.
                return null;
            }

            GoogleEvent ge = db.GetGoogleEventMain(item.GoogleId);
            if (ge == null)
            {
                Log.Debug("指定した予定のGoogleイベントはありません。予定ID=" + item.ID);
            }

            return ge;
        }

        /// <summary>
        /// 同期しない予定としてGoogleイベントを登録します。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool DontReSync(Item item)
        {
            if (item == null || !item.IsGoogleEvent)
            {
                // A null or non-Google item returns true: there is nothing to record, and that
                // counts as success.
                return true;
            }

            return db.DontReSyncMain(item.GoogleId);
        }

        /// <summary>
        /// DontReSyncテーブルをクリアします。
        /// </summary>
        /// <returns></returns>
        public static bool ClearDontReSync()
        {
            return db.ClearDontReSyncMain();
        }

        /// <summary>
        /// DontReSyncテーブルGoogleIdカラムの値を取得します
        /// </summary>
        /// <returns></returns>
        public static Set<string> GetGoogleIds()
        {
            return db.GetGoogleIdsMain();
        }
        #endregion

        #region メソッド(instance)
        /// <summary>
        /// 指定した期間内の同期データを読み込みます。
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public Dictionary<string, FentabexGoogleSync> LoadSyncDataMain(DateRange range)
        {
            // Whatever is collected stays in this dictionary. If the read fails partway, the catch
            // still returns the rows gathered so far.
            Dictionary<string, FentabexGoogleSync> list = new Dictionary<string, FentabexGoogleSync>();

            try
            {
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    // Both bounds are inclusive: an item starting exactly at range.Start or ending
                    // exactly at range.End is kept. The comparison is on text, which works
                    // because ToSQLDateTime writes a fixed-width, most-significant-first format.
                    command.CommandText = String.Format(
                        "select item.id," +
                             "item.iteration_id," +
                             "ge.googleId," +
                             "ge.updated," +
                             "ge.calendar " +
                        "from item inner join google_event as ge on item.googleId = ge.googleId" + " " +
                        "where item.start >= '{0}' and item.end <= '{1}'",
                        ToSQLDateTime(range.Start),
                        ToSQLDateTime(range.End)
                        );

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            FentabexGoogleSync sync = new FentabexGoogleSync();

                            // The inner join matches on equality, so NULL ids never reach this
                            // point. When several items share one googleId, only the first row
                            // read is kept.
                            string googleId = reader.GetString(2);

                            if (googleId != null && !list.ContainsKey(googleId))
                            {
                                // id and iteration_id are read as 32-bit ints and stored in long
                                // properties. updated and calendar go through the NULL-tolerant
                                // helpers.
                                sync.Id = reader.GetInt32(0);
                                sync.IterationId = reader.GetInt32(1);
                                sync.GoogleId = reader.GetString(2);
                                sync.Updated = GetDateTime(reader, 3);
                                sync.Calendar = GetString(reader, 4);
                                list.Add(sync.GoogleId, sync);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Googleカレンダーとの比較に必要な情報が読み込めませんでした。" + ex.Message);
            }

            return list;
        }

        /// <summary>
        /// GoogleEventを登録します。
        /// </summary>
        /// <param name="events"></param>
        /// <returns></returns>
        public bool AddMain(List<GoogleEvent> events)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    connection.Open();

                    //1000件を上限としてトランザクションを発行し登録
                    int tranNum = events.Count / MaxItemPerTran;

                    for (int i = 0; i <= tranNum; i++)
                    {
                        // One transaction per batch on the shared connection.
                        // ExecuteNonQuery(command, sql) runs inside it because the command belongs
                        // to that same connection.
                        using (SQLiteTransaction tran = connection.BeginTransaction())
                        {
                            // With 2500 events, tranNum is 2: batches 0 and 1 take 1000 because
                            // 2500 >= 1000 and 2500 >= 2000, and batch 2 takes 2500 % 1000 = 500.
                            // With exactly 2000 events, the third batch has 0 rows and commits an
                            // empty transaction.
                            int itemNum = events.Count >= (i + 1) * MaxItemPerTran ? MaxItemPerTran : events.Count % MaxItemPerTran;
                            for (int j = 0; j < itemNum; j++)
                            {
                                GoogleEvent ev = events[i * MaxItemPerTran + j];

                                //データ読み込み
                                string googleId = ev.GoogleId;

                                //既存データ確認
                                string googleIdSql = "select count(*) from google_event where googleId='" + Escape(googleId) + "';";
                                // An id already in google_event is skipped, not updated. HasData
                                // checks through its own separate connection.
                                if (HasData(googleIdSql))
                                {
                                    continue;
                                }

                                string eTag = ev.ETag;
                                string htmlLink = ev.HtmlLink;
                                string updated = ToSQLDateTime(ev.Updated);
                                string calendar = ev.Calendar;

                                string sql = String.Format(
                                    "insert into google_event " +
                                    "(googleId, eTag, htmlLink, updated, calendar) " +
                                    "VALUES(" +
                                        "'{0}', " +
                                        "'{1}', " +
                                        "'{2}', " +
                                        "'{3}', " +
                                        "'{4}');",
                                        Escape(googleId), Escape(eTag), Escape(htmlLink), updated, Escape(calendar));

                                try
                                {
                                    // A failed insert is logged and skipped. The rest of the batch
                                    // still commits, and the method still returns true.
                                    ExecuteNonQuery(command, sql);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("Gooleカレンダーの情報をFentabexに追加できません。googleId=" + googleId, ex);
                                }
                            }
                            //トランザクション発行
                            tran.Commit();
                        }
                    }
                }
                    
                return true;
            }
            catch (Exception ex)
            {
                // Only failures outside the per-row catch, such as opening the connection or
                // committing, reach here and return false. Batches committed earlier stay in the
                // database.
                Log.Error("Gooleカレンダーの情報をFentabexに追加できません。", ex);
                return false;
            }
        }
        
        /// <summary>
        /// GoogleEventを更新します。
        /// </summary>
        /// <param name="events"></param>
        /// <returns></returns>
        public bool UpdateMain(List<GoogleEvent> events)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    connection.Open();

                    int tranNum = events.Count / MaxItemPerTran;

                    for (int i = 0; i <= tranNum; i++)
                    {
                        using (var tran = connection.BeginTransaction())
                        {
                            int itemNum = events.Count >= (i + 1) * MaxItemPerTran ? MaxItemPerTran : events.Count % MaxItemPerTran;
                            for (int j = 0; j < itemNum; j++)
                            {
                                //データ読み込み
                                GoogleEvent ev = events[i * MaxItemPerTran + j];
                                string googleId = ev.GoogleId;
                                string eTag = ev.ETag;
                                string htmlLink = ev.HtmlLink;
                                string updated = ToSQLDateTime(ev.Updated);
                                string calendar = ev.Calendar;

                                // googleId is argument {0} and appears only in the where clause;
                                // {1} to {4} fill the set list. An id with no matching row updates
                                // nothing and raises no error.
                                string sql = String.Format(
                                    "update google_event " +
                                    "set " +
                                    "eTag='{1}'," +
                                    "htmlLink='{2}'," +
                                    "updated='{3}'," +
                                    "calendar='{4}' " +
                                    "where googleId='{0}';",
                                    Escape(googleId), Escape(eTag), Escape(htmlLink), updated, Escape(calendar));

                                // Unlike AddMain, there is no per-row catch. A failing statement
                                // leaves the using block before Commit, so the transaction is
                                // disposed uncommitted and its batch is rolled back. Earlier
                                // batches stay committed, and the method returns false.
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
                Log.Error("Gooleカレンダー情報を更新できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// GoogleEventを削除します。
        /// </summary>
        /// <param name="ge"></param>
        /// <returns></returns>
        public bool DeleteMain(GoogleEvent ge)
        {
            try
            {
                string sql = "delete from google_event where googleId='" + Escape(ge.GoogleId) + "'";
                // Runs on its own connection outside any transaction, and returns true even when
                // no row matched.
                ExecuteNonQuery(sql);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("予定を削除できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// GoogleイベントIdでイベントを取得します。
        /// イベントが無い場合はnullを返します
        /// </summary>
        /// <param name="googleId"></param>
        /// <returns>イベント</returns>
        public GoogleEvent GetGoogleEventMain(string googleId)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();
                // The select * result is read by position 0 to 4 as googleId, eTag, htmlLink,
                // updated and calendar, so this relies on the table's column order. Only the first
                // row is returned, and exceptions are not caught here.
                command.CommandText = "select * from google_event where googleId='" + Escape(googleId) + "';";

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        GoogleEvent ge = new GoogleEvent();

                        ge.GoogleId = reader.GetString(0);
                        ge.ETag = reader.GetString(1);
                        ge.HtmlLink = reader.GetString(2);
                        ge.Updated = GetDateTime(reader, 3);
                        ge.Calendar = reader.GetString(4);

                        return ge;
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// 同期しないGoogleイベントを登録します。
        /// </summary>
        /// <param name="googleId"></param>
        /// <returns></returns>
        private bool DontReSyncMain(string googleId)
        {
            try
            {
                //重複チェック
                string googleIdSql = "select count(*) from dont_resync_google where googleId='" + Escape(googleId) + "';";
                // An id already listed returns true without inserting, so this path stores each
                // googleId at most once.
                if (HasData(googleIdSql))
                {
                    return true;
                }

                string sql = String.Format(
                    "insert into dont_resync_google " +
                    "(googleId) " +
                    "VALUES(" +
                        "'{0}');",
                        Escape(googleId));

                ExecuteNonQuery(sql);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("再度同期しない予定を登録できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// DontReSyncテーブルをクリアします。
        /// </summary>
        /// <returns></returns>
        private bool ClearDontReSyncMain()
        {
            try
            {
                string sql = String.Format(
                    "delete from dont_resync_google"
                    );

                // Removes every row of dont_resync_google, so GetGoogleIdsMain returns an empty
                // set afterwards.
                ExecuteNonQuery(sql);
                return true;
            }
            catch(Exception ex)
            {
                Log.Error("再度同期しない情報をクリアできません。", ex);
                return false;
            }
        }

        /// <summary>
        /// DontReSyncテーブルGoogleIdカラムの値を取得します
        /// </summary>
        /// <returns></returns>
        public Set<string> GetGoogleIdsMain()
        {
            // The set is filled from every row. A failure while opening or reading propagates to
            // the caller.
            Set<string> ids = new Set<string>();

            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText =
                    "select " +
                    "googleId from dont_resync_google;";

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ids.Add(reader.GetString(0));
                    }
                }
            }

            return ids;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// The shared instance behind every static method. DBAccess keeps its state only in the
        /// static DBPath, so one instance serves all callers.
        /// </summary>
        private static GoogleDB db = new GoogleDB();
        #endregion
    }

    /// <summary>
    /// One row of the join in LoadSyncDataMain: Id and IterationId come from item.id and
    /// item.iteration_id, and the rest from google_event. As a struct it is copied by value when
    /// read from the dictionary.
    /// </summary>
    public struct FentabexGoogleSync
    {
        public long Id { get; set; }
        public long IterationId { get; set; }
        public string GoogleId { get; set; }
        public DateTime Updated { get; set; }
        public string Calendar { get; set; }
    }
}
