using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>
    /// The month calendar itself: browsing months, selecting days, the marks and colours on
    /// the grid and the day popup. Dates are in 2040-2044.
    /// </summary>
    [Collection("App")]
    public class CalendarTests
    {
        [Fact]
        public void BrowseMonthsByArrowWheelKeysMenuAndJumpList()
        {
            Cal.Keep(() =>
            {
                MonthView view = Cal.View;
                Ui.Run(() => view.ViewStart = new DateTime(2040, 5, 1));

                // The forward arrow is selected by hovering it, then clicked.
                Rectangle forward = Ui.Run(() => (Rectangle)Cal.Get(Cal.Get(view, "layouter"), "ForwardButtonBounds"));
                Point arrow = new Point(forward.X + forward.Width / 2, forward.Y + forward.Height / 2);
                Ui.Run(() =>
                {
                    Cursor.Current = Cursors.Default;
                    Ui.Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, arrow.X, arrow.Y, 0));
                    Ui.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, arrow.X, arrow.Y, 0));
                    Ui.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, arrow.X, arrow.Y, 0));
                });
                Assert.Equal(new DateTime(2040, 6, 1), Ui.Run(() => view.ViewStart));

                // Wheel down shows the next month, wheel up the previous one.
                Ui.Run(() => Ui.Call(view, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120)));
                Assert.Equal(new DateTime(2040, 7, 1), Ui.Run(() => view.ViewStart));
                Ui.Run(() => Ui.Call(view, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120)));
                Assert.Equal(new DateTime(2040, 6, 1), Ui.Run(() => view.ViewStart));

                Ui.Run(() => Ui.Call(view, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.PageUp)));
                Assert.Equal(new DateTime(2040, 5, 1), Ui.Run(() => view.ViewStart));

                Cal.Execute(Command.カレンダーSEP次年に移動);
                Assert.Equal(new DateTime(2041, 5, 1), Ui.Run(() => view.ViewStart));

                // The jump list spans five years either side of the shown month; a click on a cell
                // shows that month and closes the list.
                Ui.Run(() => view.ShowJumpList());
                Form list = Cal.OpenForm("YearMonthSelector");
                var grid = Ui.Field<DataGridView>(list, "dgv");
                Ui.Run(() => Ui.Call(list, "dgv_CellMouseDown", grid,
                    new DataGridViewCellMouseEventArgs(2043 - 2036, 9 - 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
                Assert.Equal(new DateTime(2043, 9, 1), Ui.Run(() => view.ViewStart));
                Assert.Equal(new DateTime(2043, 9, 1), Settings.Default.CalendarLastViewStart);
                Cal.WaitUntil(() => list.IsDisposed || !list.Visible);

                Ui.Run(() => Ui.Call(view, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Home)));
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), Ui.Run(() => view.ViewStart));
            });
        }

        [Fact]
        public void SelectDaysByClickDragAndShiftArrows()
        {
            Cal.Keep(() =>
            {
                MonthView view = Cal.View;
                Ui.Run(() => view.ViewStart = new DateTime(2040, 6, 1));
                Point from = Cal.DayCentre(new DateTime(2040, 6, 10));
                Point to = Cal.DayCentre(new DateTime(2040, 6, 13));
                Ui.Run(() =>
                {
                    Ui.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                    Ui.Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                    Ui.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
                });
                Assert.Equal(new DateTime(2040, 6, 10), Ui.Run(() => view.SelectionStart));
                Assert.Equal(new DateTime(2040, 6, 13, 23, 59, 0), Ui.Run(() => view.SelectionEnd));

                // Shift with an arrow key grows the range; an arrow alone moves a one-day selection.
                Ui.Run(() => view.MoveDay(7, true, null));
                Assert.Equal(new DateTime(2040, 6, 20, 23, 59, 0), Ui.Run(() => view.SelectionEnd));
                Ui.Run(() => view.MoveDay(-1, false, null));
                Assert.Equal(new DateTime(2040, 6, 9), Ui.Run(() => view.SelectionStart));
                Assert.Equal(new DateTime(2040, 6, 9), Ui.Run(() => view.SelectionEnd.Date));

                // A click on the last day of a range selects that day alone, and says so once.
                Ui.Run(() => view.MoveDay(2, true, null));
                Point last = Cal.DayCentre(new DateTime(2040, 6, 11));
                int changes = Ui.Run(() =>
                {
                    int count = 0;
                    EventHandler counter = (s, e) => count++;
                    view.SelectionChanged += counter;
                    Ui.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
                    Ui.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
                    view.SelectionChanged -= counter;
                    return count;
                });
                Assert.Equal(new DateTime(2040, 6, 11), Ui.Run(() => view.SelectionStart));
                Assert.Equal(1, changes);
            });
        }

        [Fact]
        public void SelectionLongerThanMaxSelectionCountIsRefused()
        {
            Cal.Keep(() =>
            {
                MonthView view = Cal.View;
                Ui.Run(() => view.ViewStart = new DateTime(2040, 6, 1));
                Point first = Cal.DayCentre(new DateTime(2040, 6, 1));
                Ui.Run(() =>
                {
                    Ui.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, first.X, first.Y, 0));
                    Ui.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, first.X, first.Y, 0));
                    view.SelectionEnd = new DateTime(2040, 7, 5);
                });
                Assert.Equal(new DateTime(2040, 6, 1), Ui.Run(() => view.SelectionStart));
                Assert.Equal(new DateTime(2040, 7, 5), Ui.Run(() => view.SelectionEnd.Date));

                // 35 days is the limit: one more day is ignored and the range stays as it was.
                Ui.Run(() => view.SelectionEnd = new DateTime(2040, 7, 6));
                Assert.Equal(new DateTime(2040, 7, 5), Ui.Run(() => view.SelectionEnd.Date));
            });
        }

        [Fact]
        public void GridCountsItemsPerDayAndColoursHolidaysWeekendsAndToday()
        {
            var items = new List<Item>
            {
                Cal.NewItem("P1 count a", new DateTime(2040, 8, 7, 9, 0, 0), 60),
                Cal.NewItem("P1 count b", new DateTime(2040, 8, 7, 13, 0, 0), 60),
                Cal.NewItem("P1 count c", new DateTime(2040, 8, 7, 15, 0, 0), 60),
                // Two days and a bit: counted on the 20th, 21st and 22nd.
                Cal.NewItem("P1 trip", new DateTime(2040, 8, 20, 8, 0, 0), 60 * 50),
                // Ends at midnight: counted on the 25th only.
                Cal.NewItem("P1 late", new DateTime(2040, 8, 25, 22, 0, 0), 120),
            };
            Cal.Keep(() =>
            {
                ItemDBUtil.Add(items, Caller.Chornus);
                try
                {
                    Ui.Run(() => Cal.View.ViewStart = new DateTime(2040, 8, 1));
                    Assert.Equal(3, Cal.Count(new DateTime(2040, 8, 7)));
                    Assert.Equal(0, Cal.Count(new DateTime(2040, 8, 8)));
                    Assert.Equal(1, Cal.Count(new DateTime(2040, 8, 20)));
                    Assert.Equal(1, Cal.Count(new DateTime(2040, 8, 22)));
                    Assert.Equal(1, Cal.Count(new DateTime(2040, 8, 25)));
                    Assert.Equal(0, Cal.Count(new DateTime(2040, 8, 26)));

                    UISetting ui = Cal.View.UISetting;
                    // 2040-08-11 山の日 falls on a Saturday: the holiday colour wins.
                    Assert.Equal(ui.ColorDayHoliday, Cal.Colours(new DateTime(2040, 8, 11))[0]);
                    Assert.Equal(ui.ColorDaySaturday, Cal.Colours(new DateTime(2040, 8, 18))[0]);
                    Assert.Equal(ui.ColorDaySunday, Cal.Colours(new DateTime(2040, 8, 19))[0]);
                    Assert.Equal(ui.ColorDay, Cal.Colours(new DateTime(2040, 8, 21))[0]);
                    Ui.Run(() => Cal.View.Today = new DateTime(2040, 8, 21));
                    Assert.Equal(ui.ColorDayTodayBackground, Cal.Colours(new DateTime(2040, 8, 21))[1]);
                }
                finally
                {
                    Ui.Run(() => Cal.View.Today = DateTime.Now);
                    items.ForEach(i => ItemDBUtil.Delete(i, Caller.Chornus));
                }
                // Deleted items leave the grid once it is loaded again.
                Ui.Run(() => CalendarForm.Instance.ForceRepaint());
                Assert.Equal(0, Cal.Count(new DateTime(2040, 8, 7)));
            });
        }

        [Fact]
        public void DayPopupListsItemsWithMemoLinesAndHolidayNames()
        {
            var item = Cal.NewItem("P1 popup item", new DateTime(2040, 11, 6, 10, 0, 0), 90);
            item.Memo = "line 1\nline 2\nline 3\nline 4\nline 5";
            Cal.Keep(() =>
            {
                ItemDBUtil.Add(item, Caller.Chornus);
                try
                {
                    Ui.Run(() => Cal.View.ViewStart = new DateTime(2040, 11, 1));

                    Form popup = Cal.ShowPopup(new DateTime(2040, 11, 6));
                    string items = Ui.Field<string>(popup, "itemText");
                    Assert.Contains("10:00～11:30 P1 popup item", items);
                    // At most CalendarPopupBodyMaxLine (3) memo lines are shown.
                    Assert.Contains("    line 3\n", items);
                    Assert.DoesNotContain("line 4", items);
                    Assert.Contains("2040年11月06日", Ui.Field<string>(popup, "dateText"));

                    // A holiday with no items shows its name.
                    popup = Cal.ShowPopup(new DateTime(2040, 11, 3));
                    Assert.Contains("文化の日", Ui.Field<string>(popup, "dateText"));

                    // A day with nothing to tell shows no popup.
                    Assert.Null(Cal.ShowPopup(new DateTime(2040, 11, 7)));
                }
                finally
                {
                    Cal.HidePopup();
                    ItemDBUtil.Delete(item, Caller.Chornus);
                }
            });
        }
    }

    /// <summary>
    /// Reaches the calendar as the tests need it: its internal month grid (CalendarMonth and
    /// CalendarDay are internal), commands, and the state each test must leave as it found it.
    /// </summary>
    internal static class Cal
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static MonthView View
        {
            get { return CalendarForm.Instance.MonthView; }
        }

        /// <summary>Reads a property or field, public or not (a static one when o is a Type).</summary>
        public static object Get(object o, string name)
        {
            Type type = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            PropertyInfo property = type.GetProperty(name, Any);
            return property != null ? property.GetValue(target, null) : type.GetField(name, Any).GetValue(target);
        }

        /// <summary>Sets a static property of an internal type.</summary>
        public static void SetStatic(Type type, string name, object value)
        {
            type.GetProperty(name, Any).SetValue(null, value, null);
        }

        public static Type FentabexType(string name)
        {
            return typeof(Program).Assembly.GetType(name, true);
        }

        public static Item NewItem(string title, DateTime start, int minutes)
        {
            return new Item { Title = title, Memo = "", StartDate = start, EndDate = start.AddMinutes(minutes) };
        }

        /// <summary>Runs a calendar command as a menu or title-bar click does.</summary>
        public static void Execute(Command command)
        {
            Ui.Run(() =>
            {
                CalendarMenu menu = CalendarForm.Instance.CalendarMenu;
                menu.ExecuteCommand(menu.GetItem(command));
            });
        }

        /// <summary>
        /// Runs the test body and puts back what it may change: the shown month and selection,
        /// the window bounds, the month grid settings and the mouse cursor, which is parked just
        /// below the calendar where it touches no corner grip, day or month name.
        /// </summary>
        public static void Keep(Action body)
        {
            CalendarForm form = CalendarForm.Instance;
            DateTime start = Ui.Run(() => View.ViewStart);
            Rectangle bounds = Ui.Run(() => form.Bounds);
            int columns = Settings.Default.MultiDisplayColumn;
            int rows = Settings.Default.MultiDisplayRow;
            Corner corner = Settings.Default.MultiDisplayBasePosition;
            object selectionStart = Get(View, "selectionStart");
            object selectionEnd = Get(View, "selectionEnd");
            ParkCursor();
            try
            {
                body();
            }
            finally
            {
                Ui.Run(() =>
                {
                    if (form.MinForm != null)
                    {
                        form.NormalSize();
                    }
                    form.Bounds = bounds;
                    Settings.Default.MultiDisplayColumn = columns;
                    Settings.Default.MultiDisplayRow = rows;
                    Settings.Default.MultiDisplayBasePosition = corner;
                    View.ViewStart = start;
                    typeof(MonthView).GetField("selectionStart", Any).SetValue(View, selectionStart);
                    typeof(MonthView).GetField("selectionEnd", Any).SetValue(View, selectionEnd);
                    View.SetForwardButtonSelected(false);
                    View.SetBackwardButtonSelected(false);
                    Util.LocationManager.SetLocation(form);
                });
                ParkCursor();
            }
        }

        public static void ParkCursor()
        {
            Ui.Run(() =>
            {
                Rectangle r = CalendarForm.Instance.Bounds;
                Cursor.Position = new Point(r.Left + r.Width / 2, r.Bottom + 20);
            });
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 10)
        {
            Assert.True(Wait.Until(() => Ui.Run(condition), seconds), "timed out");
        }

        /// <summary>The open form of the given class, once it is shown.</summary>
        public static Form OpenForm(string className)
        {
            Form found = null;
            WaitUntil(() =>
            {
                found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == className && f.Visible);
                return found != null;
            });
            return found;
        }

        public static object[] Months()
        {
            return Ui.Run(() => ((Array)Get(View, "Months")).Cast<object>().ToArray());
        }

        /// <summary>The month of the grid holding the date and its day cell.</summary>
        public static Tuple<object, object> Cell(DateTime date)
        {
            object month = Months().First(m => ((DateTime)Get(m, "FirstDay")).Month == date.Month);
            object day = ((Array)Get(month, "Days")).Cast<object>().First(d => (DateTime)Get(d, "Date") == date);
            return Tuple.Create(month, day);
        }

        public static Point DayCentre(DateTime date)
        {
            Rectangle r = (Rectangle)Get(Cell(date).Item2, "Bounds");
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        public static int Count(DateTime date)
        {
            var cell = Cell(date);
            return Ui.Run(() => (int)cell.Item1.GetType().GetMethod("CountItem").Invoke(cell.Item1, new[] { cell.Item2 }));
        }

        /// <summary>Text and background colour the renderer picks for the day.</summary>
        public static Color[] Colours(DateTime date)
        {
            var cell = Cell(date);
            object renderer = Get(View, "renderer");
            var args = new object[] { Color.Empty, Color.Empty, cell.Item1, cell.Item2 };
            Ui.Run(() => renderer.GetType().GetMethod("SetForeAndBackColor", Any).Invoke(renderer, args));
            return new[] { (Color)args[0], (Color)args[1] };
        }

        /// <summary>Shows the day popup as hovering the day does; null when it shows none.</summary>
        public static Form ShowPopup(DateTime date)
        {
            var cell = Cell(date);
            Type popup = FentabexType("Fentabex.Controls.Popup.CalendarPopup");
            return Ui.Run(() =>
            {
                popup.GetMethod("ShowPopup").Invoke(null, new[] { cell.Item1, cell.Item2 });
                return (Form)Get(popup, "popup");
            });
        }

        public static void HidePopup()
        {
            Ui.Run(() => FentabexType("Fentabex.Controls.Popup.CalendarPopup").GetMethod("HidePopup").Invoke(null, null));
        }
    }
}
