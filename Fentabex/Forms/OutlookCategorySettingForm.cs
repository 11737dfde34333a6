/*
 * Shows one table row per Outlook category, pairing a label in the Outlook color with an ItemBar
 * that holds the mapped Fentabex category, and saves the pairs through OutlookCategoryMapping when
 * OK is pressed. The Load event calls Initialize, which adds these rows under the header row built
 * in InitializeComponent and grows the form to fit. Rows are tied together only by control names
 * carrying the row index, so saving, auto-mapping and rebuilding all rely on GetCategories
 * returning the same list in the same order. Clicking an ItemBar opens a CategorySelector whose
 * CategorySelected event edits that bar's Item in place, and the category settings button rebuilds
 * every row after its dialog returns OK.
 */
using System;
using System.Windows.Forms;
using Fentabex.Controls;
using Fentabex.Schedule;
using Fentabex.Sync.Outlook;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using Fentabex.Util;
using System.Drawing;
using Common;

namespace Fentabex.Forms
{
    /// <summary>
    /// Outlook分類とFentabexのカテゴリーを関連付ける画面です。
    /// </summary>
    public class OutlookCategorySettingForm : Form
    {
        /// <summary>
        /// Holds the selector opened by the most recent ItemBar click; CategorySelected reads the
        /// chosen category from it.
        /// </summary>
        private CategorySelector cs;
        /// <summary>
        /// Set by itemBar_Click and read by CategorySelected; it stays null until a bar has been
        /// clicked.
        /// </summary>
        private ItemBar selectingItemBar;
        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private TableLayoutPanel layout;
        private Button buttonCategorySetting;
        private Label label14;
        private Button buttonAutoMapping;

        /// <summary>
        /// Must run on the GUI thread; the check is skipped in the designer, where DesignMode lets
        /// it be constructed without one.
        /// </summary>
        public OutlookCategorySettingForm()
        {
            if (!DesignMode)
            {
                Common.Util.ThreadUtil.CheckIfRunAsGuiThread();
            }
            InitializeComponent();
        }

