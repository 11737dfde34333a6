/*
 * Keeps three in-memory keyword lists for autocomplete suggestions: whole titles, whole locations
 * and single words taken from memos. Initialize fills them from AutoCompleteDB, and Add merges
 * each new item's values into them. Both paths keep every list free of duplicates. The properties
 * hand out the live lists themselves, so holders of a list see later additions.
 */
#region

using System.Collections.Generic;
using System.Text.RegularExpressions;
using Fentabex.Schedule;
using Fentabex.Store;
using Common.Util;

#endregion

namespace Fentabex.Util
{
    public static class AutoCompleteManager
    {
        #region Private Variables...

        private static List<string> title = new List<string>();
        private static List<string> location = new List<string>();
        private static List<string> memo = new List<string>();

        #endregion

        #region Public Properties...

        public static List<string> Title
        {
            get { return title; }
        }

        public static List<string> Location
        {
            get { return location; }
        }

        public static List<string> Memo
        {
            get { return memo; }
        }

        #endregion

        #region Private Method...

        /// <summary>
        /// The object parameter is not read.
        /// </summary>
        public static void Initialize(object o)
        {
            ThreadUtil.MarkThread("AutoCompleteManager.Initialize");
            AutoCompleteDB.LoadKeyword("title", title);
            AutoCompleteDB.LoadKeyword("location", location);
            // Stored memo keywords go into a scratch list and then through AddMemo, so they are
            // split into words and deduplicated the same way as new memos. Titles and locations
            // are loaded as stored.
            List<string> fullMemo = new List<string>();
            AutoCompleteDB.LoadKeyword("memo", fullMemo);
            foreach (string key in fullMemo)
            {
                AddMemo(key);
            }
        }

        public static void Add(Item item)
        {
            // A title is kept whole as one entry; null or empty values are skipped. Contains is a
            // linear, case-sensitive search, so "Meeting" and "meeting" are both kept.
            if (!string.IsNullOrEmpty(item.Title) && !title.Contains(item.Title))
            {
                title.Add(item.Title);
            }
            if (!string.IsNullOrEmpty(item.Location) && !location.Contains(item.Location))
            {
                location.Add(item.Location);
            }
            AddMemo(item.Memo);
        }

        private static void AddMemo(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // Takes runs of word characters, so punctuation and spaces are dropped: "meet Bob,
                // room 3" adds meet, Bob, room and 3.
                MatchCollection matches = Regex.Matches(str, "\\b\\w+\\b");
                foreach (Match match in matches)
                {
                    if (!memo.Contains(match.Value))
                    {
                        memo.Add(match.Value);
                    }
                }
            }
        }

        #endregion
    }
}
