/*
 * Holds one shared Categories instance and persists it as Category.xml under Folder. Folder must
 * be set before Load, Save or FilePath is used, because the path is built from it. Load reads the
 * file and rebuilds the lookup dictionary; if reading fails, it fills in default categories and
 * saves them. Save writes the given list and then reloads, so lookups reflect what was written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fentabex
{
    /// <summary>カテゴリーマスタ</summary>
    [Serializable]
    public class CategoryMaster
    {
        /// <summary>カテゴリーカスタムのファイル名</summary>
        public static readonly string Filename = "Category.xml";
        /// <summary>カテゴリーカスタムを格納するフォルダ</summary>
        public static string Folder { get; set; }
        /// <summary>カテゴリーカスタムのファイルパス</summary>
        public static string FilePath { get { return Path.Combine(Folder, Filename); } }
        /// <summary>カテゴリーカスタム</summary>
        private static Categories instance;

        /// <summary>静的初期化</summary>
        static CategoryMaster()
        {
            // カテゴリーカスタムの取得
            instance = new Categories();
        }

        /// <summary>保存する</summary>
        public static void Save(List<Category> list)
        {
            // The caller's list is adopted by reference, not copied.
            instance.CategoryList = list;
            // カテゴリーのXMLファイルを保存する
            try
            {
                Common.SerializeUtil.Serialize<Categories>(FilePath, instance);
                // Reloading replaces the instance and rebuilds its dictionary from the saved list.
                Load();
            }
            catch (Exception e)
            {
                // On failure the new list is already set, but the dictionary still holds the old
                // categories.
                Common.Log.Error("カテゴリーファイルを保存できません。", e);
            }
        }

        /// <summary>開く</summary>
        public static void Load()
        {
            // ファイルが存在しない場合
            try
            {
                // Any exception here, such as an unreadable file, falls through to the defaults
                // below.
                instance = Common.SerializeUtil.Deserialize<Categories>(FilePath);

                instance.CopyListToDic();
            }
            catch (Exception)
            {
                // This runs on the previous instance, so existing IDs are kept and only missing
                // default IDs are added.
                instance.Initialize();
                instance.CopyDicToList();
                // This writes the defaults and, if writing succeeds, loads them back through Save.
                Save(instance.CategoryList);
            }
        }

        /// <summary>カテゴリーを取得する</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Fentabex.Category GetCategory(int id)
        {
            // An unknown ID falls back to category 0, which is created on demand if it is absent.
            if (instance.CategoryDic.ContainsKey(id))
            {
                return instance.CategoryDic[id];
            }
            else
            {
                if (!instance.CategoryDic.ContainsKey(0))
                {
                    instance.SetCategory(0, System.Drawing.Color.Empty, "なし", null, 0);
                }
                return instance.CategoryDic[0];
            }
        }

        /// <summary>カテゴリー一覧を取得する</summary>
        /// <returns></returns>
        public static List<Fentabex.Category> GetCategories()
        {
            // A new list is built, so callers changing it do not affect the dictionary. Its order
            // follows the dictionary's enumeration.
            List<Category> list = new List<Category>();
            foreach (int key in instance.CategoryDic.Keys)
            {
                list.Add(instance.CategoryDic[key]);
            }

            return list;
        }

        /// <summary>次のIDを取得する</summary>
        /// <returns></returns>
        public static int GetNextCategoryID()
        {
            // Starting at 0 means an empty set yields 1 and negative keys are ignored. Gaps are
            // not reused: keys 0, 2 and 7 yield 8.
            int numMax = 0;

            foreach (int key in instance.CategoryDic.Keys)
            {
                numMax = (key > numMax) ? key : numMax;
            }

            return numMax + 1;
        }
    }
}
