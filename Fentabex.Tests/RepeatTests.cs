/*
 * Sets up repeating items by filling in the item window, then reads what was stored back through
 * Series by exact title. Stored occurrences are separate items that share an IterationId, and
 * alarms are checked per occurrence through AlarmDB. When an occurrence of a stored series is
 * reopened and saved, the update-method dialog is answered with the button under test. Occurrences
 * and the hundred-limit test read the window's occurrence list without saving and close the window
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Alarm;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>Repeating items set up and changed in the item window.</summary>
    [Collection("App")]
    public class RepeatTests
    {
        [Fact]
        public void WeeklyRepeatIsStoredAsItsOccurrencesWithoutTheExcludedDay()
        {
            var start = new DateTime(2051, 3, 8, 7, 30, 0); // a Wednesday
            var item = new Item { StartDate = start, EndDate = start.AddMinutes(30) };
            ItemDetailForm form = ItemWindow.Open(item, true);
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 buoy check";
                Ui.Field<CheckBox>(form, "cbIteration").Checked = true;
                // With Sunday checked below and a Wednesday start, the window lists six dates: 8,
                // 12, 15, 19, 22 and 26.
                Ui.Field<ComboBox>(form, "cbType").SelectedIndex = 1; // 毎週
                Ui.Field<CheckBox>(form, "cbSun").Checked = true;
                Ui.Field<NumericUpDown>(form, "nudCount").Value = 3;
                // The second occurrence, Sunday 3/12, goes to the excluded days.
                Ui.Field<CheckedListBox>(form, "cbIterationList").SetItemChecked(1, true);
                // Moves the checked Sunday 3/12 out of the list and into the rule's excluded
                // dates.
                Ui.Call(form, "btnRemove_Click", null, EventArgs.Empty);
                Ui.Call(form, "buttonAddAlarm_Click", null, EventArgs.Empty);
                // An alarm 15 minutes before each occurrence; the last assertion checks start
                // minus 15 for every stored item.
                ItemWindow.ChooseAlarmTime(form, 0, "15");
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });

            List<Item> stored = Series("P3 buoy check", start);
            // The six listed dates less the excluded 3/12 leave five, all at 7:30.
            Assert.Equal(new[] { 8, 15, 19, 22, 26 }, stored.Select(i => i.StartDate.Day));
            Assert.All(stored, i => Assert.Equal(new TimeSpan(7, 30, 0), i.StartDate.TimeOfDay));
            IterationBase rule = ItemDBUtil.DB.GetIteration(stored[0].IterationId);
            Weekly weekly = Assert.IsType<Weekly>(rule);
            // Ordering by the DayOfWeek enum puts Sunday before Wednesday.
            Assert.Equal("Sunday Wednesday", string.Join(" ", weekly.DayOfWeeks.OrderBy(d => d)));
            Assert.Equal(new DateTime(2051, 3, 12), Assert.Single(rule.ExcludeDate).Date);
            Assert.All(stored, i => Assert.Equal(i.StartDate.AddMinutes(-15), Assert.Single(AlarmDB.LoadAssociatedItem(i.ID)).AlarmTime));
        }

        [Fact]
        public void SavingAStoredSeriesWithItsRuleUnchangedUpdatesEveryOccurrenceInPlace()
        {
            var start = new DateTime(2051, 3, 6, 18, 0, 0); // the first Monday
            var item = new Item { StartDate = start, EndDate = start.AddHours(1) };
            ItemDetailForm form = ItemWindow.Open(item, true);
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 harbour board";
                Ui.Field<CheckBox>(form, "cbIteration").Checked = true;
                Ui.Field<ComboBox>(form, "cbType").SelectedIndex = 2; // 毎月
                Ui.Field<RadioButton>(form, "rbTypeDow").Checked = true;
                Ui.Field<NumericUpDown>(form, "nudCount").Value = 3;
                Ui.Call(form, "buttonAddAlarm_Click", null, EventArgs.Empty);
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });
            List<Item> before = Series("P3 harbour board", start);
            // Monthly by day of week from the first Monday of March gives the first Mondays 3/6,
            // 4/3 and 5/1.
            Assert.Equal(new[] { new DateTime(2051, 3, 6), new DateTime(2051, 4, 3), new DateTime(2051, 5, 1) }, before.Select(i => i.StartDate.Date));

            // The second occurrence, opened again and retitled for the whole series.
            form = ItemWindow.Open(ItemDBUtil.Load(before[1].ID), false);
            // The change is saved from the second occurrence, and the update-method dialog is
            // answered with すべて更新.
            List<string> dialogs = Dialogs.Answer(() => Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 harbour board meeting";
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            }), "すべて更新");
            Assert.Contains(dialogs, d => d.Contains("繰り返し予定の更新方法"));

            List<Item> after = Series("P3 harbour board meeting", start);
            // Same IDs and start times in the same order mean the occurrences were updated rather
            // than deleted and recreated.
            Assert.Equal(before.Select(i => i.ID), after.Select(i => i.ID));
            Assert.Equal(before.Select(i => i.StartDate), after.Select(i => i.StartDate));
            // Each occurrence still has exactly one alarm, not a second copy.
            Assert.All(after, i => Assert.Single(AlarmDB.LoadAssociatedItem(i.ID)));
        }

        [Fact]
        public void OnlyThisDayAndThisDayOnwardWithANewRule()
        {
            var start = new DateTime(2051, 5, 2, 8, 0, 0);
            var item = new Item { StartDate = start, EndDate = start.AddMinutes(20) };
            ItemDetailForm form = ItemWindow.Open(item, true);
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 tide gauge";
                Ui.Field<CheckBox>(form, "cbIteration").Checked = true; // 毎日
                Ui.Field<NumericUpDown>(form, "nudCount").Value = 4;
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });
            List<Item> series = Series("P3 tide gauge", start);
            // Daily is the default type, so a count of 4 gives 5/2 to 5/5.
            Assert.Equal(new[] { 2, 3, 4, 5 }, series.Select(i => i.StartDate.Day));

            form = ItemWindow.Open(ItemDBUtil.Load(series[1].ID), false);
            // Only 5/3 is retitled; it stays in the series.
            Dialogs.Answer(() => Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 tide gauge moved";
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            }), "この日の予定だけ");

            // From the third day on: every other day, three times.
            form = ItemWindow.Open(ItemDBUtil.Load(series[2].ID), false);
            // From 5/4 on, a step of 2 and a count of 3 give 5/4, 5/6 and 5/8; the old 5/5 no
            // longer appears.
            Dialogs.Answer(() => Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 tide gauge v2";
                Ui.Field<NumericUpDown>(form, "nudStep").Value = 2;
                Ui.Field<NumericUpDown>(form, "nudCount").Value = 3;
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            }), "この日以降");

            // Prefix matching collects all three titles over ten days from the start.
            List<Item> all = ItemDBUtil.Load(start.Date, start.Date.AddDays(10)).Where(i => i.Title.StartsWith("P3 tide gauge")).OrderBy(i => i.StartDate).ToList();
            Assert.Equal(new[] { "2 P3 tide gauge", "3 P3 tide gauge moved", "4 P3 tide gauge v2", "6 P3 tide gauge v2", "8 P3 tide gauge v2" },
                all.Select(i => i.StartDate.Day + " " + i.Title));
            // The day changed alone keeps the original rule, while the days from 5/4 get a new
            // rule.
            Assert.Equal(series[0].IterationId, all[1].IterationId);
            Assert.NotEqual(series[0].IterationId, all[2].IterationId);
        }

        [Fact]
        public void NthWeekdayRulesKeepEveryOccurrenceUpToTheEndDateAndNoneAfterIt()
        {
            // Third Saturday monthly, ending on 3/18: March's is the 16th, before the start's day 20.
            Assert.Equal(new[] { new DateTime(2052, 1, 20), new DateTime(2052, 2, 17), new DateTime(2052, 3, 16) },
                Occurrences(new DateTime(2052, 1, 20, 9, 0, 0), 2, new DateTime(2052, 3, 18)));
            // First Monday monthly, ending on 2/3: February's is the 5th, after the end.
            Assert.Equal(new[] { new DateTime(2052, 1, 1) },
                Occurrences(new DateTime(2052, 1, 1, 9, 0, 0), 2, new DateTime(2052, 2, 3)));
            // Third Saturday of January yearly, ending 2053/1/19: 2053's is the 18th.
            Assert.Equal(new[] { new DateTime(2052, 1, 20), new DateTime(2053, 1, 18) },
                Occurrences(new DateTime(2052, 1, 20, 9, 0, 0), 3, new DateTime(2053, 1, 19)));
        }

        [Fact]
        public void MoreThanAHundredOccurrencesWarnUntilTheCountIsLowered()
        {
            // The count is raised above the limit below; the warning and the list size are then
            // checked.
            var start = new DateTime(2051, 7, 1, 12, 0, 0);
            ItemDetailForm form = ItemWindow.Open(new Item { StartDate = start, EndDate = start.AddHours(1) }, true);
            try
            {
                Ui.Run(() =>
                {
                    Ui.Field<CheckBox>(form, "cbIteration").Checked = true;
                    Ui.Field<NumericUpDown>(form, "nudCount").Value = 150;
                });
                // Asking for 150 lists only 100 occurrences and shows the warning.
                Assert.Equal(100, Ui.Run(() => Ui.Field<CheckedListBox>(form, "cbIterationList").Items.Count));
                Assert.Contains("100を超えました", Ui.Run(() => Ui.Field<Label>(form, "labelWarning").Text));

                Ui.Run(() => Ui.Field<NumericUpDown>(form, "nudCount").Value = 5);
                Assert.Equal(5, Ui.Run(() => Ui.Field<CheckedListBox>(form, "cbIterationList").Items.Count));
                // Lowering the count to 5 clears the warning.
                Assert.True(string.IsNullOrEmpty(Ui.Run(() => Ui.Field<Label>(form, "labelWarning").Text)));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        /// <summary>The stored items with the title from the start's day on, in order.</summary>
        private static List<Item> Series(string title, DateTime start)
        {
            // One year from the start's date; exact title matching leaves out occurrences that
            // were retitled.
            return ItemDBUtil.Load(start.Date, start.Date.AddYears(1)).Where(i => i.Title == title).OrderBy(i => i.StartDate).ToList();
        }

        /// <summary>The dates the item window lists for an Nth-weekday rule (毎月 or 毎年) ending on a date.</summary>
        private static List<DateTime> Occurrences(DateTime start, int type, DateTime end)
        {
            // The window is only used to list dates, and the finally block closes it unsaved.
            ItemDetailForm form = ItemWindow.Open(new Item { StartDate = start, EndDate = start.AddHours(1) }, true);
            try
            {
                return Ui.Run(() =>
                {
                    Ui.Field<CheckBox>(form, "cbIteration").Checked = true;
                    Ui.Field<ComboBox>(form, "cbType").SelectedIndex = type;
                    Ui.Field<RadioButton>(form, "rbTypeDow").Checked = true;
                    Ui.Field<DateTimePicker>(form, "dtpIteEnd").Value = end;
                    // Each list entry exposes a DateTime property, read by reflection and cut to
                    // its date.
                    return Ui.Field<CheckedListBox>(form, "cbIterationList").Items.Cast<object>()
                        .Select(o => ((DateTime)o.GetType().GetProperty("DateTime").GetValue(o)).Date).ToList();
                });
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }
    }
}