        /// <summary>
        /// Must run after InitializeComponent, because it relies on the table and its header row.
        /// CategoryMaster is loaded first because every row looks up its category name through it.
        /// </summary>
        private void Initialize()
        {
            CategoryMaster.Load();
            List<Tuple<string, Color>> categories = OutlookSyncronizerShim.GetCategories();
            // One extra row holds the header labels added in InitializeComponent; Outlook
            // categories fill rows 1..N.
            layout.RowCount = categories.Count + 1;
            // Each row is counted as 31 pixels, so two categories give (2 + 1) × 31 = 93 pixels,
            // header row included.
            layout.Height = (categories.Count + 1) * 31;
            // The form grows by 31 pixels per category, so three categories add 93 pixels to the
            // designed height.
            this.Height += categories.Count * 31;

            // Also drops the three 32-pixel styles set in InitializeComponent, so the header row
            // becomes 30 pixels high as well.
            layout.RowStyles.Clear();
            // Adds RowCount + 1 styles, one more than the rows in use, all 30 pixels high.
            for (int i = 0; i <= layout.RowCount; i++)
            {
                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            }

            // Layout stays suspended while the controls are added, so the table is not laid out
            // again after each Add; both are resumed after the loop.
            layout.SuspendLayout();
            this.SuspendLayout();
            // 各行をセットする
            int rowIndex = 0;
            foreach (Tuple<string, Color> outlookCategory in categories)
            {
                // Outlookの各カテゴリを表示するラベルを作成する
                Label lDisp = new Label();
                lDisp.Margin = new Padding(6, 3, 6, 3);
                // Rows are looked up later by these names ("lDisp" + index), so the naming must
                // match buttonOK_Click and buttonAutoMapping_Click.
                lDisp.Name = "lDisp" + rowIndex;
                lDisp.Padding = new Padding(3);
                lDisp.Dock = DockStyle.Fill;
                lDisp.Size = new Size(226, 23);
                // Location and Size are set, but with Dock set to Fill the table cell decides the
                // final bounds.
                lDisp.Location = new Point(5, 4 + 31 * (rowIndex + 1));
                lDisp.TextAlign = ContentAlignment.MiddleCenter;
                lDisp.Text = outlookCategory.Item1;
                lDisp.BackColor = outlookCategory.Item2;

                // Outlookのカテゴリとfentabexのカテゴリの間に表示するラベルを作成する
                Label lMid = new Label();
                lMid.Name = "l" + rowIndex;
                lMid.Location = new Point(241, 2 + 31 * (rowIndex + 1));
                lMid.Size = new Size(26, 26);
                lMid.Dock = DockStyle.Fill;
                lMid.Text = "⇔";
                lMid.TextAlign = ContentAlignment.MiddleCenter;

                // Fentabexのカテゴリ名を表示するコントロールを作成する
                ItemBar itemBar = new ItemBar();
                itemBar.BackColor = Color.Transparent;
                itemBar.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
                itemBar.Item = null;
                itemBar.Location = new Point(272, 3 + 31 * (rowIndex + 1));
                itemBar.Size = new Size(233, 26);
                itemBar.Margin = new Padding(4, 2, 4, 2);
                // Found again by name "itemBar" + row index; the index follows the order
                // GetCategories returns, so that order must stay the same between loading and
                // saving.
                itemBar.Name = "itemBar" + rowIndex;
                itemBar.Selected = false;
                itemBar.Dock = DockStyle.Fill;
                itemBar.VisibleAlarmIcon = false;
                itemBar.VisibleEndTime = false;
                itemBar.VisibleTime = false;
                itemBar.Click += itemBar_Click;

                // Gives the Fentabex category ID stored for this Outlook category name, which sets
                // the row's starting selection.
                int fentabexCategoryId = OutlookCategoryMapping.GetFentabexCategoryID(outlookCategory.Item1);

                // 各カテゴリのUI属性を作成する
                Item item = new Item();
                // -1 marks a display-only item used to show a category, not a stored appointment.
                item.ID = -1;
                item.CategoryID = fentabexCategoryId;
                // GetCategory must return a category for every ID the mapping returns, or Name
                // throws here.
                item.Title = CategoryMaster.GetCategory(fentabexCategoryId).Name;
                itemBar.Item = item;

                // Column 0 holds the Outlook name, column 1 the arrow and column 2 the Fentabex
                // category; rowIndex + 1 skips the header row.
                layout.Controls.Add(lDisp, 0, rowIndex + 1);
                layout.Controls.Add(lMid, 1, rowIndex + 1);
                layout.Controls.Add(itemBar, 2, rowIndex + 1);

                rowIndex++;
            }
            // 描画レイアウトを設定する
            layout.ResumeLayout(false);
            // ResumeLayout(false) does not lay out right away; the single PerformLayout call below
            // does it once for all rows.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private void CategorySettingForm_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// OKボタン押下時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Builds one CategoryMap per Outlook category from the CategoryID now held by that
            // row's ItemBar, then saves them all in one call before closing.
            List<CategoryMap> categoryMaps = new List<CategoryMap>();
            var controls = layout.Controls;
            int rowIndex = 0;
            // Re-reads the Outlook categories and pairs them with rows by position; if the list
            // differs in count or order from when Initialize ran, a lookup can return null or pair
            // the wrong row.
            foreach(var outlookCategory in OutlookSyncronizerShim.GetCategories())
            {
                ItemBar itemBar = controls["itemBar" + rowIndex] as ItemBar;
                // The CategoryID includes changes from CategorySelected and auto-mapping, because
                // both of them edit or replace the bar's Item.
                categoryMaps.Add(new CategoryMap(outlookCategory.Item1, itemBar.Item.CategoryID));
                rowIndex++;
            }
            OutlookCategoryMapping.Save(categoryMaps);
            // buttonOK also has DialogResult.OK, which is the result a caller of ShowDialog gets
            // back.
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved, so any changes made in the rows are lost when the form closes.
            Close();
        }

