/*
 * Stores alarms in the SQLite alarm table (id, type, itemId, alarmTime) and turns the rows back
 * into alarm task objects. Each static method forwards to one shared instance, whose ...Main
 * method builds the SQL and runs it either through DBAccess helpers or on a connection it opens
 * itself. The list overloads of add and delete split the work into transactions of at most
 * MaxItemPerTran rows on one connection. Write methods log failures and return false rather than
 * throwing. Loads log a warning and return whatever rows were read. After a task is inserted, its
 * new ID is written back onto the task object.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Fentabex.Alarm;
using Common;

namespace Fentabex.Store
{
    /// <summary>
    /// Callers use the static members, so no instance is needed outside this class.
    /// </summary>
    public class AlarmDB : DBAccess
    {
        public static bool Add(AlarmTaskBase alarmTask)
        {
            return db.AddMain(alarmTask);
        }

        public static bool Add(List<AlarmTaskBase> alarmTasks)
        {
            return db.AddMain(alarmTasks);
        }

        public static bool Update(AlarmTaskBase alarmTask)
        {
            return db.UpdateMain(alarmTask);
        }

        public static bool Delete(AlarmTaskBase alarmTask)
        {
            return db.DeleteMain(alarmTask);
        }

        public static bool Delete(Schedule.Item item)
        {
            // Goes through the itemId overload, so it removes every alarm attached to that
            // schedule item. A null item throws before the try block is reached.
            return db.DeleteMain(item.ID);
        }

        public static bool Delete(long itemId)
        {
            return db.DeleteMain(itemId);
        }
        public static bool Delete(List<AlarmTaskBase> alarmTask)
        {
            return db.DeleteMain(alarmTask);
        }

        public static List<AlarmTaskBase> Load(int maxNum)
        {
            return db.LoadMain(maxNum);
        }

        public static List<AlarmTaskBase> LoadAssociatedItem(long itemId)
        {
            return db.LoadAssociatedItemMain(itemId);
        }

        public bool AddMain(AlarmTaskBase alarmTask)
        {
            try
            {
                string type = alarmTask.Type;
                long itemId = alarmTask.ItemId;
                string alarmTime = ToSQLDateTime(alarmTask.AlarmTime);

                string sql = string.Format("insert into alarm (type,itemId,alarmTime) VALUES('{0}', '{1}', '{2}');", type, itemId, alarmTime);
                ExecuteNonQuery(sql);

                // The ID is the table's highest id after the insert, which is the new row as long
                // as no other insert came after it.
                alarmTask.ID = GetMaxAlarmId();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("アラームを登録できません。", ex);
                return false;
            }
        }

        public bool AddMain(List<AlarmTaskBase> alarmTasks)
        {
            // The starting ID is read once, before any insert and outside the try, so a failure
            // here throws to the caller instead of returning false. Each inserted task then takes
            // the next number: with a maximum of 10 and three tasks, they get 11, 12 and 13.
            long alarmId = this.GetMaxAlarmId();

            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // chunkNum counts the full chunks, and the loop makes one more pass for the
                    // remainder. If MaxItemPerTran were 100, 250 tasks give chunkNum 2 and passes
                    // of 100, 100 and 50 rows. 200 tasks give a third pass of 200 % 100 = 0 rows,
                    // which commits an empty transaction, as an empty list also does.
                    int chunkNum = alarmTasks.Count / MaxItemPerTran;
                    for (int i = 0; i <= chunkNum; i++)
                    {
                        //チャンク単位で処理する
                        using (var transaction = connection.BeginTransaction())
                        {
                            // The condition fails only on the last pass, where Count %
                            // MaxItemPerTran rows remain.
                            int roopLimit = alarmTasks.Count >= ((i + 1) * MaxItemPerTran) ? MaxItemPerTran : alarmTasks.Count % MaxItemPerTran;
                            for (int roop = 0; roop < roopLimit; roop++)
                            {
                                AlarmTaskBase alarmTask = alarmTasks[i * MaxItemPerTran + roop];

                                string type = alarmTask.Type;
                                long itemId = alarmTask.ItemId;
                                string alarmTime = alarmTask.AlarmTime.ToString("yyyy-MM-dd HH:mm:ss");

                                string sql = string.Format("insert into alarm (type,itemId,alarmTime) VALUES('{0}', '{1}', '{2}');", type, itemId, alarmTime);
                                // The command belongs to this connection, so the insert is part of
                                // the transaction opened for this chunk.
                                ExecuteNonQuery(command, sql);

                                //IDの取得
                                //MaxIDを返す独自の取得関数は使用しないほうがいい。
                                //このトランザクションの最終IDを取得してしまう可能性がある。
                                alarmTask.ID = ++alarmId;
                            }
                            // If an insert throws, the using block disposes the transaction
                            // without committing it, which rolls back this chunk only. Earlier
                            // chunks stay committed, and tasks already handled in the failed chunk
                            // keep the IDs assigned to them.
                            transaction.Commit();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("アラームを登録できません。", ex);
                return false;
            }
        }

        public bool UpdateMain(AlarmTaskBase alarmTask)
        {
            try
            {
                string type = alarmTask.Type;
                string alarmTime = alarmTask.AlarmTime.ToString("yyyy-MM-dd HH:mm:ss");

                // Only type and alarmTime change; itemId keeps its stored value, and the row is
                // matched by the task's ID.
                string sql = string.Format("update alarm set type='{0}',alarmTime='{1}' where id='{2}';", type, alarmTime, alarmTask.ID);
                ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("アラームを更新できません。", ex);
                return false;
            }
        }

        public bool DeleteMain(AlarmTaskBase alarmTask)
        {
            // A null task or an ID of -1 counts as nothing stored, so the method reports success
            // without touching the database.
            if ((alarmTask == null) || (alarmTask.ID == -1))
            {
                return true;
            }
            try
            {
                string sql = "delete from alarm where id=" + alarmTask.ID;
                ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("アラームを削除できません。alarmID=" + alarmTask.ID + " ", ex);
                return false;
            }
        }

        public bool DeleteMain(long itemId)
        {
            try
            {
                // Removes every alarm of the given schedule item. A delete that matches no rows
                // still returns true.
                string sql = "delete from alarm where itemId=" + itemId;
                ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("アラームを削除できません。ItemID=" + itemId + " ", ex);
                return false;
            }
        }

        public bool DeleteMain(List<AlarmTaskBase> alarmTasks)
        {
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // Uses the same chunking as the list overload of AddMain.
                    int chunkNum = alarmTasks.Count / MaxItemPerTran;
                    for (int i = 0; i <= chunkNum; i++)
                    {
                        //チャンク単位で処理する
                        using (var transaction = connection.BeginTransaction())
                        {
                            int roopLimit = alarmTasks.Count >= ((i + 1) * MaxItemPerTran) ? MaxItemPerTran : alarmTasks.Count % MaxItemPerTran;
                            for (int roop = 0; roop < roopLimit; roop++)
                            {
                                AlarmTaskBase alarmTask = alarmTasks[i * MaxItemPerTran + roop];
                                // Tasks with ID -1 are skipped but still take up a slot in their
                                // chunk's count.
                                if (alarmTask.ID != -1)
                                {
                                    string sql = "delete from alarm where id=" + alarmTask.ID;
                                    ExecuteNonQuery(command, sql);
                                }
                            }
                            transaction.Commit();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure rolls back only the current chunk; earlier chunks stay deleted.
                Log.Error("アラームを削除できません。", ex);
                return false;
            }
        }

        /// <summary>
        /// アラームを、アラーム時刻が進んでいる順にソートして呼び出す
        /// </summary>
        /// <param name="maxNum"></param>
        /// <returns></returns>
        public List<AlarmTaskBase> LoadMain(int maxNum)
        {
            // Returns the earliest alarmTime first, at most maxNum rows. SQLite treats a negative
            // LIMIT as no limit.
            string sql = "select * from alarm order by alarmTime asc limit " + maxNum;
            return this.CreateAlarmTaskEntities(sql);
        }


        /// <summary>
        /// 指定したスケジュールに関連づいているアラームを呼び出す。
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public List<AlarmTaskBase> LoadAssociatedItemMain(long itemId)
        {
            string sql = "select * from alarm where itemId='"+ itemId + "' order by alarmTime";
            return this.CreateAlarmTaskEntities(sql);
        }

        long GetMaxAlarmId()
        {
            return GetMaxId("alarm");
        }

        /// <summary>
        /// Columns are read by position and depend on the order id, type, itemId, alarmTime that
        /// SchemaDB creates for the alarm table. AlarmManager.Create turns the stored type string
        /// into the task object. On any error the rows read so far are returned, so a failure looks
        /// like a shorter result except in the log.
        /// </summary>
        List<AlarmTaskBase> CreateAlarmTaskEntities(string sql)
        {
            List<AlarmTaskBase> entityList = new List<AlarmTaskBase>();
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                {
                    using (var command = connection.CreateCommand())
                    {
                        connection.Open();
                        command.CommandText = sql;
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // id and itemId are read as 32-bit values even though the columns
                                // are SQLite INTEGER.
                                int id = reader.GetInt32(0);
                                string type = reader.GetString(1);
                                int itemId = GetInt32(reader, 2);
                                DateTime alarmTime = GetDateTime(reader, 3);

                                AlarmTaskBase alarmTask = AlarmManager.Create(type, id, alarmTime, itemId);
                                entityList.Add(alarmTask);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("アラームの読み込みでエラーが発生しました。" + ex.Message);
            }
            return entityList;
        }

        /// <summary>
        /// The shared instance that every static method forwards to, created when the class is
        /// first used.
        /// </summary>
        private static AlarmDB db = new AlarmDB();
    }
}
