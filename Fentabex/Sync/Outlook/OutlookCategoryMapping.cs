/*
 * Keeps a process-wide mapping between Outlook category names and Fentabex category IDs, stored as
 * XML in the roaming folder. The static constructor loads it before first use. When the file is
 * absent or cannot be read, Load rebuilds the list from the Outlook categories, sets every ID to
 * 0, and saves the result. Lookups scan the list in order and return the first match; a null
 * Outlook category is looked up as 分類なし.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fentabex.Sync.Outlook
{
    [Serializable]
    public class OutlookCategoryMapping
    {
        private static string Filename = "OutlookCategoryMapping.xml";
        /// <summary>
        /// The one shared mapping; Load and Save replace it or its list, and every lookup reads it.
        /// </summary>
        private static OutlookCategoryMapping instance = new OutlookCategoryMapping();

        [XmlElement("Mapping")]
        public List<CategoryMap> Mapping { get; set; }

        public OutlookCategoryMapping()
        {
            Mapping = new List<CategoryMap>();
        }

        static OutlookCategoryMapping()
        {
            // Runs once before the first use of the class, so the first lookup may read the file
            // or query Outlook for its categories.
            Load();
        }

        public static void Load()
        {
            try
            {
                if (File.Exists(Path.Combine(Program.RoamingFolder, Filename)))
                {
                    instance = SerializeUtil.Deserialize<OutlookCategoryMapping>(Path.Combine(Program.RoamingFolder, Filename));
                    // A successful read returns here; a missing file or a failed read falls
                    // through and rebuilds the file, overwriting the unreadable one.
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Outlookカテゴリー定義ファイルが読み込めません。" + ex.Message);
                Log.Info("Outlookカテゴリー定義ファイルを初期化します。");
            }

            var cates = OutlookSyncronizerShim.GetCategories();
            instance = new OutlookCategoryMapping();
            foreach (var cate in cates)
            {
                // Each Outlook category starts at ID 0, the same value GetFentabexCategoryID
                // returns for a name it cannot find.
                instance.Mapping.Add(new CategoryMap(cate.Item1, 0));
            }
            Save(instance.Mapping);
        }

        public static void Save(List<CategoryMap> mappings)
        {
            // The in-memory list is replaced first, so lookups use the new mapping even if writing
            // the file throws.
            instance.Mapping = mappings;
            SerializeUtil.Serialize(Path.Combine(Program.RoamingFolder, Filename), instance);
        }

        public static int GetFentabexCategoryID(string categoryName)
        {
            // A null category is looked up as 分類なし, so an uncategorised Outlook item gets whatever
            // ID that entry holds.
            var outlookCategoryName = categoryName ?? "分類なし";
            foreach (var categoryMap in instance.Mapping)
            {
                if (categoryMap.OutlookCategoryName == outlookCategoryName)
                {
                    return categoryMap.FentabexCategoryID;
                }
            }
            return 0;
        }

        public static string GetCategoryMap(int categoryId)
        {
            foreach (var mapping in instance.Mapping)
            {
                if(mapping.FentabexCategoryID == categoryId)
                {
                    // The first entry with the ID wins; after a rebuild every entry is 0, so ID 0
                    // returns the first category in the list. The 分類なし entry is turned back into
                    // null, so the Outlook item gets no category.
                    return mapping.OutlookCategoryName == "分類なし" ? null : mapping.OutlookCategoryName;
                }
            }
            return null;
        }
    }

    [Serializable]
    public class CategoryMap
    {
        public string OutlookCategoryName { get; set; }
        public int FentabexCategoryID { get; set; }
        public CategoryMap(string outlookCategoryName, int fentabexCategoryId)
        {
            OutlookCategoryName = outlookCategoryName;
            FentabexCategoryID = fentabexCategoryId;
        }

        /// <summary>
        /// A parameterless constructor lets XmlSerializer create entries while reading the file.
        /// </summary>
        public CategoryMap() { }
    }
}