        /// <summary>
        /// カテゴリー設定ボタン押下時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCategorySetting_Click(object sender, EventArgs e)
        {
            // Opens the category editor as a modal dialog; for any result other than OK the rows
            // are left unchanged.
            CategorySettingForm settingForm = new CategorySettingForm();
            DialogResult result = settingForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Rebuilds the rows after the categories were edited; the rows and added height
                // from the last run are removed first.
                for (int i = layout.Controls.Count - 1; i >= 0; i--)
                {
                    Control c = layout.Controls[i];
                    // Row 0 holds the header labels from InitializeComponent and is kept; every
                    // control in a later row is removed.
                    if (layout.GetRow(c) > 0)
                    {
                        layout.Controls.Remove(c);
                        // Removing a control does not dispose it, so each removed control is
                        // disposed here.
                        c.Dispose();
                    }
                }
                // Takes back the height Initialize added: with RowCount 4, that is three
                // categories, it subtracts 3 × 31 = 93 pixels before Initialize adds the new
                // amount.
                this.Height -= (layout.RowCount - 1) * 31;
                // Reloads CategoryMaster and rebuilds RowCount, RowStyles and all the rows, so
                // edited names appear.
                Initialize();
            }
        }

        /// <summary>
        /// 自動割り振りボタン押下時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAutoMapping_Click(object sender, EventArgs e)
        {
            // Overwrites every row's choice without reading the saved mapping; the result is kept
            // only if OK is pressed afterwards.
            List<Category> categories = CategoryMaster.GetCategories();
            var controls = layout.Controls;

            int rowIndex = 0;
            foreach (var outlookCategory in OutlookSyncronizerShim.GetCategories())
            {
                Label lDisp = controls["lDisp" + rowIndex] as Label;
                // Also refreshes each label's color from the current Outlook list.
                lDisp.BackColor = outlookCategory.Item2;

                ItemBar itemBar = controls["itemBar" + rowIndex] as ItemBar;

                // 各カテゴリのUI属性を作成する
                Item item = new Item();
                item.ID = -1;
                // First every row is reset to the first category, so the list must not be empty.
                item.CategoryID = categories[0].ID;
                item.Title = categories[0].Name;
                itemBar.Item = item;

                rowIndex++;
            }

            // Example: with categories at DisplayOrder 0, 1 and 5 and three rows, rows 0 and 1 get
            // those categories, row 2 keeps categories[0] from the first loop, and DisplayOrder 5
            // finds no bar.
            foreach (Category category in categories)
            {
                Item item = new Item();
                item.ID = -1;
                item.CategoryID = category.ID;
                item.Title = category.Name;
                // Then the category whose DisplayOrder equals a row index takes that row;
                // categories with no matching row are skipped, so row 0 gets the category with
                // DisplayOrder 0.
                ItemBar itemBar = controls["itemBar" + category.DisplayOrder] as ItemBar;
                if (itemBar != null)
                {
                    itemBar.Item = item;
                }
            }
        }

        /// <summary>
        /// Each click creates a new selector and opens it with Show rather than ShowDialog, so this
        /// form stays usable; the field keeps only the latest selector.
        /// </summary>
        private void itemBar_Click(object sender, EventArgs e)
        {
            selectingItemBar = sender as ItemBar;
            cs = new CategorySelector();
            // The handler is attached to each new selector, so a selection on any open selector
            // runs CategorySelected.
            cs.CategorySelected += CategorySelected;
            // Centres the selector on the mouse pointer before Relocate adjusts its position.
            cs.Location = new Point(MousePosition.X - (cs.Width / 2), MousePosition.Y - (cs.Height / 2));

            Common.Util.FormUtil.Relocate(cs);
            cs.Show();
        }

        /// <summary>
        /// Reads the choice from the cs field rather than from sender, and writes it to the bar
        /// clicked last. BackgroundColor is set here but not in Initialize or auto-mapping.
        /// </summary>
        private void CategorySelected(object sender, EventArgs e)
        {
            // Edits the Item of the bar that was clicked last in place, so later clicks change
            // which bar the selection goes to.
            Item item = selectingItemBar.Item;
            item.CategoryID = cs.SelectedCategory.ID;
            item.Title = cs.SelectedCategory.Name;
            item.BackgroundColor = cs.SelectedCategory.Color;
            // The bar is redrawn by hand because its Item object was changed in place rather than
            // replaced.
            selectingItemBar.Invalidate();
        }

