/*
 * Fetches lists of events, birthdays and anniversaries for a month and day from a remote XML
 * document, keeps them in a per-day XML cache file, and builds Wikipedia links for the same day.
 * GetWhatsToday first tries the cache file named by the four-digit month and day. If that yields
 * nothing, it loads and reads the remote document, then writes the result back to that file.
 * GetCacheTime reads the write time of the same file, so both methods depend on CachePath and the
 * same "MMdd" key. The key has no year, so every year shares one cache file per day.
 */
using Common.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Common.WebService
{
    /// <summary>
    /// 今日は何の日クラスです。
    /// </summary>
    [Serializable]
    public class WhatsToday
    {
        /// <summary>
        /// 出来事を取得または設定します。
        /// </summary>
        public List<string> Episode = new List<string>();
        /// <summary>
        /// 誕生日を取得または設定します。
        /// </summary>
        public List<string> BirthDay = new List<string>();
        /// <summary>
        /// 記念日を取得または設定します。
        /// </summary>
        public List<string> Anniversary = new List<string>();
    }

    /// <summary>
    /// 今日は何の日を取得するクラスです。
    /// </summary>
    public static class WhatsTodayAPI
    {
        /// <summary>
        /// キャッシュフォルダのパスです。
        /// </summary>
        static string CachePath { get { return Path.Combine(FileUtil.CashPathBase, @"cache\WhatsToday\{0}.xml"); } }
        /// <summary>
        /// キャッシュするスパンです。
        /// </summary>
        static TimeSpan cacheSpan = new TimeSpan(180, 0, 0, 0);
        /// <summary>
        /// 今日は何の日のURLです。
        /// </summary>
        static string WhatsTodayUrl = "http://whatsday.example/WhatsDay/{0}.xml";

        /// <summary>
        /// WikiPediaのURLです。
        /// </summary>
        static string WikiPediaUrl = "http://ja.wikipedia.org/wiki/{0}";
        /// <summary>
        /// WikiPediaのURLを取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <returns>URLです。</returns>
        public static string GetWikiPediaUrl(DateTime date)
        {
            // The page title is the month and day without zero padding, followed by the Japanese
            // month and day characters; month 3, day 5 gives "3月5日", which is then percent-encoded
            // as UTF-8 for the path.
            return string.Format(WikiPediaUrl, Uri.EscapeDataString(date.ToString("M月d日")));
        }
        /// <summary>
        /// WikiPediaの出来事のURLを取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <returns>URLです。</returns>
        public static string GetWikiPediaEpisodeUrl(DateTime date)
        {
            // EscapeDataString yields %XX for each UTF-8 byte, and swapping each % for a dot gives
            // the .XX form used as the section anchor; the birthday and anniversary links below
            // are built the same way.
            string fragment = Uri.EscapeDataString("できごと").Replace("%", ".");
            return GetWikiPediaUrl(date) + "#" + fragment;
        }
        /// <summary>
        /// WikiPediaの誕生日のURLを取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <returns>URLです。</returns>
        public static string GetWikiPediaBirtshdayUrl(DateTime date)
        {
            var fragment = Uri.EscapeDataString("誕生日").Replace("%", ".");
            return GetWikiPediaUrl(date) + "#" + fragment;
        }
        /// <summary>
        /// WikiPediaの記念日のURLを取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <returns>URLです。</returns>
        public static string GetWikiPediaAnniversaryUrl(DateTime date)
        {
            var fragment = Uri.EscapeDataString("記念日・年中行事").Replace("%", ".");
            return GetWikiPediaUrl(date) + "#" + fragment;
        }
        /// <summary>
        /// 今日の何の日を取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <param name="forceUpdate">trueの場合、キャッシュから取得せず強制的に更新します。</param>
        /// <returns>今日は何の日情報です。</returns>
        public static WhatsToday GetWhatsToday(DateTime date, bool forceUpdate)
        {
            // Month 3, day 5 gives the key "0305", so the cache file is 0305.xml under the cache
            // folder.
            string cacheFilePath = string.Format(CachePath, date.ToString("MMdd"));

            if (!forceUpdate)
            {
                // This line only runs when forceUpdate is false, so false is what is passed on; a
                // null result means there is no usable cache, and the remote document is read
                // instead.
                WhatsToday whatsToday = FileUtil.GetCache<WhatsToday>(cacheFilePath, cacheSpan, forceUpdate);
                if (whatsToday != null)
                {
                    return whatsToday;
                }
            }
            var ret = new WhatsToday();
            try
            {
                string url = string.Format(WhatsTodayUrl, date.ToString("MMdd"));
                var document = new XmlDocument();
                // XmlDocument.Load fetches the URL itself, so any network or parse failure lands
                // in the catch below.
                document.Load(url);
                // Each section is a list of string elements under the WhatsToday root; a missing
                // section leaves its list empty rather than failing.
                foreach (XmlNode node in document.SelectNodes("/WhatsToday/Episode/string"))
                {
                    ret.Episode.Add(node.InnerText);
                }
                foreach (XmlNode node in document.SelectNodes("/WhatsToday/BirthDay/string"))
                {
                    ret.BirthDay.Add(node.InnerText);
                }
                foreach (XmlNode node in document.SelectNodes("/WhatsToday/Anniversary/string"))
                {
                    ret.Anniversary.Add(node.InnerText);
                }
            }
            catch (Exception ex)
            {
                Log.Error("「今日は何の日」を取得できません。", ex);
                // Returning here skips the write below, so an existing cache file for this day is
                // left as it was.
                return null;
            }

            // キャッシュファイルを更新
            SerializeUtil.SerializeNoThrow<WhatsToday>(cacheFilePath, ret);

            return ret;
        }
        /// <summary>
        /// キャッシュをしたタイミングを取得します。
        /// </summary>
        /// <param name="date">日付です。</param>
        /// <returns>キャッシュした時間です。</returns>
        public static DateTime GetCacheTime(DateTime date)
        {
            // Builds the same path as GetWhatsToday, so the result is the time that method last
            // wrote this day's file.
            string cacheFile = string.Format(CachePath, date.ToString("MMdd"));
            if (!File.Exists(cacheFile))
            {
                // DateTime.MinValue signals that no cache exists for this day.
                return DateTime.MinValue;
            }
            var fi = new FileInfo(cacheFile);
            return fi.LastWriteTime;
        }
    }
}
