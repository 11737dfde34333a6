/*
 * Creates the SQLite database and brings its schema up to SchemaVersion. UpdateSchemaIfNeed reads
 * the stored version, which is 0 when the schema_version table is missing. UpdateSchema then runs
 * every UpgradeVn step newer than that version in ascending order on one connection and command,
 * and finally writes SchemaVersion into schema_version. CreateDB builds the V2 item table and then
 * takes the same path from version 2. The steps run without a transaction, so a failure stops the
 * remaining steps, is logged, and leaves the stored version unchanged.
 */
using System.Data.SQLite;
using Common;
using System;

namespace Fentabex.Store
{
    public class SchemaDB : DBAccess
    {
        /// <summary>
        /// The version table gets a single row holding the current SchemaVersion, not 3.
        /// UpdateSchema writes the same value again at the end.
        /// </summary>
        static void UpgradeV3(SQLiteCommand cmd)
        {
            // V3で追加
            // バージョンの保存
            cmd.CommandText = "CREATE TABLE schema_version (version INTEGER)";
            cmd.ExecuteNonQuery();
            string sql = string.Format("insert into schema_version (version) VALUES('{0}');", SchemaVersion);
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The column order id, type, itemId, alarmTime is what AlarmDB reads by position. The two
        /// indexes serve loading by alarm time and by item.
        /// </summary>
        static void UpgradeV4(SQLiteCommand cmd)
        {
            // V4で追加
            cmd.CommandText = "CREATE TABLE alarm (id INTEGER PRIMARY KEY AUTOINCREMENT, type TEXT, itemId INTEGER, alarmTime DATETIME)";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "CREATE INDEX alarmStartIdx ON alarm(alarmTime ASC)";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "CREATE INDEX alarmItemIdx ON alarm(itemId ASC)";
            cmd.ExecuteNonQuery();
        }

        static void UpgradeV5(SQLiteCommand cmd)
        {
            AlterTable(cmd, "ALTER TABLE item ADD COLUMN location TEXT;");
        }

        static void UpgradeV6(SQLiteCommand cmd)
        {
        }

        /// <summary>
        /// イテレーションを保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV7(SQLiteCommand cmd)
        {
            // V7で追加
            // イテレーション情報の追加
            AlterTable(cmd, "ALTER TABLE item ADD COLUMN iteration_id INTEGER;");
            cmd.CommandText = "CREATE TABLE [iteration] ([id] INTEGER PRIMARY KEY AUTOINCREMENT,[iteration_type] INTEGER NOT NULL,[step] INTEGER NOT NULL,[count] INTEGER,[end_date] DATETIME,[extra_data] TEXT);";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "CREATE TABLE [iteration_exclude_days] ([iteration_id] INTEGER NOT NULL,[date] DATETIME NOT NULL);";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Googleカレンダー情報を保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV8(SQLiteCommand cmd)
        {
            cmd.CommandText = "CREATE TABLE google_event (googleId TEXT PRIMARY KEY, eTag TEXT, htmlLink TEXT, updated DATETIME)";
            cmd.ExecuteNonQuery();
            AlterTable(cmd, "ALTER TABLE item ADD COLUMN googleId TEXT");
            cmd.CommandText = "CREATE INDEX googleIdIdx ON item(googleId ASC)";
            cmd.ExecuteNonQuery();
            // Whenever an item row with a googleId is deleted, the trigger deletes the matching
            // google_event row, so that cleanup needs no code in the application.
            cmd.CommandText = "create trigger google_event_auto_delete after delete on item for each row when old.googleId IS NOT NULL begin   delete from google_event where googleId = old.googleId; end; ";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Googleカレンダー情報を保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV9(SQLiteCommand cmd)
        {
            cmd.CommandText = "CREATE TABLE dont_resync_google (googleId TEXT PRIMARY KEY)";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Googleカレンダー情報を保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV10(SQLiteCommand cmd)
        {
            // item_id is the primary key, so an item can hold only one queued operation;
            // GoogleDelaySyncDB merges new requests to keep it that way.
            cmd.CommandText = "CREATE TABLE delay_sync_google (item_id INTEGER PRIMARY KEY,operation TEXT,googleId TEXT)";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Calendar情報を追加する
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV11(SQLiteCommand cmd)
        {
            // calendar becomes the fourth column of delay_sync_google, which GoogleDelaySyncDB
            // reads by position.
            AlterTable(cmd, "ALTER TABLE google_event ADD COLUMN calendar TEXT");
            AlterTable(cmd, "ALTER TABLE delay_sync_google ADD COLUMN calendar TEXT");
        }

        /// <summary>
        /// Outlook情報を保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV12(SQLiteCommand cmd)
        {
            AlterTable(cmd, "ALTER TABLE item ADD COLUMN outlookId TEXT");
            AlterTable(cmd, "ALTER TABLE item ADD COLUMN lastupdate DATETIME");
            cmd.CommandText = "CREATE TABLE dont_resync_outlook (outlookId TEXT PRIMARY KEY)";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Outlook情報を保存するUpgrade
        /// </summary>
        /// <param name="cmd"></param>
        static void UpgradeV13(SQLiteCommand cmd)
        {
            cmd.CommandText = "CREATE INDEX outlookIdIdx ON item(outlookId ASC)";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// スキーマを更新する
        /// </summary>
        /// <param name="oldVersion"></param>
        void UpdateSchema(int oldVersion)
        {
            try
            {
                Log.Info("DBのスキーマをVer" + SchemaVersion + "にアップグレードします。");
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        connection.Open();

                        // Each branch is a separate if, not an else-if, so a database several
                        // versions behind passes through every later step in order. For example,
                        // version 10 runs V11, V12 and V13.
                        if (oldVersion < 3)
                        {
                            UpgradeV3(cmd);
                        }
                        if (oldVersion < 4)
                        {
                            UpgradeV4(cmd);
                        }
                        if (oldVersion < 5)
                        {
                            UpgradeV5(cmd);
                        }
                        // Version 6 has no step of its own. This branch runs the V5 column
                        // addition again and discards any exception, so a database that already
                        // has the location column carries on.
                        if (oldVersion < 6)
                        {
                            try
                            {
                                UpgradeV5(cmd);
                            }
                            catch
                            {
                            }
                        }
                        if (oldVersion < 7)
                        {
                            UpgradeV7(cmd);
                        }
                        if (oldVersion < 8)
                        {
                            UpgradeV8(cmd);
                        }
                        if (oldVersion < 9)
                        {
                            UpgradeV9(cmd);
                        }
                        if (oldVersion < 10)
                        {
                            UpgradeV10(cmd);
                        }
                        if (oldVersion < 11)
                        {
                            UpgradeV11(cmd);
                        }
                        if (oldVersion < 12)
                        {
                            UpgradeV12(cmd);
                        }
                        if (oldVersion < 13)
                        {
                            UpgradeV13(cmd);
                        }

                        //バージョンの更新
                        string sql = "update schema_version set version='" + SchemaVersion + "'";
                        ExecuteNonQuery(cmd, sql);
                        Log.Info("DBのスキーマを更新しました。");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("DBのスキーマ更新に失敗しました。", ex);
            }
        }

        /// <summary>
        /// スキーマが最新でなければ更新する
        /// </summary>
        public static void UpdateSchemaIfNeed()
        {
            // A missing or empty version table gives 0, which still runs the upgrade from V3
            // onward. Errors while reading the version are rethrown by GetSchemaVersion and leave
            // this method.
            SchemaDB db = new SchemaDB();
            int version = db.GetSchemaVersion();

            if (version == 0)
            {
                Log.Debug("DBのスキーマバージョンを取得できませんでした。");
            }

            if (version < SchemaVersion)
            {
                db.UpdateSchema(version);
            }
            else
            {
                Log.Debug("DBのスキーマは最新です。");
            }
        }

        /// <summary>
        /// スキーマバージョンを取得する
        /// </summary>
        /// <returns></returns>
        int GetSchemaVersion()
        {
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                {
                    using (var command = connection.CreateCommand())
                    {
                        connection.Open();
                        // Checking sqlite_master first lets a database without schema_version
                        // report 0 instead of failing on the select.
                        command.CommandText = string.Format("select name from sqlite_master where type='table' and name='schema_version';");
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            if (!reader.Read())
                            {
                                return 0;
                            }
                        }
                        command.CommandText = string.Format("select version from schema_version");
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                return reader.GetInt32(0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("スキーマバージョンの取得でエラーが発生しました。" + ex.Message);
                // Rethrows after logging, unlike the other methods here, so the caller sees the
                // failure.
                throw;
            }
            // Reached when schema_version exists but has no row.
            return 0;
        }

        /// <summary>
        /// DBのスキーマを作成する
        /// </summary>
        public void CreateDB()
        {
            try
            {
                //初期化
                Log.Info("Fentabex用のDBを作成します。スキーマバージョン=" + SchemaVersion);

                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                {
                    using (var command = connection.CreateCommand())
                    {
                        connection.Open();

                        //V2
                        command.CommandText = "CREATE TABLE item (id INTEGER PRIMARY KEY AUTOINCREMENT, start DATETIME, end DATETIME, allday INTEGER, parentId INTEGER, title TEXT, memo TEXT, categoryId INTEGER, color TEXT)";
                        command.ExecuteNonQuery();
                        command.CommandText = "CREATE INDEX startIdx ON item(start ASC)";
                        command.ExecuteNonQuery();
                        command.CommandText = "CREATE INDEX endIdx ON item(end ASC)";
                        command.ExecuteNonQuery();
                    }
                }
                // Runs on a new connection after the first one is closed. UpdateSchema catches its
                // own errors, so the creation is logged as done even if an upgrade step failed.
                UpdateSchema(2);

                Log.Info("DBを作成しました。");
            }
            catch (Exception ex)
            {
                Log.Error("テーブルの作成に失敗しました。", ex);
            }
        }

        /// <summary>
        /// VACUUM rebuilds the whole database file, so each ALTER made through this helper costs a
        /// full rewrite. V11 and V12 each call it twice.
        /// </summary>
        static void AlterTable(SQLiteCommand cmd, string sql)
        {
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            //データベースをエクスポートしていないと以下のエラーが発生する
            //ドキュメント: http://www.sqlite.org/lang_altertable.html
            /* このバージョンの sqlite3 は、ALTER TABLE によってデータベースのスキーマのコンテンツが修正されたケースを扱えません。
             * この限界に対する回避策として、 残りの処理を行う前に、ALTER TABLE の実行後は常にデータベースを 
             * 再エクスポート (.dump) し続きをインポートしてください。 */
            cmd.CommandText = "VACUUM;";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Must equal the newest UpgradeVn step. Adding a step means raising this value and adding
        /// its if branch in UpdateSchema.
        /// </summary>
        public static readonly int SchemaVersion = 13;
    }
}
