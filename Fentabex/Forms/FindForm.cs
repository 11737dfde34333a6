/*
 * Builds a schedule search window: the text box and the optional advanced panel are read by
 * CreateCondition into a FindCondition, which FindItems passes with the current page to
 * ItemDBUtil.Find, and Find fills the grid one row per returned Item. The field page holds the
 * paging state: the search button resets it to 0, the previous/next links step it and re-run Find,
 * and SetPageVisible shows those links from the result size. Grid cells keep the Item object
 * itself, so the click, sort and delete handlers read it back from the "Item" column. Deleting
 * removes the item from the database, the in-memory schedule view and the grid, in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fentabex.Schedule;
using Fentabex.Controls;
using Fentabex.Store;
using Fentabex.Util;
using Fentabex.Properties;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Fentabex.Forms
{
    public partial class FindForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sentinel for "no condition": the first entry of all four filter and sort combo boxes,
        /// and CreateCondition skips a filter whenever the selected item's ToString equals it.
        /// </summary>
        private readonly string NotCondition = "検索条件に含めない";

        public FindForm()
        {
            if (!DesignMode)
                Common.Util.ThreadUtil.CheckIfRunAsGuiThread();

            InitializeComponent();

            // Link captions follow the page size, which is 100 from the designer at this point.
            linkLabelNext.Text = "次の" + nudMaxCount.Value + "件";
            linkLabelPrev.Text = "前の" + nudMaxCount.Value + "件";

            List<Category> categories = CategoryMaster.GetCategories();

            // Category objects are added as-is, so the list shows their ToString and
            // CreateCondition can cast the selection back to Category.
            cbCategory.Items.Add(NotCondition);
            foreach (Category c in categories)
            {
                cbCategory.Items.Add(c);
            }

            cbSortKey.Items.Add(NotCondition);
            // Qualified: with the alarm filter the query also selects alarm.id, and a bare ID is ambiguous.
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("item.id", "登録順"));
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("start", "開始日時"));
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("end", "終了日時"));
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("title", "件名"));
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("memo", "本文"));
            cbSortKey.Items.Add(new Fentabex.Store.SortKey("categoryId", "カテゴリー"));

            // Must run after the combo boxes are filled, because it selects index 0 in each of
            // them.
            SetDefaultCondition();
        }

        private void SetDefaultCondition()
        {
            textBoxFindString.Text = "";
            rbTitleMemo.Checked = true;
            cbSortKey.SelectedIndex = 0;
            cbCategory.SelectedIndex = 0;
            cbAlarm.SelectedIndex = 0;
            cbAllday.SelectedIndex = 0;

            cbStart.Checked = true;
            cbEnd.Checked = true;

            // The dates are preset to one week either side of today, but they stay disabled and
            // unused while the "指定しない" boxes are checked.
            dtpStart.Value = DateTime.Now.Date.AddDays(-7);
            dtpEnd.Value = DateTime.Now.Date.AddDays(7);

            nudMaxCount.Value = 100;

        }

        private void buttonAllConditionClear_Click(object sender, EventArgs e)
        {
            SetDefaultCondition();
        }

        /// <summary>
        /// 検索対象を作成します。
        /// </summary>
        /// <returns></returns>
        private FindCondition CreateCondition()
        {
            // Fields are set only for filters the user chose; the rest keep whatever FindCondition
            // defaults to.
            FindCondition condition = new FindCondition();

            condition.FindWord = textBoxFindString.Text;

            if (rbTitle.Checked)
            {
                condition.FindTarget = FindTarget.TitleOnly;
            }
            else if (rbMemo.Checked)
            {
                condition.FindTarget = FindTarget.MemoOnly;
            }
            else
            {
                condition.FindTarget = FindTarget.TitleAndMemo;
            }

            // A checked "指定しない" box means no bound, so the date is copied only when the box is
            // unchecked.
            if (!cbStart.Checked)
            {
                condition.FindStart = dtpStart.Value;
            }
            if (!cbEnd.Checked)
            {
                condition.FindEnd = dtpEnd.Value;
            }

            if (cbSortKey.SelectedItem.ToString() != NotCondition)
            {
                condition.SortKey = ((Fentabex.Store.SortKey)cbSortKey.SelectedItem).KeyName;
            }

            condition.SortAscending = rbAscending.Checked;

            if (cbCategory.SelectedItem.ToString() != NotCondition)
            {
                Category c = cbCategory.SelectedItem as Category;
                condition.CategoryID = c.ID;
            }

            // Only one other choice exists besides the sentinel, so this branch always sets Alarm
            // to true.
            if (cbAlarm.SelectedItem.ToString() != NotCondition)
            {
                condition.Alarm = cbAlarm.SelectedItem.ToString() == "アラームあり";
            }

            if (cbAllday.SelectedItem.ToString() != NotCondition)
            {
                // "終日予定のみ" gives true and "終日予定以外" gives false.
                condition.IsAllday = (cbAllday.SelectedItem.ToString() == "終日予定のみ");
            }

            condition.MaxCount = (int)nudMaxCount.Value;

            return condition;
        }

        /// <summary>
        /// 予定を検索します。
        /// </summary>
        /// <returns></returns>
        private List<Item> FindItems()
        {
            FindCondition condition = CreateCondition();
            // The search word goes both inside the condition and as a separate argument.
            List<Item> items = ItemDBUtil.Find(textBoxFindString.Text, condition, page);
            return items;
        }

        /// <summary>
        /// Zero-based result page sent to ItemDBUtil.Find.
        /// </summary>
        private int page = 0;

        private void buttonFind_Click(object sender, EventArgs e)
        {
            page = 0;
            Find();
        }

        private void Find()
        {
            // Rows are cleared first, so a search that finds nothing leaves the grid empty.
            dgv1.Rows.Clear();

            List<Item> items = FindItems();
            if (items == null || items.Count == 0)
                return;

            // Example: with 100 per page and 101 items returned, the next link shows, and the loop
            // below stops after 100 rows.
            SetPageVisible(items.Count);

            int count = 0;
            foreach (Item item in items)
            {
                if (count == (int)nudMaxCount.Value)
                    return;

                count++;

                string start = item.StartDate.ToString("yyyy/MM/dd HH:mm");
                string end = item.EndDate.ToString("yyyy/MM/dd HH:mm");
                string allday = item.IsAllDay ? "○" : "";
                // "ddd" gives the current culture's short day name; GetDayOfWeekValue sorts only
                // the seven single-character Japanese names.
                string day = item.StartDate.ToString("ddd");
                string duration = GetDuration(item);
                string category = CategoryMaster.GetCategory(item.CategoryID).Name;
                // Empty rather than null: .NET shows the column's Image (Empty) for null, Mono a red cross.
                Image iteration = item.IterationId != -1 ? Resources.Iteration : Resources.Empty;
                Image alarm = item.HasAlarm ? Resources.Bell : Resources.Empty;
                DataGridViewImageButtonCell button = new DataGridViewImageButtonCell();

                // Values must follow the column order set in the designer; the Item object itself
                // goes into the Item column for later lookups.
                dgv1.Rows.Add(
                    item.ID,
                    start, end, day, duration,
                    allday, category,
                    item,
                    iteration,
                    alarm,
                    button);

            }
        }

        /// <summary>
        /// ENTERキーでも検索できるようにする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxFindString_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick routes through buttonFind_Click so the page is reset exactly as on a
            // mouse click.
            if (e.KeyCode == Keys.Enter)
                buttonFind.PerformClick();
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetGridButtonState(dgv1, e.RowIndex, e.ColumnIndex, PushButtonState.Pressed);
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            SetGridButtonState(dgv1, e.RowIndex, e.ColumnIndex, PushButtonState.Hot);
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            SetGridButtonState(dgv1, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
        }

        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetGridButtonState(dgv1, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
        }

        /// <summary>
        /// Shared by the four mouse handlers: down shows Pressed, enter shows Hot, and up or leave
        /// go back to Normal.
        /// </summary>
        private void SetGridButtonState(DataGridView dgv, int row, int col, PushButtonState state)
        {
            // Header cells report index -1 and are ignored.
            if (row < 0 || col < 0) return;

            DataGridViewImageButtonCell cell = dgv.Rows[row].Cells[col] as DataGridViewImageButtonCell;
            if (cell == null) return;

            // A disabled button cell keeps its current look; InvalidateCell forces the new state
            // to be painted.
            if (cell.Enabled)
            {
                cell.ButtonState = state;
                dgv1.InvalidateCell(cell);
            }
        }

        /// <summary>
        /// オブジェクトの予定のタイトルを取得する。
        /// </summary>
        /// <param name="obj">
        /// DataGridView上の予定情報のセルコレクションにBindしているオブジェクト（Store.Item）</param>
        /// <returns>予定のタイトル</returns>
        private string GetItemTitle(Object obj)
        {
            // Only an object whose runtime type is exactly Item has a title; anything else, null
            // included, sorts as an empty string.
            if (obj == null || obj.GetType() != typeof(Item))
                return "";
            else
                return (obj as Item).Title;
        }

        /// <summary>
        /// 曜日文字列を数値に変換する。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private int GetDayOfWeekValue(Object obj)
        {
            // Null and unknown text give 10, which puts them after Saturday in ascending order.
            if (obj == null)
                return 10;

            switch (obj.ToString())
            {
                case "日":
                    return 0;
                case "月":
                    return 1;
                case "火":
                    return 2;
                case "水":
                    return 3;
                case "木":
                    return 4;
                case "金":
                    return 5;
                case "土":
                    return 6;
                default:
                    return 10;
            }
        }

        /// <summary>
        /// DataGridView上でソートした時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Columns not handled here leave e.Handled false, so the grid compares their values
            // itself.
            string colName = e.Column.Name;
            if (colName == "Item")
            {
                // 予定カラムソート時、予定のタイトルでソートする。
                string title1 = GetItemTitle(e.CellValue1);
                string title2 = GetItemTitle(e.CellValue2);
                e.SortResult = title1.CompareTo(title2);
                e.Handled = true;
            }
            else if (colName == "Alarm")
            {
                // アラームカラムソート時
                Bitmap bitmap1 = e.CellValue1 as Bitmap;
                Bitmap bitmap2 = e.CellValue2 as Bitmap;
                // A null cell or a 1-pixel-wide image counts as 0, any other image as 1, so
                // ascending order puts bell rows last.
                int value1 = (bitmap1 == null || bitmap1.Width == 1)? 0 : 1;
                int value2 = (bitmap2 == null || bitmap2.Width == 1)? 0 : 1;
                e.SortResult = value1 - value2;
                e.Handled = true;
            }
            else if (colName == "DayOfWeek")
            {
                // 曜日カラムソート時
                int value1 = GetDayOfWeekValue(e.CellValue1);
                int value2 = GetDayOfWeekValue(e.CellValue2);
                e.SortResult = value1 - value2;
                e.Handled = true;
            }
        }

        private void dgv1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string colName = dgv1.Columns[e.ColumnIndex].Name;
            // Any click on the delete button column deletes the row at once, without confirmation.
            if (colName == "Delete")
            {
                DeleteItem(e.RowIndex, e.ColumnIndex);
            }
            else if (colName == "Item")
            {
                Item item = GetItem(e.RowIndex, e.ColumnIndex);

                // A right click opens the item menu instead of the item.
                if (e.Button == MouseButtons.Right)
                {
                    ItemOpener.OpenMenu(this, item);
                    return;
                }

                ItemOpener.Open(this, item);
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string colName = dgv1.Columns[e.ColumnIndex].Name;
            if (colName == "Item")
            {
                Item item = GetItem(e.RowIndex, e.ColumnIndex);

                // The schedule is shown only when the detail dialog closes with OK.
                if (ItemOpener.DisplayItemDetail(this, item, false) == DialogResult.OK)
                {
                    ItemOpener.DisplaySchedule(item);
                }
            }
        }

        /// <summary>
        /// 予定を削除する。（データベースからも削除する）
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void DeleteItem(int rowIndex, int columnIndex)
        {
            // The Item column is read by name, so this works whichever column was clicked.
            Fentabex.Controls.DataGridViewItemCell c = dgv1.Rows[rowIndex].Cells["Item"] as Fentabex.Controls.DataGridViewItemCell;
            if (c == null) return;

            //削除する時に本当に削除してしまわないように読み込んで来たオブジェクトを削除しています。
            Item item = ItemDBUtil.Load((c.Value as Item).ID);

            ItemDBUtil.Delete(item, Caller.Chornus);

            //DataBaseUtilにて編集予定日の予定を読み込むのでメモリ上からも削除。
            ScheduleView.Instance.Items.Remove(item);
            ScheduleView.Instance.Renderer.PerformLayout();
            //ScheduleViewの表示イベントを発生させます。
            CalendarForm.Instance.ForceRepaint();

            // The grid row is removed last, after the database and the schedule view have been
            // updated.
            dgv1.Rows.RemoveAt(rowIndex);
        }

        private Item GetItem(int row, int column)
        {
            Item item = dgv1.Rows[row].Cells[column].Value as Item;
            return item;
        }

        /// <summary>
        /// 予定時間を取得する。
        /// </summary>
        /// <param name="item">予定</param>
        /// <returns>予定時間（文字列）</returns>
        private static string GetDuration(Item item)
        {
            // Seconds are ignored; a zero-length span returns an empty string.
            TimeSpan ts = item.EndDate.Subtract(item.StartDate);
            if (item.IsAllDay)
            {
                // One minute is added so an all-day span such as 00:00 to 23:59 counts as a full
                // day: 23:59 plus 1 minute gives "1日".
                ts = ts.Add(new TimeSpan(0, 0, 1, 0));
                return ts.Days.ToString() + "日";
            }

            string duration = "";
            // Zero parts are left out, so 1 day 2 hours 30 minutes gives "1日2時間30分" and exactly 2
            // hours gives "2時間".
            if (ts.Days > 0)
                duration = ts.Days.ToString() + "日";
            if (ts.Hours > 0)
                duration = duration + ts.Hours.ToString() + "時間";
            if (ts.Minutes > 0)
                duration = duration + ts.Minutes.ToString() + "分";

            return duration;
        }

        /// <summary>
        /// ページングのリンク表示の制御をする。
        /// </summary>
        /// <param name="found">検索件数</param>
        private void SetPageVisible(int found)
        {
            // Next shows only when the result holds more rows than one page; previous shows
            // whenever we are past the first page.
            linkLabelNext.Visible = (found > (int)nudMaxCount.Value);
            linkLabelPrev.Visible = (page > 0);
        }

        private void linkLabelPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            page--;
            // Keeps the page from going below zero.
            if (page < 0)
                page = 0;
            Find();
        }

        private void linkLabelNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No upper bound here; a page past the end finds nothing and leaves the grid empty.
            page++;
            Find();
        }

        private void cbStart_CheckedChanged(object sender, EventArgs e)
        {
            // The picker can be edited only when its bound is actually in use.
            dtpStart.Enabled = !cbStart.Checked;
        }

        private void cbEnd_CheckedChanged(object sender, EventArgs e)
        {
            dtpEnd.Enabled = !cbEnd.Checked;
        }

        private void nudMaxCount_ValueChanged(object sender, EventArgs e)
        {
            // The range is 10 to 10000, and the paging captions always match the current page
            // size.
            linkLabelPrev.Text = "前の" + nudMaxCount.Value + "件";
            linkLabelNext.Text = "次の" + nudMaxCount.Value + "件";
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // Keeps start ≤ end by moving the end date; the change fires dtpEnd_ValueChanged,
            // which finds the order already correct and stops.
            if (dtpEnd.Value < dtpStart.Value)
                dtpEnd.Value = dtpStart.Value;
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the start handler: moving the end date before the start pulls the start
            // back to it.
            if (dtpEnd.Value < dtpStart.Value)
                dtpStart.Value = dtpEnd.Value;
        }

        private void linkFindCondition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text stores whether the panel is open, so both texts must match the
            // designer exactly.
            if (linkFindCondition.Text == "高度な検索を表示する")
            {
                panelFindCondition.Visible = true;
                linkFindCondition.Text = "高度な検索を閉じる";
            }
            else
            {
                panelFindCondition.Visible = false;
                linkFindCondition.Text = "高度な検索を表示する";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so Esc reaches this handler too.
            Close();
        }

        private void FindForm_Shown(object sender, EventArgs e)
        {
            // Focus is set once the form is visible, so typing can begin at once.
            textBoxFindString.Focus();
        }
    }
}
