/*
 * Base for the SQLite table classes: Initialize sets the static DBPath under Program.RoamingFolder
 * and creates the database through SchemaDB when the file is missing. After that, every helper
 * opens its own connection on that path. Subclasses build SQL text by concatenation, pass strings
 * through Escape and dates through ToSQLDateTime, and run the text with ExecuteNonQuery or
 * HasData. The GetString, GetInt32, GetDateTime and GetColor readers turn NULL columns into fixed
 * fallback values, so callers do not have to test for DBNull.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.IO;

using Common;
using Common.Util;
using Fentabex.Schedule;

namespace Fentabex.Store
{
    /// <summary>
    /// 各テーブルへのデータアクセスクラス
    /// </summary>
    public abstract class DBAccess
    {
        #region 定数フィールド
        /// <summary>
        /// 予定サマリーファイル名格納フィールド
        /// </summary>
        public static readonly string DBName = "Fentabex.db";
        #endregion

        #region フィールド
        /// <summary>
        /// 1回のトランザクションでのデータ登録件数
        /// </summary>
        protected const int MaxItemPerTran = 1000;
        #endregion

        #region インスタンスプロパティ
        /// <summary>
        /// 予定サマリーファイルパスを取得、設定します。
        /// </summary>
        /// <value>予定サマリーファイルパス</value>
        protected static string DBPath { get; set; }
        #endregion

        #region メソッド(static)
        /// <summary>
        /// 予定サマリーファイルのパスを設定してデータベースを初期化します。
        /// </summary>
        public static void Initialize()
        {
            // DBPath is static and is set only here, so Initialize must run before any subclass
            // method. Until then DBPath is null, and every connection string stops at "Data
            // Source=".
            DBPath = Path.Combine(Program.RoamingFolder, DBName);

            //ファイルがない場合は作成
            if (!File.Exists(DBPath))
            {
                // Only a missing file triggers creation. An existing file is used as it is, and
                // its tables are not checked.
                SchemaDB db = new SchemaDB();
                db.CreateDB();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// SQL文を発行します
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        protected int ExecuteNonQuery(string sql)
        {
            // Each call opens and closes its own connection, so a statement run through this
            // overload is never part of a caller's transaction.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();

                // Returns the affected-row count from the overload below.
                return ExecuteNonQuery(command, sql);
            }
        }

        /// <summary>
        /// 指定したコマンドでSQL文を発行します。トランザクションを利用する場合はこちらを利用してください。
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        protected int ExecuteNonQuery(SQLiteCommand cmd, string sql)
        {
            // Line breaks are replaced with an arrow so that each statement stays on one log line.
            // The statement then runs on the caller's command, so it shares that command's
            // connection and any transaction open on it.
            Log.Debug("SQL=" + sql.Replace("\r\n", "↓").Replace("\n", "↓"));
            cmd.CommandText = sql;

            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// SQL文予約文字をエスケープ
        /// </summary>
        /// <param name="val">値</param>
        /// <returns></returns>
        protected string Escape(string val)
        {
            // A null value is returned as null. When it is concatenated or formatted into SQL it
            // becomes an empty string, so a quoted null is written as ''.
            if (val == null)
            {
                return null;
            }

            // SQLite writes a single quote inside a quoted literal by doubling it, so it's becomes
            // it''s.
            return val.Replace("'", "''");
        }

        /// <summary>
        /// DateTime型をSQLstringで表記する。
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string ToSQLDateTime(DateTime dateTime)
        {
            // The result is 24-hour, zero-padded, and has no fraction or time zone. GetDateTime
            // reads this text back after turning the hyphens into slashes.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 指定したSQLでデータが存在するかを判定します
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        protected bool HasData(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();

                command.CommandText = string.Format(sql);

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read. A nonzero first column means data exists, and a
                    // NULL read as -1 by GetInt32 also counts as present. A result with no rows at
                    // all falls through to false.
                    while (reader.Read())
                    {
                        if (GetInt32(reader, 0) == 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// PKにあたるIdの最大値を取得します
        /// </summary>
        /// <returns></returns>
        protected long GetMaxId(string table)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + DBPath))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();

                // sqlite_sequence has rows only for AUTOINCREMENT tables that have already issued
                // an id, so 0 means no id has been issued yet (the first one is 1) or the table does not use
                // AUTOINCREMENT.
                command.CommandText = String.Format("select * from sqlite_sequence where name='" + Escape(table) + "';");

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 1 of sqlite_sequence is seq, the last id issued for that table.
                        // Only the first matching row is read.
                        return reader.GetInt32(1);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 文字型の時にstring型に変換して、NULLの場合は空文字を返します
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected string GetString(System.Data.SQLite.SQLiteDataReader reader, int index)
        {
            // NULL becomes an empty string, so this helper never returns null.
            return (reader.IsDBNull(index)) ? "" : reader.GetString(index);
        }

        /// <summary>
        /// 整数型の時にint型に変換して、NULLの場合は-1を返します
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int GetInt32(System.Data.SQLite.SQLiteDataReader reader, int index)
        {
            // NULL becomes -1. HasData treats -1 as nonzero, so it counts as data present.
            return (reader.IsDBNull(index)) ? -1 : reader.GetInt32(index);
        }

        /// <summary>
        /// データベースの日付文字型をDateTimeに変換して返します。
        /// DBの日付文字列のフォーマットは yyyy-MM-dd HH:mm:ss です。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected DateTime GetDateTime(System.Data.SQLite.SQLiteDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                // NULL maps to DateTime.MinValue.
                return DateTime.MinValue;
            }
            else
            {
                string date = reader.GetString(index);

                // Hyphens become slashes before DateTime.Parse, which uses the current culture.
                // Text that cannot be parsed is logged and also becomes DateTime.MinValue, so
                // callers cannot tell it apart from NULL.
                try
                {
                    //日付フォーマット変換
                    return DateTime.Parse(date.Replace("-", "/"));
                }
                catch (Exception ex)
                {
                    Log.Debug("文字列をDateTime型に変換できません。index=" + index + ",文字列=" + date + " " + ex.Message);
                    Log.Debug("  DateTime.MinValueを代用します");
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// データベースの文字列型をColor型に変換して返します。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected Color GetColor(System.Data.SQLite.SQLiteDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                // NULL gives Color.Empty instead of a color.
                return Color.Empty;
            }


            string hexColor = reader.GetString(index); //#ddddddの形式
            // Any other text goes to ColorUtil.ColorConverter, and its result is cast to Color.
            return (Color)ColorUtil.ColorConverter.ConvertFromString(hexColor);
        }
        #endregion
    }
}
