/*
 * Keeps a table of Outlook IDs that must not be synced again, behind static methods that forward
 * to one shared private instance. DontReSync records an item's ID once, counting existing rows
 * first so a repeat call adds no duplicate. ClearDontReSync empties the table, and GetOutlookIds
 * reads every stored ID into a set. Recording and clearing go through the inherited query helpers
 * and turn any exception into a logged false, while reading opens its own connection to the
 * database file and lets exceptions reach the caller.
 */
using Fentabex.Schedule;
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace Fentabex.Store
{
    /// <summary>
    /// OutlookDB
    /// </summary>
    public class OutlookDB : DBAccess
    {
        /// <summary>
        /// The single instance every static method delegates to, so callers never construct this
        /// class.
        /// </summary>
        private static OutlookDB db = new OutlookDB();


        /// <summary>
        /// 再度同期しないアイテム
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>成否</returns>
        public static bool DontReSync(Item item)
        {
            // A null item, or one not marked as an Outlook event, has nothing to record and counts
            // as success.
            if (item == null || item.IsOutlookEvent == false)
            {
                return true;   
            }

            return db.DontReSyncMain(item.OutlookId);
        }


        /// <summary>
        /// クリア
        /// </summary>
        /// <returns>成否</returns>
        public static bool ClearDontReSync()
        {
            return db.ClearDontReSyncMain();
        }

        /// <summary>
        /// 再度同期しないOutlookIdのリストを取得
        /// </summary>
        /// <returns>再度同期しないOutlookIdのリスト</returns>
        public static Common.Util.Set<string> GetOutlookIds()
        {
            return db.GetOutlookIdsMain();
        }

        /// <summary>
        /// 再度同期しないアイテム
        /// </summary>
        /// <param name="outlookId">OutlookId</param>
        /// <returns>成否</returns>
        private bool DontReSyncMain(string outlookId)
        {
            try
            {
                // A null ID becomes empty, and each single quote is doubled so the value stays
                // inside the quoted SQL literal; for example, O'Neil becomes O''Neil.
                string escapedId = (outlookId ?? string.Empty).Replace("'", "''");

                //二度登録しない
                string sql = "select count(*) from dont_resync_outlook where outlookId='"
                    + escapedId + "';";
                // If the count query finds the ID already stored, the call reports success without
                // inserting.
                if (HasData(sql))
                {
                    return true;
                }

                sql = string.Format("insert into dont_resync_outlook (outlookId) VALUES('{0}');",
                    escapedId);

                ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception e)
            {
                Common.Log.Error("再度同期しない予定を登録できません。", e);
                // Failure is reported only through the return value and the log.
                return false;
            }
        }

        /// <summary>
        /// クリア
        /// </summary>
        /// <returns>成否</returns>
        private bool ClearDontReSyncMain()
        {
            try
            {
                string sql = string.Format("delete from dont_resync_outlook");

                ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception e)
            {
                Common.Log.Error("再度同期しない情報をクリアできません。", e);
                return false;
            }
        }

        /// <summary>
        /// 再度同期しないOutlookIdのリストを取得
        /// </summary>
        /// <returns>再度同期しないOutlookIdのリスト</returns>
        public Common.Util.Set<string> GetOutlookIdsMain()
        {
            Common.Util.Set<string> set = new Common.Util.Set<string>();

            // Uses a direct connection built from the database path instead of the inherited
            // helpers, so errors here are not caught.
            using (SQLiteConnection connection = new SQLiteConnection(
                "Data Source=" + DBAccess.DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();

                command.CommandText = "select outlookId from dont_resync_outlook;";

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        set.Add(reader.GetString(0));
                    }
                }
            }

            return set;
        }
    }
}