        /// <summary>
        /// Disposes the components container when present, then lets Form dispose its controls.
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
        /// Builds the header row (row 0) and the buttons at the form's base height; the buttons are
        /// anchored to the bottom, so they move down as Initialize adds height. The header labels
        /// are locals and are reached only through the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.layout = new TableLayoutPanel();
            this.buttonCategorySetting = new Button();
            this.label14 = new Label();
            this.buttonAutoMapping = new Button();
            Label labelOutlookHeader = new Label();
            Label labelFentabexHeader = new Label();
            Label labelMiddleHeader = new Label();
            this.layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOutlookHeader
            // 
            labelOutlookHeader.BackColor = SystemColors.GradientActiveCaption;
            labelOutlookHeader.Dock = DockStyle.Fill;
            labelOutlookHeader.Location = new Point(1, 1);
            labelOutlookHeader.Margin = new Padding(0);
            labelOutlookHeader.Name = "label7";
            labelOutlookHeader.Size = new Size(237, 32);
            labelOutlookHeader.TabIndex = 45;
            labelOutlookHeader.Text = "Outlookの分類";
            labelOutlookHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelFentabexHeader
            // 
            labelFentabexHeader.BackColor = SystemColors.GradientActiveCaption;
            labelFentabexHeader.Dock = DockStyle.Fill;
            labelFentabexHeader.Location = new Point(270, 1);
            labelFentabexHeader.Margin = new Padding(0);
            labelFentabexHeader.Name = "label44";
            labelFentabexHeader.Size = new Size(238, 32);
            labelFentabexHeader.TabIndex = 43;
            labelFentabexHeader.Text = "Fentabexのカテゴリー";
            labelFentabexHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelMiddleHeader
            // 
            labelMiddleHeader.BackColor = SystemColors.GradientActiveCaption;
            labelMiddleHeader.Dock = DockStyle.Fill;
            labelMiddleHeader.Location = new Point(239, 1);
            labelMiddleHeader.Margin = new Padding(0);
            labelMiddleHeader.Name = "label1";
            labelMiddleHeader.Size = new Size(30, 32);
            labelMiddleHeader.TabIndex = 43;
            labelMiddleHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(152, 136);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(97, 31);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(255, 136);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(97, 31);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "(&C)キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // layout
            // 
            this.layout.BackColor = Color.White;
            this.layout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.layout.ColumnCount = 3;
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47F));
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6F));
            this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47F));
            this.layout.Controls.Add(labelOutlookHeader, 0, 0);
            this.layout.Controls.Add(labelFentabexHeader, 2, 0);
            this.layout.Controls.Add(labelMiddleHeader, 1, 0);
            this.layout.Location = new Point(13, 36);
            this.layout.Margin = new Padding(0);
            this.layout.Name = "layout";
            this.layout.RowCount = 1;
            this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.layout.Size = new Size(509, 31);
            this.layout.TabIndex = 2;
            // 
            // buttonCategorySetting
            // 
            this.buttonCategorySetting.Anchor = AnchorStyles.Bottom;
            this.buttonCategorySetting.Location = new Point(255, 95);
            this.buttonCategorySetting.Name = "buttonCategorySetting";
            this.buttonCategorySetting.Size = new Size(198, 31);
            this.buttonCategorySetting.TabIndex = 3;
            this.buttonCategorySetting.Text = "カテゴリー設定画面を開く";
            this.buttonCategorySetting.UseVisualStyleBackColor = true;
            this.buttonCategorySetting.Click += new EventHandler(this.buttonCategorySetting_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(16, 13);
            this.label14.Name = "label14";
            this.label14.Size = new Size(328, 18);
            this.label14.TabIndex = 5;
            this.label14.Text = "Outlookの分類とFentabexのカテゴリーを関連付けします。";
            // 
            // buttonAutoMapping
            // 
            this.buttonAutoMapping.Anchor = AnchorStyles.Bottom;
            this.buttonAutoMapping.Location = new Point(56, 95);
            this.buttonAutoMapping.Name = "buttonAutoMapping";
            this.buttonAutoMapping.Size = new Size(193, 31);
            this.buttonAutoMapping.TabIndex = 6;
            this.buttonAutoMapping.Text = "カテゴリーを自動で割り振る";
            this.buttonAutoMapping.UseVisualStyleBackColor = true;
            this.buttonAutoMapping.Click += new EventHandler(this.buttonAutoMapping_Click);
            // 
            // OutlookCategorySettingForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(540, 182);
            this.Controls.Add(this.buttonAutoMapping);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.buttonCategorySetting);
            this.Controls.Add(this.layout);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutlookCategorySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Outlook分類設定";
            this.Load += new EventHandler(this.CategorySettingForm_Load);
            this.layout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
