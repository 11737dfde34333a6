/*
 * Describes one category: display order, ID, name, background color and an icon image. Color is
 * stored in XML as a string through ColorAsString. Color.Empty means "unset", and reading Color
 * then returns a default color. Setting ImageFilename, whether from the constructor or from XML,
 * immediately loads the icon into Image.
 */
using System;
using System.Drawing;
using Common.Util;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Fentabex
{
    /// <summary>カテゴリー情報クラス</summary>
    [Serializable]
    public class Category
    {
        /// <summary>
        /// Returned by Color whenever the stored color is Color.Empty.
        /// </summary>
        private readonly Color DefaultColor = Color.LightSkyBlue;
        /// <summary>表示順序</summary>
        public int DisplayOrder { get; set; }
        /// <summary>カテゴリーID</summary>
        public int ID { get; set; }
        /// <summary>カテゴリー名</summary>
        public string Name { get; set; }
        /// <summary>背景色</summary>
        private Color color = Color.Empty;
        /// <summary>背景色</summary>
        [XmlElement("Color")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorAsString
        {
            // Converts the Color property's value, so an unset color is written out as the default
            // color rather than as Empty.
            get { return Common.Util.ColorUtil.ColorConverter.ConvertToString(this.Color); }
            set
            {
                try
                {
                    if (value == "Empty")
                    {
                        this.Color = Color.Empty;
                    }
                    else
                    {
                        // The cast assumes the converter returns a Color; any other result throws
                        // and is handled below.
                        this.Color = (Color)Common.Util.ColorUtil.ColorConverter.ConvertFromString(value);
                    }
                }
                catch (Exception e)
                {
                    Common.Log.Error("色の変換に失敗しました。value=" + value, e);
                    // A bad color string does not fail the whole load; the category falls back to
                    // Empty and so shows the default color.
                    this.Color = Color.Empty;
                }
            }
        }
        /// <summary>背景色</summary>
        [XmlIgnore]
        public Color Color
        {
            // Color.Empty can be stored but never read back. For example, after setting
            // Color.Empty the getter returns LightSkyBlue.
            get { return this.color == Color.Empty ? DefaultColor : this.color; }
            set { this.color = value; }
        }
        /// <summary>アイコン画像ファイルのフルパス</summary>
        private string imageFilename;
        /// <summary>アイコン画像ファイルのフルパス</summary>
        [XmlElement("Image")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ImageFilename
        {
            get
            {
                return imageFilename;
            }
            set
            {
                // The path is kept even when the image fails to load.
                imageFilename = value;
                // A null or empty path leaves Image as it was rather than clearing it.
                if (!String.IsNullOrEmpty(value))
                {
                    // Imageの格納
                    try
                    {
                        Image = ImageUtil.FromFile(value);
                    }
                    catch (Exception e)
                    {
                        // On failure Image keeps its previous value, which is null for a new
                        // category.
                        Common.Log.Error("カテゴリーのアイコンを開けません。", e);
                    }
                }
            }
        }
        /// <summary>アイコン画像</summary>
        [XmlIgnore]
        public Image Image { get; set; }
        /// <summary>コンストラクタ</summary>
        public Category()
        {
            // Starts unset, so Color reads as the default color.
            this.Color = Color.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="displayOrder"></param>
        /// <param name="categoryId"></param>
        /// <param name="name"></param>
        /// <param name="color"></param>
        /// <param name="imageFilename"></param>
        public Category(int displayOrder, int categoryId, string name, Color color, string imageFilename)
        {
            this.DisplayOrder = displayOrder;
            this.ID = categoryId;
            this.Name = name;
            this.Color = color;
            // Assigned through the property so the icon is loaded here as well.
            this.ImageFilename = imageFilename;
        }

        public override string ToString()
        {
            // Returns Name as is, which may be null.
            return this.Name;
        }

    }
}
