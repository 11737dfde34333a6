/*
 * Keeps the category set in two forms: a list that is written to XML and a dictionary keyed by ID,
 * which is excluded from XML, for lookups. The two are not kept in sync automatically. After the
 * list is loaded or replaced, CopyListToDic must run before lookups see it. Before saving
 * categories that only exist in the dictionary, CopyDicToList must run. SetCategory and Initialize
 * write only to the dictionary.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Fentabex
{
    /// <summary>カテゴリーカスタム情報</summary>
    [Serializable]
    public class Categories
    {
        /// <summary>カテゴリー一覧</summary>
        [XmlElement("Categories")]
        private List<Category> categoryList = new List<Category>();
        /// <summary>カテゴリー一覧</summary>
        public List<Category> CategoryList
        {
            get { return this.categoryList; }
            // Replacing the list does not touch the dictionary, so lookups stay stale until
            // CopyListToDic is called.
            set { this.categoryList = value; }
        }
        /// <summary>カテゴリー辞書</summary>
        [XmlIgnore]
        private Dictionary<int, Category> categoryDic = new Dictionary<int, Category>();
        /// <summary>カテゴリー辞書</summary>
        [XmlIgnore]
        public Dictionary<int, Category> CategoryDic
        {
            get { return this.categoryDic; }
        }

        /// <summary>コンストラクタ</summary>
        public Categories()
        {
        }

        /// <summary>カテゴリーを設定する</summary>
        /// <param name="id"></param>
        /// <param name="c"></param>
        /// <param name="name"></param>
        /// <param name="imageFilename"></param>
        /// <param name="displayOrder"></param>
        internal void SetCategory(int id, System.Drawing.Color c, string name, string imageFilename, int displayOrder)
        {
            // The first category stored under an ID wins, and later calls with the same ID are
            // ignored, so Initialize never overwrites existing entries.
            if (this.CategoryDic.ContainsKey(id))
            {
                return;
            }

            // カテゴリーの名称と色の設定
            this.CategoryDic.Add(id, new Category(displayOrder, id, name, c, imageFilename));
        }
        /// <summary>初期化処理を行う</summary>
        public void Initialize()
        {
            {
                // カテゴリーの名称と色の設定
                this.SetCategory(0, System.Drawing.Color.Empty, "なし", null, 0);
                // Category 0 is given Color.Empty, which Category.Color reports as its default
                // color.
                this.SetCategory(1, System.Drawing.Color.FromArgb(0xCC, 0xFF, 0xCC), "仕事", ".\\icon\\category\\work.png", 1);
                this.SetCategory(2, System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x99), "プライベート", ".\\icon\\category\\lock.png", 2);
                this.SetCategory(3, System.Drawing.Color.FromArgb(0xFF, 0x80, 0xFF), "重要", ".\\icon\\category\\important.png", 3);
                this.SetCategory(4, System.Drawing.Color.FromArgb(0xCC, 0xFF, 0xFF), "イベント", ".\\icon\\category\\face.png", 4);
            }
        }
        /// <summary>リストのカテゴリーを辞書にコピーする</summary>
        public void CopyListToDic()
        {
            // Clearing first makes the dictionary mirror the list exactly. If the list holds two
            // entries with ID 3, only the first is kept.
            this.CategoryDic.Clear();
            foreach (var c in this.CategoryList)
            {
                if (!this.CategoryDic.ContainsKey(c.ID))
                {
                    this.CategoryDic.Add(c.ID, c);
                }
            }
        }
        /// <summary>辞書のカテゴリーをリストにコピーする</summary>
        public void CopyDicToList()
        {
            // The list takes the dictionary's enumeration order, not DisplayOrder.
            this.CategoryList.Clear();
            foreach (var c in this.CategoryDic.Values)
            {
                this.CategoryList.Add(c);
            }
        }
    }
}
