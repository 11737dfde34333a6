/*
 * Tests of the scheduler that store items, open the window on a date range and work it with
 * pointer and key helpers or calls to the private handlers of Window and Grid. Each result is then
 * checked in ItemDBUtil, in Grid and in the month calendar's day counts. The helpers come from
 * ScheduleUi through using static. Message boxes a step raises are answered with a chosen button
 * by Dialogs.Answer, whose returned texts some assertions check, and Respond's result is compared
 * with the number of item windows a step should open. xUnit builds a new instance for each test
 * and disposes it afterwards, so ScheduleUi.Close runs after every test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Controls;
using Fentabex.Controls;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Fentabex.Store;
using Xunit;
using static Fentabex.Tests.ScheduleUi;

namespace Fentabex.Tests
{
    /// <summary>
    /// The scheduler: opening and moving it, and creating, moving, copying,
    /// editing, cutting, pasting, deleting and stepping through items in it, each seen in the
    /// database and in the month calendar's counts. Dates in 2045.
    /// </summary>
    [Collection("App")]
    public class ScheduleTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after each test, failed ones too, so a window a failed step left
        /// open is closed before the next test of the App collection.
        /// </summary>
        public void Dispose()
        {
            ScheduleUi.Close();
        }

        /// <summary>
        /// One test opens the scheduler on Tuesday 3/7 with an item from 14:00, then moves the view
        /// by days, weeks, months and years, by the week and month buttons, by header clicks, by
        /// widening, and by the keyboard, the mouse and Esc.
        /// </summary>
        [Fact]
        public void OpenTheSchedulerAndMoveThroughDaysWeeksAndMonths()
        {
            var day = new DateTime(2045, 3, 7);
            // ScheduleUi.Add takes the length in minutes, so this item runs from 14:00 to 15:00.
            Item item = Add("p2 navigate", day.AddHours(14), 60);

            Open(day, day);
            Assert.True(Ui.Run(() => Window.Visible));
            Assert.Equal(day, Ui.Run(() => Grid.ViewStart));
            Assert.Equal(DaysMode.Expanded, Ui.Run(() => Grid.DaysMode));
            // The stored item is loaded and scrolled into sight, and counted on the calendar.
            Item shown = Shown(item.ID);
            Assert.NotNull(shown);
            Assert.True(Ui.Run(() => Grid.DaysBodyRectangle.Contains(shown.Bounds)));
            Assert.Equal(1, CountOnCalendar(day));

            // step calls a window handler with no sender, then checks both the view's start and
            // the calendar's selection.
            Action<string, DateTime> step = (handler, expected) =>
            {
                Ui.Run(() => Ui.Call(Window, handler, null, EventArgs.Empty));
                Assert.Equal(expected, Ui.Run(() => Grid.ViewStart));
                // The calendar's selection follows the scheduler.
                Assert.Equal(expected, Ui.Run(() => CalendarForm.Instance.MonthView.SelectionStart.Date));
            };
            // From 3/7: next day gives 3/8, previous week 3/1, next month 4/1, next year 2046/4/1,
            // and previous year 2045/4/1 again.
            step("btnNextDay_Click", new DateTime(2045, 3, 8));
            step("btnPrevWeek_Click", new DateTime(2045, 3, 1));
            step("btnNextMonth_Click", new DateTime(2045, 4, 1));
            step("btnNextYear_Click", new DateTime(2046, 4, 1));
            step("btnPrevYear_Click", new DateTime(2045, 4, 1));

            // The week button shows Sunday to Saturday; not saving keeps the range mode.
            var mode = Settings.Default.SelectionMode;
            // SelectionMode is read just above so it can be compared once the question is answered
            // with 保存しない.
            var texts = Dialogs.Answer(() => Ui.Run(() => Ui.Call(Window, "tsbDisplay1Week_Click", null, EventArgs.Empty)), "保存しない");
            Assert.Contains(texts, t => t.Contains("この設定を保存しますか？"));
            // 4/1/2045 is a Saturday, so its week runs from Sunday 3/26 to 4/1.
            Assert.Equal(new DateTime(2045, 3, 26), Ui.Run(() => Grid.ViewStart));
            Assert.Equal(new DateTime(2045, 4, 1), Ui.Run(() => Grid.ViewEnd.Date));
            Assert.Equal(7, Ui.Run(() => Grid.Days.Length));
            Assert.Equal(mode, Settings.Default.SelectionMode);

            // Clicking a day's header shows that day alone.
            Point header = Ui.Run(() => Centre(Grid.Days[2].HeaderBounds));
            // Days[2] of the week from 3/26 is 3/28.
            Click(header);
            Assert.Equal(new DateTime(2045, 3, 28), Ui.Run(() => Grid.ViewStart));
            Assert.Equal(1, Ui.Run(() => Grid.Days.Length));

            // Widening past eight days turns to week rows starting on the first day of the week.
            for (int i = 0; i < 8; i++)
            {
                Ui.Run(() => Ui.Call(Window, "btnAddDay_Click", null, EventArgs.Empty));
            }
            // Eight added days take 3/28 to nine days, ending 4/5. In week rows the first shown
            // day falls on FirstDayOfWeek and the count is a whole number of weeks. One day fewer,
            // eight, is back to the expanded form.
            Assert.Equal(new DateTime(2045, 4, 5), Ui.Run(() => Grid.ViewEnd.Date));
            Assert.Equal(DaysMode.Short, Ui.Run(() => Grid.DaysMode));
            Assert.Equal(Ui.Run(() => Grid.FirstDayOfWeek), Ui.Run(() => Grid.Days[0].Date.DayOfWeek));
            Assert.Equal(0, Ui.Run(() => Grid.Days.Length) % 7);
            Ui.Run(() => Ui.Call(Window, "btnRemoveDay_Click", null, EventArgs.Empty));
            Assert.Equal(DaysMode.Expanded, Ui.Run(() => Grid.DaysMode));
            Assert.Equal(8, Ui.Run(() => Grid.Days.Length));

            // With a time selected, ← moves the whole range a day back.
            ScrollTo(9);
            // The view starts on 3/28 with eight days. Selecting the 10:00 row lets ← move the
            // start to 3/27.
            Click(UnitCentre(new DateTime(2045, 3, 28, 10, 0, 0)));
            Key(Keys.Left);
            Assert.Equal(new DateTime(2045, 3, 27), Ui.Run(() => Grid.ViewStart));

            // Dragging with the right button scrolls the times and opens no menu; under Mono the
            // click comes before the menu asks whether to open. Moving the range scrolled to the
            // current time, so the times are put back where the drag has room.
            ScrollTo(9);
            // The drag starts at 12:00 on 3/28 and ends four rows plus two pixels higher.
            Point start = UnitCentre(new DateTime(2045, 3, 28, 12, 0, 0));
            bool cancelled = Ui.Run(() =>
            {
                var end = new Point(start.X, start.Y - 4 * Grid.Renderer.TimeScaleUnitHeight - 2);
                // The offset is read before the move so the scroll can be measured as a
                // difference.
                int offset = Grid.TimeUnitsOffset;
                Ui.Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, start.X, start.Y, 0));
                Ui.Call(Grid, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, end.X, end.Y, 0));
                // Four rows up shows two hours later.
                Assert.Equal(offset - 4, Grid.TimeUnitsOffset);
                // The Cancel that contextMenu_Opening leaves on its arguments is returned and must
                // be true, so no menu opens after the drag.
                Ui.Call(Grid, "OnClick", new MouseEventArgs(MouseButtons.Right, 1, end.X, end.Y, 0));
                var opening = new CancelEventArgs();
                Ui.Call(Window, "contextMenu_Opening", Grid.ContextMenuStrip, opening);
                Ui.Call(Grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, end.X, end.Y, 0));
                return opening.Cancel;
            });
            Assert.True(cancelled);

            // The month button shows the whole month of the range's start; in week rows PageUp
            // and PageDown show the previous and the next month.
            Ui.Run(() => Ui.Call(Window, "btnAddDay_Click", null, EventArgs.Empty));
            // After ←, the view holds eight days, 3/27 to 4/3. The day added just above makes
            // nine, which is week rows. The month button then shows March, the month of 3/27.
            Dialogs.Answer(() => Ui.Run(() => Ui.Call(Window, "tsbDisplay1Month_Click", null, EventArgs.Empty)), "保存しない");
            Assert.Equal(new DateTime(2045, 3, 1), Ui.Run(() => Grid.ViewStart));
            Assert.Equal(new DateTime(2045, 3, 31), Ui.Run(() => Grid.ViewEnd.Date));
            // 2045 is not a leap year, so February ends on the 28th.
            Key(Keys.PageUp);
            Assert.Equal(new DateTime(2045, 2, 1), Ui.Run(() => Grid.ViewStart));
            Assert.Equal(new DateTime(2045, 2, 28), Ui.Run(() => Grid.ViewEnd.Date));
            // Two PageDown presses from February pass March and stop on April.
            Key(Keys.PageDown);
            Key(Keys.PageDown);
            Assert.Equal(new DateTime(2045, 4, 1), Ui.Run(() => Grid.ViewStart));
            Assert.Equal(new DateTime(2045, 4, 30), Ui.Run(() => Grid.ViewEnd.Date));

            // The handler here is named btnMoveToday, with no _Click. Both the view and the
            // calendar land on today's date.
            step("btnMoveToday", DateTime.Today);

            // Esc hides the scheduler.
            Ui.Run(() => Ui.Call(Window, "schedule_PreviewKeyDown", Grid, new PreviewKeyDownEventArgs(Keys.Escape)));
            // Escape reaches schedule_PreviewKeyDown with Grid as sender, and the window is
            // hidden.
            Assert.False(Ui.Run(() => Window.Visible));
            ItemDBUtil.Delete(item, Caller.Chornus);
        }

        /// <summary>
        /// Ctrl+→ moves the start from Wednesday 8/16 to 8/23, seven days on. Ctrl+Shift+← then
        /// takes it to 7/26, 28 days back from 8/23, so the weekday stays the same.
        /// </summary>
        [Fact]
        public void CtrlArrowsTypedOnTheSchedulerMoveByWeeksAndMonths()
        {
            var day = new DateTime(2045, 8, 16);
            Open(day, day);
            ScrollTo(9);
            Click(UnitCentre(day.AddHours(10)));
            // As typed: the keys pass the windows' own key handling before they reach the view.
            Press(Keys.Control | Keys.Right);
            Assert.Equal(day.AddDays(7), Ui.Run(() => Grid.ViewStart));
            Press(Keys.Control | Keys.Shift | Keys.Left);
            Assert.Equal(day.AddDays(-21), Ui.Run(() => Grid.ViewStart));

            // Widened to week rows with a time still selected, → steps on from that time's day.
            for (int i = 0; i < 8; i++)
            {
                Ui.Run(() => Ui.Call(Window, "btnAddDay_Click", null, EventArgs.Empty));
            }
            // Eight added days make week rows while a time stays selected. → then leaves the
            // selection starting on 7/27, the day after the 7/26 start.
            Assert.Equal(DaysMode.Short, Ui.Run(() => Grid.DaysMode));
            Press(Keys.Right);
            Assert.Equal(day.AddDays(-20), Ui.Run(() => Grid.SelectedElementStart.Date));
        }

        /// <summary>
        /// A day has 48 half-hour rows, of which TimeUnits[47] is 23:30. The bar's Maximum is 48
        /// less the whole rows the body holds, so a 610 px body with 20 px rows holds 30 rows and
        /// Maximum is 18.
        /// </summary>
        [Fact]
        public void ScrollBarAndWheelStopWithTheLastHourAtTheBottom()
        {
            var day = new DateTime(2045, 3, 14);
            Open(day, day);
            Ui.Run(() =>
            {
                var bar = Ui.Field<ScrollBarEx>(Window, "scrollBarEx");
                Rectangle body = Grid.Days[0].BodyBounds;
                int row = Grid.Renderer.TimeScaleUnitHeight;
                Assert.Equal(48 - body.Height / row, bar.Maximum);

                // A ThumbTrack to Maximum is passed to the window's scroll handler as the bar
                // would send it.
                Ui.Call(Window, "scrollBarEx_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, bar.Value, bar.Maximum));
                Rectangle last = Grid.Days[0].TimeUnits[47].Bounds;
                // 23:30 is the last row shown whole, with less than a row of space below it.
                Assert.True(last.Bottom <= body.Bottom);
                Assert.True(body.Bottom - last.Bottom < row, "empty rows after 24:00");

                // The wheel stops at the same place and moves the bar with it.
                Grid.TimeUnitsOffset = 0;
                // Sixty notches of −120 each, a standard wheel step down, are sent from offset 0.
                // The offset stops at minus the bar's Maximum while the bar's value reads plus it,
                // so the two carry opposite signs.
                for (int i = 0; i < 60; i++)
                {
                    Ui.Call(Grid, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 200, -120));
                }
                Assert.Equal(-bar.Maximum, Grid.TimeUnitsOffset);
                Assert.Equal(bar.Maximum, bar.Value);
            });

            // In week rows a click on the bar's lower arrow shows the next week.
            Open(day, day.AddDays(13));
            // Fourteen days from 3/14 are week rows. The arrow point lies on the bar's centre
            // line, two pixels above its bottom.
            Ui.Run(() =>
            {
                var bar = Ui.Field<ScrollBarEx>(Window, "scrollBarEx");
                DateTime shown = Grid.ViewStart;
                var arrow = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.Height - 2, 0);
                Ui.Call(bar, "OnMouseDown", arrow);
                Ui.Call(bar, "OnMouseUp", arrow);
                Assert.Equal(shown.AddDays(7), Grid.ViewStart);
            });
        }

        /// <summary>
        /// Dragging from the 10:00 row to the 11:00 row covers both half-hour rows, so the new item
        /// runs from 10:00 to 11:30, ending with the last row.
        /// </summary>
        [Fact]
        public void DraggingOverTimesOrInsertCreatesAnItemThroughTheItemWindow()
        {
            var day = new DateTime(2045, 5, 8);
            Open(day, day);
            ScrollTo(9);
            Point from = UnitCentre(day.AddHours(10));
            Point to = UnitCentre(day.AddHours(11));
            Down(from);
            Move(to);
            // The release is what opens the item window. The handler given to Respond fills in the
            // title and clicks OK.
            Respond<ItemDetailForm>(() => Up(to), form =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "p2 dragged";
                Ui.Field<Button>(form, "buttonOK").PerformClick();
            });

            // Single asserts that exactly one item with this title was stored for 5/8.
            Item stored = Stored("p2 dragged", day, day.AddDays(1)).Single();
            Assert.Equal(day.AddHours(10), stored.StartDate);
            Assert.Equal(day.AddHours(11.5), stored.EndDate);
            Assert.Equal(1, CountOnCalendar(day));
            Assert.NotNull(Shown(stored.ID));

            // Insert opens one item window, for the selected time.
            Click(UnitCentre(day.AddHours(14)));
            // Insert on the selected 14:00 row opens one item window and stores an item from
            // 14:00. The calendar then counts two on 5/8.
            int windows = Respond<ItemDetailForm>(() => Key(Keys.Insert), form =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "p2 inserted";
                Ui.Field<Button>(form, "buttonOK").PerformClick();
            });
            Assert.Equal(1, windows);
            Item inserted = Stored("p2 inserted", day, day.AddDays(1)).Single();
            Assert.Equal(day.AddHours(14), inserted.StartDate);
            Assert.Equal(2, CountOnCalendar(day));

            // A Shift-click after the range has moved on reaches from the time chosen before, so
            // the selection spans two days and opens the item window.
            Click(UnitCentre(day.AddHours(16)));
            // After 16:00 on 5/8 is selected, the view moves to 5/9 and the rows are scrolled back
            // before 10:00 on 5/9 is Shift-clicked.
            Ui.Run(() => Ui.Call(Window, "btnNextDay_Click", null, EventArgs.Empty));
            ScrollTo(9);
            Point later = UnitCentre(day.AddDays(1).AddHours(10));
            // Respond runs on a pool thread and is waited on for 10000 ms, so a step that never
            // opens or closes a window fails the test instead of blocking it.
            var asked = Task.Run(() => Respond<ItemDetailForm>(() => ShiftClick(later), form => form.Close()));
            Assert.True(asked.Wait(10000));
            Assert.Equal(1, asked.Result);

            // So does one on the first day of the next month's rows, back to the last day of a
            // month with a row more.
            Open(new DateTime(2045, 4, 1), new DateTime(2045, 4, 30));
            // All of April is opened and its last shown day is clicked before PageDown moves on to
            // May.
            Click(Ui.Run(() => Centre(Grid.Days[Grid.Days.Length - 1].BodyBounds)));
            Key(Keys.PageDown);
            Point first = Ui.Run(() => Centre(Grid.Days[0].BodyBounds));
            Assert.Equal(1, Respond<ItemDetailForm>(() => ShiftClick(first), form => form.Close()));
            // Both items are removed here, as only the two stored ones remain in the store.
            ItemDBUtil.Delete(stored, Caller.Chornus);
            ItemDBUtil.Delete(inserted, Caller.Chornus);
        }

        [Fact]
        public void DoubleClickOnATimeCreatesAnItemTitledInPlaceAndDropsAnUntitledOne()
        {
            var day = new DateTime(2045, 5, 15);
            // SimpleEditMode is a shared setting, so its value is kept and restored in finally.
            bool simple = Settings.Default.SimpleEditMode;
            Settings.Default.SimpleEditMode = true;
            try
            {
                Open(day, day);
                ScrollTo(9);
                // type double-clicks the view and reads the view's private TextBox by reflection.
                // It returns the text the box opened with, then enters the title and ends the edit
                // with Ctrl+Return through TextBox_KeyDown.
                Func<string, string> type = title => Ui.Run(() =>
                {
                    Ui.Call(Grid, "OnDoubleClick", EventArgs.Empty);
                    var box = (TextBox)typeof(ScheduleView).GetProperty("TextBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Grid);
                    string text = box.Text;
                    box.Text = title;
                    Ui.Call(Grid, "TextBox_KeyDown", box, new KeyEventArgs(Keys.Return | Keys.Control));
                    return text;
                });

                // A double click on the selected 13:00 row makes a one-row item from 13:00 to
                // 13:30, and its in-place box opens empty.
                Click(UnitCentre(day.AddHours(13)));
                Assert.Equal("", type("p2 in place"));
                Item stored = Stored("p2 in place", day, day.AddDays(1)).Single();
                Assert.Equal(day.AddHours(13), stored.StartDate);
                Assert.Equal(day.AddHours(13.5), stored.EndDate);
                Assert.Equal(1, CountOnCalendar(day));

                // Ending the edit with no title removes the new item (RemoveEmptyTitleItem).
                Click(UnitCentre(day.AddHours(15)));
                type("");
                // After the untitled edit, the store for 5/15 and the view's Items each hold only
                // the first item, and the calendar still counts one.
                Assert.Single(ItemDBUtil.Load(day, day.AddDays(1)));
                Assert.Equal(1, Ui.Run(() => Grid.Items.Count));
                Assert.Equal(1, CountOnCalendar(day));
                ItemDBUtil.Delete(stored, Caller.Chornus);
            }
            finally
            {
                Settings.Default.SimpleEditMode = simple;
            }
        }

        [Fact]
        public void DraggingAnItemMovesItAfterAskingAndItsEdgeResizesIt()
        {
            var day = new DateTime(2045, 6, 5);
            Item item = Add("p2 moved", day.AddHours(10), 60);
            Open(day, day.AddDays(1));
            ScrollTo(9);
            Assert.Equal(1, CountOnCalendar(day));

            // A move of under 25 px counts as a click, so the item stays even if it crossed a row.
            Rectangle before = Ui.Run(() => Shown(item.ID).Bounds);
            var grab = new Point(before.Left + 20, before.Top + before.Height / 2);
            // The pointer moves one row plus one pixel down. This crosses a row edge but stays
            // under 25 px whenever a row is under 24 px high.
            var nudge = new Point(grab.X, grab.Y + Ui.Run(() => Grid.Renderer.TimeScaleUnitHeight) + 1);
            Down(grab);
            Move(nudge);
            Up(nudge);
            Assert.Equal(day.AddHours(10), Shown(item.ID).StartDate);

            // "No" puts it back.
            DragTo(item, day.AddDays(1).AddHours(12), "いいえ");
            Assert.Equal(day.AddHours(10), ItemDBUtil.Load(item.ID).StartDate);
            Assert.Equal(day.AddHours(10), Shown(item.ID).StartDate);

            // はい stores the move. The one-hour item then runs from 6/6 12:00 to 13:00, and the
            // calendar's count moves from 6/5 to 6/6.
            var texts = DragTo(item, day.AddDays(1).AddHours(12), "はい");
            Assert.Contains(texts, t => t.Contains("予定を移動しますか？"));
            Item moved = ItemDBUtil.Load(item.ID);
            Assert.Equal(day.AddDays(1).AddHours(12), moved.StartDate);
            Assert.Equal(day.AddDays(1).AddHours(13), moved.EndDate);
            Assert.Equal(0, CountOnCalendar(day));
            Assert.Equal(1, CountOnCalendar(day.AddDays(1)));

            // Its lower edge dragged down an hour makes it end an hour later, without asking; the
            // end follows the row a little below the pointer.
            Rectangle bounds = Ui.Run(() => Shown(item.ID).Bounds);
            // The edge is grabbed two pixels above the item's bottom.
            var edge = new Point(bounds.Left + 20, bounds.Bottom - 2);
            Rectangle target = Ui.Run(() => Grid.GetTimeUnit(day.AddDays(1).AddHours(14)).Bounds);
            // The drop is 4 px above the 14:00 row, inside the 13:30 row, and the end becomes
            // 14:00, where that row ends.
            var drop = new Point(edge.X, target.Top - 4);
            Down(edge);
            Move(drop);
            Up(drop);
            Assert.Equal(day.AddDays(1).AddHours(14), ItemDBUtil.Load(item.ID).EndDate);
            Assert.Equal(day.AddDays(1).AddHours(12), ItemDBUtil.Load(item.ID).StartDate);
            ItemDBUtil.Delete(moved, Caller.Chornus);

            // In week rows an item keeps its times and its length: Monday 10:00 to Wednesday 9:00
            // dropped on Thursday ends on Saturday.
            Item days = Add("p2 moved days", day.AddDays(14).AddHours(10), 47 * 60);
            // 6/5/2045 is a Monday, so this 47-hour item runs from Monday 6/19 10:00 to Wednesday
            // 6/21 9:00. The 14 days from 6/18 are week rows. Three day widths to the right is
            // Thursday 6/22, and the end follows to Saturday 6/24 9:00.
            Open(day.AddDays(13), day.AddDays(26));
            Rectangle bar = Ui.Run(() => Shown(days.ID).Bounds);
            var hold = new Point(bar.Left + 10, bar.Top + bar.Height / 2);
            // The width of Days[0] is taken as the width of every day column.
            var thursday = new Point(hold.X + 3 * Ui.Run(() => Grid.Days[0].Bounds.Width), hold.Y);
            Down(hold);
            Move(thursday);
            Dialogs.Answer(() => Up(thursday), "はい");
            Assert.Equal(day.AddDays(17).AddHours(10), ItemDBUtil.Load(days.ID).StartDate);
            Assert.Equal(day.AddDays(19).AddHours(9), ItemDBUtil.Load(days.ID).EndDate);
            ItemDBUtil.Delete(days, Caller.Chornus);
        }

        [Fact]
        public void DraggingAnItemWithCtrlCopiesIt()
        {
            var day = new DateTime(2045, 6, 12);
            Item item = Add("p2 copied", day.AddHours(9), 60);
            Open(day, day.AddDays(1));
            ScrollTo(7);

            List<string> texts = null;
            // WithCtrl holds Ctrl through the whole drag and its answer, and the question then
            // asks about 予定をコピー.
            WithCtrl(() => texts = DragTo(item, day.AddDays(1).AddHours(9), "はい"));
            Assert.Contains(texts, t => t.Contains("予定をコピー"));

            var stored = Stored("p2 copied", day, day.AddDays(2));
            Assert.Equal(2, stored.Count);
            // The original keeps its ID and its time. The copy runs from 6/13 9:00 to 10:00, and
            // each day counts one on the calendar.
            Assert.Equal(item.ID, stored[0].ID);
            Assert.Equal(day.AddHours(9), stored[0].StartDate);
            Assert.Equal(day.AddDays(1).AddHours(9), stored[1].StartDate);
            Assert.Equal(day.AddDays(1).AddHours(10), stored[1].EndDate);
            Assert.Equal(1, CountOnCalendar(day));
            Assert.Equal(1, CountOnCalendar(day.AddDays(1)));
            stored.ForEach(i => ItemDBUtil.Delete(i, Caller.Chornus));
        }

        [Fact]
        public void TheTimeSelectorSetsTheTimeFromTheMenuAndAfterDraggingOutOfTheView()
        {
            var day = new DateTime(2045, 6, 19);
            Item viaMenu = Add("p2 time menu", day.AddHours(10), 60);
            Item dragged = Add("p2 time dragged", day.AddHours(15), 60);
            Open(day, day);
            ScrollTo(9);

            Click(Centre(Shown(viaMenu.ID).Bounds));
            Ui.Run(() => Ui.Call(Window, "tsmiChangeTime_Click", null, EventArgs.Empty));
            // The time picked is 6/21 14:00. The item then ends at 14:30, half an hour later, not
            // the hour it had before.
            PickTime(WaitFor<TimeSelector>(), day.AddDays(2).AddHours(14));
            WaitClosed<TimeSelector>();
            Item changed = ItemDBUtil.Load(viaMenu.ID);
            Assert.Equal(day.AddDays(2).AddHours(14), changed.StartDate);
            Assert.Equal(day.AddDays(2).AddHours(14.5), changed.EndDate);
            // The other item is still on the day.
            Assert.Equal(1, CountOnCalendar(day));
            Assert.Equal(1, CountOnCalendar(day.AddDays(2)));

            // Dragging an item out of the view opens the time selector instead.
            Down(Centre(Shown(dragged.ID).Bounds));
            // No release is sent before the selector is waited for.
            PointAt(new Point(1270, 790));
            PickTime(WaitFor<TimeSelector>(), day.AddDays(1).AddHours(9));
            WaitClosed<TimeSelector>();
            changed = ItemDBUtil.Load(dragged.ID);
            Assert.Equal(day.AddDays(1).AddHours(9), changed.StartDate);
            Assert.Equal(day.AddDays(1).AddHours(9.5), changed.EndDate);
            // Both items have now left 6/19, so its count is 0.
            Assert.Equal(0, CountOnCalendar(day));
            ItemDBUtil.Delete(viaMenu, Caller.Chornus);
            ItemDBUtil.Delete(dragged, Caller.Chornus);
        }

        [Fact]
        public void TitleCategoryAndColourChangeFromTheMenu()
        {
            var day = new DateTime(2045, 7, 3);
            Item item = Add("p2 quick", day.AddHours(10), 60);
            Open(day, day);
            ScrollTo(9);
            Click(Centre(Shown(item.ID).Bounds));

            // F2 edits the title in place.
            Ui.Run(() =>
            {
                // F2 opens the in-place box holding the current title. Ctrl+Return through
                // TextBox_KeyDown stores the new text.
                Ui.Call(Grid, "OnKeyDown", new KeyEventArgs(Keys.F2));
                var box = (TextBox)typeof(ScheduleView).GetProperty("TextBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Grid);
                Assert.Equal("p2 quick", box.Text);
                box.Text = "p2 quick edited";
                Ui.Call(Grid, "TextBox_KeyDown", box, new KeyEventArgs(Keys.Return | Keys.Control));
            });
            Assert.Equal("p2 quick edited", ItemDBUtil.Load(item.ID).Title);

            Ui.Run(() => Ui.Call(Window, "tsmiChangeCategory_Click", null, EventArgs.Empty));
            var categories = WaitFor<CategorySelector>();
            Ui.Run(() =>
            {
                // The category button is found by the Category in its Tag with ID 1, and it is
                // passed as the sender.
                Control work = categories.Controls.Cast<Control>().First(c => c.Tag is Category && ((Category)c.Tag).ID == 1);
                Ui.Call(categories, "CategoryButton_Click", work, EventArgs.Empty);
            });
            Item stored = ItemDBUtil.Load(item.ID);
            Assert.Equal(1, stored.CategoryID);
            // Choosing a category also sets the item's background to the category's colour.
            // Colours are compared by ToArgb because Color equality also compares names.
            Assert.Equal(CategoryMaster.GetCategory(1).Color.ToArgb(), stored.BackgroundColor.ToArgb());

            // A colour of the palette.
            Color palette = ColorPopup.Colors[10];
            Ui.Run(() => Ui.Call(Window, "tsmiChangeColor_Click", null, EventArgs.Empty));
            var colours = WaitFor<ColorSelector>();
            Ui.Run(() =>
            {
                // The private buttons array is searched for the button whose ForeColor is the
                // palette colour, and that button goes to BtnClicked.
                var buttons = Ui.Field<ColorRadioButton[]>(colours, "buttons");
                colours.BtnClicked(buttons.First(b => b.ForeColor.ToArgb() == palette.ToArgb()), EventArgs.Empty);
            });
            Assert.Equal(palette.ToArgb(), ItemDBUtil.Load(item.ID).BackgroundColor.ToArgb());

            // "その他の色" hands on the colour chosen in the colour dialog as well.
            Color other = Color.FromArgb(12, 34, 56);
            Ui.Run(() => Ui.Call(Window, "tsmiChangeColor_Click", null, EventArgs.Empty));
            colours = WaitFor<ColorSelector>();
            // SelectedColor is set before OnMoreClicked. Answering the colour dialog with OK
            // leaves that colour stored.
            Ui.Run(() => { colours.SelectedColor = other; });
            Dialogs.Answer(() => Ui.Run(() => colours.OnMoreClicked(null, EventArgs.Empty)), "OK");
            Assert.Equal(other.ToArgb(), ItemDBUtil.Load(item.ID).BackgroundColor.ToArgb());
            // stored has the same ID as item, so this deletes the edited item.
            ItemDBUtil.Delete(stored, Caller.Chornus);
        }

        [Fact]
        public void CutCopyAndPasteKeepTheLengthOnATimeAndTheTimeOnADay()
        {
            var day = new DateTime(2045, 8, 7);
            Item item = Add("p2 clip", day.AddHours(9), 90);
            Open(day, day.AddDays(1));
            ScrollTo(8);

            // Ctrl+C on the 9:00 to 10:30 item, then Ctrl+V on 8/8 14:00, makes a copy from 14:00
            // to 15:30, keeping its 90 minutes.
            Click(Centre(Shown(item.ID).Bounds));
            WithCtrl(() => Key(Keys.C));
            Click(UnitCentre(day.AddDays(1).AddHours(14)));
            WithCtrl(() => Key(Keys.V));
            var stored = Stored("p2 clip", day, day.AddDays(30));
            Assert.Equal(2, stored.Count);
            Assert.Equal(day.AddDays(1).AddHours(14), stored[1].StartDate);
            Assert.Equal(day.AddDays(1).AddHours(15.5), stored[1].EndDate);

            // In the week rows a day is pasted on with the item's own time; a cut item is deleted.
            Open(new DateTime(2045, 8, 1), new DateTime(2045, 8, 20));
            // Twenty days, 8/1 to 8/20, are shown as week rows.
            Assert.Equal(DaysMode.Short, Ui.Run(() => Grid.DaysMode));
            Click(Centre(Shown(item.ID).Bounds));
            WithCtrl(() => Key(Keys.X));
            // Ctrl+X removes the item from the store at once, so 8/7 counts nothing.
            Assert.Null(ItemDBUtil.Load(item.ID));
            Assert.Equal(0, CountOnCalendar(day));
            Click(Ui.Run(() => Centre(Grid.FindDay(new DateTime(2045, 8, 16)).BodyBounds)));
            WithCtrl(() => Key(Keys.V));
            stored = Stored("p2 clip", day, day.AddDays(30));
            // Pasted on 8/16, the cut item keeps its own time and length, 9:00 to 10:30. The copy
            // on 8/8 stays first in the list.
            Assert.Equal(new[] { day.AddDays(1).AddHours(14), new DateTime(2045, 8, 16, 9, 0, 0) }, stored.Select(i => i.StartDate));
            Assert.Equal(new DateTime(2045, 8, 16, 10, 30, 0), stored[1].EndDate);
            Assert.Equal(1, CountOnCalendar(new DateTime(2045, 8, 16)));
            stored.ForEach(i => ItemDBUtil.Delete(i, Caller.Chornus));

            // An item over three days is pasted on a day whole.
            Item days = Add("p2 clip days", new DateTime(2045, 8, 2), 3 * 24 * 60 - 1);
            // 3 × 24 × 60 − 1 minutes from 8/2 0:00 ends on 8/4 23:59. Pasted on 8/14, it runs to
            // 8/16 23:59, the same three whole days.
            Open(new DateTime(2045, 8, 1), new DateTime(2045, 8, 20));
            Click(Centre(Shown(days.ID).Bounds));
            WithCtrl(() => Key(Keys.C));
            Click(Ui.Run(() => Centre(Grid.FindDay(new DateTime(2045, 8, 14)).BodyBounds)));
            WithCtrl(() => Key(Keys.V));
            // The range starts on 8/1 so it takes in the original on 8/2 as well as the pasted
            // copy.
            stored = Stored("p2 clip days", day.AddDays(-6), day.AddDays(30));
            Assert.Equal(new DateTime(2045, 8, 16, 23, 59, 0), stored[1].EndDate);
            stored.ForEach(i => ItemDBUtil.Delete(i, Caller.Chornus));
        }

        [Fact]
        public void DeletingARepeatedItemAsksHowMuchAndCancelKeepsIt()
        {
            var day = new DateTime(2045, 9, 4);
            Item single = Add("p2 single", day.AddHours(10), 30);
            Open(day, day);
            ScrollTo(9);
            Click(Centre(Shown(single.ID).Bounds));
            // Delete removes an item that does not repeat without any question being answered.
            Key(Keys.Delete);
            Assert.Null(ItemDBUtil.Load(single.ID));
            Assert.Null(Shown(single.ID));
            Assert.Equal(0, CountOnCalendar(day));

            var start = new DateTime(2045, 9, 11, 12, 0, 0);
            // A daily rule with step 1 and count 5 from 9/11 12:00 gives occurrences on the 11th
            // to the 15th, as the first check of days() shows.
            var daily = new Daily { Step = 1, IterationStart = start, Count = 5 };
            daily.CalcIterationEnd();
            ItemDBUtil.Add(new Item { Title = "p2 daily", StartDate = start, EndDate = start.AddMinutes(30), Iteration = daily }, Caller.Chornus);
            Open(start.Date, start.Date.AddDays(4));
            ScrollTo(11);
            // days() gives the day of the month of each stored occurrence in the week from 9/11,
            // in the order Stored returns them.
            Func<int[]> days = () => Stored("p2 daily", start.Date, start.Date.AddDays(7)).Select(i => i.StartDate.Day).ToArray();
            // select looks up the stored occurrence on the given day and clicks it in the view.
            Action<int> select = d =>
            {
                Item occurrence = Stored("p2 daily", start.Date, start.Date.AddDays(7)).First(i => i.StartDate.Day == d);
                Click(Centre(Shown(occurrence.ID).Bounds));
            };

            // Cancelled from the menu: nothing is deleted.
            select(12);
            var texts = Dialogs.Answer(() => Ui.Run(() => Ui.Call(Window, "tsmiDeleteItem_Click", null, EventArgs.Empty)), "キャンセル");
            Assert.Contains(texts, t => t.Contains("繰り返し予定の削除方法を指定してください。"));
            Assert.Equal(new[] { 11, 12, 13, 14, 15 }, days());
            Assert.Equal(1, CountOnCalendar(start.AddDays(1)));

            select(12);
            // この日の予定だけを削除する removes only the 12th.
            Dialogs.Answer(() => Key(Keys.Delete), "この日の予定だけを削除する");
            Assert.Equal(new[] { 11, 13, 14, 15 }, days());
            Assert.Equal(0, CountOnCalendar(start.AddDays(1)));

            select(14);
            // この日以降を削除する removes the 14th and the 15th, so 9/15 counts nothing.
            Dialogs.Answer(() => Key(Keys.Delete), "この日以降を削除する");
            Assert.Equal(new[] { 11, 13 }, days());
            Assert.Equal(0, CountOnCalendar(start.AddDays(4)));

            select(13);
            // すべて削除する removes every occurrence left, the 11th and the 13th.
            Dialogs.Answer(() => Ui.Run(() => Ui.Call(Window, "tsmiDeleteItem_Click", null, EventArgs.Empty)), "すべて削除する");
            Assert.Empty(days());
            Assert.Equal(0, CountOnCalendar(start));
        }

        [Fact]
        public void TheUrlInTheMemoIsOpenedAndLinkedFilesAreSkipped()
        {
            var day = new DateTime(2045, 10, 2);
            // The memo holds three web addresses. Two end in .css and .png, so the agenda page is
            // the only one left to open.
            var item = new Item
            {
                Title = "p2 links",
                Memo = "資料 http://example.org/p2/style.css と https://example.org/p2/logo.png\n議事 https://example.org/p2/agenda?day=2 です",
                StartDate = day.AddHours(10),
                EndDate = day.AddHours(11),
            };
            ItemDBUtil.Add(item, Caller.Chornus);
            Open(day, day);
            ScrollTo(9);
            Click(Centre(Shown(item.ID).Bounds));

            Ui.Run(() =>
            {
                // The menu's opening handler is what sets tsmiOpenURL for the selected item, so it
                // is called before the Enabled check.
                Ui.Call(Window, "contextMenu_Opening", Window, new CancelEventArgs());
                Assert.True(Ui.Field<ToolStripMenuItem>(Window, "tsmiOpenURL").Enabled);
            });

            // The one page left goes straight to the browser, which HttpUtil.Browse starts as
            // xdg-open.
            int opened = Browser.Count;
            // Browser.Count is read just above so the click can be shown to open exactly one page.
            Ui.Run(() => Ui.Call(Window, "tsmiOpenURL_Click", null, EventArgs.Empty));
            Assert.True(Browser.WaitFor("https://example.org/p2/agenda?day=2"));
            Assert.Equal(opened + 1, Browser.Count);
            ItemDBUtil.Delete(item, Caller.Chornus);
        }

        [Fact]
        public void NextAndPreviousItemStepInStartOrderAcrossDays()
        {
            Item a = Add("p2 step a", new DateTime(2045, 11, 6, 9, 0, 0), 30);
            Item b = Add("p2 step b", new DateTime(2045, 11, 9, 15, 0, 0), 30);
            Item c = Add("p2 step c", new DateTime(2045, 11, 9, 15, 0, 0), 30);
            // The view opens on 11/1 with nothing selected. The first tsbNextItem then selects a
            // on 11/6 and moves the view there.
            Open(new DateTime(2045, 11, 1), new DateTime(2045, 11, 1));

            // selected also asserts that the selected item lies inside the body area, that is,
            // scrolled into sight.
            Func<long> selected = () => Ui.Run(() =>
            {
                Item item = Grid.Items.SelectedFirstItem;
                Assert.True(Grid.DaysBodyRectangle.Contains(item.Bounds));
                return item.ID;
            });
            Ui.Run(() => Ui.Call(Window, "tsbNextItem_Click", null, EventArgs.Empty));
            Assert.Equal(a.ID, selected());
            Assert.Equal(new DateTime(2045, 11, 6), Ui.Run(() => Grid.ViewStart));
            Ui.Run(() => Ui.Call(Window, "tsbNextItem_Click", null, EventArgs.Empty));
            Assert.Equal(b.ID, selected());
            // The same start is told apart by id.
            Ui.Run(() => Ui.Call(Window, "tsbNextItem_Click", null, EventArgs.Empty));
            Assert.Equal(c.ID, selected());
            Ui.Run(() => Ui.Call(Window, "tsbPrevItem_Click", null, EventArgs.Empty));
            Assert.Equal(b.ID, selected());
            // Ctrl+↑ steps back like tsbPrevItem, from b to a, and the view returns to 11/6.
            WithCtrl(() => Key(Keys.Up));
            Assert.Equal(a.ID, selected());
            Assert.Equal(new DateTime(2045, 11, 6), Ui.Run(() => Grid.ViewStart));
            foreach (Item item in new[] { a, b, c })
            {
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Drags the item by its middle so that its start lands on the time, and answers the
        /// question the drop asks; returns the question's texts.
        /// </summary>
        private static List<string> DragTo(Item item, DateTime time, string answer)
        {
            // If the item's top is at y 300 and it is grabbed at 315, and the target row's top is
            // at 500, the drop falls at 517, that is 500 + 2 + 15.
            Rectangle bounds = Ui.Run(() => Shown(item.ID).Bounds);
            var grab = new Point(bounds.Left + 20, bounds.Top + bounds.Height / 2);
            Rectangle target = Ui.Run(() => Grid.GetTimeUnit(time).Bounds);
            // The item's top follows the pointer, so the pointer goes as far below the target's
            // top as it was below the item's.
            var drop = new Point(target.Left + 20, target.Top + 2 + grab.Y - bounds.Top);
            Down(grab);
            Move(new Point((grab.X + drop.X) / 2, (grab.Y + drop.Y) / 2));
            Move(drop);
            // The texts of the dialogs the release raises are returned so callers can check which
            // question was asked.
            return Dialogs.Answer(() => Up(drop), answer);
        }
    }
}
