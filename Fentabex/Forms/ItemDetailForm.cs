/*
 * Edits one schedule item in a dialog: text fields, start and end pickers with a preset-span list,
 * category and colour, a grid of alarm rows, and an optional repeat rule with its occurrences and
 * excluded dates. The constructor loads the Item into the controls and attaches the
 * date-correction handlers only after the pickers are filled. It rebuilds the repeat rule only
 * once the initializing flag is cleared, then keeps a full copy of the Item. Each change to a
 * repeat control runs IterationSelectionChange, which rebuilds the rule through IterationFactory
 * and refills both date lists from the shared excludeSet. On save, SetItemContent copies the
 * controls into the Item, one of four paths creates or updates a single or repeating item and
 * rewrites its alarms when IsAlarmChanged is set, and calendar days are redrawn if the dates moved
 * from the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Alarm;
using Fentabex.Controls;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Fentabex.Schedule.Render;
using Fentabex.Store;
using Fentabex.Properties;
using Common;
using Settings = Fentabex.Properties.Settings;
using Common.Controls;
using Common.Util;
using Fentabex.Util;

namespace Fentabex.Forms
{
    /// <summary>
    /// Dialog for creating, editing or viewing one schedule item. Edits go to the Item itself and
    /// are written to storage, alarms and views only when the user saves.
    /// </summary>
    public class ItemDetailForm : Form
    {
        readonly Pen normalPen = new Pen(ColorUtil.FromHex("#5D8CC9"), 1);

        /// <summary>
        /// Holds the caller's object itself, not a copy. SetItemContent and CategorySelected change
        /// what the caller holds, and buttonCancel_Click puts back only the category ID, so other
        /// changes reach the caller only through the save path.
        /// </summary>
        public Item Item { get; private set; }

        /// <summary>
        /// Snapshot taken at the end of the constructor. On save, its dates are compared with the
        /// edited Item to tell which calendar days need a redraw.
        /// </summary>
        Item copyItem = null;
        /// <summary>
        /// The selector opened most recently by buttonSelectCategory_Click, which replaces it on
        /// each click of the button or the panel. CategorySelected reads SelectedCategory from
        /// whichever selector is stored here.
        /// </summary>
        CategorySelector cs = null;
        /// <summary>
        /// Repeat rule of a stored item as the form first showed it. It is passed with the edited
        /// Item so that a changed rule re-creates the occurrences and an unchanged one updates them.
        /// </summary>
        IterationBase oldIteration = null;
        /// <summary>
        /// While true, IterationSelectionChange does nothing. This stops each control set during
        /// loading from rebuilding the repeat rule halfway through.
        /// </summary>
        bool initializing = false;
        /// <summary>
        /// Last repeat rule built by IterationFactory. SetItemContent assigns it to the Item when
        /// repeating is checked.
        /// </summary>
        IterationBase iteration = null;
        /// <summary>
        /// Dates the user has excluded from the repeat. It survives rebuilds of the rule and is
        /// applied to each new rule in IterationSelectionChange.
        /// </summary>
        Common.Util.Set<DateTime> excludeSet = new Common.Util.Set<DateTime>();

        // 新規作成モードかどうかのフラグ
        public bool IsCreateMode { get; set; }
        
        // アラーム情報の変更が発生したかどうかのフラグ
        public bool IsAlarmChanged { get; private set; }

        /// <summary>
        /// Read live from the picker, so the repeat factories use the start shown on screen, not
        /// Item.StartDate, which changes only in SetItemContent.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                return dtpStart.Value;
            }
        }

        /// <summary>
        /// Live end picker value. InitializeIteration uses it to put a new item's repeat end three
        /// months after the item's end.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                return dtpEnd.Value;
            }
        }

        /// <summary>
        /// Must run on the GUI thread. The order matters: the date handlers are attached only after
        /// the pickers are filled, so loading never triggers the start/end correction logic.
        /// </summary>
        public ItemDetailForm(Item item)
        {
        	// The designer instance skips the GUI-thread check. At run time the check runs before
        	// any control is created.
        	if (!DesignMode) {
        		ThreadUtil.CheckIfRunAsGuiThread();	
        	}
            // Besides building the controls, this attaches the designer handlers, including
            // cbAllDay_CheckedChanged, dtpStart_ValueChanged_1 and IterationSelectionChange on the
            // repeat controls, so the assignments below already raise those.
            InitializeComponent();
            // Fills the notify-type menu before any alarm row exists that could open it.
            RegistAlarmTypes();
            Item = item;

            tbTitle.Text = item.Title;
            tbMemo.Text = item.Memo;
            tbLocation.Text = item.Location;
            // Setting the start here raises the designer-attached dtpStart_ValueChanged_1, which
            // does nothing yet because cbIteration is still unchecked until InitializeIteration
            // runs.
            dtpStart.Value = item.StartDate;
            dtpEnd.Value = item.EndDate;
            // For an all-day item this raises cbAllDay_CheckedChanged, which switches both pickers
            // to the date-only format and snaps the loaded start to 00:00 and the end to 23:59 of
            // their own dates.
            cbAllDay.Checked = item.IsAllDay;

            // Must run before the ValueChanged handlers are attached. It selects the initial span
            // without moving the end time.
            InitializeTimeSpan();
            // Kept so that Cancel can undo a category chosen in the selector, because
            // CategorySelected writes to Item directly.
            oldCategoryID = Item.CategoryID;
            // Fills the colour box before the panel is first painted, because PaintCategoryPanel
            // fills the panel with cbColor.SelectedColor rather than the category colour.
            SetColor();

            dtpStart.ValueChanged += dtpStart_ValueChanged;
            dtpEnd.ValueChanged += dtpEnd_ValueChanged;

            // アラーム情報を読み込む
            InitializeAlarm();
            // Runs after the pickers are filled, because the repeat rule it builds takes its start
            // from StartDateTime and its default end from EndDateTime.
            InitializeIteration();

            // Each autocomplete menu is bound to its own text box and given that field's history
            // list from AutoCompleteManager. The history buttons later only focus the box and open
            // the menu.
            autoMenuTitle.SetTextBox(tbTitle);
            autoMenuTitle.SetItems(AutoCompleteManager.Title);

            autoMenuLocation.SetTextBox(tbLocation);
            autoMenuLocation.SetItems(AutoCompleteManager.Location);

            autoMenuMemo.SetTextBox(tbMemo);
            autoMenuMemo.SetItems(AutoCompleteManager.Memo);

            // Checked once here against the Item as loaded. Later edits to the memo text do not
            // show or hide the link.
            linkLabelMemoUrl.Visible = ItemOpener.ExistUrl(Item);

            // Taken after all loading so the copy reflects the stored state, not user edits.
            copyItem = item.CopyFull();

            // An item that already has an ID cannot be switched between single and repeating here.
            if(item.ID != -1)
            {
                cbIteration.Enabled = false;
            }
        }

        /// <summary>
        /// With viewMode true, every editing control and the save button are disabled, so the
        /// dialog only shows the item.
        /// </summary>
        public ItemDetailForm(Item item, bool viewMode)
            : this(item)
        {
            if(viewMode)
            {
                this.Text += " (参照モード)";
                tbTitle.Enabled = false;
                tbMemo.Enabled = false;
                tbLocation.Enabled = false;
                buttonTimeSelector.Enabled = false;
                cbAllDay.Enabled = false;
                dtpStart.Enabled = false;
                dtpEnd.Enabled = false;
                cbSpan.Enabled = false;
                buttonSelectCategory.Enabled = false;
                panelCategory.Enabled = false;
                this.cbColor.Enabled = false;
                this.buttonSetAlarm.Enabled = false;
                dataGridAlarmTasks.Enabled = false;
                // With buttonOK disabled, buttonOK_Click cannot run from this dialog, so nothing
                // in view mode reaches storage, the alarms or the calendar.
                buttonOK.Enabled = false;
                this.gbIteration.Enabled = false;
            }
        }

        #region オブジェクトの初期化
        /// <summary>
        /// Stays -1 until the constructor copies Item.CategoryID into it. buttonCancel_Click writes
        /// it back.
        /// </summary>
        int oldCategoryID = -1;

        /// <summary>
        /// The first entry, "その他" with a zero span, is the fallback selection when the current
        /// start/end gap matches no preset.
        /// </summary>
        void InitializeTimeSpan()
        {
            // The spans are all different, so at most one preset matches any gap. Entry 0 is both
            // the "no match" result and the match for a zero gap.
            cbSpan.Items.Add(new SpanItem("その他", new TimeSpan(0, 0, 0)));
            cbSpan.Items.Add(new SpanItem("30分", new TimeSpan(0, 30, 0)));
            cbSpan.Items.Add(new SpanItem("1時間00分", new TimeSpan(1, 0, 0)));
            cbSpan.Items.Add(new SpanItem("1時間30分", new TimeSpan(1, 30, 0)));
            cbSpan.Items.Add(new SpanItem("2時間00分", new TimeSpan(2, 0, 0)));
            cbSpan.Items.Add(new SpanItem("2時間30分", new TimeSpan(2, 30, 0)));
            cbSpan.Items.Add(new SpanItem("3時間00分", new TimeSpan(3, 0, 0)));
            cbSpan.Items.Add(new SpanItem("3時間30分", new TimeSpan(3, 30, 0)));
            cbSpan.Items.Add(new SpanItem("4時間", new TimeSpan(4, 0, 0)));
            cbSpan.Items.Add(new SpanItem("5時間", new TimeSpan(5, 0, 0)));
            cbSpan.Items.Add(new SpanItem("6時間", new TimeSpan(6, 0, 0)));
            cbSpan.Items.Add(new SpanItem("12時間", new TimeSpan(12, 0, 0)));
            cbSpan.Items.Add(new SpanItem("24時間", new TimeSpan(24, 0, 0)));
            // Selects the preset that fits the loaded times. For example, 10:00 to 11:30 selects
            // "1時間30分", while 10:00 to 10:45 matches nothing and selects "その他".
            UpdateSpan(dtpStart.Value, dtpEnd.Value);
        }

        /// <summary>
        /// Keeps the end after the start when the start moves. For all-day items, an end on the
        /// same or an earlier date becomes start plus 23:59. For example, a start of 10/05 00:00
        /// gives an end of 10/05 23:59. Otherwise, an end at or before the start becomes start plus
        /// one hour.
        /// </summary>
        void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            if (cbAllDay.Checked)
            {
                // Compares dates only, because in all-day mode the times are fixed at 00:00 and
                // 23:59 and only the day matters.
                if (dtpEnd.Value.Date <= dtpStart.Value.Date)
                {
                    // Setting the end raises dtpEnd_ValueChanged. With a start of 00:00, that
                    // handler computes the same start back, so the pair settles after one round
                    // and both handlers refresh the span.
                    dtpEnd.Value = dtpStart.Value.AddHours(23).AddMinutes(59);
                }
            }
            else
            {
                if (dtpEnd.Value <= dtpStart.Value)
                {
                    // For example, a start moved to 14:00 while the end is 13:30 gives an end of
                    // 15:00. The end handler then sees end after start and only refreshes the
                    // span.
                    dtpEnd.Value = dtpStart.Value.AddHours(1);
                }
            }
            // Runs whether or not a correction happened, so moving the start with the end fixed
            // re-selects the preset. For example, 09:00 to 10:00 after the start moves to 09:30
            // shows "30分".
            UpdateSpan(dtpStart.Value, dtpEnd.Value);
        }

        /// <summary>
        /// Mirror of the start handler. Here the start is pulled back instead: end minus 23:59 for
        /// all-day items, or end minus one hour otherwise.
        /// </summary>
        void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            if (cbAllDay.Checked)
            {
                if (dtpEnd.Value.Date <= dtpStart.Value.Date)
                {
                    // For example, an end moved back to the 3rd at 23:59 while the start is the
                    // 5th at 00:00 pulls the start to the 3rd at 00:00.
                    dtpStart.Value = dtpEnd.Value.AddHours(-23).AddMinutes(-59);
                }
            }
            else
            {
                if (dtpEnd.Value <= dtpStart.Value)
                {
                    // For example, an end moved to 09:00 while the start is 09:30 gives a start of
                    // 08:00. The start handler then sees end after start and only refreshes the
                    // span.
                    dtpStart.Value = dtpEnd.Value.AddHours(-1);
                }
            }
            UpdateSpan(dtpStart.Value, dtpEnd.Value);
        }

        /// <summary>
        /// Selects the preset whose span equals end minus start exactly, or entry 0 if none does.
        /// The handler is detached around each assignment. Otherwise the selection change would run
        /// cbSpan_SelectedIndexChanged and reset the end from the start.
        /// </summary>
        void UpdateSpan(DateTime start, DateTime end)
        {
            // Exact TimeSpan equality. Seconds left over in a loaded time make every preset miss,
            // so entry 0 is selected.
            TimeSpan gap = end.Subtract(start);
            for (int i = 0; i < cbSpan.Items.Count; i++)
            {
                if ((cbSpan.Items[i] as SpanItem).Span == gap)
                {
                    cbSpan.SelectedIndexChanged -= cbSpan_SelectedIndexChanged;
                    cbSpan.SelectedItem = cbSpan.Items[i];
                    cbSpan.SelectedIndexChanged += cbSpan_SelectedIndexChanged;
                    return;
                }
            }
            cbSpan.SelectedIndexChanged -= cbSpan_SelectedIndexChanged;
            // Any gap that is not in the list ends on entry 0 here, without changing either
            // picker.
            cbSpan.SelectedItem = cbSpan.Items[0];
            cbSpan.SelectedIndexChanged += cbSpan_SelectedIndexChanged;
        }

        /// <summary>
        /// Choosing a preset moves only the end; the start stays fixed. Choosing "その他" (a zero
        /// span) sets the end equal to the start.
        /// </summary>
        void cbSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, a start of 09:00 with "2時間30分" gives an end of 11:30, and
            // dtpEnd_ValueChanged then re-selects the same preset through UpdateSpan.
            TimeSpan ts = (cbSpan.SelectedItem as SpanItem).Span;
            // For a timed item, the zero span of "その他" makes end equal start, so
            // dtpEnd_ValueChanged pulls the start back one hour and UpdateSpan then selects
            // "1時間00分".
            dtpEnd.Value = dtpStart.Value.Add(ts);
        }

        /// <summary>
        /// The date-only format hides the time, so the values are forced to 00:00 and 23:59. The
        /// correction handlers are detached while this happens, so setting the start cannot first
        /// shift the end by their rules.
        /// </summary>
        void cbAllDay_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllDay.Checked)
            {
                dtpStart.CustomFormat = "yyyy年MM月dd日";
                dtpEnd.CustomFormat = "yyyy年MM月dd日";

                // CustomFormatで制約があるため、
                // 終日予定に設定した時刻を強制的に変更する必要がある。
                dtpStart.ValueChanged -= dtpStart_ValueChanged;
                dtpEnd.ValueChanged -= dtpEnd_ValueChanged;
                // For example, 14:00 on the 5th to 09:00 on the 6th becomes 00:00 on the 5th to
                // 23:59 on the 6th. The days are kept and only the times change.
                dtpStart.Value = dtpStart.Value.Date;
                dtpEnd.Value = dtpEnd.Value.Date.AddHours(23).AddMinutes(59);
                dtpStart.ValueChanged += dtpStart_ValueChanged;
                dtpEnd.ValueChanged += dtpEnd_ValueChanged;
            }
            else
            {
                // Unchecking changes only the format. The 00:00 and 23:59 times stay, so a former
                // all-day item now shows those times until the user edits them.
                dtpStart.CustomFormat = "yyyy年MM月dd日 HH時mm分";
                dtpEnd.CustomFormat = "yyyy年MM月dd日 HH時mm分";
            }
            // The span presets apply only to timed items.
            cbSpan.Enabled = !cbAllDay.Checked;
        }

        #region カテゴリ
        /// <summary>
        /// カテゴリーボタン押下時の処理です
        /// </summary>
        void buttonSelectCategory_Click(object sender, EventArgs e)
        {
            // The selector opens centred on the mouse, and Relocate then adjusts its position. Its
            // events write the result back into this form.
            cs = new CategorySelector(true);
            // Both handlers run on this form: one opens the category settings, the other writes
            // the chosen category into Item.
            cs.CategorySettingSelected += new EventHandler(CategorySettingSelected);
            cs.CategorySelected += new EventHandler(CategorySelected);
            // Centres the selector on the cursor. For example, a 200-pixel-wide selector with the
            // cursor at X 500 gets a left edge at 400.
            cs.Location = new Point(MousePosition.X - (cs.Width / 2), MousePosition.Y - (cs.Height / 2));
            FormUtil.Relocate(cs);
            cs.Show();
        }

        /// <summary>
        /// カテゴリーが変更された場合の処理です
        /// </summary>
        void CategorySelected(object sender, EventArgs e)
        {
            // The colour box follows the new category's colour, so SetItemContent later stores
            // that colour as BackgroundColor unless the user changes it again.
            Item.CategoryID = cs.SelectedCategory.ID;
            cbColor.SelectedColor = cs.SelectedCategory.Color;
            // Draws at once instead of waiting for a Paint event, because PaintCategoryPanel draws
            // straight onto the panel.
            cbColor.Refresh();
            PaintCategoryPanel();
        }

        /// <summary>
        /// カテゴリーを表示するパネルを描画
        /// </summary>
        void panelCategory_Paint(object sender, PaintEventArgs e)
        {
            // Ignores e.Graphics and draws through PaintCategoryPanel, which opens its own
            // Graphics. The same drawing therefore serves Paint events and the direct calls from
            // the colour and category handlers.
            PaintCategoryPanel();
        }

        /// <summary>
        /// カテゴリーを表示するパネルを描画(内部処理)
        /// </summary>
        void PaintCategoryPanel()
        {
            using (Graphics g = panelCategory.CreateGraphics())
            {
                g.SmoothingMode = SmoothingMode.HighQuality;

                // 角を丸くする
                int cornerRadius = 5;

                // The name and image are taken from the category looked up by the Item's category
                // ID. The fill colour comes from the colour box, which may differ from the
                // category colour.
                Category category = CategoryMaster.GetCategory(Item.CategoryID);

                Rectangle panelClientRect = panelCategory.ClientRectangle;
                // The rectangle is inset by 1 pixel on the top and left and shrunk by 3, so the
                // 1-pixel outline fits inside the panel.
                Rectangle drawRetangle = new Rectangle(panelClientRect.Left + 1, panelClientRect.Top + 1,
                        panelClientRect.Width - 3, panelClientRect.Height - 3);
                // The gradient runs top to bottom (90 degrees) from a lighter shade to the chosen
                // colour, and the outline uses a darker shade from the same colour.
                Color color = cbColor.SelectedColor;
                Color lightColor = ColorUtil.GetLightColor(color, 0.8f);
                Color darkColor = ColorUtil.GetDarkColor(color, 0.8f);

                using (GraphicsPath path = RenderUtil.RoundRectangle(drawRetangle, cornerRadius, Corners.All))
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(drawRetangle, lightColor, color, 90.0f))
                    {
                        g.FillPath(brush, path);
                        g.DrawPath(new Pen(darkColor), path);
                    }
                }

                // カテゴリー画像の描画
                int paintOffset = 2;
                // The image and name are read from the category directly, so this drawing needs
                // Item.CategoryID to resolve to a known category.
                Image image = category.Image;
                if (image != null)
                {
                    Rectangle imageDrawRetangle = new Rectangle(6, 4, 16, 16);
                    // 画像を描画
                    g.DrawImage(image, imageDrawRetangle);
                    // The text starts after the icon. With the 16-pixel image, the offset is 2 +
                    // 16 + 3 = 21 pixels instead of 2.
                    paintOffset = 2 + imageDrawRetangle.Width + 3;
                }

                // カテゴリー名を描画
                string categoryName = category.Name;
                // For a 169 × 24 panel, the drawn rectangle is 1, 1, 166 × 21. With an icon, the
                // offset of 21 gives a name box at left 22, top 3, 141 wide and 20 high.
                Rectangle nameRect = new Rectangle(drawRetangle.Left + paintOffset, drawRetangle.Top + 2, drawRetangle.Width - paintOffset - 4, drawRetangle.Height - 1);

                // NoPrefix makes an '&' in a category name show as itself instead of marking a
                // mnemonic.
                TextRenderer.DrawText(g, categoryName, Font,
                        nameRect, Color.Black, TextFormatFlags.NoPrefix
                        | TextFormatFlags.SingleLine
                        | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// カテゴリーの設定ボタン押下時の処理です
        /// </summary>
        void CategorySettingSelected(object sender, EventArgs e)
        {
            // After OK the categories may have changed, so SetColor reads the colour again. An
            // item with its own BackgroundColor keeps that colour.
            CategorySettingForm form = new CategorySettingForm();

            if (form.ShowDialog() == DialogResult.OK)
            {
                SetColor();
                cbColor.Refresh();
                // Invalidate asks for a Paint event, which redraws the panel with the updated
                // name, image and colour.
                panelCategory.Invalidate();
            }
        }
        #endregion

        #region 色設定
        /// <summary>
        /// A colour set on the item itself takes priority over its category's colour. An unknown
        /// category gives Color.Empty.
        /// </summary>
        void SetColor()
        {
            if (Item.BackgroundColor != Color.Empty)
            {
                cbColor.SelectedColor = Item.BackgroundColor;
                return;
            }
            Category category = CategoryMaster.GetCategory(Item.CategoryID);
            if (category != null)
            {
                cbColor.SelectedColor = category.Color;
            }
            else
            {
                cbColor.SelectedColor = Color.Empty;
            }
        }

        void cbColor_ColorChanged(object sender, ColorChangeArgs e)
        {
            // Each colour change repaints the category panel, whose fill comes from the colour
            // box.
            PaintCategoryPanel();
        }
        #endregion

        #region アラーム
        /// <summary>
        /// Builds the notify-type menu from the alarm types that are registered. Each entry uses
        /// the same click handler, which reads the entry's text.
        /// </summary>
        void RegistAlarmTypes()
        {
            // Cleared first so the menu holds only the types that AlarmManager returns now.
            contextMenuNotifyType.Items.Clear();

            foreach (string name in AlarmManager.GetAlarmTypes())
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Size = new Size(172, 22);
                item.Text = name;
                // Every entry shares one handler, which tells them apart only by Text, so the type
                // names must also be the values stored in the grid's type column.
                item.Click += tsmiNotifyType_Click;
                contextMenuNotifyType.Items.Add(item);
            }
        }

        /// <summary>
        /// アラームの設定値を反映するメソッドです
        /// </summary>
        void InitializeAlarm()
        {
            // まだ登録されていない予定はアラームを登録できないため、
            // 処理を終了します
            if (Item.ID == -1) return;

            // Each loaded task is pointed at this form's Item, but only its lead time and type go
            // into a row. SaveAlarm later builds new tasks from the rows rather than reusing these
            // objects.
            foreach (AlarmTaskBase task in AlarmDB.LoadAssociatedItem(Item.ID))
            {
                task.Item = Item;
                DataGridViewRow row = new DataGridViewRow();

                row.CreateCells(dataGridAlarmTasks);
                // The displayed text comes from the task, while the minutes for saving go into Tag
                // below, so the two can be formatted differently.
                row.Cells[0].Value = task.ToAlarmTimeString();
                // The cell Tag holds the lead time in minutes. Saving and sorting use this Tag,
                // not the displayed text.
                row.Cells[0].Tag = task.MinuteBefore;
                // The type text is what tsmiNotifyType_Click compares with the menu entry's text
                // and what SaveAlarm passes to AlarmManager.Create.
                row.Cells[1].Value = task.Type;
                dataGridAlarmTasks.Rows.Add(row);
            }
        }

        /// <summary>
        /// アラームを登録するメソッドです
        /// </summary>
        void buttonAddAlarm_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridAlarmTasks);

            // A new row takes its default time and type from the settings when those are set, and
            // from AlarmManager otherwise. The time Tag follows the same source as the text, so
            // sorting and saving agree with the display.
            if (!String.IsNullOrEmpty(Settings.Default.AlarmDefaultTime))
            {
                row.Cells[0].Value = Settings.Default.AlarmDefaultTime;
                // For example, a setting of "30分前" shows that text and gives a Tag of 30 through
                // GetMinutes.
                row.Cells[0].Tag = GetMinutes(Settings.Default.AlarmDefaultTime);
            }
            else
            {
                row.Cells[0].Value = AlarmManager.DefaultTime;
                row.Cells[0].Tag = AlarmManager.DefaultTimeAsInt;
            }

            if (!String.IsNullOrEmpty(Settings.Default.AlarmDefaultType))
            {
                row.Cells[1].Value = Settings.Default.AlarmDefaultType;
            }
            else
            {
                row.Cells[1].Value = AlarmManager.DefaultType;
            }
            dataGridAlarmTasks.Rows.Add(row);

            // Only this flag tells the save paths to rewrite alarms. If it stays false, the stored
            // alarms are left as they are even when the dates move.
            IsAlarmChanged = true;
        }

        /// <summary>
        /// Converts a default-time text to minutes by its unit suffix. For example, "2時間前" gives
        /// 120 and "1週間前" gives 7 × 1440 = 10080. Text with no known suffix, or a number that does
        /// not parse, gives 15.
        /// </summary>
        int GetMinutes(string str)
        {
            try
            {
                // The suffixes are tested in this order, and each strips its suffix before parsing
                // what is left. "半日前" matches "日前", leaves "半", fails to parse and falls to the
                // catch.
                if (str.IndexOf("分前") != -1)
                {
                    return int.Parse(str.Replace("分前", ""));
                }
                if (str.IndexOf("時間前") != -1)
                {
                    return int.Parse(str.Replace("時間前", "")) * 60;
                }
                if (str.IndexOf("日前") != -1)
                {
                    return int.Parse(str.Replace("日前", "")) * 60 * 24;
                }
                if (str.IndexOf("週間前") != -1)
                {
                    return int.Parse(str.Replace("週間前", "")) * 60 * 24 * 7;
                }
                return AlarmManager.DefaultTimeAsInt;
            }
            catch
            {
                // Any exception, including a parse overflow or a null string, gives AlarmManager's
                // default instead of failing the new row.
                return AlarmManager.DefaultTimeAsInt;
            }
        }

        void dataGridAlarmTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // Clicks on header cells (index -1) are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            DataGridViewCell cell = dataGridView[e.ColumnIndex, e.RowIndex];
            // Columns are matched by their designer names, so renaming MinuteBefore, NotifyType or
            // DeleteButton in the designer stops these branches from running.
            if (dataGridView.Columns[e.ColumnIndex].Name == "MinuteBefore")
            {
                // The clicked cell is stored in the menu's Tag. The menu handlers write the user's
                // choice back into that cell.
                contextMenuNotifyTime.Tag = cell;
                // The menu opens at the cursor, converted to this form's client coordinates
                // because it is shown relative to the form.
                contextMenuNotifyTime.Show(this, PointToClient(Cursor.Position));
            }
            if (dataGridView.Columns[e.ColumnIndex].Name == "NotifyType")
            {
                contextMenuNotifyType.Tag = cell;
                contextMenuNotifyType.Show(this, PointToClient(Cursor.Position));
            }
            if (dataGridView.Columns[e.ColumnIndex].Name == "DeleteButton")
            {
                // The row disappears at once. The stored alarms change only when the save path
                // runs SaveAlarm or SaveIterationAlarms with the flag set.
                dataGridAlarmTasks.Rows.RemoveAt(e.RowIndex);
                IsAlarmChanged = true;
            }
        }

        void notifyTimeContextMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The menu entries hold their minutes as string Tags, for example "1440" for "1日前".
            // The value is parsed here before being stored as an int Tag.
            int tag = int.Parse((string)item.Tag);
            // The designer's entries all hold positive Tags, from "1" to "10080", so this only
            // guards entries that carry a negative value.
            if (tag < 0) return;

            DataGridViewCell cell = (DataGridViewCell)contextMenuNotifyTime.Tag;
            // Picking the time the row already has does not mark the alarms as changed.
            if ((int)cell.Tag == tag) return;

            cell.Tag = tag;
            // Text and Tag are set together, so the display, the sort order and the saved lead
            // time stay in step.
            cell.Value = item.Text;

            IsAlarmChanged = true;
        }

        void tsmiNotifyType_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            DataGridViewCell cell = (DataGridViewCell)contextMenuNotifyType.Tag;
            // Picking the type the row already has changes nothing and leaves the change flag as
            // it was.
            if ((string)cell.Value == item.Text) return;

            // Mail alarms need mail settings. Without them the type is left unchanged, although
            // the change flag is still set.
            if (item.Text == "メール" && !MailAlarm.CheckConfig())
            {
                // The warning dialog is modal and shows no owner form, because the owner argument
                // is null.
                AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "メール情報が登録されていません。",
                       "設定画面でメール情報を設定してから再度お試しください。");
                IsAlarmChanged = true;
                return;
            }

            cell.Value = item.Text;
            IsAlarmChanged = true;
        }

        void dataGridAlarmTasks_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the time column gets a custom order. Other columns keep the grid's own
            // comparison because Handled stays false.
            if (e.Column.Name != "MinuteBefore") return;
            try
            {
                DataGridViewCell cell1 = dataGridAlarmTasks[e.Column.Index, e.RowIndex1];
                DataGridViewCell cell2 = dataGridAlarmTasks[e.Column.Index, e.RowIndex2];
                // Sorts the time column by the minutes in Tag rather than by the text. Without
                // this, "1日前" and "10分前" would order as strings. The subtraction stays small
                // because the minutes come from the menu values or GetMinutes.
                e.SortResult = ((int)cell1.Tag) - ((int)cell2.Tag);
                // Without Handled, the grid would ignore SortResult and compare the cell values as
                // text.
                e.Handled = true;
            }
            catch {
            }
        }
        #endregion

        #region 繰り返し予定
        void buttonTimeSelector_Click(object sender, EventArgs e)
        {
            // The selector starts from the current all-day state and picker values. It is shown
            // modeless with this form as owner, and TimeSelected writes the result back.
            TimeSelector timeSelector =
                new TimeSelector(cbAllDay.Checked, dtpStart.Value, dtpEnd.Value);
            timeSelector.TimeSelected += TimeSelected;
            timeSelector.Initialize();
            timeSelector.Show(this);
        }

        /// <summary>
        /// The selector may change all-day and both times at once. The correction handlers are
        /// detached while both values are set, so a half-updated pair is never corrected. Once both
        /// are set, the end handler is run once to apply the rules and refresh the span.
        /// </summary>
        void TimeSelected(object sender, EventArgs e)
        {
            TimeSelector timeSelector = sender as TimeSelector;
            // When the value changes, this first runs cbAllDay_CheckedChanged, which formats and
            // snaps the current picker values before the selector's range replaces them.
            cbAllDay.Checked = timeSelector.IsAllDay;

            // 時刻指定で意図しないバグが入るため、イベント処理を止めます。
            dtpStart.ValueChanged -= dtpStart_ValueChanged;
            dtpEnd.ValueChanged -= dtpEnd_ValueChanged;

            // dtpStart_ValueChanged_1 stays attached, so with repeating checked the occurrence
            // list is rebuilt from the new start here.
            dtpStart.Value = timeSelector.SelectionStart;
            dtpEnd.Value = timeSelector.SelectionEnd;

            dtpStart.ValueChanged += dtpStart_ValueChanged;
            dtpEnd.ValueChanged += dtpEnd_ValueChanged;
            dtpEnd_ValueChanged(null, null);
        }

        ////////////////////////////////////////////////////////////////////////////////
        // 繰り返し設定

        void InitializeIteration()
        {
            initializing = true;

            if (Item.IterationId == -1)
            {
                // A new item starts as a daily rule. Because initializing is true, the index
                // change below does not build a rule yet.
                cbType.SelectedIndex = 0;
                // For example, an end on the 10th of one month gives a repeat end on the 10th
                // three months later. It is used only if the user switches to end-date mode.
                dtpIteEnd.Value = EndDateTime.AddMonths(3);
                // Called directly so that the form width matches the repeat box being hidden.
                cbIteration_CheckedChanged(null, null);
                // Count mode with the designer's default of 10 occurrences is the starting choice
                // for a new item.
                rbCount.Checked = true;
            }
            else
            {
                // Fills Item.Iteration from storage. Everything below reads that rule, so it must
                // come first.
                ItemDBUtil.LoadIterationInfo(Item);
                oldIteration = Item.Iteration;

                // The stored type numbers 1 to 4 map to the entries of cbType in order: daily,
                // weekly, monthly, yearly.
                switch (Item.Iteration.IterationType)
                {
                    case 1:
                        cbType.SelectedIndex = 0;
                        break;
                    case 2:
                        cbType.SelectedIndex = 1;
                        Weekly weekly = Item.Iteration as Weekly;
                        // Each stored weekday checks its box. These checks raise CheckedChanged,
                        // but the handler returns at once while initializing is true.
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Sunday))
                        {
                            cbSun.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Monday))
                        {
                            cbMon.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Tuesday))
                        {
                            cbTue.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Wednesday))
                        {
                            cbWed.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Thursday))
                        {
                            cbThu.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Friday))
                        {
                            cbFri.Checked = true;
                        }
                        if (weekly.DayOfWeeks.Contains(DayOfWeek.Saturday))
                        {
                            cbSat.Checked = true;
                        }
                        break;
                    case 3:
                        cbType.SelectedIndex = 2;
                        switch ((Item.Iteration as Monthly).SelectDayType)
                        {
                            case Monthly.MonthlySelectDayType.SpecificDay:
                                rbTypeDate.Checked = true;
                                break;
                            case Monthly.MonthlySelectDayType.NthWeekday:
                                rbTypeDow.Checked = true;
                                break;
                            case Monthly.MonthlySelectDayType.MonthEnd:
                                rbTypeMonthEnd.Checked = true;
                                break;
                        }                        
                        break;
                    case 4:
                        cbType.SelectedIndex = 3;
                        switch ((Item.Iteration as Yearly).SelectDayType)
                        {
                            case Yearly.YearlySelectDayType.SpecificMonthDay:
                                rbTypeDate.Checked = true;
                                break;
                            case Yearly.YearlySelectDayType.MonthNthWeekday:
                                rbTypeDow.Checked = true;
                                break;
                        }
                        break;
                }

                // Copied into excludeSet so the exclusions survive every rebuild. The stored
                // rule's own ExcludeDate is not read again after this.
                foreach (DateTime dt in Item.Iteration.ExcludeDate)
                {
                    excludeSet.Add(dt);
                }

                // When this value changes, it runs cbIteration_CheckedChanged, which widens the
                // form to show the repeat box.
                cbIteration.Checked = Item.IsIteration;
                nudStep.Value = Item.Iteration.Step;
                rbCount.Checked = true;
                // A stored count of 0 is shown as the default of 10, because nudCount's minimum is
                // 1.
                nudCount.Value = Item.Iteration.Count == 0 ? 10 : Item.Iteration.Count;
                // dtpIteEnd's own handler checks rbEndDate. When this assignment changes the
                // value, end-date mode replaces the count mode set just above.
                dtpIteEnd.Value = Item.Iteration.IterationEnd;
            }
            // From here on, every control change rebuilds the rule. The call that follows builds
            // it once from the loaded values and fills the description, range and date lists.
            initializing = false;

            // 日付ラベルをセットする
            IterationSelectionChange(nudCount, System.EventArgs.Empty);

            // The stored rule lacks what the rebuilt one holds (the monthly and yearly day and week,
            // the weekdays in the check boxes' order, excluded days before this occurrence), so it
            // never equalled it and every save deleted the series and re-added it from this day on.
            if (oldIteration != null)
            {
                oldIteration = iteration;
            }
        }

        /// <summary>
        /// ラジオボタンによって、選択される繰り返しモデルを変更します
        /// </summary>
        IterationBase IterationFactory()
        {
            IterationBase ret = null;

            // Chosen by the displayed text, so the strings must match cbType's designer items.
            // Each factory also enables or hides the option panels that fit its type.
            switch (cbType.SelectedItem.ToString())
            {
                case "毎日":
                    ret = DailyFactory();
                    break;
                case "毎週":
                    ret = WeeklyFactory();
                    break;
                case "毎月":
                    ret = MontlyFactory();
                    break;
                case "毎年":
                    ret = YearlyFactory();
                    break;
                default:
                    // An unknown type text falls back to daily.
                    ret = DailyFactory();
                    break;
            }

            // The shared settings are applied after the type-specific rule is built, with the
            // start taken from the start picker.
            ret.Step = (int)nudStep.Value;
            ret.IterationStart = StartDateTime;
            // Count is set in both modes, so a rule in end-date mode still carries the count box's
            // value.
            ret.Count = (int)nudCount.Value;

            // In end-date mode the picker's date becomes the end. In count mode the rule works out
            // its own end with CalcIterationEnd from the values set above.
            if (rbEndDate.Checked)
            {
                ret.IterationEnd = dtpIteEnd.Value;
            }
            else
            {
                ret.CalcIterationEnd();
            }
            return ret;
        }

        IterationBase DailyFactory()
        {
            // Daily rules use neither the weekday boxes nor the day-type options, so both panels
            // are disabled and the month-end option is hidden.
            gbDayOfWeek.Enabled = false;
            gbIterationType.Enabled = false;
            rbTypeMonthEnd.Visible = false;

            return new Daily();
        }

        /// <summary>
        /// The weekdays that are checked become the rule's days. If none are checked, the start
        /// date's weekday is used and its box is checked. Checking that box raises CheckedChanged,
        /// which runs IterationSelectionChange again.
        /// </summary>
        IterationBase WeeklyFactory()
        {
            gbDayOfWeek.Enabled = true;
            gbIterationType.Enabled = false;
            rbTypeMonthEnd.Visible = false;

            DayOfWeek startDow = this.StartDateTime.DayOfWeek;
            CheckBox startCheckBox = null;

            Weekly ret = new Weekly();

            // The panel also holds label13, which the as-cast skips. Each check box's Tag holds
            // the DayOfWeek set in the designer.
            foreach (object o in gbDayOfWeek.Controls)
            {            
                CheckBox cb = ((Control)o) as CheckBox;
                if (cb != null)
                {
                    if (startDow == (DayOfWeek)cb.Tag)
                    {
                        // 曜日が被ったチェックボックスをcheck情報登録後に  
                        // onにする                      
                        startCheckBox = cb;
                    }
                    if (cb.Checked)
                    {
                        // Days are added in the order of the panel's Controls collection, which
                        // follows the designer's Add order starting with Wednesday. For example,
                        // checking Monday and Wednesday adds Wednesday first.
                        ret.DayOfWeeks.Add((DayOfWeek)cb.Tag);
                    }
                }
            }

            // 曜日が一つも選択されてなかった場合は強制的に開始日の曜日選択をonにする
            if (ret.DayOfWeeks.Count == 0)
            {
                ret.DayOfWeeks.Add(startDow);
                // startCheckBox is the box whose Tag equals the start weekday. Checking it here is
                // what makes the forced day visible to the user.
                startCheckBox.Checked = true;
            }

            return ret;
        }

        IterationBase MontlyFactory()
        {
            gbDayOfWeek.Enabled = false;
            gbIterationType.Enabled = true;
            rbTypeMonthEnd.Visible = true;

            Monthly ret = new Monthly();
            // For example, a start on the 31st gives Day 31. The rule's Monthly class decides how
            // months without that day are handled.
            if (rbTypeDate.Checked)
            {
                ret.SelectDayType = Monthly.MonthlySelectDayType.SpecificDay;
                ret.Day = StartDateTime.Date.Day;
            }
            else if (rbTypeDow.Checked)
            {
                ret.SelectDayType = Monthly.MonthlySelectDayType.NthWeekday;
                // Week number of the start day within its month. For example, day 1 to 7 gives 1,
                // day 8 gives 2, and day 15 gives 3.
                ret.SpecificWeekNo = (StartDateTime.Day + 6) / 7;
                ret.SpecificWeek = StartDateTime.DayOfWeek;
            }
            else
            {
                // The month-end choice needs no day or week number from the start date.
                ret.SelectDayType = Monthly.MonthlySelectDayType.MonthEnd;
            }

            return ret;
        }

        IterationBase YearlyFactory()
        {
            gbDayOfWeek.Enabled = false;
            gbIterationType.Enabled = true;

            // Yearly rules have no month-end option, so that choice falls back to the date option
            // before it is hidden.
            if (rbTypeMonthEnd.Checked)
            {
                // Checking rbTypeDate raises CheckedChanged, which runs IterationSelectionChange
                // again before this factory returns. The outer call then rebuilds the rule once
                // more.
                rbTypeDate.Checked = true;
            }

            rbTypeMonthEnd.Visible = false;

            Yearly ret = new Yearly();
            if (rbTypeDate.Checked)
            {
                ret.SelectDayType = Yearly.YearlySelectDayType.SpecificMonthDay;
                // For example, a start on 15 March gives Month 3 and Day 15, one occurrence each
                // year on that date.
                ret.Month = StartDateTime.Month;
                ret.Day = StartDateTime.Date.Day;
            }
            else
            {
                ret.SelectDayType = Yearly.YearlySelectDayType.MonthNthWeekday;
                // For example, a start on the 20th gives (20 + 6) / 7 = 3, so the rule uses the
                // third such weekday of the start month.
                ret.Month = StartDateTime.Month;
                // Same week-number formula as in MontlyFactory.
                ret.SpecificWeekNo = (StartDateTime.Day + 6) / 7;
                ret.SpecificWeek = StartDateTime.DayOfWeek;
            }

            return ret;
        }

        /// <summary>
        /// 繰り返し予定の設定値が変わった時のイベントハンドラです
        /// </summary>
        void IterationSelectionChange(object sender, EventArgs e)
        {
            // Skipped during loading. InitializeIteration calls this once it has finished.
            if (initializing)
            {
                return;
            }

            // Each rebuild replaces the rule. Only the exclusions in excludeSet carry over, and
            // they are applied to the new rule during the loop below.
            this.iteration = IterationFactory();
            // The description label shows the rule's own ToString text.
            this.labelDescription.Text = iteration.ToString();

            cbIterationList.Items.Clear();
            cbExcludeList.Items.Clear();
            // The numbering starts at 1 and counts only the dates that are kept, so the labels run
            // 1回目, 2回目 and so on without gaps.
            int idx = 1;
            // Occurrences in excludeSet go to the exclude list and into the new rule's
            // ExcludeDate. Only the other occurrences are numbered, so idx - 1 is the count of
            // dates that will actually occur.
            foreach (DateTime dt in iteration)
            {
                if (excludeSet.Contains(dt))
                {
                    cbExcludeList.Items.Add(new CheckBoxExcludeItem(dt));
                    // Only dates that the rebuilt rule produces are added. An excluded date that
                    // the new rule no longer produces stays in excludeSet but is neither listed
                    // nor applied.
                    iteration.ExcludeDate.Add(dt);
                }
                else
                {
                    CheckBoxIterationItem checkBox = new CheckBoxIterationItem();
                    // For example, the third kept date reads "3回目 " followed by the date and its
                    // weekday.
                    checkBox.Text = idx + "回目 " + dt.ToString("yyyy/MM/dd(ddd)\r\n");
                    checkBox.DateTime = dt;
                    cbIterationList.Items.Add(checkBox);
                    idx++;
                }
            }

            // For example, 12 generated dates with 2 of them excluded show the rule's start and
            // end followed by "10回".
            this.labelRange.Text = iteration.IterationStart.ToString("yyyy/MM/dd(ddd)") + "～" + iteration.IterationEnd.ToString("yyyy/MM/dd(ddd)")
                + "　" + (idx - 1) + "回";
            // The warning comes from the rule and replaces the designer's placeholder text.
            this.labelWarning.Text = iteration.IterationMaxCountWarning;
        }

        /// <summary>
        /// Editing the count switches to count mode before the rule is rebuilt.
        /// </summary>
        void nudCount_ValueChanged(object sender, EventArgs e)
        {
            // When this changes the radio button, that button's CheckedChanged already rebuilds
            // the rule once, and the call below rebuilds it again.
            rbCount.Checked = true;
            IterationSelectionChange(sender, e);
        }

        /// <summary>
        /// Editing the end date switches to end-date mode before the rule is rebuilt.
        /// </summary>
        void dtpIteEnd_ValueChanged(object sender, EventArgs e)
        {
            rbEndDate.Checked = true;
            IterationSelectionChange(sender, e);
        }

        /// <summary>
        /// Widens the form to show the repeat box, or narrows it to the main fields. Relocate is
        /// then applied to the resized form.
        /// </summary>
        void cbIteration_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIteration.Checked)
            {
                // In designer units, the repeat box's right edge of 400 + 344 = 744 gives a width
                // of 764. The width sets the outer size, including the border.
                this.Width = gbIteration.Right + 20;
            }
            else
            {
                // In designer units, the span list's right edge of 278 + 108 = 386 gives a width
                // of 406, which hides the repeat box past the right edge.
                this.Width = cbSpan.Right + 20;
            }
            FormUtil.Relocate(this);
        }

        /// <summary>
        /// Moves the checked occurrences into excludeSet and rebuilds the lists. Duplicates are
        /// skipped.
        /// </summary>
        void btnRemove_Click(object sender, EventArgs e)
        {
            // Only checked items in the occurrence list move. Unchecked ones stay where they are.
            foreach (Object o in cbIterationList.CheckedItems)
            {
                CheckBoxIterationItem item = o as CheckBoxIterationItem;

                if (!excludeSet.Contains(item.DateTime))
                {
                    excludeSet.Add(item.DateTime);
                }
            }

            // The rebuild is what moves the dates. It adds them to the rule's ExcludeDate and
            // lists them on the exclude side.
            IterationSelectionChange(null, null);
        }

        /// <summary>
        /// Returns the checked excluded dates to the occurrence list.
        /// </summary>
        void btnAdd_Click(object sender, EventArgs e)
        {
            foreach (Object o in cbExcludeList.CheckedItems)
            {
                CheckBoxExcludeItem item = o as CheckBoxExcludeItem;

                // A date that is no longer in excludeSet is listed as an occurrence again after
                // the rebuild below.
                if (excludeSet.Contains(item.DateTime))
                {
                    excludeSet.Remove(item.DateTime);
                }
            }

            IterationSelectionChange(null, null);
        }

        void linkClearExclude_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All exclusions are dropped, so the rebuild lists every generated date again.
            excludeSet.Clear();
            IterationSelectionChange(null, null);
        }

        /// <summary>
        /// Attached by the designer, separately from dtpStart_ValueChanged. The occurrence list
        /// follows the start date only while repeating is checked.
        /// </summary>
        void dtpStart_ValueChanged_1(object sender, EventArgs e)
        {
            if (cbIteration.Checked)
            {
                IterationSelectionChange(null, null);
            }
        }

        /// <summary>
        /// 繰り返し予定の個数をチェックボックス付きで表します
        /// </summary>
        class CheckBoxIterationItem
        {
            public DateTime DateTime { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// The CheckedListBox shows this text, which is built in IterationSelectionChange with
            /// the occurrence number.
            /// </summary>
            public override string ToString()
            {
                return this.Text;
            }
        }

        // 繰り返し予定の除外日をチェックボックス付きで表します
        class CheckBoxExcludeItem
        {
            /// <summary>
            /// btnAdd_Click uses this date to remove the entry from excludeSet.
            /// </summary>
            public DateTime DateTime { get; set; }
            public CheckBoxExcludeItem(DateTime dt)
            {
                DateTime = dt;
            }
            public override string ToString()
            {
                return DateTime.ToString("yyyy/MM/dd(ddd)");
            }
        }
        #endregion

        void buttonHistoryTitle_Click(object sender, EventArgs e)
        {
            // Focus moves to the bound text box before its history menu opens.
            tbTitle.Focus();
            autoMenuTitle.ShowAutocomplete(true);
        }

		void buttonHistoryLocation_Click(object sender, EventArgs e)
		{
            tbLocation.Focus();
            autoMenuLocation.ShowAutocomplete(true);
		}

        void buttonHistoryMemo_Click(object sender, EventArgs e)
        {
            tbMemo.Focus();
            autoMenuMemo.ShowAutocomplete(true);
        }

		#endregion

        // 終了ボタンの処理
        void buttonCancel_Click(object sender, EventArgs e)
        {
            // Undoes a category chosen in the selector, which CategorySelected writes to the
            // shared Item directly.
            Item.CategoryID = oldCategoryID;
            // buttonCancel's DialogResult is Cancel in the designer, so a modal caller sees Cancel
            // after this Close.
            this.Close();
        }

        // 保存ボタンの処理
        void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs first because the branch below and every save path read the Item, not the
            // controls.
            SetItemContent();

            if (!Item.IsIteration)
            {
                if (IsCreateMode)
                {
                    CreateSingleItem();
                }
                else
                {
                    UpdateSingleItem();
                }
            }
            else
            {
                // 繰り返し予定の場合
                if (IsCreateMode)
                {
                    CreateIterationItem();
                }
                else
                {
                    UpdateIterationItem();
                }
            }

            // 予定が表示されている日付が変更されていれば、
            // 新旧両方の日付を再描画する
            if ((Item.StartDate.Date != copyItem.StartDate.Date) ||
                (Item.EndDate.Date != copyItem.EndDate.Date))
            {
                // If the dates moved, the item is removed from the days in the snapshot (-1) and
                // added to its new days (1).
                CalendarForm.Instance.AddDeleteScheduleItem(copyItem, -1);
                CalendarForm.Instance.AddDeleteScheduleItem(Item, 1);
            }

            // 再描画を行う
            ScheduleForm.Instance.ForceRepaint();

            // DialogResult is set to OK on every path through this method, then Close ends the
            // dialog.
            DialogResult = DialogResult.OK;

            Close();
        }

        void CreateSingleItem()
        {
            ScheduleView sv = ScheduleView.Instance;
            ItemCancelEventArgs e = new ItemCancelEventArgs(Item);
            // The view's creating handlers see the Item before it is added.
            sv.OnItemCreating(e);
            // A view handler can cancel creation. In that case nothing is added and no alarms are
            // saved.
            if (e.Cancel) return;
            // SaveAlarm runs after the add and after OnItemCreated, so it reads Item.ID as it
            // stands after creation.
            sv.Items.Add(Item);
            sv.OnItemCreated(e);
            if (IsAlarmChanged)
            {
                SaveAlarm();
            }
        }

        void UpdateSingleItem()
        {
            // DBの情報を更新する
            Fentabex.Store.ItemDBUtil.Update(Item, Caller.Chornus);

            // The Item is written through ItemDBUtil above before its alarms are replaced here.
            if (IsAlarmChanged)
            {
                SaveAlarm();
            }
        }

        void CreateIterationItem()
        {
            ScheduleView sv = ScheduleView.Instance;
            ItemCancelEventArgs e = new ItemCancelEventArgs(Item);
            sv.OnItemCreating(e);
            // A cancelled creation adds no occurrences and saves no alarms.
            if (e.Cancel) return;

            // 繰り返し予定の処理
            Item.CreateChildItems();

            // Only the generated occurrences are added to the view; the parent Item is not.
            foreach (Item it in Item.ChildItems)
            {
                // Each occurrence from CreateChildItems is added to the view one by one.
                sv.Items.Add(it);
            }
            sv.OnItemCreated(e);

            if (IsAlarmChanged)
            {
                // MinValue to MaxValue covers every occurrence.
                SaveIterationAlarms(DateTime.MinValue, DateTime.MaxValue);
            }
        }

        /// <summary>
        /// Asks how far the edit applies. The chosen option sets the date range whose alarms are
        /// rewritten. "この日だけ" uses this item's own start and end; "以降" uses from its start onward;
        /// "すべて" uses the full range. Cancel writes nothing and clears the alarm flag.
        /// </summary>
        void UpdateIterationItem()
        {
            // These defaults cover every occurrence, and they stay in place for the "すべて" choice.
            // The other choices narrow them.
            DateTime alarmUpdateStartDate = DateTime.MinValue;
            DateTime alarmUpdateEndDate = DateTime.MaxValue;

            // The choices write the range into the two locals captured by their lambdas, and the
            // lines after this call read them.
            FormUtil.InvokeAsGuiThread(this, () =>
            {
                AdvancedDialogParam param = new AdvancedDialogParam(
                        AdvancedDialogType.Question,
                        "繰り返し予定の更新方法");

                param.MainText = "繰り返し予定の更新方法を指定してください。";

                param.Choices = new Choice[]{
                    new Choice(Resources.IterateOnly, "(&O)この日の予定だけを更新する", o =>
                    {
                        // Only this occurrence is written, and its own start and end bound the
                        // alarm rewrite.
                        ItemDBUtil.Update(Item, Caller.Chornus);
                        alarmUpdateStartDate = Item.StartDate;
                        alarmUpdateEndDate = Item.EndDate;
                    }),
                    new Choice(Resources.IterateAfter, "(&I)この日以降を更新する", o =>
                    {
                        // The edited Item and oldIteration go to storage together. The range from
                        // this occurrence's start onward is used for the alarms.
                        ItemDBUtil.UpdateIterationItem(Caller.Chornus, Item, oldIteration, 
                            OperateIterationType.After);
                        CalendarForm.ForceRepaintAll();
                        alarmUpdateStartDate = Item.StartDate;
                    }),
                    new Choice(Resources.IterateAll, "(&A)一連の繰り返し予定をすべて更新する", o =>
                    {
                        ItemDBUtil.UpdateIterationItem(Caller.Chornus, Item, oldIteration, 
                            OperateIterationType.All);
                        CalendarForm.ForceRepaintAll();
                    }),
                    new Choice(Resources.Delete, "(&C)キャンセル", o =>
                    {
                        // Cancel writes nothing to storage and skips the alarms. The Item in
                        // memory keeps the values SetItemContent copied, and buttonOK_Click still
                        // closes with OK.
                        IsAlarmChanged = false;
                    }),
                };
                AdvancedDialog.ShowModal(param);
            });

            // The flag may have been cleared by the Cancel choice above, which skips the rewrite.
            if (IsAlarmChanged)
            {
                SaveIterationAlarms(alarmUpdateStartDate, alarmUpdateEndDate);
            }
        }

        /// <summary>
        /// Copies the controls into the Item. An unknown category falls back to category 0 and that
        /// category's colour, which replaces the chosen colour. The rule is copied only when
        /// repeating is checked.
        /// </summary>
        void SetItemContent()
        {
            Item.StartDate = dtpStart.Value;
            Item.EndDate = dtpEnd.Value;
            Item.IsAllDay = cbAllDay.Checked;
            Item.Title = tbTitle.Text;
            Item.Memo = tbMemo.Text;
            Item.Location = tbLocation.Text;
            // The category is looked up again so that a stored ID that no longer exists is
            // replaced before saving.
            Category category = CategoryMaster.GetCategory(Item.CategoryID);
            if (null == category)
            {
                Item.CategoryID = 0;
                Item.BackgroundColor = CategoryMaster.GetCategory(0).Color;
            }
            else
            {
                Item.CategoryID = category.ID;
                Item.BackgroundColor = cbColor.SelectedColor;
            }

            // 繰り返し情報を設定する
            if(cbIteration.Checked)
            {
                // When repeating is unchecked, Item.Iteration keeps what it held before, and the
                // rule built by the form is dropped.
                Item.Iteration = iteration;
            }
        }

        #region アラーム
        /// <summary>
        /// アラーム情報を保存するメソッドです
        /// </summary>
        private void SaveAlarm()
        {
            // Replaces rather than merges: every stored alarm for the item is removed, then one
            // task per grid row is created.
            try
            {
                // アラーム情報の更新をします
                AlarmManager.Remove(Item.ID);
                // Removing from both memory and storage first means that a deleted grid row leaves
                // no alarm behind.
                AlarmDB.Delete(Item);

                foreach (DataGridViewRow row in dataGridAlarmTasks.Rows)
                {
                    // 指定された時刻、通知方法を取り出します
                    int minute = (int)row.Cells[0].Tag;
                    string type = (string)row.Cells[1].Value;
                    // 時刻をアラームを鳴らす時刻に変換します
                    DateTime time = Item.StartDate.AddMinutes(-minute);
                    // ID -1 is passed because the task is new.
                    AlarmTaskBase newTask = AlarmManager.Create(type, -1, time, Item.ID);
                    // Each new task is stored and then pushed to AlarmManager. For example, a
                    // start of 09:00 with a Tag of 30 fires at 08:30, and a Tag of 1440 fires at
                    // 09:00 the day before.
                    AlarmDB.Delete(newTask);
                    AlarmDB.Add(newTask);
                    AlarmManager.Push(newTask);
                }

                ScheduleForm.Instance.Invalidate();
            }
            catch (Exception e)
            {
                // Errors are only logged. The dialog still closes with OK, so a failed alarm write
                // is not shown to the user.
                Log.Debug("アラームの登録・更新中にエラーが発生しました。" + e.Message);
            }
        }

        /// <summary>
        /// Same replacement as SaveAlarm, for each occurrence loaded within startDate..endDate. If
        /// storage returns none, the occurrences are generated from the rule. Storage writes are
        /// batched once after all tasks are pushed to memory.
        /// </summary>
        void SaveIterationAlarms(DateTime startDate, DateTime endDate)
        {
            // Single items are left to SaveAlarm, and this method returns without doing anything
            // for them.
            if (Item == null || !Item.IsIteration) return;

            try
            {
                // Loads only the occurrences within the given range into Item.ChildItems, so only
                // their alarms are rewritten.
                ItemDBUtil.LoadIterationItems(Item, startDate, endDate);

                if (Item.ChildItems == null || Item.ChildItems.Count == 0)
                {
                    // Falls back to the rule's generated occurrences when storage returned none,
                    // as for a series that is still being created.
                    Item.CreateChildItems();
                }

                // The occurrences are copied into a separate list, and the loop below reads that
                // list.
                List<Item> items = new List<Item>();
                foreach(Item child in Item.ChildItems)
                {
                    items.Add(child);
                }

                List<AlarmTaskBase> pushList = new List<AlarmTaskBase>();
                foreach (Item iterateItem in items)
                {
                    AlarmManager.Remove(iterateItem.ID);
                    AlarmDB.Delete(iterateItem);
                    foreach (DataGridViewRow row in dataGridAlarmTasks.Rows)
                    {
                        // 指定された時刻、通知方法を取り出します
                        int minute = (int)row.Cells[0].Tag;
                        string type = (string)row.Cells[1].Value;
                        // 時刻をアラームを鳴らす時刻に変換します
                        DateTime time = iterateItem.StartDate.AddMinutes(-minute);
                        // Each occurrence gets alarms measured from its own start. For example, a
                        // weekly series with a 10-minute row gets an alarm 10 minutes before each
                        // weekly start.
                        AlarmTaskBase newTask = AlarmManager.Create(type, -1, time, iterateItem.ID);
                        pushList.Add(newTask);
                        AlarmManager.Push(newTask);
                    }
                }
                // The storage delete and add run once on the whole list, after every task is
                // already in memory.
                AlarmDB.Delete(pushList);
                AlarmDB.Add(pushList);
                ScheduleForm.Instance.ForceRepaint();
            }
            catch (Exception e)
            {
                // As in SaveAlarm, an error is only logged and the save still completes.
                Log.Debug("アラームの登録・更新中にエラーが発生しました。" + e.Message);
            }
        }
        #endregion 

        void buttonMemoEditWindow_Click(object sender, EventArgs e)
        {
            // The larger editor starts from the current memo text, and only OK copies its result
            // back.
            MemoEditWindow window = new MemoEditWindow(tbMemo.Text);
            if(window.ShowDialog() == DialogResult.OK)
            {
                tbMemo.Text = window.Memo;
            }
        }

        void linkLabelMemoUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the URL menu for the Item, which holds the memo as loaded until SetItemContent
            // runs on save.
            ItemOpener.OpenUrlMenu(Item, this);
        }

        /// <summary>
        /// Mono centres a CenterParent window over its owner even where that runs off the screen
        /// (over the small calendar near a corner); .NET keeps it inside the working area.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (CommonUtil.IsMono && this.StartPosition == FormStartPosition.CenterParent)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.CenterToParent();
                FormUtil.Relocate(this);
            }
        }

        /// <summary>
        /// Also disposes the pen created with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this.normalPen != null)
                {
                    this.normalPen.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches most event handlers, including IterationSelectionChange
        /// on every repeat control and dtpStart_ValueChanged_1. dtpStart_ValueChanged and
        /// dtpEnd_ValueChanged are attached by the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1, label2, label3, label4, label5, label6, label7, label9, label10, label11, label15, label16;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fentabex.Forms.ItemDetailForm));
            this.tbMemo = new System.Windows.Forms.TextBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.cbSpan = new System.Windows.Forms.ComboBox();
            this.cbAllDay = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridAlarmTasks = new System.Windows.Forms.DataGridView();
            this.MinuteBefore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotifyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuNotifyTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi60 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi120 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi360 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi720 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi1440 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2880 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4320 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10080 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuNotifyType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelCategory = new System.Windows.Forms.Panel();
            this.buttonSelectCategory = new System.Windows.Forms.Button();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.cbColor = new Common.Controls.ColorComboBox();
            this.gbIteration = new Common.Controls.MyGroupBox();
            this.linkClearExclude = new System.Windows.Forms.LinkLabel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cbExcludeList = new System.Windows.Forms.CheckedListBox();
            this.cbIterationList = new System.Windows.Forms.CheckedListBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.gbIterationType = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.rbTypeDow = new System.Windows.Forms.RadioButton();
            this.rbTypeDate = new System.Windows.Forms.RadioButton();
            this.rbTypeMonthEnd = new System.Windows.Forms.RadioButton();
            this.labelWarning = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.gbDayOfWeek = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.cbWed = new System.Windows.Forms.CheckBox();
            this.cbTue = new System.Windows.Forms.CheckBox();
            this.cbThu = new System.Windows.Forms.CheckBox();
            this.cbMon = new System.Windows.Forms.CheckBox();
            this.cbSat = new System.Windows.Forms.CheckBox();
            this.cbFri = new System.Windows.Forms.CheckBox();
            this.cbSun = new System.Windows.Forms.CheckBox();
            this.rbEndDate = new System.Windows.Forms.RadioButton();
            this.dtpIteEnd = new System.Windows.Forms.DateTimePicker();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            this.rbCount = new System.Windows.Forms.RadioButton();
            label11 = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            label16 = new System.Windows.Forms.Label();
            this.nudStep = new System.Windows.Forms.NumericUpDown();
            this.cbIteration = new System.Windows.Forms.CheckBox();
            this.linkLabelMemoUrl = new System.Windows.Forms.LinkLabel();
            this.autoMenuTitle = new Fentabex.Controls.AutocompleteMenu();
            this.autoMenuLocation = new Fentabex.Controls.AutocompleteMenu();
            this.autoMenuMemo = new Fentabex.Controls.AutocompleteMenu();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.buttonMemoEditWindow = new System.Windows.Forms.Button();
            this.buttonHistoryMemo = new System.Windows.Forms.Button();
            this.buttonHistoryLocation = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            this.DeleteButton = new System.Windows.Forms.DataGridViewImageColumn();
            label1 = new System.Windows.Forms.Label();
            this.buttonHistoryTitle = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            this.buttonSetAlarm = new System.Windows.Forms.Button();
            this.buttonTimeSelector = new System.Windows.Forms.Button();
            label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlarmTasks)).BeginInit();
            this.contextMenuNotifyTime.SuspendLayout();
            this.gbIteration.SuspendLayout();
            this.gbIterationType.SuspendLayout();
            this.gbDayOfWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            this.SuspendLayout();
            // 
            // tbMemo
            // 
            this.tbMemo.Location = new System.Drawing.Point(82, 88);
            this.tbMemo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbMemo.Multiline = true;
            this.tbMemo.Name = "tbMemo";
            this.tbMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMemo.Size = new System.Drawing.Size(293, 121);
            this.tbMemo.TabIndex = 2;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日 HH時mm分";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtpStart.Location = new System.Drawing.Point(82, 219);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(187, 25);
            this.dtpStart.TabIndex = 4;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged_1);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日 HH時mm分";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtpEnd.Location = new System.Drawing.Point(82, 248);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(187, 25);
            this.dtpEnd.TabIndex = 5;
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(82, 7);
            this.tbTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTitle.Multiline = true;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTitle.Size = new System.Drawing.Size(293, 42);
            this.tbTitle.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(82, 430);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(109, 28);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "保存(&S)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(206, 430);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(109, 28);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // cbSpan
            // 
            this.cbSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpan.FormattingEnabled = true;
            this.cbSpan.Location = new System.Drawing.Point(278, 235);
            this.cbSpan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSpan.Name = "cbSpan";
            this.cbSpan.Size = new System.Drawing.Size(108, 26);
            this.cbSpan.TabIndex = 6;
            this.cbSpan.SelectedIndexChanged += new System.EventHandler(this.cbSpan_SelectedIndexChanged);
            // 
            // cbAllDay
            // 
            this.cbAllDay.AutoSize = true;
            this.cbAllDay.Location = new System.Drawing.Point(78, 279);
            this.cbAllDay.Name = "cbAllDay";
            this.cbAllDay.Size = new System.Drawing.Size(87, 22);
            this.cbAllDay.TabIndex = 8;
            this.cbAllDay.Text = "終日の予定";
            this.cbAllDay.UseVisualStyleBackColor = true;
            this.cbAllDay.CheckedChanged += new System.EventHandler(this.cbAllDay_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 355);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 18);
            this.label8.TabIndex = 13;
            this.label8.Text = "アラーム:";
            // 
            // dataGridAlarmTasks
            // 
            this.dataGridAlarmTasks.AllowUserToAddRows = false;
            this.dataGridAlarmTasks.AllowUserToResizeRows = false;
            this.dataGridAlarmTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridAlarmTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridAlarmTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridAlarmTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridAlarmTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MinuteBefore,
            this.NotifyType,
            this.DeleteButton});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridAlarmTasks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridAlarmTasks.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridAlarmTasks.Location = new System.Drawing.Point(82, 352);
            this.dataGridAlarmTasks.Name = "dataGridAlarmTasks";
            this.dataGridAlarmTasks.RowHeadersVisible = false;
            this.dataGridAlarmTasks.RowTemplate.Height = 21;
            this.dataGridAlarmTasks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridAlarmTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridAlarmTasks.ShowCellErrors = false;
            this.dataGridAlarmTasks.ShowCellToolTips = false;
            this.dataGridAlarmTasks.ShowEditingIcon = false;
            this.dataGridAlarmTasks.ShowRowErrors = false;
            this.dataGridAlarmTasks.Size = new System.Drawing.Size(304, 65);
            this.dataGridAlarmTasks.TabIndex = 13;
            this.dataGridAlarmTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridAlarmTasks_CellClick);
            this.dataGridAlarmTasks.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridAlarmTasks_SortCompare);
            // 
            // MinuteBefore
            // 
            this.MinuteBefore.HeaderText = "通知時刻";
            this.MinuteBefore.Name = "MinuteBefore";
            this.MinuteBefore.ReadOnly = true;
            this.MinuteBefore.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // NotifyType
            // 
            this.NotifyType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NotifyType.FillWeight = 130F;
            this.NotifyType.HeaderText = "通知方法";
            this.NotifyType.Name = "NotifyType";
            this.NotifyType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NotifyType.Width = 130;
            // 
            // contextMenuNotifyTime
            // 
            this.contextMenuNotifyTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1,
            this.tsmi3,
            this.tsmi5,
            this.tsmi10,
            this.tsmi15,
            this.tsmi30,
            this.toolStripMenuItem1,
            this.tsmi60,
            this.tsmi120,
            this.tsmi180,
            this.tsmi360,
            this.tsmi720,
            this.toolStripMenuItem2,
            this.tsmi1440,
            this.tsmi2880,
            this.tsmi4320,
            this.tsmi10080});
            this.contextMenuNotifyTime.Name = "contextMenuStrip";
            this.contextMenuNotifyTime.Size = new System.Drawing.Size(127, 346);
            // 
            // tsmi1
            // 
            this.tsmi1.Name = "tsmi1";
            this.tsmi1.Size = new System.Drawing.Size(126, 22);
            this.tsmi1.Tag = "1";
            this.tsmi1.Text = "1分前";
            this.tsmi1.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi3
            // 
            this.tsmi3.Name = "tsmi3";
            this.tsmi3.Size = new System.Drawing.Size(126, 22);
            this.tsmi3.Tag = "3";
            this.tsmi3.Text = "3分前";
            this.tsmi3.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi5
            // 
            this.tsmi5.Name = "tsmi5";
            this.tsmi5.Size = new System.Drawing.Size(126, 22);
            this.tsmi5.Tag = "5";
            this.tsmi5.Text = "5分前";
            this.tsmi5.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi10
            // 
            this.tsmi10.Name = "tsmi10";
            this.tsmi10.Size = new System.Drawing.Size(126, 22);
            this.tsmi10.Tag = "10";
            this.tsmi10.Text = "10分前";
            this.tsmi10.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi15
            // 
            this.tsmi15.Name = "tsmi15";
            this.tsmi15.Size = new System.Drawing.Size(126, 22);
            this.tsmi15.Tag = "15";
            this.tsmi15.Text = "15分前";
            this.tsmi15.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi30
            // 
            this.tsmi30.Name = "tsmi30";
            this.tsmi30.Size = new System.Drawing.Size(126, 22);
            this.tsmi30.Tag = "30";
            this.tsmi30.Text = "30分前";
            this.tsmi30.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(123, 6);
            // 
            // tsmi60
            // 
            this.tsmi60.Name = "tsmi60";
            this.tsmi60.Size = new System.Drawing.Size(126, 22);
            this.tsmi60.Tag = "60";
            this.tsmi60.Text = "1時間前";
            this.tsmi60.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi120
            // 
            this.tsmi120.Name = "tsmi120";
            this.tsmi120.Size = new System.Drawing.Size(126, 22);
            this.tsmi120.Tag = "120";
            this.tsmi120.Text = "2時間前";
            this.tsmi120.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi180
            // 
            this.tsmi180.Name = "tsmi180";
            this.tsmi180.Size = new System.Drawing.Size(126, 22);
            this.tsmi180.Tag = "180";
            this.tsmi180.Text = "3時間前";
            this.tsmi180.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi360
            // 
            this.tsmi360.Name = "tsmi360";
            this.tsmi360.Size = new System.Drawing.Size(126, 22);
            this.tsmi360.Tag = "360";
            this.tsmi360.Text = "6時間前";
            this.tsmi360.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi720
            // 
            this.tsmi720.Name = "tsmi720";
            this.tsmi720.Size = new System.Drawing.Size(126, 22);
            this.tsmi720.Tag = "720";
            this.tsmi720.Text = "12時間前";
            this.tsmi720.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(123, 6);
            // 
            // tsmi1440
            // 
            this.tsmi1440.Name = "tsmi1440";
            this.tsmi1440.Size = new System.Drawing.Size(126, 22);
            this.tsmi1440.Tag = "1440";
            this.tsmi1440.Text = "1日前";
            this.tsmi1440.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi2880
            // 
            this.tsmi2880.Name = "tsmi2880";
            this.tsmi2880.Size = new System.Drawing.Size(126, 22);
            this.tsmi2880.Tag = "2880";
            this.tsmi2880.Text = "2日前";
            this.tsmi2880.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi4320
            // 
            this.tsmi4320.Name = "tsmi4320";
            this.tsmi4320.Size = new System.Drawing.Size(126, 22);
            this.tsmi4320.Tag = "4320";
            this.tsmi4320.Text = "3日前";
            this.tsmi4320.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // tsmi10080
            // 
            this.tsmi10080.Name = "tsmi10080";
            this.tsmi10080.Size = new System.Drawing.Size(126, 22);
            this.tsmi10080.Tag = "10080";
            this.tsmi10080.Text = "1週間前";
            this.tsmi10080.Click += new System.EventHandler(this.notifyTimeContextMenu_Click);
            // 
            // contextMenuNotifyType
            // 
            this.contextMenuNotifyType.Name = "contextMenuStrip";
            this.contextMenuNotifyType.Size = new System.Drawing.Size(61, 4);
            // 
            // panelCategory
            // 
            this.panelCategory.Location = new System.Drawing.Point(82, 313);
            this.panelCategory.Name = "panelCategory";
            this.panelCategory.Size = new System.Drawing.Size(169, 24);
            this.panelCategory.TabIndex = 10;
            this.panelCategory.Click += new System.EventHandler(this.buttonSelectCategory_Click);
            this.panelCategory.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCategory_Paint);
            // 
            // buttonSelectCategory
            // 
            this.buttonSelectCategory.Font = new System.Drawing.Font("メイリオ", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSelectCategory.Location = new System.Drawing.Point(250, 312);
            this.buttonSelectCategory.Name = "buttonSelectCategory";
            this.buttonSelectCategory.Size = new System.Drawing.Size(21, 25);
            this.buttonSelectCategory.TabIndex = 11;
            this.buttonSelectCategory.Text = "▼";
            this.buttonSelectCategory.UseVisualStyleBackColor = true;
            this.buttonSelectCategory.Click += new System.EventHandler(this.buttonSelectCategory_Click);
            // 
            // tbLocation
            // 
            this.tbLocation.Location = new System.Drawing.Point(82, 56);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(276, 25);
            this.tbLocation.TabIndex = 1;
            // 
            // cbColor
            // 
            this.cbColor.Location = new System.Drawing.Point(305, 312);
            this.cbColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbColor.Name = "cbColor";
            this.cbColor.SelectedColor = System.Drawing.Color.Black;
            this.cbColor.Size = new System.Drawing.Size(81, 25);
            this.cbColor.TabIndex = 11;
            this.cbColor.ColorChanged += new System.EventHandler<Common.Controls.ColorChangeArgs>(this.cbColor_ColorChanged);
            // 
            // gbIteration
            // 
            this.gbIteration.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gbIteration.BackgroundGradientColor = System.Drawing.Color.DarkGray;
            this.gbIteration.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.BackwardDiagonal;
            this.gbIteration.BorderColor = System.Drawing.Color.Gray;
            this.gbIteration.BorderThickness = 1F;
            this.gbIteration.Controls.Add(this.linkClearExclude);
            this.gbIteration.Controls.Add(this.btnAdd);
            this.gbIteration.Controls.Add(this.btnRemove);
            this.gbIteration.Controls.Add(this.cbExcludeList);
            this.gbIteration.Controls.Add(this.cbIterationList);
            this.gbIteration.Controls.Add(this.labelRange);
            this.gbIteration.Controls.Add(this.gbIterationType);
            this.gbIteration.Controls.Add(this.labelWarning);
            this.gbIteration.Controls.Add(this.labelDescription);
            this.gbIteration.Controls.Add(this.gbDayOfWeek);
            this.gbIteration.Controls.Add(this.rbEndDate);
            this.gbIteration.Controls.Add(this.dtpIteEnd);
            this.gbIteration.Controls.Add(this.cbType);
            this.gbIteration.Controls.Add(this.label12);
            this.gbIteration.Controls.Add(label16);
            this.gbIteration.Controls.Add(label15);
            this.gbIteration.Controls.Add(label10);
            this.gbIteration.Controls.Add(this.rbCount);
            this.gbIteration.Controls.Add(label11);
            this.gbIteration.Controls.Add(this.nudCount);
            this.gbIteration.Controls.Add(this.nudStep);
            this.gbIteration.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            this.gbIteration.GroupImage = null;
            this.gbIteration.GroupTitle = "繰り返し予定";
            this.gbIteration.Location = new System.Drawing.Point(400, 7);
            this.gbIteration.Margin = new System.Windows.Forms.Padding(2);
            this.gbIteration.Name = "gbIteration";
            this.gbIteration.Padding = new System.Windows.Forms.Padding(10);
            this.gbIteration.PaintGroupBox = true;
            this.gbIteration.RoundCorners = 3;
            this.gbIteration.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbIteration.ShadowControl = false;
            this.gbIteration.ShadowThickness = 3;
            this.gbIteration.Size = new System.Drawing.Size(344, 410);
            this.gbIteration.TabIndex = 14;
            this.gbIteration.TabStop = false;
            // 
            // linkClearExclude
            // 
            this.linkClearExclude.AutoSize = true;
            this.linkClearExclude.Location = new System.Drawing.Point(291, 270);
            this.linkClearExclude.Name = "linkClearExclude";
            this.linkClearExclude.Size = new System.Drawing.Size(44, 18);
            this.linkClearExclude.TabIndex = 12;
            this.linkClearExclude.TabStop = true;
            this.linkClearExclude.Text = "クリア";
            this.linkClearExclude.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClearExclude_LinkClicked);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(194, 342);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "←";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(194, 313);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(23, 23);
            this.btnRemove.TabIndex = 11;
            this.btnRemove.Text = "→";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cbExcludeList
            // 
            this.cbExcludeList.CheckOnClick = true;
            this.cbExcludeList.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbExcludeList.FormattingEnabled = true;
            this.cbExcludeList.Location = new System.Drawing.Point(221, 288);
            this.cbExcludeList.Name = "cbExcludeList";
            this.cbExcludeList.Size = new System.Drawing.Size(111, 99);
            this.cbExcludeList.TabIndex = 10;
            // 
            // cbIterationList
            // 
            this.cbIterationList.CheckOnClick = true;
            this.cbIterationList.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbIterationList.FormattingEnabled = true;
            this.cbIterationList.Location = new System.Drawing.Point(9, 288);
            this.cbIterationList.Name = "cbIterationList";
            this.cbIterationList.Size = new System.Drawing.Size(180, 99);
            this.cbIterationList.TabIndex = 8;
            // 
            // labelRange
            // 
            this.labelRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRange.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRange.Location = new System.Drawing.Point(12, 245);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(320, 19);
            this.labelRange.TabIndex = 6;
            this.labelRange.Text = "期間";
            // 
            // gbIterationType
            // 
            this.gbIterationType.Controls.Add(this.label14);
            this.gbIterationType.Controls.Add(this.rbTypeDow);
            this.gbIterationType.Controls.Add(this.rbTypeDate);
            this.gbIterationType.Controls.Add(this.rbTypeMonthEnd);
            this.gbIterationType.Location = new System.Drawing.Point(12, 172);
            this.gbIterationType.Name = "gbIterationType";
            this.gbIterationType.Size = new System.Drawing.Size(320, 46);
            this.gbIterationType.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(212, 18);
            this.label14.TabIndex = 0;
            this.label14.Text = "繰り返しの方法（毎月、毎年の場合）";
            // 
            // rbTypeDow
            // 
            this.rbTypeDow.AutoSize = true;
            this.rbTypeDow.Location = new System.Drawing.Point(71, 23);
            this.rbTypeDow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbTypeDow.Name = "rbTypeDow";
            this.rbTypeDow.Size = new System.Drawing.Size(50, 22);
            this.rbTypeDow.TabIndex = 2;
            this.rbTypeDow.Text = "曜日";
            this.rbTypeDow.UseVisualStyleBackColor = true;
            this.rbTypeDow.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // rbTypeDate
            // 
            this.rbTypeDate.AutoSize = true;
            this.rbTypeDate.Checked = true;
            this.rbTypeDate.Location = new System.Drawing.Point(9, 23);
            this.rbTypeDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbTypeDate.Name = "rbTypeDate";
            this.rbTypeDate.Size = new System.Drawing.Size(50, 22);
            this.rbTypeDate.TabIndex = 1;
            this.rbTypeDate.TabStop = true;
            this.rbTypeDate.Text = "日付";
            this.rbTypeDate.UseVisualStyleBackColor = true;
            this.rbTypeDate.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // rbTypeMonthEnd
            // 
            this.rbTypeMonthEnd.AutoSize = true;
            this.rbTypeMonthEnd.Location = new System.Drawing.Point(133, 23);
            this.rbTypeMonthEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbTypeMonthEnd.Name = "rbTypeMonthEnd";
            this.rbTypeMonthEnd.Size = new System.Drawing.Size(50, 22);
            this.rbTypeMonthEnd.TabIndex = 3;
            this.rbTypeMonthEnd.Text = "月末";
            this.rbTypeMonthEnd.UseVisualStyleBackColor = true;
            this.rbTypeMonthEnd.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(0, 387);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(342, 20);
            this.labelWarning.TabIndex = 8;
            this.labelWarning.Text = "labelTarget";
            // 
            // labelDescription
            // 
            this.labelDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDescription.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.Location = new System.Drawing.Point(12, 227);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(320, 19);
            this.labelDescription.TabIndex = 5;
            this.labelDescription.Text = "概要";
            // 
            // gbDayOfWeek
            // 
            this.gbDayOfWeek.Controls.Add(this.label13);
            this.gbDayOfWeek.Controls.Add(this.cbWed);
            this.gbDayOfWeek.Controls.Add(this.cbTue);
            this.gbDayOfWeek.Controls.Add(this.cbThu);
            this.gbDayOfWeek.Controls.Add(this.cbMon);
            this.gbDayOfWeek.Controls.Add(this.cbSat);
            this.gbDayOfWeek.Controls.Add(this.cbFri);
            this.gbDayOfWeek.Controls.Add(this.cbSun);
            this.gbDayOfWeek.Location = new System.Drawing.Point(12, 123);
            this.gbDayOfWeek.Name = "gbDayOfWeek";
            this.gbDayOfWeek.Size = new System.Drawing.Size(320, 46);
            this.gbDayOfWeek.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(116, 18);
            this.label13.TabIndex = 0;
            this.label13.Text = "曜日（毎週の場合）";
            // 
            // cbWed
            // 
            this.cbWed.AutoSize = true;
            this.cbWed.Location = new System.Drawing.Point(135, 20);
            this.cbWed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(39, 22);
            this.cbWed.TabIndex = 4;
            this.cbWed.Tag = System.DayOfWeek.Wednesday;
            this.cbWed.Text = "水";
            this.cbWed.UseVisualStyleBackColor = true;
            this.cbWed.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbTue
            // 
            this.cbTue.AutoSize = true;
            this.cbTue.Location = new System.Drawing.Point(93, 20);
            this.cbTue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(39, 22);
            this.cbTue.TabIndex = 3;
            this.cbTue.Tag = System.DayOfWeek.Tuesday;
            this.cbTue.Text = "火";
            this.cbTue.UseVisualStyleBackColor = true;
            this.cbTue.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbThu
            // 
            this.cbThu.AutoSize = true;
            this.cbThu.Location = new System.Drawing.Point(177, 20);
            this.cbThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(39, 22);
            this.cbThu.TabIndex = 5;
            this.cbThu.Tag = System.DayOfWeek.Thursday;
            this.cbThu.Text = "木";
            this.cbThu.UseVisualStyleBackColor = true;
            this.cbThu.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbMon
            // 
            this.cbMon.AutoSize = true;
            this.cbMon.Location = new System.Drawing.Point(51, 20);
            this.cbMon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(39, 22);
            this.cbMon.TabIndex = 2;
            this.cbMon.Tag = System.DayOfWeek.Monday;
            this.cbMon.Text = "月";
            this.cbMon.UseVisualStyleBackColor = true;
            this.cbMon.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbSat
            // 
            this.cbSat.AutoSize = true;
            this.cbSat.Location = new System.Drawing.Point(261, 20);
            this.cbSat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(39, 22);
            this.cbSat.TabIndex = 7;
            this.cbSat.Tag = System.DayOfWeek.Saturday;
            this.cbSat.Text = "土";
            this.cbSat.UseVisualStyleBackColor = true;
            this.cbSat.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbFri
            // 
            this.cbFri.AutoSize = true;
            this.cbFri.Location = new System.Drawing.Point(219, 20);
            this.cbFri.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(39, 22);
            this.cbFri.TabIndex = 6;
            this.cbFri.Tag = System.DayOfWeek.Friday;
            this.cbFri.Text = "金";
            this.cbFri.UseVisualStyleBackColor = true;
            this.cbFri.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbSun
            // 
            this.cbSun.AutoSize = true;
            this.cbSun.Location = new System.Drawing.Point(9, 20);
            this.cbSun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(39, 22);
            this.cbSun.TabIndex = 1;
            this.cbSun.Tag = System.DayOfWeek.Sunday;
            this.cbSun.Text = "日";
            this.cbSun.UseVisualStyleBackColor = true;
            this.cbSun.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // rbEndDate
            // 
            this.rbEndDate.AutoSize = true;
            this.rbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.rbEndDate.Location = new System.Drawing.Point(12, 94);
            this.rbEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbEndDate.Name = "rbEndDate";
            this.rbEndDate.Size = new System.Drawing.Size(62, 22);
            this.rbEndDate.TabIndex = 0;
            this.rbEndDate.Text = "終了日";
            this.rbEndDate.UseVisualStyleBackColor = false;
            this.rbEndDate.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // dtpIteEnd
            // 
            this.dtpIteEnd.Location = new System.Drawing.Point(80, 93);
            this.dtpIteEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpIteEnd.Name = "dtpIteEnd";
            this.dtpIteEnd.Size = new System.Drawing.Size(142, 25);
            this.dtpIteEnd.TabIndex = 4;
            this.dtpIteEnd.ValueChanged += new System.EventHandler(this.dtpIteEnd_ValueChanged);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "毎日",
            "毎週",
            "毎月",
            "毎年"});
            this.cbType.Location = new System.Drawing.Point(70, 30);
            this.cbType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(72, 26);
            this.cbType.TabIndex = 0;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(145, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 18);
            this.label12.TabIndex = 3;
            this.label12.Text = "回";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(12, 271);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(56, 18);
            label15.TabIndex = 7;
            label15.Text = "対象の日";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(9, 36);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(61, 18);
            label10.TabIndex = 0;
            label10.Text = "繰り返し:";
            // 
            // rbCount
            // 
            this.rbCount.AutoSize = true;
            this.rbCount.BackColor = System.Drawing.Color.Transparent;
            this.rbCount.Checked = true;
            this.rbCount.Location = new System.Drawing.Point(12, 65);
            this.rbCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCount.Name = "rbCount";
            this.rbCount.Size = new System.Drawing.Size(50, 22);
            this.rbCount.TabIndex = 0;
            this.rbCount.TabStop = true;
            this.rbCount.Text = "回数";
            this.rbCount.UseVisualStyleBackColor = false;
            this.rbCount.CheckedChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(163, 36);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(32, 18);
            label11.TabIndex = 0;
            label11.Text = "間隔";
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(80, 64);
            this.nudCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(61, 25);
            this.nudCount.TabIndex = 2;
            this.nudCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCount.ValueChanged += new System.EventHandler(this.nudCount_ValueChanged);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(224, 271);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(68, 18);
            label16.TabIndex = 9;
            label16.Text = "除外する日";
            // 
            // nudStep
            // 
            this.nudStep.Location = new System.Drawing.Point(201, 32);
            this.nudStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStep.Name = "nudStep";
            this.nudStep.Size = new System.Drawing.Size(48, 25);
            this.nudStep.TabIndex = 1;
            this.nudStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStep.ValueChanged += new System.EventHandler(this.IterationSelectionChange);
            // 
            // cbIteration
            // 
            this.cbIteration.AutoSize = true;
            this.cbIteration.Location = new System.Drawing.Point(169, 279);
            this.cbIteration.Name = "cbIteration";
            this.cbIteration.Size = new System.Drawing.Size(99, 22);
            this.cbIteration.TabIndex = 9;
            this.cbIteration.Text = "繰り返し予定";
            this.cbIteration.UseVisualStyleBackColor = true;
            this.cbIteration.CheckedChanged += new System.EventHandler(this.cbIteration_CheckedChanged);
            // 
            // linkLabelMemoUrl
            // 
            this.linkLabelMemoUrl.AutoSize = true;
            this.linkLabelMemoUrl.Location = new System.Drawing.Point(24, 130);
            this.linkLabelMemoUrl.Name = "linkLabelMemoUrl";
            this.linkLabelMemoUrl.Size = new System.Drawing.Size(56, 18);
            this.linkLabelMemoUrl.TabIndex = 3;
            this.linkLabelMemoUrl.TabStop = true;
            this.linkLabelMemoUrl.Text = "URL参照";
            this.linkLabelMemoUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMemoUrl_LinkClicked);
            // 
            // autoMenuTitle
            // 
            this.autoMenuTitle.AppearInterval = 10;
            this.autoMenuTitle.AutoClose = false;
            this.autoMenuTitle.AutoSize = false;
            this.autoMenuTitle.CompareStartWith = false;
            this.autoMenuTitle.IgnoreCase = false;
            this.autoMenuTitle.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.autoMenuTitle.MaxMenuSize = new System.Drawing.Size(250, 300);
            this.autoMenuTitle.MinTextLength = 2;
            this.autoMenuTitle.Name = "autoMenuTitle";
            this.autoMenuTitle.Padding = new System.Windows.Forms.Padding(0);
            this.autoMenuTitle.SearchPattern = "[\\w\\.]";
            this.autoMenuTitle.Size = new System.Drawing.Size(304, 204);
            this.autoMenuTitle.SourceItems = new string[0];
            this.autoMenuTitle.TextBox = null;
            // 
            // autoMenuLocation
            // 
            this.autoMenuLocation.AppearInterval = 10;
            this.autoMenuLocation.AutoClose = false;
            this.autoMenuLocation.AutoSize = false;
            this.autoMenuLocation.CompareStartWith = false;
            this.autoMenuLocation.IgnoreCase = false;
            this.autoMenuLocation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.autoMenuLocation.MaxMenuSize = new System.Drawing.Size(250, 300);
            this.autoMenuLocation.MinTextLength = 2;
            this.autoMenuLocation.Name = "autoMenuLocation";
            this.autoMenuLocation.Padding = new System.Windows.Forms.Padding(0);
            this.autoMenuLocation.SearchPattern = "[\\w\\.]";
            this.autoMenuLocation.Size = new System.Drawing.Size(304, 204);
            this.autoMenuLocation.SourceItems = new string[0];
            this.autoMenuLocation.TextBox = null;
            // 
            // autoMenuMemo
            // 
            this.autoMenuMemo.AppearInterval = 10;
            this.autoMenuMemo.AutoClose = false;
            this.autoMenuMemo.AutoSize = false;
            this.autoMenuMemo.CompareStartWith = false;
            this.autoMenuMemo.IgnoreCase = false;
            this.autoMenuMemo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.autoMenuMemo.MaxMenuSize = new System.Drawing.Size(250, 300);
            this.autoMenuMemo.MinTextLength = 2;
            this.autoMenuMemo.Name = "autoMenuMemo";
            this.autoMenuMemo.Padding = new System.Windows.Forms.Padding(0);
            this.autoMenuMemo.SearchPattern = "[\\w\\.]";
            this.autoMenuMemo.Size = new System.Drawing.Size(304, 204);
            this.autoMenuMemo.SourceItems = new string[0];
            this.autoMenuMemo.TextBox = null;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewImageColumn1.FillWeight = 40F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::Fentabex.Properties.Resources.Delete;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // buttonMemoEditWindow
            // 
            this.buttonMemoEditWindow.FlatAppearance.BorderSize = 0;
            this.buttonMemoEditWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMemoEditWindow.Image = global::Fentabex.Properties.Resources.EditWindow;
            this.buttonMemoEditWindow.Location = new System.Drawing.Point(59, 108);
            this.buttonMemoEditWindow.Name = "buttonMemoEditWindow";
            this.buttonMemoEditWindow.Size = new System.Drawing.Size(20, 20);
            this.buttonMemoEditWindow.TabIndex = 25;
            this.toolTip1.SetToolTip(this.buttonMemoEditWindow, "メモ欄を別ウインドウで編集します");
            this.buttonMemoEditWindow.UseVisualStyleBackColor = true;
            this.buttonMemoEditWindow.Click += new System.EventHandler(this.buttonMemoEditWindow_Click);
            // 
            // buttonHistoryMemo
            // 
            this.buttonHistoryMemo.FlatAppearance.BorderSize = 0;
            this.buttonHistoryMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHistoryMemo.Image = global::Fentabex.Properties.Resources.TagBlue;
            this.buttonHistoryMemo.Location = new System.Drawing.Point(60, 88);
            this.buttonHistoryMemo.Name = "buttonHistoryMemo";
            this.buttonHistoryMemo.Size = new System.Drawing.Size(20, 20);
            this.buttonHistoryMemo.TabIndex = 21;
            this.toolTip1.SetToolTip(this.buttonHistoryMemo, "メモの履歴を表示します");
            this.buttonHistoryMemo.UseVisualStyleBackColor = true;
            this.buttonHistoryMemo.Click += new System.EventHandler(this.buttonHistoryMemo_Click);
            // 
            // buttonHistoryLocation
            // 
            this.buttonHistoryLocation.FlatAppearance.BorderSize = 0;
            this.buttonHistoryLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHistoryLocation.Image = global::Fentabex.Properties.Resources.TagGreen;
            this.buttonHistoryLocation.Location = new System.Drawing.Point(60, 58);
            this.buttonHistoryLocation.Name = "buttonHistoryLocation";
            this.buttonHistoryLocation.Size = new System.Drawing.Size(20, 20);
            this.buttonHistoryLocation.TabIndex = 20;
            this.toolTip1.SetToolTip(this.buttonHistoryLocation, "場所の履歴を表示します");
            this.buttonHistoryLocation.UseVisualStyleBackColor = true;
            this.buttonHistoryLocation.Click += new System.EventHandler(this.buttonHistoryLocation_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(13, 7);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(37, 18);
            label5.TabIndex = 1;
            label5.Text = "件名:";
            // 
            // DeleteButton
            // 
            this.DeleteButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DeleteButton.FillWeight = 40F;
            this.DeleteButton.HeaderText = "削除";
            this.DeleteButton.Image = global::Fentabex.Properties.Resources.Delete;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 88);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(37, 18);
            label1.TabIndex = 1;
            label1.Text = "メモ:";
            // 
            // buttonHistoryTitle
            // 
            this.buttonHistoryTitle.FlatAppearance.BorderSize = 0;
            this.buttonHistoryTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHistoryTitle.Image = global::Fentabex.Properties.Resources.TagOrange;
            this.buttonHistoryTitle.Location = new System.Drawing.Point(60, 7);
            this.buttonHistoryTitle.Name = "buttonHistoryTitle";
            this.buttonHistoryTitle.Size = new System.Drawing.Size(20, 20);
            this.buttonHistoryTitle.TabIndex = 19;
            this.toolTip1.SetToolTip(this.buttonHistoryTitle, "件名の履歴を表示します");
            this.buttonHistoryTitle.UseVisualStyleBackColor = true;
            this.buttonHistoryTitle.Click += new System.EventHandler(this.buttonHistoryTitle_Click);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 56);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(37, 18);
            label9.TabIndex = 1;
            label9.Text = "場所:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 224);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(37, 18);
            label2.TabIndex = 1;
            label2.Text = "開始:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(13, 253);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(37, 18);
            label3.TabIndex = 1;
            label3.Text = "終了:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 316);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(73, 18);
            label4.TabIndex = 1;
            label4.Text = "カテゴリー:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(283, 317);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(25, 18);
            label6.TabIndex = 1;
            label6.Text = "色:";
            // 
            // buttonSetAlarm
            // 
            this.buttonSetAlarm.Image = ((System.Drawing.Image)(resources.GetObject("buttonSetAlarm.Image")));
            this.buttonSetAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSetAlarm.Location = new System.Drawing.Point(18, 376);
            this.buttonSetAlarm.Name = "buttonSetAlarm";
            this.buttonSetAlarm.Size = new System.Drawing.Size(58, 28);
            this.buttonSetAlarm.TabIndex = 12;
            this.buttonSetAlarm.Text = "追加";
            this.buttonSetAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSetAlarm.UseVisualStyleBackColor = true;
            this.buttonSetAlarm.Click += new System.EventHandler(this.buttonAddAlarm_Click);
            // 
            // buttonTimeSelector
            // 
            this.buttonTimeSelector.Image = global::Fentabex.Properties.Resources.TableSelectRow;
            this.buttonTimeSelector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTimeSelector.Location = new System.Drawing.Point(278, 272);
            this.buttonTimeSelector.Name = "buttonTimeSelector";
            this.buttonTimeSelector.Size = new System.Drawing.Size(108, 28);
            this.buttonTimeSelector.TabIndex = 7;
            this.buttonTimeSelector.Text = "　範囲選択";
            this.buttonTimeSelector.UseVisualStyleBackColor = true;
            this.buttonTimeSelector.Click += new System.EventHandler(this.buttonTimeSelector_Click);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(302, 213);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 18);
            label7.TabIndex = 8;
            label7.Text = "予定時間";
            // 
            // ItemDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(754, 472);
            this.Controls.Add(this.buttonMemoEditWindow);
            this.Controls.Add(this.linkLabelMemoUrl);
            this.Controls.Add(this.cbIteration);
            this.Controls.Add(this.gbIteration);
            this.Controls.Add(this.buttonHistoryMemo);
            this.Controls.Add(this.buttonHistoryLocation);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.buttonSelectCategory);
            this.Controls.Add(this.panelCategory);
            this.Controls.Add(this.dataGridAlarmTasks);
            this.Controls.Add(this.buttonHistoryTitle);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonSetAlarm);
            this.Controls.Add(this.cbColor);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbSpan);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(label6);
            this.Controls.Add(label4);
            this.Controls.Add(label7);
            this.Controls.Add(this.buttonTimeSelector);
            this.Controls.Add(label3);
            this.Controls.Add(label5);
            this.Controls.Add(label2);
            this.Controls.Add(this.cbAllDay);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(label9);
            this.Controls.Add(this.tbMemo);
            this.Controls.Add(label1);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "予定の詳細";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlarmTasks)).EndInit();
            this.contextMenuNotifyTime.ResumeLayout(false);
            this.gbIteration.ResumeLayout(false);
            this.gbIteration.PerformLayout();
            this.gbIterationType.ResumeLayout(false);
            this.gbIterationType.PerformLayout();
            this.gbDayOfWeek.ResumeLayout(false);
            this.gbDayOfWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbMemo;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private Common.Controls.ColorComboBox cbColor;
        private System.Windows.Forms.ComboBox cbSpan;
        private System.Windows.Forms.CheckBox cbAllDay;
        private System.Windows.Forms.Button buttonSetAlarm;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dataGridAlarmTasks;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuNotifyTime;
        private System.Windows.Forms.ToolStripMenuItem tsmi1;
        private System.Windows.Forms.ToolStripMenuItem tsmi3;
        private System.Windows.Forms.ToolStripMenuItem tsmi5;
        private System.Windows.Forms.ToolStripMenuItem tsmi10;
        private System.Windows.Forms.ToolStripMenuItem tsmi15;
        private System.Windows.Forms.ToolStripMenuItem tsmi30;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmi60;
        private System.Windows.Forms.ToolStripMenuItem tsmi120;
        private System.Windows.Forms.ToolStripMenuItem tsmi180;
        private System.Windows.Forms.ToolStripMenuItem tsmi360;
        private System.Windows.Forms.ToolStripMenuItem tsmi720;
        private System.Windows.Forms.ToolStripMenuItem tsmi1440;
        private System.Windows.Forms.ContextMenuStrip contextMenuNotifyType;
        /// <summary>
        /// Its Name "MinuteBefore" is matched as a string in CellClick and SortCompare. Its cells
        /// carry the lead time in minutes as an int Tag.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MinuteBefore;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotifyType;
        private System.Windows.Forms.DataGridViewImageColumn DeleteButton;
        private System.Windows.Forms.Button buttonTimeSelector;
        private System.Windows.Forms.Panel panelCategory;
        private System.Windows.Forms.Button buttonSelectCategory;
        private System.Windows.Forms.TextBox tbLocation;
        private Common.Controls.MyGroupBox gbIteration;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.NumericUpDown nudStep;
        /// <summary>
        /// Together with rbCount, this selects which end IterationFactory uses: this picker's date,
        /// or the end worked out from the count.
        /// </summary>
        private System.Windows.Forms.RadioButton rbEndDate;
        private System.Windows.Forms.DateTimePicker dtpIteEnd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbCount;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.CheckBox cbSat;
        private System.Windows.Forms.CheckBox cbSun;
        private System.Windows.Forms.CheckBox cbFri;
        private System.Windows.Forms.CheckBox cbMon;
        private System.Windows.Forms.CheckBox cbThu;
        private System.Windows.Forms.CheckBox cbTue;
        private System.Windows.Forms.CheckBox cbWed;
        private System.Windows.Forms.Panel gbDayOfWeek;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rbTypeMonthEnd;
        private System.Windows.Forms.RadioButton rbTypeDate;
        private System.Windows.Forms.RadioButton rbTypeDow;
        private System.Windows.Forms.Panel gbIterationType;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.CheckBox cbIteration;
        private System.Windows.Forms.CheckedListBox cbExcludeList;
        private System.Windows.Forms.CheckedListBox cbIterationList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.LinkLabel linkClearExclude;
        private Fentabex.Controls.AutocompleteMenu autoMenuTitle;
        private Fentabex.Controls.AutocompleteMenu autoMenuLocation;
        private Fentabex.Controls.AutocompleteMenu autoMenuMemo;
        private System.Windows.Forms.Button buttonHistoryTitle;
        private System.Windows.Forms.Button buttonHistoryLocation;
        private System.Windows.Forms.Button buttonHistoryMemo;
        private System.Windows.Forms.LinkLabel linkLabelMemoUrl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmi2880;
        private System.Windows.Forms.ToolStripMenuItem tsmi4320;
        private System.Windows.Forms.ToolStripMenuItem tsmi10080;
        private System.Windows.Forms.Button buttonMemoEditWindow;
        private System.Windows.Forms.ToolTip toolTip1;

        // 予定時間の選択肢を表します
        class SpanItem
        {
            /// <summary>
            /// Shown in the span list through ToString.
            /// </summary>
            public string Text { get; private set; }
            /// <summary>
            /// Compared exactly with end minus start in UpdateSpan and added to the start in
            /// cbSpan_SelectedIndexChanged.
            /// </summary>
            public TimeSpan Span { get; private set; }
            public SpanItem(string text, TimeSpan span)
            {
                Text = text;
                Span = span;
            }
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
