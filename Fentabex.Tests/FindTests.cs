/*
 * Tests of FindForm and TodayItemForm that store items through ItemDBUtil, type a search word into
 * the form, set its filter, sort or paging controls, call its private button and grid handlers,
 * and then compare the titles in the dgv1 grid with an expected list in an expected order. Add and
 * AddAlarm put the test data into the shared store, OpenFind shows a form with the word already
 * typed, Find runs the search and reads the rows back, and Click passes a grid click on to the
 * form. The Collection attribute groups these tests with the others marked App, and xUnit never
 * runs tests of one collection in parallel; they share CalendarForm.Instance, its schedule window
 * and the store. Each test searches for a word carried by the titles or memos of the items it
 * adds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fentabex.Alarm;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>Finding items and today's items at startup.</summary>
    [Collection("App")]
    public class FindTests
    {
        /// <summary>
        /// Builds an Item that ends at start plus length and stores it with ItemDBUtil.Add as
        /// Caller.Chornus. The same object is returned so later steps can read its ID and
        /// StartDate. Category defaults to 0, and the all-day flag and Outlook id are set only
        /// where a test asks for them. For example, a start of 6/6 13:00 with 25 hours ends on 6/7
        /// at 14:00.
        /// </summary>
        private static Item Add(string title, string memo, DateTime start, TimeSpan length, int category = 0, bool allDay = false, string outlookId = null)
        {
            var item = new Item { Title = title, Memo = memo, StartDate = start, EndDate = start.Add(length), CategoryID = category, IsAllDay = allDay, OutlookId = outlookId };
            ItemDBUtil.Add(item, Caller.Chornus);
            return item;
        }

        private static void AddAlarm(Item item)
        {
            // The alarm AlarmManager.Create builds is set to 15 minutes before the item's start
            // and names the item by its ID. It is what the アラームあり filter finds in the later tests.
            AlarmDB.Add(AlarmManager.Create("ダイアログ", -1, item.StartDate.AddMinutes(-15), item.ID));
        }

        private static FindForm OpenFind(string word)
        {
            // The form is created, shown and given its word in a single step. No search runs until
            // Find is called.
            return Ui.Run(() =>
            {
                var form = new FindForm();
                form.Show();
                Ui.Field<TextBox>(form, "textBoxFindString").Text = word;
                return form;
            });
        }

        /// <summary>Clicks 検索 and returns the titles of the rows shown.</summary>
        private static List<string> Find(FindForm form)
        {
            // Calls the private buttonFind_Click with a null sender, then reads the grid in the
            // same call, so the titles returned are those of this search.
            return Ui.Run(() =>
            {
                Ui.Call(form, "buttonFind_Click", null, EventArgs.Empty);
                return Shown(form);
            });
        }

        /// <summary>
        /// Reads the Item held in each row's Item cell rather than the cell's text. The titles come
        /// back in grid order, so the assertions check the order as well as the set.
        /// </summary>
        private static List<string> Shown(FindForm form)
        {
            return Ui.Field<DataGridView>(form, "dgv1").Rows.Cast<DataGridViewRow>().Select(r => ((Item)r.Cells["Item"].Value).Title).ToList();
        }

        /// <summary>
        /// Turns the column name into its index and calls the grid's private handler for that cell.
        /// A double click goes to dgv1_CellDoubleClick; otherwise dgv1_CellMouseClick gets a single
        /// left-button press at (0,0).
        /// </summary>
        private static void Click(FindForm form, string column, int row, bool doubleClick = false)
        {
            DataGridView grid = Ui.Field<DataGridView>(form, "dgv1");
            int col = grid.Columns[column].Index;
            if (doubleClick)
            {
                Ui.Call(form, "dgv1_CellDoubleClick", grid, new DataGridViewCellEventArgs(col, row));
            }
            else
            {
                Ui.Call(form, "dgv1_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }
        }

        /// <summary>
        /// Matching ignores case and looks in memos too: p3KELP finds P3kelp in two titles and in
        /// the P3 diving memo. P3 lunch carries it nowhere and is not found. The three found come
        /// back in start order: 6/5, 6/6, 6/7.
        /// </summary>
        [Fact]
        public void FoundItemsAreListedAndOneOpensInTheSchedule()
        {
            Item survey = Add("P3kelp survey", "", new DateTime(2051, 6, 5, 10, 0, 0), TimeSpan.FromHours(2));
            Add("P3 diving", "around the P3kelp bed", new DateTime(2051, 6, 6, 13, 0, 0), TimeSpan.FromHours(25));
            Add("P3 lunch", "", new DateTime(2051, 6, 6, 12, 0, 0), TimeSpan.FromHours(1));
            Item season = Add("P3kelp season", "", new DateTime(2051, 6, 7, 9, 0, 0), TimeSpan.FromDays(40));

            FindForm form = OpenFind("p3KELP");
            try
            {
                Assert.Equal(new[] { "P3kelp survey", "P3 diving", "P3kelp season" }, Find(form));
                Ui.Run(() =>
                {
                    // The rows paint, the item cell included.
                    DataGridView grid = Ui.Field<DataGridView>(form, "dgv1");
                    using (var bitmap = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                    }
                    // The start reads as year/month/day hours:minutes. The two-hour survey reads
                    // 2時間, and the 25-hour diving item reads 1日1時間, one day and one hour.
                    Assert.Equal("2051/06/05 10:00", grid.Rows[0].Cells["StartDate"].Value);
                    Assert.Equal("2時間", grid.Rows[0].Cells["Duration"].Value);
                    Assert.Equal("1日1時間", grid.Rows[1].Cells["Duration"].Value);
                    // Clicking the first row's Item cell shows the schedule window. The assertions
                    // after it check that the survey's start lies between the view's start and
                    // end.
                    Click(form, "Item", 0);
                });
                Assert.True(Ui.Run(() => CalendarForm.Instance.ScheduleForm.Visible));
                Assert.InRange(survey.StartDate, Ui.Run(() => ScheduleView.Instance.ViewStart), Ui.Run(() => ScheduleView.Instance.ViewEnd));

                // One longer than the most days the view shows opens on as many from its start.
                Ui.Run(() => Click(form, "Item", 2));
                // The 40-day season starts on 6/7, so the view opens on 6/7 and ends on 7/11, 34
                // days later, which is 35 days shown.
                Assert.Equal(season.StartDate.Date, Ui.Run(() => ScheduleView.Instance.ViewStart));
                Assert.Equal(season.StartDate.Date.AddDays(34), Ui.Run(() => ScheduleView.Instance.ViewEnd.Date));
            }
            finally
            {
                Ui.Run(() =>
                {
                    // The schedule window belongs to the shared CalendarForm.Instance, so it is
                    // hidden again before the form closes, whether or not the assertions passed.
                    CalendarForm.Instance.ScheduleForm.Visible = false;
                    form.Close();
                });
            }
        }

        /// <summary>
        /// The word stays P3reef while the field, date, category, all-day and alarm conditions are
        /// set in turn. The three items differ in each of these, so every step leaves a known
        /// subset.
        /// </summary>
        [Fact]
        public void ConditionsNarrowTheResults()
        {
            // alpha has category 1, falls on 6/10 and gets an alarm. moorings has category 2, is
            // all-day on 6/11 from 0:00 to 23:59, and carries the word only in its memo. gamma has
            // category 1 and falls on 6/20.
            Item alpha = Add("P3reef alpha", "", new DateTime(2051, 6, 10, 9, 0, 0), TimeSpan.FromHours(1), 1);
            AddAlarm(alpha);
            Add("P3 moorings", "P3reef notes", new DateTime(2051, 6, 11), new TimeSpan(23, 59, 0), 2, true);
            Add("P3reef gamma", "", new DateTime(2051, 6, 20, 9, 0, 0), TimeSpan.FromHours(1), 1);

            FindForm form = OpenFind("P3reef");
            try
            {
                // rbTitle searches titles only, so moorings drops out. rbMemo then leaves just
                // moorings.
                Ui.Run(() => Ui.Field<RadioButton>(form, "rbTitle").Checked = true);
                Assert.Equal(new[] { "P3reef alpha", "P3reef gamma" }, Find(form));
                Ui.Run(() => Ui.Field<RadioButton>(form, "rbMemo").Checked = true);
                Assert.Equal(new[] { "P3 moorings" }, Find(form));

                // One day, 6/11: its all-day item starts at midnight of that day.
                Ui.Run(() =>
                {
                    Ui.Field<RadioButton>(form, "rbTitleMemo").Checked = true;
                    // With both boxes cleared, the pickers set to 6/11 bound the search to that
                    // day, and moorings is the only item on it.
                    Ui.Field<CheckBox>(form, "cbStart").Checked = false;
                    Ui.Field<CheckBox>(form, "cbEnd").Checked = false;
                    Ui.Field<DateTimePicker>(form, "dtpStart").Value = new DateTime(2051, 6, 11);
                    Ui.Field<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2051, 6, 11);
                });
                Assert.Equal(new[] { "P3 moorings" }, Find(form));

                Ui.Run(() =>
                {
                    // With both boxes ticked again, alpha on 6/10 and gamma on 6/20 are found once
                    // more. The category 1 choice now leaves out moorings.
                    Ui.Field<CheckBox>(form, "cbStart").Checked = true;
                    Ui.Field<CheckBox>(form, "cbEnd").Checked = true;
                    ComboBox category = Ui.Field<ComboBox>(form, "cbCategory");
                    category.SelectedItem = category.Items.OfType<Category>().First(c => c.ID == 1);
                });
                Assert.Equal(new[] { "P3reef alpha", "P3reef gamma" }, Find(form));

                Ui.Run(() =>
                {
                    // Index 0 of the category list sets no category condition, since moorings, in
                    // category 2, is found again here.
                    Ui.Field<ComboBox>(form, "cbCategory").SelectedIndex = 0;
                    Ui.Field<ComboBox>(form, "cbAllday").SelectedItem = "終日予定のみ";
                });
                Assert.Equal(new[] { "P3 moorings" }, Find(form));
                // The opposite choice leaves only the two timed items.
                Ui.Run(() => Ui.Field<ComboBox>(form, "cbAllday").SelectedItem = "終日予定以外");
                Assert.Equal(new[] { "P3reef alpha", "P3reef gamma" }, Find(form));

                Ui.Run(() =>
                {
                    // Only alpha got an alarm through AddAlarm, so it is the only item アラームあり
                    // finds.
                    Ui.Field<ComboBox>(form, "cbAllday").SelectedIndex = 0;
                    Ui.Field<ComboBox>(form, "cbAlarm").SelectedItem = "アラームあり";
                });
                Assert.Equal(new[] { "P3reef alpha" }, Find(form));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        /// <summary>
        /// Sorting by 本文 descending orders the memos c, b, a, which gives two, one, three. Then
        /// 登録順, with descending still ticked, lists the two items that have alarms with the
        /// later-added one first: two, then one.
        /// </summary>
        [Fact]
        public void ResultsSortByTheChosenKey()
        {
            var start = new DateTime(2051, 7, 3, 9, 0, 0);
            Item b = Add("P3sort one", "memo b", start, TimeSpan.FromHours(1));
            Item c = Add("P3sort two", "memo c", start.AddDays(1), TimeSpan.FromHours(1));
            Add("P3sort three", "memo a", start.AddDays(2), TimeSpan.FromHours(1));
            AddAlarm(b);
            AddAlarm(c);

            FindForm form = OpenFind("P3sort");
            try
            {
                Ui.Run(() =>
                {
                    ComboBox key = Ui.Field<ComboBox>(form, "cbSortKey");
                    // Sort keys are found by the text their ToString gives, since the combo box
                    // holds objects rather than strings.
                    key.SelectedItem = key.Items.Cast<object>().First(k => k.ToString() == "本文");
                    Ui.Field<RadioButton>(form, "rbDescending").Checked = true;
                });
                Assert.Equal(new[] { "P3sort two", "P3sort one", "P3sort three" }, Find(form));

                // 登録順 with the alarm filter, whose query also holds the alarm's id.
                Ui.Run(() =>
                {
                    ComboBox key = Ui.Field<ComboBox>(form, "cbSortKey");
                    key.SelectedItem = key.Items.Cast<object>().First(k => k.ToString() == "登録順");
                    Ui.Field<ComboBox>(form, "cbAlarm").SelectedItem = "アラームあり";
                });
                Assert.Equal(new[] { "P3sort two", "P3sort one" }, Find(form));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        /// <summary>
        /// Twelve items fall on 8/1 to 8/12, sorted by 開始日時, with at most 10 per page. Page one
        /// holds 00 to 09 and shows only the next link, labelled 次の10件. Page two holds the
        /// remaining 10 and 11 and shows only the previous link. Going back restores the first page
        /// unchanged.
        /// </summary>
        [Fact]
        public void ResultsArePagedByTheChosenCount()
        {
            for (int i = 0; i < 12; i++)
            {
                // ToString("00") pads the index to two digits, so the titles run P3page 00 to
                // P3page 11 and their text order matches their start order.
                Add("P3page " + i.ToString("00"), "", new DateTime(2051, 8, 1 + i, 9, 0, 0), TimeSpan.FromHours(1));
            }
            FindForm form = OpenFind("P3page");
            try
            {
                Ui.Run(() =>
                {
                    ComboBox key = Ui.Field<ComboBox>(form, "cbSortKey");
                    key.SelectedItem = key.Items.Cast<object>().First(k => k.ToString() == "開始日時");
                    Ui.Field<NumericUpDown>(form, "nudMaxCount").Value = 10;
                });
                List<string> first = Find(form);
                Assert.Equal(Enumerable.Range(0, 10).Select(i => "P3page " + i.ToString("00")), first);
                Assert.True(Ui.Run(() => Ui.Field<LinkLabel>(form, "linkLabelNext").Visible));
                Assert.False(Ui.Run(() => Ui.Field<LinkLabel>(form, "linkLabelPrev").Visible));
                Assert.Equal("次の10件", Ui.Run(() => Ui.Field<LinkLabel>(form, "linkLabelNext").Text));

                // The link handlers get a null sender and null arguments. The rows are then read
                // with Shown, without searching again.
                Ui.Run(() => Ui.Call(form, "linkLabelNext_LinkClicked", null, null));
                Assert.Equal(new[] { "P3page 10", "P3page 11" }, Ui.Run(() => Shown(form)));
                Assert.False(Ui.Run(() => Ui.Field<LinkLabel>(form, "linkLabelNext").Visible));
                Assert.True(Ui.Run(() => Ui.Field<LinkLabel>(form, "linkLabelPrev").Visible));

                Ui.Run(() => Ui.Call(form, "linkLabelPrev_LinkClicked", null, null));
                Assert.Equal(first, Ui.Run(() => Shown(form)));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        /// <summary>
        /// Double-clicking the row opens dialogs answered with 保存, and one of them starts with
        /// 予定の詳細. Saving leaves the stored OutlookId as it was. Clicking the Delete column then
        /// removes both the row and the stored item, for which Load returns null.
        /// </summary>
        [Fact]
        public void AResultEditedFromTheListKeepsItsOutlookLinkAndTheDeleteColumnDeletesIt()
        {
            Item item = Add("P3 Outlook regatta", "", new DateTime(2051, 9, 4, 10, 0, 0), TimeSpan.FromHours(3), outlookId: "p3-regatta-outlook");
            FindForm form = OpenFind("P3 Outlook regatta");
            try
            {
                Assert.Single(Find(form));
                List<string> dialogs = Dialogs.Answer(() => Ui.Run(() => Click(form, "Item", 0, true)), "保存");
                Assert.Contains(dialogs, d => d.StartsWith("予定の詳細"));
                Assert.Equal("p3-regatta-outlook", ItemDBUtil.Load(item.ID).OutlookId);

                Ui.Run(() => Click(form, "Delete", 0));
                Assert.Empty(Ui.Run(() => Shown(form)));
                Assert.Null(ItemDBUtil.Load(item.ID));
            }
            finally
            {
                Ui.Run(() =>
                {
                    CalendarForm.Instance.ScheduleForm.Visible = false;
                    form.Close();
                });
            }
        }

        /// <summary>
        /// The item is placed at noon today because the window lists today's items. finally deletes
        /// it whether or not the assertions pass.
        /// </summary>
        [Fact]
        public void TodaysItemsAreListedInTheirOwnWindow()
        {
            DateTime noon = DateTime.Today.AddHours(12);
            Item item = Add("P3 today's berth inspection", "", noon, TimeSpan.FromMinutes(45));
            try
            {
                // What CalendarForm_Shown calls when today's items are to be shown at startup.
                typeof(TodayItemForm).GetMethod("ShowTask", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                // ShowTask runs on the test thread by reflection, so the window is not read at
                // once. Instead the open forms are polled for a visible TodayItemForm, with 15 as
                // the limit given to Wait.Until.
                TodayItemForm form = null;
                Wait.Until(() => (form = Ui.Run(() => Application.OpenForms.OfType<TodayItemForm>().FirstOrDefault(f => f.Visible))) != null, 15);
                Assert.NotNull(form);
                Assert.Equal("本日の予定", Ui.Run(() => form.Text));
                // Each ItemBar in flowLayoutPanel carries its Item, so titles come from the items
                // themselves. Contains allows for other items stored for today.
                List<string> titles = Ui.Run(() => Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanel").Controls.OfType<Controls.ItemBar>().Select(b => b.Item.Title).ToList());
                Assert.Contains("P3 today's berth inspection", titles);

                // OK hides the window, and afterwards Locations.json in Program.RoamingFolder
                // holds the window's class name.
                Ui.Run(() => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty));
                Assert.False(Ui.Run(() => form.Visible));
                Assert.Contains("TodayItemForm", File.ReadAllText(Path.Combine(Program.RoamingFolder, "Locations.json")));
            }
            finally
            {
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }
    }
}
