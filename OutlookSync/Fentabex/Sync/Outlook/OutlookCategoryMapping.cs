/*
 * Translates between the program's numeric category IDs and Outlook category names, using colour
 * as the shared key. A name is matched to a colour through the list from
 * SpecialThanks.OutlookCategories(false). A colour is matched to an ID through Category.List or
 * Category.GetColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fentabex.Sync.Outlook
{
    internal static class OutlookCategoryMapping
    {
        /// <summary>
        /// Each public method below calls this with include set to false, once per pass of its
        /// outer loop, so a name list of three entries fetches the list three times.
        /// </summary>
        private static List<Tuple<string, Color>> OutlookCategories(bool include)
        {
            return Fentabex.Util.SpecialThanks.OutlookCategories(include);
        }

        /// <summary>
        /// Returns the name of the first listed category whose colour equals the ID's colour, or an
        /// empty string when none matches. CreateOutlookItem and UpdateOutlookItem write this value
        /// straight into an appointment's Categories.
        /// </summary>
        public static string GetCategoryMap(int categoryId)
        {
            foreach (var category in OutlookCategories(false))
            {
                if (category.Item2 == Category.GetColor(categoryId))
                    return category.Item1;
            }
            return String.Empty;
        }

        /// <summary>
        /// name is a comma-separated list. The first entry whose colour is also found in
        /// Category.List wins, e.g. "A,B" with only B known gives B's ID. A null name, like an
        /// empty one, gives NONE_ID.
        /// </summary>
        public static int GetCategoryMap(string name)
        {
            foreach (var categoryName in (name ?? String.Empty).Split(','))
            {
                Color? color = null;
                foreach (var category in OutlookCategories(false))
                {
                    // The loop does not break, so if two entries share a name, the colour of the
                    // later one is kept.
                    if (category.Item1 == categoryName)
                        color = category.Item2;
                }
                if (color != null)
                {
                    foreach (var category2 in Category.List)
                    {
                        if (category2.Color == color)
                            return category2.ID;
                    }
                }
            }
            return Category.NONE_ID;
        }

        public static bool IsCategory(string name, int categoryId)
        {
            // A null or empty name counts as a match only for category 0.
            if (String.IsNullOrEmpty(name))
                return (categoryId == 0);
            // One comma-separated entry matching the ID's colour is enough. Entries are compared
            // exactly as split, so a space after a comma keeps that entry from matching.
            foreach (var cat in name.Split(',')) {
                foreach (var category in OutlookCategories(false))
                {
                    if (category.Item1 == cat && category.Item2 == Category.GetColor(categoryId))
                        return true;
                }
            }
            return false;
        }
    }
}
