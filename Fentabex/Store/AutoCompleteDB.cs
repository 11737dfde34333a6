/*
 * Collects the distinct, non-empty values of one column of the item table into a list the caller
 * passes in, for use as auto-complete keywords. A small struct pairs a key name with a Japanese
 * display name. The reading is done by a shared instance behind a static method, which logs a
 * warning on error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Common;

namespace Fentabex.Store
{
    internal struct SortKey
    {
        public string KeyName;
        public string KeyNameInJP;

        public SortKey(string name, string jp)
        {
            KeyName = name;
            KeyNameInJP = jp;
        }

        /// <summary>
        /// Returns the Japanese name, so wherever a SortKey is turned into text, that name shows
        /// rather than KeyName.
        /// </summary>
        public override string ToString()
        {
            return KeyNameInJP;
        }
    }

    public class AutoCompleteDB : DBAccess
    {
        public static void LoadKeyword(string key, List<string> col)
        {
            db.LoadKeywordMain(key, col);
        }

        /// <summary>
        /// key is inserted into the SQL as a column name, so it must name a column of item. Values
        /// are appended to col without clearing it, and values already in col are not checked for
        /// repeats.
        /// </summary>
        public void LoadKeywordMain(string key, List<string> col)
        {
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + DBPath))
                {
                    using (var command = connection.CreateCommand())
                    {
                        connection.Open();
                        command.CommandText = string.Format("select distinct {0} from item", key);
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // SQL NULL arrives as DBNull.Value, not null. Its ToString is
                                // empty, so the IsNullOrEmpty check below is what drops it.
                                object obj = reader.GetValue(0);
                                if (obj != null)
                                {
                                    string strKey = obj.ToString();
                                    if (!string.IsNullOrEmpty(strKey))
                                    {
                                        col.Add(strKey);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure col keeps whatever was added before the error.
                Log.Warn("オートコンプリートのキーワードの読み込みでエラーが発生しました。" + ex.Message);
            }
        }

        /// <summary>
        /// The shared instance that LoadKeyword forwards to.
        /// </summary>
        private static AutoCompleteDB db = new AutoCompleteDB();
    }
}
