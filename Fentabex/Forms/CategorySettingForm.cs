/*
 * Edits up to ten categories as table rows, each made of a number label, a name box, a colour
 * label and an icon selector. Every control in a row is found by a name prefix plus the row
 * number. Load fills the rows from CategoryMaster, using each category's DisplayOrder to pick the
 * row. The row's label Tag holds the loaded Category, and that Tag carries the category's ID
 * through swaps and clears. OK rebuilds the whole list from the rows and saves it, while Cancel
 * closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common.Util;

namespace Fentabex.Forms
{
    public class CategorySettingForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Every row control is looked up by Name through this panel's Controls collection, so a
        /// row control placed outside the panel cannot be found by the handlers.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelCategory;
        /// <summary>
        /// The text in each box decides whether its row is saved at all, since SaveCategory skips
        /// rows whose name is empty.
        /// </summary>
        private TextBox textBoxCategory1;
        private TextBox textBoxCategory2;
        private TextBox textBoxCategory3;
        private TextBox textBoxCategory4;
        private TextBox textBoxCategory5;
        private TextBox textBoxCategory6;
        private TextBox textBoxCategory7;
        private TextBox textBoxCategory8;
        private TextBox textBoxCategory9;
        private TextBox textBoxCategory10;
        private Common.Controls.ColorLabel colorLabelCategory2;
        private Common.Controls.ColorLabel colorLabelCategory3;
        private Common.Controls.ColorLabel colorLabelCategory4;
        private Common.Controls.ColorLabel colorLabelCategory5;
        private Common.Controls.ColorLabel colorLabelCategory6;
        private Common.Controls.ColorLabel colorLabelCategory7;
        private Common.Controls.ColorLabel colorLabelCategory8;
        private Common.Controls.ColorLabel colorLabelCategory9;
        private Common.Controls.ColorLabel colorLabelCategory10;
        private Common.Controls.ColorLabel colorLabelCategory1;
        /// <summary>
        /// Each selector holds both a path and an Image, but only the path reaches the saved
        /// Category.
        /// </summary>
        private Controls.IconSelectBar iconSelector1;
        private Controls.IconSelectBar iconSelector2;
        private Controls.IconSelectBar iconSelector3;
        private Controls.IconSelectBar iconSelector4;
        private Controls.IconSelectBar iconSelector5;
        private Controls.IconSelectBar iconSelector6;
        private Controls.IconSelectBar iconSelector7;
        private Controls.IconSelectBar iconSelector8;
        private Controls.IconSelectBar iconSelector9;
        private Controls.IconSelectBar iconSelector10;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// The bClear and bUp buttons sit on the form beside the table, not inside it, and their
        /// handlers read the row number from the digits in their Name. No bUp1 is declared because
        /// row 1 has no row above it.
        /// </summary>
        private Button bClear1;
        private Button bUp2;
        private Button bClear2;
        private Button bUp3;
        private Button bClear3;
        private Button bUp4;
        private Button bClear4;
        private Button bUp5;
        private Button bClear5;
        private Button bUp6;
        private Button bClear6;
        private Button bUp7;
        private Button bClear7;
        private Button bUp8;
        private Button bClear8;
        private Button bUp9;
        private Button bClear9;
        private Button bUp10;
        private Button bClear10;

        public CategorySettingForm()
        {
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            ThreadUtil.CheckIfRunAsGuiThread();
            // The rows stay empty after construction and are filled by the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Rows are filled on Load, once the controls exist, rather than in the constructor.
        /// </summary>
        private void CategorySettingForm_Load(object sender, EventArgs e)
        {
            LoadCategory();
        }

        // ボタンクリック
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saves before closing. buttonOK also carries DialogResult.OK for the caller.
            SaveCategory();

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel never calls CategoryMaster, so every edit, swap and clear made in the rows is
            // discarded.
            Close();
        }

        /// <summary>
        /// Moves the clicked row up by swapping its five values with the row above.
        /// </summary>
        private void bUp_Click(object sender, EventArgs e)
        {
            // Up buttons exist only from row 2, so disp - 1 is at least 1. For bUp5, rows 4 and 5
            // are swapped.
            int disp = GetDisplayNumber(sender as Button, "bUp");

            SwapDisplayOrder(disp - 1, disp);
        }

        /// <summary>
        /// Empties one row so that saving drops it, while the other rows keep their IDs.
        /// </summary>
        private void bClear_Click(object sender, EventArgs e)
        {
            // For example, sender "bClear3" gives 3 and targets the row 3 controls.
            int disp = GetDisplayNumber(sender as Button, "bClear");

            TableLayoutControlCollection coll = tableLayoutPanelCategory.Controls;

            // The lDisp labels are locals in InitializeComponent, not fields, so the Name lookup
            // in the table is the only way to reach them.
            var label = coll["lDisp" + disp] as Label;
            var textBox = coll["textBoxCategory" + disp] as TextBox;
            var colorLabel = coll["colorLabelCategory" + disp] as Common.Controls.ColorLabel;
            var iconSelector = coll["iconSelector" + disp] as Controls.IconSelectBar;

            // Dropping the Tag means text typed into this row afterwards is saved under a new ID.
            label.Tag = null;
            // An empty name makes SaveCategory skip this row, which removes the category from the
            // saved list.
            textBox.Text = null;
            colorLabel.Color = Color.Empty;
            iconSelector.ImageFileName = null;
            iconSelector.Image = null;
        }

        /**
         *  private
         */
        private void LoadCategory()
        {
            // Loads the stored categories before the rows are filled. Each category's DisplayOrder
            // picks its row, 1 to 10.
            CategoryMaster.Load();

            // If two categories share a DisplayOrder, the later one overwrites the same row,
            // replacing both its values and its Tag.
            foreach(Category category in CategoryMaster.GetCategories())
            {
                // ID 0 is the fixed "none" entry. It never gets a row, and SaveCategory always
                // adds it back in front.
                if (category.ID == 0) continue;
                // A category with no stored order falls back to its ID for the row. Any value
                // outside 1 to 10 finds no control by name, and the lookups below then return
                // null.
                if(category.DisplayOrder == 0) category.DisplayOrder = category.ID;

                TableLayoutControlCollection coll = tableLayoutPanelCategory.Controls;

                // Every row control is found by name as a prefix plus the row number. So each
                // control's Name must keep that pattern for rows 1 to 10.
                var label = coll["lDisp" + category.DisplayOrder] as Label;
                var textBox = coll["textBoxCategory" + category.DisplayOrder] as TextBox;
                var colorLabel = coll["colorLabelCategory" + category.DisplayOrder] as Common.Controls.ColorLabel;
                var iconSelector = coll["iconSelector" + category.DisplayOrder] as Controls.IconSelectBar;

                // The Tag carries the loaded category, so that saving keeps its ID for this row.
                label.Tag = category;
                textBox.Text = category.Name;
                colorLabel.Color = category.Color;
                // Stores the icon path with the application folder replaced by ".". Save writes it
                // back in the same form.
                iconSelector.ImageFileName = category.ImageFilename.Replace(Program.ApplicationFolder, ".");
                // The Image is set together with the path so that the row shows its icon without
                // reloading from the path.
                iconSelector.Image = category.Image;
            }
        }

        /// <summary>
        /// Builds a new list from the ten rows, top to bottom, and hands the whole list to
        /// CategoryMaster.Save.
        /// </summary>
        private void SaveCategory()
        {
            // The "none" entry comes first in the list, then the filled rows in row order.
            List<Category> list = new List<Category>();

            // Going by the call below, the first argument is the display order and the second is
            // the ID, so this entry gets order 0 and ID 0.
            list.Add(new Category(0, 0, "なし", Color.Empty, null));

            TableLayoutControlCollection coll = tableLayoutPanelCategory.Controls;
            // Counted on per new row: the master learns of them only when saved, so asking it for
            // each row gave two new rows one ID, and the second was lost.
            int nextId = CategoryMaster.GetNextCategoryID();

            // Rows are read in ascending order, so saved categories keep the on-screen order.
            for (int i = 1; i <= 10; i++)
            {

                var textBox = coll["textBoxCategory" + i] as TextBox;

                // A row with an empty name is dropped. This is how cleared rows get deleted.
                if (string.IsNullOrEmpty(textBox.Text)) continue;

                var label = coll["lDisp" + i] as Label;
                int id;
                // A row with no Tag is new and takes a fresh ID. A loaded or swapped row keeps the
                // ID it carries.
                if (label.Tag == null) id = nextId++;
                else id = (label.Tag as Category).ID;

                var colorLabel = coll["colorLabelCategory" + i] as Common.Controls.ColorLabel;
                var iconSelector = coll["iconSelector" + i] as Controls.IconSelectBar;

                // The row number becomes the display order. Empty rows leave gaps: if only rows 1
                // and 3 are filled, the orders 1 and 3 are saved.
                list.Add(new Category(i, id, textBox.Text,
                        colorLabel.Color, iconSelector.ImageFileName.Replace(Program.ApplicationFolder, ".")));
            }

            // The saved list holds only the entry with ID 0 plus the filled rows, so a category
            // whose row was cleared is left out.
            CategoryMaster.Save(list);
        }

        /// <summary>
        /// Swaps all five values of the two rows, Tag included, so a category's ID moves with its
        /// name, colour and icon.
        /// </summary>
        private void SwapDisplayOrder(int disp1, int disp2)
        {
            TableLayoutControlCollection coll = tableLayoutPanelCategory.Controls;

            var label = coll["lDisp" + disp1] as Label;
            var textBox = coll["textBoxCategory" + disp1] as TextBox;
            var colorLabel = coll["colorLabelCategory" + disp1] as Common.Controls.ColorLabel;
            var iconSelector = coll["iconSelector" + disp1] as Controls.IconSelectBar;

            var bottomLabel = coll["lDisp" + disp2] as Label;
            var bottomtextBox = coll["textBoxCategory" + disp2] as TextBox;
            var bottomcolorLabel = coll["colorLabelCategory" + disp2] as Common.Controls.ColorLabel;
            var bottomiconSelector = coll["iconSelector" + disp2] as Controls.IconSelectBar;

            // Each of the five pairs is exchanged through its own temporary, so the pairs can be
            // swapped in any order.
            var tag = label.Tag;
            label.Tag = bottomLabel.Tag;
            bottomLabel.Tag = tag;
            var text = textBox.Text;
            textBox.Text = bottomtextBox.Text;
            bottomtextBox.Text = text;
            var color = colorLabel.Color;
            colorLabel.Color = bottomcolorLabel.Color;
            bottomcolorLabel.Color = color;
            var path = iconSelector.ImageFileName;
            iconSelector.ImageFileName = bottomiconSelector.ImageFileName;
            bottomiconSelector.ImageFileName = path;
            // The Image is swapped along with the path so that each displayed icon stays matched
            // to its file name.
            var image = iconSelector.Image;
            iconSelector.Image = bottomiconSelector.Image;
            bottomiconSelector.Image = image;
        }

        /// <summary>
        /// Strips the prefix from the button's Name and parses the rest. For example, "bClear10"
        /// gives 10. The name must be the prefix followed only by digits, or int.Parse throws.
        /// </summary>
        private int GetDisplayNumber(Button b, string name)
        {
            // Replace removes every occurrence of the prefix, so "bUp10" with "bUp" gives "10".
            return int.Parse(b.Name.Replace(name, ""));
        }

        /// <summary>
        /// Disposes components only when they exist and disposal is explicit, then lets the base
        /// Form dispose the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an 11-row, 4-column table with a header in row 0 and the number, name, colour and
        /// icon columns in rows 1 to 10. It also places the bUp and bClear buttons on the form by
        /// fixed Location beside the matching rows. Finally it wires the Load and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySettingForm));
            this.tableLayoutPanelCategory = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxCategory1 = new System.Windows.Forms.TextBox();
            this.textBoxCategory2 = new System.Windows.Forms.TextBox();
            this.textBoxCategory3 = new System.Windows.Forms.TextBox();
            this.textBoxCategory4 = new System.Windows.Forms.TextBox();
            this.textBoxCategory5 = new System.Windows.Forms.TextBox();
            this.textBoxCategory6 = new System.Windows.Forms.TextBox();
            this.textBoxCategory7 = new System.Windows.Forms.TextBox();
            this.textBoxCategory8 = new System.Windows.Forms.TextBox();
            this.textBoxCategory9 = new System.Windows.Forms.TextBox();
            this.textBoxCategory10 = new System.Windows.Forms.TextBox();
            this.colorLabelCategory2 = new Common.Controls.ColorLabel();
            this.colorLabelCategory3 = new Common.Controls.ColorLabel();
            this.colorLabelCategory4 = new Common.Controls.ColorLabel();
            this.colorLabelCategory5 = new Common.Controls.ColorLabel();
            this.colorLabelCategory6 = new Common.Controls.ColorLabel();
            this.colorLabelCategory7 = new Common.Controls.ColorLabel();
            this.colorLabelCategory8 = new Common.Controls.ColorLabel();
            this.colorLabelCategory9 = new Common.Controls.ColorLabel();
            this.colorLabelCategory10 = new Common.Controls.ColorLabel();
            this.colorLabelCategory1 = new Common.Controls.ColorLabel();
            this.iconSelector1 = new Controls.IconSelectBar();
            this.iconSelector2 = new Controls.IconSelectBar();
            this.iconSelector3 = new Controls.IconSelectBar();
            this.iconSelector4 = new Controls.IconSelectBar();
            this.iconSelector5 = new Controls.IconSelectBar();
            this.iconSelector6 = new Controls.IconSelectBar();
            this.iconSelector7 = new Controls.IconSelectBar();
            this.iconSelector8 = new Controls.IconSelectBar();
            this.iconSelector9 = new Controls.IconSelectBar();
            this.iconSelector10 = new Controls.IconSelectBar();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.bClear10 = new System.Windows.Forms.Button();
            this.bClear9 = new System.Windows.Forms.Button();
            this.bClear8 = new System.Windows.Forms.Button();
            this.bClear7 = new System.Windows.Forms.Button();
            this.bClear6 = new System.Windows.Forms.Button();
            this.bClear5 = new System.Windows.Forms.Button();
            this.bClear4 = new System.Windows.Forms.Button();
            this.bClear3 = new System.Windows.Forms.Button();
            this.bClear2 = new System.Windows.Forms.Button();
            this.bClear1 = new System.Windows.Forms.Button();
            this.bUp10 = new System.Windows.Forms.Button();
            this.bUp9 = new System.Windows.Forms.Button();
            this.bUp8 = new System.Windows.Forms.Button();
            this.bUp7 = new System.Windows.Forms.Button();
            this.bUp6 = new System.Windows.Forms.Button();
            this.bUp5 = new System.Windows.Forms.Button();
            this.bUp4 = new System.Windows.Forms.Button();
            this.bUp3 = new System.Windows.Forms.Button();
            this.bUp2 = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label45 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label44 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisp10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label46 = new System.Windows.Forms.Label();
            this.tableLayoutPanelCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label7.Dock = System.Windows.Forms.DockStyle.Fill;
            label7.Location = new System.Drawing.Point(1, 1);
            label7.Margin = new System.Windows.Forms.Padding(0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 30);
            label7.TabIndex = 45;
            label7.Text = "No";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            label45.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label45.Dock = System.Windows.Forms.DockStyle.Fill;
            label45.Location = new System.Drawing.Point(160, 1);
            label45.Margin = new System.Windows.Forms.Padding(0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(193, 30);
            label45.TabIndex = 44;
            label45.Text = "色";
            label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label44.Dock = System.Windows.Forms.DockStyle.Fill;
            label44.Location = new System.Drawing.Point(34, 1);
            label44.Margin = new System.Windows.Forms.Padding(0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(125, 30);
            label44.TabIndex = 43;
            label44.Text = "カテゴリー名";
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp1
            // 
            lDisp1.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp1.Location = new System.Drawing.Point(4, 32);
            lDisp1.Name = "lDisp1";
            lDisp1.Size = new System.Drawing.Size(26, 30);
            lDisp1.TabIndex = 0;
            lDisp1.Text = "1";
            lDisp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp2
            // 
            lDisp2.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp2.Location = new System.Drawing.Point(4, 63);
            lDisp2.Name = "lDisp2";
            lDisp2.Size = new System.Drawing.Size(26, 30);
            lDisp2.TabIndex = 0;
            lDisp2.Text = "2";
            lDisp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp3
            // 
            lDisp3.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp3.Location = new System.Drawing.Point(4, 94);
            lDisp3.Name = "lDisp3";
            lDisp3.Size = new System.Drawing.Size(26, 30);
            lDisp3.TabIndex = 0;
            lDisp3.Text = "3";
            lDisp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp4
            // 
            lDisp4.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp4.Location = new System.Drawing.Point(4, 125);
            lDisp4.Name = "lDisp4";
            lDisp4.Size = new System.Drawing.Size(26, 30);
            lDisp4.TabIndex = 0;
            lDisp4.Text = "4";
            lDisp4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp5
            // 
            lDisp5.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp5.Location = new System.Drawing.Point(4, 156);
            lDisp5.Name = "lDisp5";
            lDisp5.Size = new System.Drawing.Size(26, 30);
            lDisp5.TabIndex = 0;
            lDisp5.Text = "5";
            lDisp5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp6
            // 
            lDisp6.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp6.Location = new System.Drawing.Point(4, 187);
            lDisp6.Name = "lDisp6";
            lDisp6.Size = new System.Drawing.Size(26, 30);
            lDisp6.TabIndex = 0;
            lDisp6.Text = "6";
            lDisp6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp7
            // 
            lDisp7.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp7.Location = new System.Drawing.Point(4, 218);
            lDisp7.Name = "lDisp7";
            lDisp7.Size = new System.Drawing.Size(26, 30);
            lDisp7.TabIndex = 0;
            lDisp7.Text = "7";
            lDisp7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp8
            // 
            lDisp8.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp8.Location = new System.Drawing.Point(4, 249);
            lDisp8.Name = "lDisp8";
            lDisp8.Size = new System.Drawing.Size(26, 30);
            lDisp8.TabIndex = 0;
            lDisp8.Text = "8";
            lDisp8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp9
            // 
            lDisp9.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp9.Location = new System.Drawing.Point(4, 280);
            lDisp9.Name = "lDisp9";
            lDisp9.Size = new System.Drawing.Size(26, 30);
            lDisp9.TabIndex = 0;
            lDisp9.Text = "9";
            lDisp9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDisp10
            // 
            lDisp10.Dock = System.Windows.Forms.DockStyle.Fill;
            lDisp10.Location = new System.Drawing.Point(4, 311);
            lDisp10.Name = "lDisp10";
            lDisp10.Size = new System.Drawing.Size(26, 32);
            lDisp10.TabIndex = 0;
            lDisp10.Text = "10";
            lDisp10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            label46.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label46.Dock = System.Windows.Forms.DockStyle.Fill;
            label46.Location = new System.Drawing.Point(354, 1);
            label46.Margin = new System.Windows.Forms.Padding(0);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(356, 30);
            label46.TabIndex = 44;
            label46.Text = "アイコン";
            label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelCategory
            // 
            this.tableLayoutPanelCategory.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelCategory.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCategory.ColumnCount = 4;
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 193F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 356F));
            this.tableLayoutPanelCategory.Controls.Add(label7, 0, 0);
            this.tableLayoutPanelCategory.Controls.Add(label45, 2, 0);
            this.tableLayoutPanelCategory.Controls.Add(label44, 1, 0);
            this.tableLayoutPanelCategory.Controls.Add(lDisp1, 0, 1);
            this.tableLayoutPanelCategory.Controls.Add(lDisp2, 0, 2);
            this.tableLayoutPanelCategory.Controls.Add(lDisp3, 0, 3);
            this.tableLayoutPanelCategory.Controls.Add(lDisp4, 0, 4);
            this.tableLayoutPanelCategory.Controls.Add(lDisp5, 0, 5);
            this.tableLayoutPanelCategory.Controls.Add(lDisp6, 0, 6);
            this.tableLayoutPanelCategory.Controls.Add(lDisp7, 0, 7);
            this.tableLayoutPanelCategory.Controls.Add(lDisp8, 0, 8);
            this.tableLayoutPanelCategory.Controls.Add(lDisp9, 0, 9);
            this.tableLayoutPanelCategory.Controls.Add(lDisp10, 0, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory1, 1, 1);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory2, 1, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory3, 1, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory4, 1, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory5, 1, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory6, 1, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory7, 1, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory8, 1, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory9, 1, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.textBoxCategory10, 1, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory2, 2, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory3, 2, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory4, 2, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory5, 2, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory6, 2, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory7, 2, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory8, 2, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory9, 2, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory10, 2, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabelCategory1, 2, 1);
            this.tableLayoutPanelCategory.Controls.Add(label46, 3, 0);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector1, 3, 1);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector2, 3, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector3, 3, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector4, 3, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector5, 3, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector6, 3, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector7, 3, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector8, 3, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector9, 3, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.iconSelector10, 3, 10);
            this.tableLayoutPanelCategory.Location = new System.Drawing.Point(31, 9);
            this.tableLayoutPanelCategory.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCategory.Name = "tableLayoutPanelCategory";
            this.tableLayoutPanelCategory.RowCount = 11;
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.Size = new System.Drawing.Size(708, 344);
            this.tableLayoutPanelCategory.TabIndex = 1;
            // 
            // textBoxCategory1
            // 
            this.textBoxCategory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory1.Location = new System.Drawing.Point(37, 36);
            this.textBoxCategory1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory1.Name = "textBoxCategory1";
            this.textBoxCategory1.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory1.TabIndex = 0;
            // 
            // textBoxCategory2
            // 
            this.textBoxCategory2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory2.Location = new System.Drawing.Point(37, 67);
            this.textBoxCategory2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory2.Name = "textBoxCategory2";
            this.textBoxCategory2.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory2.TabIndex = 4;
            // 
            // textBoxCategory3
            // 
            this.textBoxCategory3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory3.Location = new System.Drawing.Point(37, 98);
            this.textBoxCategory3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory3.Name = "textBoxCategory3";
            this.textBoxCategory3.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory3.TabIndex = 7;
            // 
            // textBoxCategory4
            // 
            this.textBoxCategory4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory4.Location = new System.Drawing.Point(37, 129);
            this.textBoxCategory4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory4.Name = "textBoxCategory4";
            this.textBoxCategory4.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory4.TabIndex = 10;
            // 
            // textBoxCategory5
            // 
            this.textBoxCategory5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory5.Location = new System.Drawing.Point(37, 160);
            this.textBoxCategory5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory5.Name = "textBoxCategory5";
            this.textBoxCategory5.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory5.TabIndex = 13;
            // 
            // textBoxCategory6
            // 
            this.textBoxCategory6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory6.Location = new System.Drawing.Point(37, 191);
            this.textBoxCategory6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory6.Name = "textBoxCategory6";
            this.textBoxCategory6.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory6.TabIndex = 16;
            // 
            // textBoxCategory7
            // 
            this.textBoxCategory7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory7.Location = new System.Drawing.Point(37, 222);
            this.textBoxCategory7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory7.Name = "textBoxCategory7";
            this.textBoxCategory7.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory7.TabIndex = 19;
            // 
            // textBoxCategory8
            // 
            this.textBoxCategory8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory8.Location = new System.Drawing.Point(37, 253);
            this.textBoxCategory8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory8.Name = "textBoxCategory8";
            this.textBoxCategory8.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory8.TabIndex = 22;
            // 
            // textBoxCategory9
            // 
            this.textBoxCategory9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory9.Location = new System.Drawing.Point(37, 284);
            this.textBoxCategory9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory9.Name = "textBoxCategory9";
            this.textBoxCategory9.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory9.TabIndex = 25;
            // 
            // textBoxCategory10
            // 
            this.textBoxCategory10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCategory10.Location = new System.Drawing.Point(37, 315);
            this.textBoxCategory10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCategory10.Name = "textBoxCategory10";
            this.textBoxCategory10.Size = new System.Drawing.Size(119, 25);
            this.textBoxCategory10.TabIndex = 29;
            // 
            // colorLabelCategory2
            // 
            this.colorLabelCategory2.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory2.Location = new System.Drawing.Point(160, 63);
            this.colorLabelCategory2.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory2.Name = "colorLabelCategory2";
            this.colorLabelCategory2.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory2.TabIndex = 5;
            // 
            // colorLabelCategory3
            // 
            this.colorLabelCategory3.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory3.Location = new System.Drawing.Point(160, 94);
            this.colorLabelCategory3.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory3.Name = "colorLabelCategory3";
            this.colorLabelCategory3.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory3.TabIndex = 8;
            // 
            // colorLabelCategory4
            // 
            this.colorLabelCategory4.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory4.Location = new System.Drawing.Point(160, 125);
            this.colorLabelCategory4.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory4.Name = "colorLabelCategory4";
            this.colorLabelCategory4.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory4.TabIndex = 11;
            // 
            // colorLabelCategory5
            // 
            this.colorLabelCategory5.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory5.Location = new System.Drawing.Point(160, 156);
            this.colorLabelCategory5.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory5.Name = "colorLabelCategory5";
            this.colorLabelCategory5.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory5.TabIndex = 14;
            // 
            // colorLabelCategory6
            // 
            this.colorLabelCategory6.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory6.Location = new System.Drawing.Point(160, 187);
            this.colorLabelCategory6.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory6.Name = "colorLabelCategory6";
            this.colorLabelCategory6.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory6.TabIndex = 17;
            // 
            // colorLabelCategory7
            // 
            this.colorLabelCategory7.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory7.Location = new System.Drawing.Point(160, 218);
            this.colorLabelCategory7.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory7.Name = "colorLabelCategory7";
            this.colorLabelCategory7.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory7.TabIndex = 20;
            // 
            // colorLabelCategory8
            // 
            this.colorLabelCategory8.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory8.Location = new System.Drawing.Point(160, 249);
            this.colorLabelCategory8.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory8.Name = "colorLabelCategory8";
            this.colorLabelCategory8.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory8.TabIndex = 23;
            // 
            // colorLabelCategory9
            // 
            this.colorLabelCategory9.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory9.Location = new System.Drawing.Point(160, 280);
            this.colorLabelCategory9.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory9.Name = "colorLabelCategory9";
            this.colorLabelCategory9.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory9.TabIndex = 27;
            // 
            // colorLabelCategory10
            // 
            this.colorLabelCategory10.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory10.Location = new System.Drawing.Point(160, 311);
            this.colorLabelCategory10.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory10.Name = "colorLabelCategory10";
            this.colorLabelCategory10.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory10.TabIndex = 30;
            // 
            // colorLabelCategory1
            // 
            this.colorLabelCategory1.Color = System.Drawing.Color.Transparent;
            this.colorLabelCategory1.Location = new System.Drawing.Point(160, 32);
            this.colorLabelCategory1.Margin = new System.Windows.Forms.Padding(0);
            this.colorLabelCategory1.Name = "colorLabelCategory1";
            this.colorLabelCategory1.Size = new System.Drawing.Size(193, 28);
            this.colorLabelCategory1.TabIndex = 1;
            // 
            // iconSelector1
            // 
            this.iconSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector1.Image = null;
            this.iconSelector1.ImageFileName = "";
            this.iconSelector1.Location = new System.Drawing.Point(354, 32);
            this.iconSelector1.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector1.Name = "iconSelector1";
            this.iconSelector1.Size = new System.Drawing.Size(356, 30);
            this.iconSelector1.TabIndex = 3;
            // 
            // iconSelector2
            // 
            this.iconSelector2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector2.Image = null;
            this.iconSelector2.ImageFileName = "";
            this.iconSelector2.Location = new System.Drawing.Point(354, 63);
            this.iconSelector2.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector2.Name = "iconSelector2";
            this.iconSelector2.Size = new System.Drawing.Size(356, 30);
            this.iconSelector2.TabIndex = 6;
            // 
            // iconSelector3
            // 
            this.iconSelector3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector3.Image = null;
            this.iconSelector3.ImageFileName = "";
            this.iconSelector3.Location = new System.Drawing.Point(354, 94);
            this.iconSelector3.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector3.Name = "iconSelector3";
            this.iconSelector3.Size = new System.Drawing.Size(356, 30);
            this.iconSelector3.TabIndex = 9;
            // 
            // iconSelector4
            // 
            this.iconSelector4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector4.Image = null;
            this.iconSelector4.ImageFileName = "";
            this.iconSelector4.Location = new System.Drawing.Point(354, 125);
            this.iconSelector4.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector4.Name = "iconSelector4";
            this.iconSelector4.Size = new System.Drawing.Size(356, 30);
            this.iconSelector4.TabIndex = 12;
            // 
            // iconSelector5
            // 
            this.iconSelector5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector5.Image = null;
            this.iconSelector5.ImageFileName = "";
            this.iconSelector5.Location = new System.Drawing.Point(354, 156);
            this.iconSelector5.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector5.Name = "iconSelector5";
            this.iconSelector5.Size = new System.Drawing.Size(356, 30);
            this.iconSelector5.TabIndex = 15;
            // 
            // iconSelector6
            // 
            this.iconSelector6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector6.Image = null;
            this.iconSelector6.ImageFileName = "";
            this.iconSelector6.Location = new System.Drawing.Point(354, 187);
            this.iconSelector6.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector6.Name = "iconSelector6";
            this.iconSelector6.Size = new System.Drawing.Size(356, 30);
            this.iconSelector6.TabIndex = 18;
            // 
            // iconSelector7
            // 
            this.iconSelector7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector7.Image = null;
            this.iconSelector7.ImageFileName = "";
            this.iconSelector7.Location = new System.Drawing.Point(354, 218);
            this.iconSelector7.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector7.Name = "iconSelector7";
            this.iconSelector7.Size = new System.Drawing.Size(356, 30);
            this.iconSelector7.TabIndex = 21;
            // 
            // iconSelector8
            // 
            this.iconSelector8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector8.Image = null;
            this.iconSelector8.ImageFileName = "";
            this.iconSelector8.Location = new System.Drawing.Point(354, 249);
            this.iconSelector8.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector8.Name = "iconSelector8";
            this.iconSelector8.Size = new System.Drawing.Size(356, 30);
            this.iconSelector8.TabIndex = 24;
            // 
            // iconSelector9
            // 
            this.iconSelector9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector9.Image = null;
            this.iconSelector9.ImageFileName = "";
            this.iconSelector9.Location = new System.Drawing.Point(354, 280);
            this.iconSelector9.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector9.Name = "iconSelector9";
            this.iconSelector9.Size = new System.Drawing.Size(356, 30);
            this.iconSelector9.TabIndex = 28;
            // 
            // iconSelector10
            // 
            this.iconSelector10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSelector10.Image = null;
            this.iconSelector10.ImageFileName = "";
            this.iconSelector10.Location = new System.Drawing.Point(354, 311);
            this.iconSelector10.Margin = new System.Windows.Forms.Padding(0);
            this.iconSelector10.Name = "iconSelector10";
            this.iconSelector10.Size = new System.Drawing.Size(356, 32);
            this.iconSelector10.TabIndex = 31;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(281, 361);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 31);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(385, 361);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(97, 31);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // bClear10
            // 
            this.bClear10.FlatAppearance.BorderSize = 0;
            this.bClear10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear10.Image = ((System.Drawing.Image)(resources.GetObject("bClear10.Image")));
            this.bClear10.Location = new System.Drawing.Point(740, 325);
            this.bClear10.Name = "bClear10";
            this.bClear10.Size = new System.Drawing.Size(23, 23);
            this.bClear10.TabIndex = 9;
            this.bClear10.TabStop = false;
            this.bClear10.UseVisualStyleBackColor = true;
            this.bClear10.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear9
            // 
            this.bClear9.FlatAppearance.BorderSize = 0;
            this.bClear9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear9.Image = ((System.Drawing.Image)(resources.GetObject("bClear9.Image")));
            this.bClear9.Location = new System.Drawing.Point(740, 293);
            this.bClear9.Name = "bClear9";
            this.bClear9.Size = new System.Drawing.Size(23, 23);
            this.bClear9.TabIndex = 8;
            this.bClear9.TabStop = false;
            this.bClear9.UseVisualStyleBackColor = true;
            this.bClear9.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear8
            // 
            this.bClear8.FlatAppearance.BorderSize = 0;
            this.bClear8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear8.Image = ((System.Drawing.Image)(resources.GetObject("bClear8.Image")));
            this.bClear8.Location = new System.Drawing.Point(740, 262);
            this.bClear8.Name = "bClear8";
            this.bClear8.Size = new System.Drawing.Size(23, 23);
            this.bClear8.TabIndex = 7;
            this.bClear8.TabStop = false;
            this.bClear8.UseVisualStyleBackColor = true;
            this.bClear8.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear7
            // 
            this.bClear7.FlatAppearance.BorderSize = 0;
            this.bClear7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear7.Image = ((System.Drawing.Image)(resources.GetObject("bClear7.Image")));
            this.bClear7.Location = new System.Drawing.Point(740, 231);
            this.bClear7.Name = "bClear7";
            this.bClear7.Size = new System.Drawing.Size(23, 23);
            this.bClear7.TabIndex = 6;
            this.bClear7.TabStop = false;
            this.bClear7.UseVisualStyleBackColor = true;
            this.bClear7.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear6
            // 
            this.bClear6.FlatAppearance.BorderSize = 0;
            this.bClear6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear6.Image = ((System.Drawing.Image)(resources.GetObject("bClear6.Image")));
            this.bClear6.Location = new System.Drawing.Point(740, 201);
            this.bClear6.Name = "bClear6";
            this.bClear6.Size = new System.Drawing.Size(23, 23);
            this.bClear6.TabIndex = 5;
            this.bClear6.TabStop = false;
            this.bClear6.UseVisualStyleBackColor = true;
            this.bClear6.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear5
            // 
            this.bClear5.FlatAppearance.BorderSize = 0;
            this.bClear5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear5.Image = ((System.Drawing.Image)(resources.GetObject("bClear5.Image")));
            this.bClear5.Location = new System.Drawing.Point(740, 169);
            this.bClear5.Name = "bClear5";
            this.bClear5.Size = new System.Drawing.Size(23, 23);
            this.bClear5.TabIndex = 4;
            this.bClear5.TabStop = false;
            this.bClear5.UseVisualStyleBackColor = true;
            this.bClear5.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear4
            // 
            this.bClear4.FlatAppearance.BorderSize = 0;
            this.bClear4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear4.Image = ((System.Drawing.Image)(resources.GetObject("bClear4.Image")));
            this.bClear4.Location = new System.Drawing.Point(740, 138);
            this.bClear4.Name = "bClear4";
            this.bClear4.Size = new System.Drawing.Size(23, 23);
            this.bClear4.TabIndex = 3;
            this.bClear4.TabStop = false;
            this.bClear4.UseVisualStyleBackColor = true;
            this.bClear4.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear3
            // 
            this.bClear3.FlatAppearance.BorderSize = 0;
            this.bClear3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear3.Image = ((System.Drawing.Image)(resources.GetObject("bClear3.Image")));
            this.bClear3.Location = new System.Drawing.Point(740, 108);
            this.bClear3.Name = "bClear3";
            this.bClear3.Size = new System.Drawing.Size(23, 23);
            this.bClear3.TabIndex = 2;
            this.bClear3.TabStop = false;
            this.bClear3.UseVisualStyleBackColor = true;
            this.bClear3.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear2
            // 
            this.bClear2.FlatAppearance.BorderSize = 0;
            this.bClear2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear2.Image = ((System.Drawing.Image)(resources.GetObject("bClear2.Image")));
            this.bClear2.Location = new System.Drawing.Point(740, 77);
            this.bClear2.Name = "bClear2";
            this.bClear2.Size = new System.Drawing.Size(23, 23);
            this.bClear2.TabIndex = 1;
            this.bClear2.TabStop = false;
            this.bClear2.UseVisualStyleBackColor = true;
            this.bClear2.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bClear1
            // 
            this.bClear1.FlatAppearance.BorderSize = 0;
            this.bClear1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClear1.Image = ((System.Drawing.Image)(resources.GetObject("bClear1.Image")));
            this.bClear1.Location = new System.Drawing.Point(740, 45);
            this.bClear1.Name = "bClear1";
            this.bClear1.Size = new System.Drawing.Size(23, 23);
            this.bClear1.TabIndex = 0;
            this.bClear1.TabStop = false;
            this.bClear1.UseVisualStyleBackColor = true;
            this.bClear1.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bUp10
            // 
            this.bUp10.FlatAppearance.BorderSize = 0;
            this.bUp10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp10.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp10.Location = new System.Drawing.Point(4, 306);
            this.bUp10.Name = "bUp10";
            this.bUp10.Size = new System.Drawing.Size(23, 23);
            this.bUp10.TabIndex = 19;
            this.bUp10.TabStop = false;
            this.bUp10.UseVisualStyleBackColor = true;
            this.bUp10.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp9
            // 
            this.bUp9.FlatAppearance.BorderSize = 0;
            this.bUp9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp9.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp9.Location = new System.Drawing.Point(4, 274);
            this.bUp9.Name = "bUp9";
            this.bUp9.Size = new System.Drawing.Size(23, 23);
            this.bUp9.TabIndex = 18;
            this.bUp9.TabStop = false;
            this.bUp9.UseVisualStyleBackColor = true;
            this.bUp9.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp8
            // 
            this.bUp8.FlatAppearance.BorderSize = 0;
            this.bUp8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp8.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp8.Location = new System.Drawing.Point(4, 243);
            this.bUp8.Name = "bUp8";
            this.bUp8.Size = new System.Drawing.Size(23, 23);
            this.bUp8.TabIndex = 17;
            this.bUp8.TabStop = false;
            this.bUp8.UseVisualStyleBackColor = true;
            this.bUp8.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp7
            // 
            this.bUp7.FlatAppearance.BorderSize = 0;
            this.bUp7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp7.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp7.Location = new System.Drawing.Point(4, 212);
            this.bUp7.Name = "bUp7";
            this.bUp7.Size = new System.Drawing.Size(23, 23);
            this.bUp7.TabIndex = 16;
            this.bUp7.TabStop = false;
            this.bUp7.UseVisualStyleBackColor = true;
            this.bUp7.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp6
            // 
            this.bUp6.FlatAppearance.BorderSize = 0;
            this.bUp6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp6.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp6.Location = new System.Drawing.Point(4, 182);
            this.bUp6.Name = "bUp6";
            this.bUp6.Size = new System.Drawing.Size(23, 23);
            this.bUp6.TabIndex = 15;
            this.bUp6.TabStop = false;
            this.bUp6.UseVisualStyleBackColor = true;
            this.bUp6.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp5
            // 
            this.bUp5.FlatAppearance.BorderSize = 0;
            this.bUp5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp5.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp5.Location = new System.Drawing.Point(4, 150);
            this.bUp5.Name = "bUp5";
            this.bUp5.Size = new System.Drawing.Size(23, 23);
            this.bUp5.TabIndex = 14;
            this.bUp5.TabStop = false;
            this.bUp5.UseVisualStyleBackColor = true;
            this.bUp5.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp4
            // 
            this.bUp4.FlatAppearance.BorderSize = 0;
            this.bUp4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp4.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp4.Location = new System.Drawing.Point(4, 119);
            this.bUp4.Name = "bUp4";
            this.bUp4.Size = new System.Drawing.Size(23, 23);
            this.bUp4.TabIndex = 13;
            this.bUp4.TabStop = false;
            this.bUp4.UseVisualStyleBackColor = true;
            this.bUp4.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp3
            // 
            this.bUp3.FlatAppearance.BorderSize = 0;
            this.bUp3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp3.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp3.Location = new System.Drawing.Point(4, 89);
            this.bUp3.Name = "bUp3";
            this.bUp3.Size = new System.Drawing.Size(23, 23);
            this.bUp3.TabIndex = 12;
            this.bUp3.TabStop = false;
            this.bUp3.UseVisualStyleBackColor = true;
            this.bUp3.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bUp2
            // 
            this.bUp2.FlatAppearance.BorderSize = 0;
            this.bUp2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUp2.Image = global::Fentabex.Properties.Resources.UpDown;
            this.bUp2.Location = new System.Drawing.Point(4, 58);
            this.bUp2.Name = "bUp2";
            this.bUp2.Size = new System.Drawing.Size(23, 23);
            this.bUp2.TabIndex = 11;
            this.bUp2.TabStop = false;
            this.bUp2.UseVisualStyleBackColor = true;
            this.bUp2.Click += new System.EventHandler(this.bUp_Click);
            // 
            // CategorySettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(768, 398);
            this.Controls.Add(this.bClear10);
            this.Controls.Add(this.bClear9);
            this.Controls.Add(this.bClear8);
            this.Controls.Add(this.bClear7);
            this.Controls.Add(this.bClear6);
            this.Controls.Add(this.bClear5);
            this.Controls.Add(this.bClear4);
            this.Controls.Add(this.bClear3);
            this.Controls.Add(this.bClear2);
            this.Controls.Add(this.bClear1);
            this.Controls.Add(this.bUp10);
            this.Controls.Add(this.bUp9);
            this.Controls.Add(this.bUp8);
            this.Controls.Add(this.bUp7);
            this.Controls.Add(this.bUp6);
            this.Controls.Add(this.bUp5);
            this.Controls.Add(this.bUp4);
            this.Controls.Add(this.bUp3);
            this.Controls.Add(this.bUp2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tableLayoutPanelCategory);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategorySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "カテゴリー設定";
            this.Load += new System.EventHandler(this.CategorySettingForm_Load);
            this.tableLayoutPanelCategory.ResumeLayout(false);
            this.tableLayoutPanelCategory.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
