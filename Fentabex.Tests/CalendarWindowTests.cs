/*
 * Exercises the calendar window of the running program on its GUI thread: each test takes the
 * shared CalendarForm and MainDummyForm instances, runs menu commands with Cal.Execute or calls
 * private handlers by name with Ui.Call, then checks form state and Settings.Default. Ui.Field and
 * Cal.Get read private fields by name, so renaming those members in the forms breaks these tests
 * at run time rather than at compile time. Most tests run inside Cal.Keep and put changed settings
 * back in finally blocks, because every test in the xUnit "App" collection shares one program
 * instance and runs one after another.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.Controls;
using Common.Util;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Util;
using Microsoft.Win32;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>
    /// The calendar window: quitting, the tray icon, minimising, place, size and opacity,
    /// the month grid size and transparency.
    /// </summary>
    [Collection("App")]
    public class CalendarWindowTests
    {
        [Fact]
        public void QuitCommandAndClosingTheCalendarSaveSettingsAndEndTheProgram()
        {
            CalendarForm calendar = CalendarForm.Instance;
            MainDummyForm main = MainDummyForm.Instance;
            // Counts each time the main form is asked to close; the handler below always cancels,
            // so the main form survives for later tests.
            int asked = 0;
            // Answering "no" to the main form's closing keeps the shared program running; what
            // matters is that the quit reaches it.
            FormClosingEventHandler keepRunning = (s, e) => { asked++; e.Cancel = true; };
            // Kept so the finally block can put back the month the calendar showed before the
            // test.
            DateTime start = Ui.Run(() => calendar.MonthView.ViewStart);
            Ui.Run(() => main.FormClosing += keepRunning);
            try
            {
                // The command raises the main form's closing once, taking asked from 0 to 1.
                Cal.Execute(Command.基本SEP終了);
                Assert.Equal(1, asked);

                // Closing the calendar window saves the settings (here the month last shown) and
                // closes the main form, which ends the message loop.
                Ui.Run(() => calendar.MonthView.ViewStart = new DateTime(2044, 2, 1));
                // The private handler is called directly with UserClosing instead of closing the
                // form, so the calendar window stays open; asked going from 1 to 2 shows the
                // handler passed the close on to the main form.
                Ui.Run(() => Ui.Call(calendar, "CalendarForm_FormClosing", calendar, new FormClosingEventArgs(CloseReason.UserClosing, false)));
                Assert.Equal(2, asked);
                // Reload rereads the stored settings, so the check below sees what was saved, not
                // just the value held in memory.
                Settings.Default.Reload();
                Assert.Equal(new DateTime(2044, 2, 1), Settings.Default.CalendarLastViewStart);
            }
            finally
            {
                Ui.Run(() =>
                {
                    // Unhooked first so a later close of the main form is no longer cancelled.
                    main.FormClosing -= keepRunning;
                    // The closing handler let go of display changes; the window stays open, so
                    // it takes them again.
                    SystemEvents.DisplaySettingsChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), calendar,
                        typeof(CalendarForm).GetMethod("DisplaySettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic));
                    calendar.MonthView.ViewStart = start;
                });
            }
            // After the cancelled closes the main form stays hidden and the calendar stays shown,
            // the state the other tests start from.
            Assert.True(Ui.Run(() => main.Visible == false && calendar.Visible));
        }

        [Fact]
        public void TrayIconFollowsTheSettingRestoresTheCalendarAndOffersTheMenu()
        {
            MainDummyForm main = MainDummyForm.Instance;
            CalendarForm calendar = CalendarForm.Instance;
            // A precondition rather than a setup step: the test expects the tray setting to be on
            // already.
            Assert.True(Settings.Default.ShowInTaskTray);
            Assert.True(Ui.Run(() => main.NotifyIcon.Visible));

            Cal.Keep(() =>
            {
                // Puts the calendar into its minimised icon form first, so the tray click has
                // something to restore.
                Ui.Run(() => calendar.ToggleMinMode());
                // The click handler gets the tray icon as sender and a left button, as a real
                // click would give.
                Ui.Run(() => Ui.Call(main, "NotifyIcon_MouseClick", main.NotifyIcon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.True(Ui.Run(() => calendar.Visible && calendar.MinForm == null));

                Ui.Run(() => Ui.Call(main, "NotifyIcon_MouseDown", main.NotifyIcon, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                // The menu is checked only through the texts of its items, so item order does not
                // matter.
                Assert.Contains("(&Q)終了", Ui.Run(() => main.NotifyIcon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList()));
            });

            // The setting's check box shows and hides the icon at once.
            Ui.Run(() => SettingForm.Instance.Show());
            try
            {
                // The check box is a private field of the settings form, read by name.
                var box = Ui.Field<CheckBox>(SettingForm.Instance, "cbShowInTaskTray");
                Ui.Run(() => box.Checked = false);
                Assert.False(Ui.Run(() => main.NotifyIcon.Visible));
                Ui.Run(() => box.Checked = true);
                Assert.True(Ui.Run(() => main.NotifyIcon.Visible));
            }
            finally
            {
                // Closed in finally so an open settings form is not left behind for other tests.
                Ui.Run(() => SettingForm.Instance.Close());
            }
        }

        [Fact]
        public void MinimiseToAnIconAndRestore()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                // The title bar button of the command, clicked.
                GlassButton button = Ui.Run(() => calendar.TitleBar.Controls.OfType<GlassButton>().First(b => b.Name == "基本SEP最小化と元に戻す"));
                // The menu's click path is fed the title-bar button as sender, the same path a
                // user's click takes.
                Ui.Run(() => calendar.CalendarMenu.ItemClicked(button, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // A non-null MinForm is the sign that the calendar turned into its icon.
                MinimizeForm icon = Ui.Run(() => calendar.MinForm);
                Assert.NotNull(icon);
                Assert.True(Ui.Run(() => icon.Visible && !calendar.Visible && !calendar.TitleBar.Visible));

                // A double click on the icon brings the calendar back.
                Ui.Run(() => Ui.Call(icon, "MinimizeForm_MouseDoubleClick", icon, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
                // The icon form is disposed, not just hidden, so each later minimise has to make a
                // new one.
                Assert.True(Ui.Run(() => calendar.Visible && calendar.MinForm == null && icon.IsDisposed));

                // With auto-minimise on, leaving the calendar minimises it after the interval.
                bool leave = Settings.Default.MinimizeMouseLeave;
                // Both settings are saved here and written back in finally, since other tests read
                // them.
                int interval = Settings.Default.MinimizeMouseLeaveInterval;
                Settings.Default.MinimizeMouseLeave = true;
                // A 50 ms interval keeps the waits below short.
                Settings.Default.MinimizeMouseLeaveInterval = 50;
                try
                {
                    // Left twice within the interval: one icon.
                    Ui.Run(() =>
                    {
                        // Two calls in a single GUI step stand for leaving the calendar twice
                        // before the first timer fires.
                        calendar.MinimizeOrSetOpacity();
                        calendar.MinimizeOrSetOpacity();
                    });
                    // Waits until the first icon appears.
                    Cal.WaitUntil(() => calendar.MinForm != null);
                    // 500 ms is ten intervals, long enough for a second pending minimise to have
                    // made another icon.
                    Thread.Sleep(500);
                    // Counting MinimizeForm instances in Application.OpenForms catches an extra
                    // icon even if MinForm points at only one.
                    Assert.Single(Ui.Run(() => Application.OpenForms.OfType<MinimizeForm>().ToList()));
                }
                finally
                {
                    Settings.Default.MinimizeMouseLeave = leave;
                    Settings.Default.MinimizeMouseLeaveInterval = interval;
                }
            });
        }

        [Fact]
        public void PausingAutoMinimiseFromTheContextMenuKeepsTheCalendar()
        {
            CalendarForm calendar = CalendarForm.Instance;
            // The command class is looked up by name so its static pause flag can be read and
            // reset.
            Type commands = Cal.FentabexType("Fentabex.Calendar.Menu.CalendarMenuCommand");
            bool leave = Settings.Default.MinimizeMouseLeave;
            int interval = Settings.Default.MinimizeMouseLeaveInterval;
            Cal.Keep(() =>
            {
                try
                {
                    // The command has no title-bar button by default; the menu runs it.
                    Assert.Null(Ui.Run(() => calendar.CalendarMenu.GetItem(Command.基本SEP自動最小化一時停止).Button));
                    // Turned on and paused in one step on the GUI thread, so the pointer resting
                    // outside the calendar can't minimise it in between.
                    Ui.Run(() =>
                    {
                        Settings.Default.MinimizeMouseLeave = true;
                        Settings.Default.MinimizeMouseLeaveInterval = 50;
                        Cal.Execute(Command.基本SEP自動最小化一時停止);
                    });
                    // Cal.Get reads the static flag; true means auto-minimise is paused.
                    Assert.True((bool)Cal.Get(commands, "DisableMinimizeMouseLeave"));

                    // Leaving the calendar with the pause on must not start the minimise.
                    Ui.Run(() => calendar.MinimizeOrSetOpacity());
                    // 400 ms is eight 50 ms intervals, so an unpaused calendar would have turned
                    // into its icon by now.
                    Thread.Sleep(400);
                    Assert.Null(Ui.Run(() => calendar.MinForm));

                    // Running the same command again clears the flag, so the command toggles the
                    // pause.
                    Cal.Execute(Command.基本SEP自動最小化一時停止);
                    Assert.False((bool)Cal.Get(commands, "DisableMinimizeMouseLeave"));
                }
                finally
                {
                    // Forced back to false in finally, since a failed assertion could leave the
                    // pause on for later tests.
                    Cal.SetStatic(commands, "DisableMinimizeMouseLeave", false);
                    Settings.Default.MinimizeMouseLeave = leave;
                    Settings.Default.MinimizeMouseLeaveInterval = interval;
                }
            });
        }

        [Fact]
        public void MoveToCentreIsSavedForTheScreenLayout()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                // Centring uses the primary screen: a 300x200 window on a 1920x1080 screen lands
                // at (960 - 150, 540 - 100) = (810, 440).
                Cal.Execute(Command.カレンダーSEP画面中央に移動);
                Rectangle screen = Ui.Run(() => Screen.PrimaryScreen.Bounds);
                Rectangle bounds = Ui.Run(() => calendar.Bounds);
                Assert.Equal(new Point(screen.Width / 2 - bounds.Width / 2, screen.Height / 2 - bounds.Height / 2), bounds.Location);
                // The title bar follows the calendar.
                Assert.Equal(bounds.Left, Ui.Run(() => calendar.TitleBar.Left));

                // The key joins every screen's size, so each screen layout gets its own place; a
                // 1920x1080 and a 1280x1024 screen give "CalendarForm:1920x1080:1280x1024".
                string key = "CalendarForm" + string.Concat(Screen.AllScreens.Select(s => ":" + s.Bounds.Width + "x" + s.Bounds.Height));
                string saved = File.ReadAllText(Path.Combine(Program.RoamingFolder, "Locations.json"));
                // The stored value is the bounds as "X, Y, Width, Height" under that key, so
                // moving by command saves at once.
                Assert.Contains("\"" + key + "\": \"" + bounds.X + ", " + bounds.Y + ", " + bounds.Width + ", " + bounds.Height + "\"", saved);

                // Loading puts it back where it was saved, pulled inside the screen.
                Ui.Run(() =>
                {
                    // Moved away first so that LoadLocation has to move it back.
                    calendar.Location = new Point(5, 5);
                    calendar.LoadLocation();
                });
                Assert.Equal(bounds.Location, Ui.Run(() => calendar.Location));
                Ui.Run(() =>
                {
                    // Placed 20 px from the bottom-right of the screen and saved there, so the
                    // stored bounds lie mostly off screen and loading must pull them in.
                    calendar.Location = new Point(screen.Width - 20, screen.Height - 20);
                    LocationManager.SetLocation(calendar);
                    calendar.LoadLocation();
                });
                Assert.True(Ui.Run(() => screen.Contains(calendar.Bounds)));
            });
        }

        [Fact]
        public void CornerDragSnapsToWholeMonthsAndKeepsTheGrid()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                Ui.Run(() =>
                {
                    // Starts from one month at a known place so that the sizes below are whole
                    // multiples of one month.
                    calendar.ChangeMatrix(1, 1);
                    calendar.Location = new Point(20, 30);
                });
                // The one-month client size is the unit every size below is measured in.
                Size one = Ui.Run(() => calendar.ClientSize);
                // Set to 1 beforehand so the waits below can only pass once the drag has written
                // the new grid.
                Settings.Default.MultiDisplayColumn = 1;
                Settings.Default.MultiDisplayRow = 1;

                // Press in the bottom-right grip, drag to 1.4 months wide and 2.2 high, release.
                Ui.Run(() =>
                {
                    // The cursor goes 2 px inside the bottom-right corner and CheckGripPoint is
                    // called before the mouse down, so the press is taken as a grip drag.
                    Cursor.Position = calendar.PointToScreen(new Point(one.Width - 2, one.Height - 2));
                    Ui.Call(calendar, "CheckGripPoint");
                    Ui.Call(calendar, "monthView_MouseDown", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // With a 200x180 month the cursor moves by 80 and 216 px, making the area 1.4
                    // months wide and 2.2 high.
                    Cursor.Position = new Point(Cursor.Position.X + one.Width * 4 / 10, Cursor.Position.Y + one.Height * 12 / 10);
                    Ui.Call(calendar, "monthView_MouseMove", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    Ui.Call(calendar, "monthView_MouseUp", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                });
                // The size eases to one month wide, as 1.4 months is not two, and two high. The
                // grid is written when the easing ends (the eased size is reached a step or two
                // earlier, and a drag begun then would be undone by the steps left).
                Cal.WaitUntil(() => calendar.ClientSize == new Size(one.Width, one.Height * 2) && Settings.Default.MultiDisplayRow == 2);
                Assert.Equal(1, Settings.Default.MultiDisplayColumn);

                Ui.Run(() =>
                {
                    // The grip is now at the bottom of the two-month-high window.
                    Cursor.Position = calendar.PointToScreen(new Point(one.Width - 2, one.Height * 2 - 2));
                    Ui.Call(calendar, "CheckGripPoint");
                    Ui.Call(calendar, "monthView_MouseDown", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // 1.2 months to the right makes 2.2 months wide, which rounds to two columns;
                    // the 5 px down leaves the rows at two.
                    Cursor.Position = new Point(Cursor.Position.X + one.Width * 12 / 10, Cursor.Position.Y + 5);
                    Ui.Call(calendar, "monthView_MouseMove", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    Ui.Call(calendar, "monthView_MouseUp", calendar.MonthView, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                });
                Cal.WaitUntil(() => calendar.ClientSize == new Size(one.Width * 2, one.Height * 2) && Settings.Default.MultiDisplayColumn == 2);
                Assert.Equal(2, Settings.Default.MultiDisplayRow);
                // A 2 x 2 grid shows four months.
                Assert.Equal(4, Cal.Months().Length);
                Cal.HidePopup();
            });
        }

        [Fact]
        public void OpacityLiftsWhileTheCursorIsOverTheCalendar()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                try
                {
                    // Setting the opacity through this property also writes the setting and the
                    // title bar's opacity, as the next two checks show.
                    Ui.Run(() => calendar.OpacityAsDecimal = 0.6m);
                    Assert.Equal(0.6, Settings.Default.Opacity, 2);
                    Assert.Equal(0.6, Ui.Run(() => calendar.TitleBar.Opacity), 2);

                    Ui.Run(() =>
                    {
                        // The cursor is put 3 px below the top edge at mid-width, inside the
                        // calendar, before SetOpacity reads it.
                        Cursor.Position = calendar.PointToScreen(new Point(calendar.Width / 2, 3));
                        calendar.SetOpacity();
                    });
                    // With the cursor over the calendar the window is fully opaque whatever the
                    // setting.
                    Assert.Equal(1.0, Ui.Run(() => calendar.Opacity), 2);

                    Cal.ParkCursor();
                    Ui.Run(() => calendar.SetOpacity());
                    // Once the cursor has been moved away, SetOpacity falls back to the 0.6
                    // setting.
                    Assert.Equal(0.6, Ui.Run(() => calendar.Opacity), 2);
                }
                finally
                {
                    // Put back to fully opaque for later tests.
                    Ui.Run(() => calendar.OpacityAsDecimal = 1m);
                }
            });
        }

        [Fact]
        public void MonthGridChosenWithTheMouseTogglesAroundTheBaseCorner()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                Ui.Run(() =>
                {
                    calendar.ChangeMatrix(1, 1);
                    calendar.Location = new Point(20, 30);
                });
                // Size, not ClientSize, is kept here because the checks below compare whole window
                // sizes and bounds.
                Size one = Ui.Run(() => calendar.Size);

                // Hovering the grid's third column in its second row and clicking picks 3 x 2.
                Cal.Execute(Command.カレンダーSEP表示月数をマウスで指定);
                // The grid picker form is found among the open forms by its type name.
                Form grid = Cal.OpenForm("MatrixSelecter");
                Ui.Run(() =>
                {
                    // The move and the release use the same point, x = 3 + 54 + 10 = 67 and y = 3
                    // + 23 + 10 = 36, so the release picks the cell the move hovered.
                    Ui.Call(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 3 + 2 * 27 + 10, 3 + 23 + 10, 0));
                    Ui.Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 3 + 2 * 27 + 10, 3 + 23 + 10, 0));
                });
                // The picker disposes itself once a choice is made.
                Assert.True(Ui.Run(() => grid.IsDisposed));
                Assert.Equal(6, Cal.Months().Length);
                // With a 200x180 month the window becomes 600x360.
                Assert.Equal(new Size(one.Width * 3, one.Height * 2), Ui.Run(() => calendar.Size));
                Assert.Equal(3, Settings.Default.MultiDisplayColumn);
                Assert.Equal(2, Settings.Default.MultiDisplayRow);

                // The bottom-right arrow of the base position overlay makes that corner stay put.
                Cal.Execute(Command.カレンダーSEP表示月数切替の基準位置);
                Form corners = Cal.OpenForm("BasePositionSelectorForm");
                // The handler gets the bottom-right picture box as sender; that alone picks the
                // corner.
                Ui.Run(() => Ui.Call(corners, "pbPos_MouseDown", Ui.Field<PictureBox>(corners, "pbBottomRight"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(Corner.BottomRight, Settings.Default.MultiDisplayBasePosition);

                // The 3 x 2 bounds are kept to compare against after each toggle.
                Rectangle wide = Ui.Run(() => calendar.Bounds);
                Cal.Execute(Command.カレンダーSEP表示月数切替);
                Rectangle single = Ui.Run(() => calendar.Bounds);
                Assert.Equal(one, single.Size);
                // Only the bottom-right corner stays put: a 600x360 window at (20, 30) ends at
                // (620, 390), so the single 200x180 month moves to (420, 210).
                Assert.Equal(new Point(wide.Right, wide.Bottom), new Point(single.Right, single.Bottom));

                // Toggling again goes back to the saved 3 x 2.
                Cal.Execute(Command.カレンダーSEP表示月数切替);
                // Toggling back gives the exact earlier bounds, position included.
                Assert.Equal(wide, Ui.Run(() => calendar.Bounds));
            });
        }

        [Fact]
        public void TransparentCalendarKeepsItsOverlayOutOfTheWayAndSeesThrough()
        {
            CalendarForm calendar = CalendarForm.Instance;
            MonthView view = calendar.MonthView;
            // The view's UI settings object carries both transparency flags changed below.
            UISetting ui = view.UISetting;
            Cal.Keep(() =>
            {
                try
                {
                    Ui.Run(() =>
                    {
                        // The flags are set first and the calls after them apply them; the finally
                        // block runs the same calls with the flags off.
                        ui.EnableTransparent = true;
                        ui.SeeThroughFentabex = true;
                        Ui.Call(view, "InitItemCountColorBridge");
                        calendar.UpdateStylesBridge();
                        Ui.Call(view, "SetTransparentMode");
                        calendar.SetMouseHook();
                        view.Refresh();
                    });
                    // The overlay form is read through the view's private renderer field.
                    Form overlay = Ui.Run(() => (Form)Cal.Get(Cal.Get(view, "renderer"), "layredForm"));
                    Assert.NotNull(overlay);
                    // Mono has no layered windows: the overlay would cover the calendar.
                    if (CommonUtil.IsMono)
                    {
                        Assert.False(Ui.Run(() => overlay.Visible));
                    }
                    // Whatever the overlay does, the calendar itself must stay shown.
                    Assert.True(Ui.Run(() => calendar.Visible));

                    // Outside the calendar it lets the mouse through; over the top month name it
                    // takes the mouse again and highlights the name.
                    Point outside = Ui.Run(() => new Point(calendar.Right + 50, calendar.Bottom + 50));
                    // The hook handler is fed a point 50 px beyond the calendar's bottom-right
                    // corner, the same coordinates the form's own bounds use.
                    Ui.Run(() => calendar.MouseHooked(null, new MouseHookedEventArgs { Point = outside }));
                    Assert.True(Ui.Run(() => calendar.SeeThroughMode));
                    // The first month name's bounds are in the view's coordinates, so they are
                    // turned into screen coordinates before being fed to the hook.
                    Rectangle name = Ui.Run(() => ((Rectangle[])Cal.Get(Cal.Get(view, "layouter"), "MonthNameBounds"))[0]);
                    Point top = Ui.Run(() => view.PointToScreen(new Point(name.X + name.Width / 2, name.Y + name.Height / 2)));
                    Ui.Run(() => calendar.MouseHooked(null, new MouseHookedEventArgs { Point = top }));
                    // Over the name, see-through mode is off again, so clicks reach the calendar.
                    Assert.False(Ui.Run(() => calendar.SeeThroughMode));
                    Assert.True(Ui.Run(() => view.HighlightMonthBound));
                }
                finally
                {
                    Ui.Run(() =>
                    {
                        ui.EnableTransparent = false;
                        ui.SeeThroughFentabex = false;
                        // Cleared by hand because the hover above turned it on.
                        view.HighlightMonthBound = false;
                        Ui.Call(view, "InitItemCountColorBridge");
                        calendar.UpdateStylesBridge();
                        Ui.Call(view, "SetTransparentMode");
                        calendar.SetMouseHook();
                    });
                }
            });
        }
    }
}
