/*
 * Gets the Yahoo! News topic list for a date by scraping the list page, and stores the results in
 * an SQLite database at DBPath so later calls can read them without the web. GetTopics(DateTime,
 * bool) checks the date, makes sure the database exists with CreateTopicsTable, and tries the
 * stored rows through GetTopics(string). Otherwise it scrapes the page and stores what it found
 * with CacheTopics. Every database method opens its own connection on DBPath, so DBPath has to be
 * set before any of them runs. Errors are logged and swallowed, so callers get an empty or partial
 * list rather than an exception.
 */
using Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace Common.WebService
{
    /// <summary>
    /// YahooAPIです。
    /// </summary>
    public static class YahooAPI
    {
        /// <summary>
        /// データベースパスです。
        /// </summary>
        public static string DBPath = null;
        /// <summary>
        /// エンコーディングです。
        /// </summary>
        static Encoding enc = Encoding.UTF8;
        /// <summary>
        /// トピック一覧を取得するURLです。
        /// </summary>
        const string Url = "http://news.yahoo.co.jp/list/?d={0}";
        /// <summary>
        /// トピック一覧を取得するURLを取得します。
        /// </summary>
        /// <param name="date">日付です</param>
        /// <returns>URLです。</returns>
        public static string GetTopicUrl(DateTime date)
        {
            // The yyyyMMdd form matches the date key that GetTopics uses for the request and for
            // the stored rows.
            return string.Format(Url, date.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// トピック一覧を取得します。
        /// </summary>
        /// <param name="date">日付です</param>
        /// <param name="forceUpdate">trueの場合は、キャッシュを無視してWeb上から取得します。</param>
        /// <returns>トピック一覧です。</returns>
        public static List<Topic> GetTopics(DateTime date, bool forceUpdate)
        {
            // A date after today yields one placeholder topic with no URL and a MinValue time, and
            // that placeholder is not stored in the database.
            if (DateTime.Now.Date < date.Date)
            {
                return new List<Topic> { new Topic("まだこの日のニュースはありません。", null, DateTime.MinValue) };
            }
            // Builds the yyyyMMdd key by hand, padding month 3 and day 5 to "03" and "05"; the
            // same string keys both the web request and the stored rows.
            string dateString = date.Year +
                StringUtil.Pad0(2, date.Month) +
                StringUtil.Pad0(2, date.Day);
            // Has to run before the read below, which would otherwise fail on a missing database
            // and only log a warning.
            CreateTopicsTable();
            var ret = new List<Topic>();
            if (!forceUpdate)
            {
                // DBから取得します。
                ret = GetTopics(dateString);
                // An empty result counts as a miss, so a day stored with no topics is fetched from
                // the web again on every call.
                if (ret.Count != 0)
                {
                    Log.Trace("キャッシュされたトピック情報を使用します。日付=" + dateString);
                    return ret;
                }
            }

            // Webサイトからひってきします。
            string url = "http://news.yahoo.co.jp/list/?d=" + dateString;
            // The topic list lies between startTag and endTag. Each title is the text inside a dt
            // pair, and its link is the text between the onmousedown prefix and the closing quote
            // and bracket.
            string startTag = "<ul class=\"list\">";
            string endTag = "</div><!-- /.listArea -->";
            string titleStartTag = "<dt>";
            string titleEndTag = "</dt>";
            string urlStartStringBase = "onmousedown=\"this.href='";
            string urlEndString = "'\">";

            try
            {
                string html = HttpUtil.GetContents(url, enc);
                if (html == null)
                {
                    // Returning here skips CacheTopics, so rows already stored for this date stay
                    // as they were; the two missing-marker cases below behave the same way.
                    return ret;
                }
                int startPos = html.IndexOf(startTag);
                if (startPos == -1)
                {
                    Log.Debug("トピック一覧を取得できません。先頭位置が見つかりません。");
                    return ret;
                }
                int endPos = html.IndexOf(endTag, startPos);
                if (endPos == -1)
                {
                    Log.Debug("トピック一覧を取得できません。終了位置がありません。");
                    return ret;
                }

                int pos = startPos;

                // One timestamp is shared by every topic from this fetch and becomes each row's
                // stored cacheTime.
                DateTime now = DateTime.Now;
                while (true)
                {
                    int titleStartPos = html.IndexOf(titleStartTag, pos);
                    // A title start past endPos belongs to content after the list, so the loop
                    // stops there.
                    if (titleStartPos == -1 || titleStartPos > endPos)
                    {
                        break;
                    }
                    int titleEndPos = html.IndexOf(titleEndTag, titleStartPos);
                    if (titleEndPos == -1 || titleEndPos > endPos)
                    {
                        Log.Debug("トピックスの本文を取得できません。終了位置がありません。");
                        break;
                    }

                    // Moves past the opening tag so the title text excludes it.
                    titleStartPos += titleStartTag.Length;
                    string title = html.Substring(titleStartPos, titleEndPos - titleStartPos);

                    // URLを取り出します。
                    string topicUrl = null;
                    // The URL search starts at pos, the end of the previous title, and a match
                    // counts only if it comes before this title's end. This pairs each link with
                    // the title that follows it; with no match the topic keeps a null URL.
                    int urlStartPos = html.IndexOf(urlStartStringBase, pos);
                    if (urlStartPos != -1 && urlStartPos < titleEndPos)
                    {
                        int urlEndPos = html.IndexOf(urlEndString, urlStartPos);
                        if (urlEndPos != -1 && urlEndPos < titleEndPos)
                        {
                            urlStartPos += urlStartStringBase.Length;
                            topicUrl = html.Substring(urlStartPos, urlEndPos - urlStartPos);
                        }
                        else
                        {
                            Log.Debug("トピックスのURLを取得できません。終了位置がありません。");
                        }
                    }

                    ret.Add(new Topic(title, topicUrl, now));
                    // Moving to the title end makes the next search find the following dt.
                    pos = titleEndPos;
                }
            }
            catch (Exception ex)
            {
                Log.Debug("トピック情報を取得できません。" + ex.Message);
            }

            // This line is reached after a full scan and also after an exception, so whatever was
            // collected replaces the stored rows for this date, even a partial or empty list.
            CacheTopics(dateString, ret);

            return ret;
        }
        #region キャッシュ用

        /// <summary>
        /// Runs the create statements only when the database file is missing; an existing file is
        /// taken to hold the Topics table. The folder is created first, because the connection
        /// creates the file but not its directory. The index on (date, no) matches the lookup by
        /// date with ordering by no.
        /// </summary>
        public static void CreateTopicsTable()
        {
            if (System.IO.File.Exists(YahooAPI.DBPath))
            {
                return;
            }
            try
            {
                FileUtil.EnsureFolderExist(new System.IO.FileInfo(YahooAPI.DBPath).DirectoryName);
                Log.Debug("トピックスを保存するためのデータベースを作成します。" + YahooAPI.DBPath);
                using (var conn = new SQLiteConnection("Data Source=" + YahooAPI.DBPath))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.CommandText = "CREATE TABLE Topics (date TEXT, no NUMERIC, topic TEXT, url TEXT, cacheTime DATETIME);";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE INDEX dateno ON Topics(date ASC, no ASC);";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("トピックスを保存するためのデータベースを作成できませんでした。" + ex.Message);
            }
        }
        /// <summary>
        /// Stores times as "yyyy-MM-dd HH:mm:ss" text, which GetDateTime reads back.
        /// </summary>
        public static string ToSQLDateTime(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// A NULL column maps to DateTime.MinValue; otherwise dashes become slashes before
        /// DateTime.Parse reads the text.
        /// </summary>
        public static DateTime GetDateTime(SQLiteDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return DateTime.MinValue;
            }
            else
            { 
                // SQLITEはDATATIME型が無いので、文字列からDateTimeに変換する
                return DateTime.Parse(reader.GetString(index).Replace("-", "/"));
            }
        }

        /// <summary>
        /// Deletes the rows for the date first, on the connection outside the transaction. It then
        /// inserts one row per topic inside a transaction, setting no to the list index so that
        /// reading back by no restores the order. Null titles and URLs are stored as empty strings,
        /// so a topic scraped without a link reads back with an empty URL.
        /// </summary>
        public static void CacheTopics(string date, List<Topic> topics)
        {

            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + YahooAPI.DBPath))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandText = "delete from Topics where date=@date";
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.ExecuteNonQuery();
                        using (var transaction = conn.BeginTransaction())
                        {
                            for (var i = 0; i < topics.Count; i++)
                            {
                                cmd.CommandText = "insert into Topics values(@date, @no, @topic, @url, @cacheTime)";
                                // The same command is reused for every insert, so the parameters
                                // from the previous row, and the @date added for the delete, are
                                // cleared and all five are added again.
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@date", date);
                                cmd.Parameters.AddWithValue("@no", i);
                                cmd.Parameters.AddWithValue("@topic", topics[i].Title ?? string.Empty);
                                cmd.Parameters.AddWithValue("@url", topics[i].Url ?? string.Empty);
                                cmd.Parameters.AddWithValue("@cacheTime", ToSQLDateTime(topics[i].CacheTime));
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Warn("トピックスをDBに保存できませんでした。" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the stored topics for the yyyyMMdd key in order of no, or an empty list when
        /// there are none or the read fails. A title is skipped only when it equals the one right
        /// before it, so titles A, A, B, A read back as A, B, A.
        /// </summary>
        public static List<Topic> GetTopics(string date)
        {
            var ret = new List<Topic>();
            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + YahooAPI.DBPath))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandText = "select topic,url,cacheTime from Topics where date=@date order by no asc";
                        cmd.Parameters.AddWithValue("@date", date);
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            string lastTopic = null;
                            while (reader.Read())
                            {
                                var title = reader.GetString(0);
                                var url = reader.GetString(1);
                                // cacheTime goes through GetDateTime because the column holds text
                                // written by ToSQLDateTime.
                                DateTime cacheTime = GetDateTime(reader, 2);
                                // 同じトピックがあれば、2件目以降は追加しない
                                if (title != lastTopic)
                                {
                                    ret.Add(new Topic(title, url, cacheTime));
                                }
                                lastTopic = title;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("トピックス情報をDBから取得できませんでした。" + ex.Message); 
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// Topic情報を取得します。
        /// </summary>
        public class Topic
        {
            /// <summary>
            /// タイトルを取得または設定します。
            /// </summary>
            public string Title { get; set; }
            /// <summary>
            /// URLを取得または設定します。
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// キャッシュした時間を取得または設定します。
            /// </summary>
            public DateTime CacheTime { get; set; }
            /// <summary>
            /// インスタンスを構築します。
            /// </summary>
            /// <param name="title">タイトルです。</param>
            /// <param name="url">URLです。</param>
            /// <param name="cacheTime">キャッシュした時間です。</param>
            public Topic(string title, string url, DateTime cacheTime)
            {
                Title = title;
                Url = url;
                CacheTime = cacheTime;
            }
            /// <summary>
            /// 文字列化します。
            /// </summary>
            /// <returns>文字列です。</returns>
            public override string ToString()
            {
                return Title + " " + Url;
            }
        }
    }
}
