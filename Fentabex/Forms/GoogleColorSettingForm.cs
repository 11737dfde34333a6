/*
 * Edits how each of eleven calendar colour slots, numbered 0 to 10, maps to a category and an
 * explicit colour, loading the stored mapping when the form loads and saving all eleven slots on
 * OK. Each row's controls are found by name in the table panel, with the slot number as suffix, so
 * lDispN, itemBarN and colorLabelN belong together. Clicking a row's item bar opens a category
 * selector whose choice updates that row. Picking a colour on a label copies it into that row's
 * item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Controls;
using Fentabex.Sync.Google;

namespace Fentabex.Forms
{
    public partial class GoogleColorSettingForm : Form
    {
        /// <summary>
        /// Created anew on each item-bar click; CategorySelected reads its SelectedCategory.
        /// </summary>
        CategorySelector cs;
        /// <summary>
        /// Row the open selector will update; set before the selector is shown.
        /// </summary>
        ItemBar selectingItemBar;

        public GoogleColorSettingForm()
        {
            // Skips the GUI-thread check while the designer constructs the form.
            if (DesignMode == false)
            {
                Common.Util.ThreadUtil.CheckIfRunAsGuiThread();
            }

            InitializeComponent();
        }

        /// <summary>
        /// Reloads the categories, then fills every slot from the stored mapping, so any unsaved
        /// edits in the rows are replaced.
        /// </summary>
        private void Initialize()
        {
            CategoryMaster.Load();

            // Runs 0 to 10 because the layout holds exactly eleven named rows.
            for (int displayOrder = 0; displayOrder <= 10; displayOrder++)
            {
                var map = GoogleColorMapping.GetColorMap(displayOrder);

                var lDisp = tableLayoutPanelCategory.Controls[string.Format("lDisp{0}", displayOrder)] as Label;
                lDisp.BackColor = Common.Util.ColorUtil.FromHex(GoogleColorMapping.GoogleColors[displayOrder]);

                // The item with ID -1 only carries the category for display; its CategoryID is
                // what OK later saves.
                var item = new Schedule.Item { ID = -1, CategoryID = map.Category, Title = CategoryMaster.GetCategory(map.Category).Name };
                (tableLayoutPanelCategory.Controls[string.Format("itemBar{0}", displayOrder)] as ItemBar).Item = item;

                var cl = tableLayoutPanelCategory.Controls[string.Format("colorLabel{0}", displayOrder)] as Common.Controls.ColorLabel;
                cl.Color = map.Color;
            }
        }
        private void CategorySettingForm_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Builds one ColorMap per slot from the bar's category and the label's colour, saves the
        /// whole list, then closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            var maps = new List<ColorMap>();

            for (int displayOrder = 0; displayOrder <= 10; displayOrder++)
            {
                var itemBar = tableLayoutPanelCategory.Controls["itemBar" + displayOrder] as ItemBar;

                var colorLabel = tableLayoutPanelCategory.Controls["colorLabel" + displayOrder] as Common.Controls.ColorLabel;

                var colormap = new ColorMap(displayOrder, itemBar.Item.CategoryID, colorLabel.Color);
                maps.Add(colormap);
            }

            GoogleColorMapping.Save(maps);

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Rows are refreshed only when the category dialog returns OK, so renamed categories show
        /// up.
        /// </summary>
        private void buttonCategorySetting_Click(object sender, EventArgs e)
        {
            var sf = new CategorySettingForm();
            if (sf.ShowDialog() == DialogResult.OK)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Every row is first reset to the first category and its colour. Each category then
        /// overwrites the row whose number equals its DisplayOrder, so a category with DisplayOrder
        /// 3 lands on itemBar3.
        /// </summary>
        private void buttonAutoMapping_Click(object sender, EventArgs e)
        {
            var categories = CategoryMaster.GetCategories();

            for (int displayOrder = 0; displayOrder <= 10; displayOrder++)
            {
                var lDisp = tableLayoutPanelCategory.Controls[string.Format("lDisp{0}", displayOrder)] as Label;
                lDisp.BackColor = Common.Util.ColorUtil.FromHex(GoogleColorMapping.GoogleColors[displayOrder]);

                var itemBar = tableLayoutPanelCategory.Controls[string.Format("itemBar{0}", displayOrder)] as ItemBar;
                var sched = new Schedule.Item { ID = -1, CategoryID = categories[0].ID, Title = categories[0].Name };
                itemBar.Item = sched;

                var cl = tableLayoutPanelCategory.Controls[string.Format("colorLabel{0}", displayOrder)] as Common.Controls.ColorLabel;
                cl.Color = categories[0].Color;
            }


            foreach (var category in categories)
            {
                var itemBar = tableLayoutPanelCategory.Controls[string.Format("itemBar{0}", category.DisplayOrder)] as ItemBar;
                var sched = new Schedule.Item { ID = -1, CategoryID = category.ID, Title = category.Name };
                itemBar.Item = sched;

                var cl = tableLayoutPanelCategory.Controls[string.Format("colorLabel{0}", category.DisplayOrder)] as Common.Controls.ColorLabel;
                cl.Color = category.Color;
            }
        }

        private void itemBar_Click(object sender, EventArgs e)
        {
            selectingItemBar = sender as ItemBar;
            this.cs = new CategorySelector();
            this.cs.CategorySelected += new EventHandler(CategorySelected);
            // Centres the selector on the mouse pointer before FormUtil.Relocate is applied.
            this.cs.Location = new Point(Control.MousePosition.X - (cs.Width / 2), Control.MousePosition.Y - (cs.Height / 2));
            Common.Util.FormUtil.Relocate(this.cs);
            this.cs.Show();
        }

        /// <summary>
        /// Changes the row's existing item in place and repaints the bar, because the bar draws
        /// from that item.
        /// </summary>
        private void CategorySelected(object sender, EventArgs e)
        {
            var item = selectingItemBar.Item;
            item.CategoryID = this.cs.SelectedCategory.ID;
            item.Title = this.cs.SelectedCategory.Name;
            item.BackgroundColor = this.cs.SelectedCategory.Color;
            selectingItemBar.Invalidate();


            // Gets the row number from the name suffix, so "itemBar7" gives "7".
            var num = selectingItemBar.Name.Replace("itemBar", "");
            var controls = tableLayoutPanelCategory.Controls;
            var c = controls["colorLabel" + num] as Common.Controls.ColorLabel;
            // For category ID 0 the colour label falls back to the row's swatch colour. For any
            // other category it takes that category's colour.
            if (this.cs.SelectedCategory.ID != 0)
            {
                c.Color = this.cs.SelectedCategory.Color;
            }
            else
            {
                var l = controls["lDisp" + num] as Label;
                c.Color = l.BackColor;
            }
        }

        /// <summary>
        /// Copies the chosen colour into the row item's background so the bar shows the same
        /// colour.
        /// </summary>
        private void ColorLabelSelected(object sender, EventArgs e)
        {
            var cl = sender as Common.Controls.ColorLabel;
            var num = cl.Name.Replace("colorLabel", "");
            var controls = tableLayoutPanelCategory.Controls;

            var ib = controls["itemBar" + num] as ItemBar;
            ib.Item.BackgroundColor = cl.Color;
            ib.Invalidate();
        }
    }
}
