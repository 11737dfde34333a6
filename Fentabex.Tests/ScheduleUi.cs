using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;

namespace Fentabex.Tests
{
    /// <summary>
    /// What the schedule tests do as a user of the scheduler: open it on a range, point at its
    /// time units and items, press the mouse and keys on the view, answer the windows it opens,
    /// and read the month calendar's item counts.
    /// </summary>
    internal static class ScheduleUi
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static ScheduleForm Window
        {
            get { return ScheduleForm.Instance; }
        }

        public static ScheduleView Grid
        {
            get { return ScheduleView.Instance; }
        }

        /// <summary>
        /// Selects the days on the month calendar (which turns to their month) and opens the
        /// scheduler with the calendar's command, in a window placed on the screen at a known size.
        /// </summary>
        public static void Open(DateTime start, DateTime end)
        {
            Ui.Run(() =>
            {
                var calendar = CalendarForm.Instance;
                calendar.MonthView.ViewStart = start;
                calendar.ForceRepaint();
                Ui.Call(calendar.MonthView, "SelectRange", start.Date, end.Date);
                calendar.ShowSchedule();
                Window.Location = new Point(10, 10);
                Window.Size = new Size(820, 700);
                Window.SetViewRange(start.Date, end.Date);
            });
        }

        /// <summary>
        /// Hides the scheduler and turns the month calendar back to the current month.
        /// </summary>
        public static void Close()
        {
            Ui.Run(() =>
            {
                if (Window != null && Window.Visible)
                {
                    Window.Close();
                }
                CalendarForm.Instance.MonthView.ViewStart = DateTime.Today;
                CalendarForm.Instance.ForceRepaint();
            });
        }

        public static Item Add(string title, DateTime start, int minutes)
        {
            var item = new Item { Title = title, StartDate = start, EndDate = start.AddMinutes(minutes), CategoryID = 0 };
            ItemDBUtil.Add(item, Caller.Chornus);
            return item;
        }

        /// <summary>The stored items with the title, in order of start.</summary>
        public static List<Item> Stored(string title, DateTime from, DateTime to)
        {
            return ItemDBUtil.Load(from, to).Where(i => i.Title == title).OrderBy(i => i.StartDate).ToList();
        }

        /// <summary>The item of the view that stands for the stored item with this id.</summary>
        public static Item Shown(long id)
        {
            return Ui.Run(() =>
            {
                foreach (Item item in Grid.Items)
                {
                    if (item.ID == id)
                    {
                        return item;
                    }
                }
                return null;
            });
        }

        /// <summary>Scrolls the view so that the time of day is the first row shown.</summary>
        public static void ScrollTo(int hour)
        {
            Ui.Run(() => { Grid.TimeUnitsOffset = -hour * 2; });
        }

        /// <summary>The centre of the time unit of the day at the time.</summary>
        public static Point UnitCentre(DateTime time)
        {
            return Ui.Run(() => Centre(Grid.GetTimeUnit(time).Bounds));
        }

        public static Point Centre(Rectangle r)
        {
            return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
        }

        /// <summary>
        /// Presses the button at p, with the pointer put there first: while an item is dragged
        /// the view watches the pointer and ends the drag when it leaves.
        /// </summary>
        public static void Down(Point p, MouseButtons button = MouseButtons.Left)
        {
            PointerTo(p, () =>
            {
                MarkCtrl();
                Ui.Call(Grid, "OnMouseDown", new MouseEventArgs(button, 1, p.X, p.Y, 0));
            });
        }

        /// <summary>
        /// Moves the pointer to p with the button held. The pointer itself goes there first: Mono
        /// passes the moves of the real pointer on to the view too. With Ctrl held it stays where
        /// it was pressed, as a real move would carry the real keyboard's Ctrl (up) with it.
        /// </summary>
        public static void Move(Point p, MouseButtons button = MouseButtons.Left)
        {
            FollowWithPointer(p, () => Ui.Call(Grid, "OnMouseMove", new MouseEventArgs(button, 0, p.X, p.Y, 0)));
        }

        public static void Up(Point p, MouseButtons button = MouseButtons.Left)
        {
            FollowWithPointer(p, () => Ui.Call(Grid, "OnMouseUp", new MouseEventArgs(button, 1, p.X, p.Y, 0)));
        }

        /// <summary>Puts the pointer on the screen point and waits until it is there.</summary>
        public static void PointAt(Point screen)
        {
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (Ui.Run(() => { Cursor.Position = screen; return Cursor.Position; }) != screen)
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException("The pointer did not move to " + screen);
                }
                Thread.Sleep(20);
            }
        }

        private static void FollowWithPointer(Point p, Action then)
        {
            Action marked = () =>
            {
                MarkCtrl();
                then();
            };
            if (ctrlHeld)
            {
                Ui.Run(marked);
            }
            else
            {
                PointerTo(p, marked);
            }
        }

        /// <summary>
        /// Puts the pointer on the view's point p and runs then, in one go on the GUI thread, so
        /// that the window cannot move in between (Mono settles a moved window's place late).
        /// The move of the real pointer reaches the view before then, not in a later step.
        /// </summary>
        private static void PointerTo(Point p, Action then)
        {
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (!Ui.Run(() =>
            {
                Cursor.Position = Grid.PointToScreen(p);
                if (Grid.PointToClient(Cursor.Position) != p)
                {
                    return false;
                }
                Application.DoEvents();
                if (Grid.PointToClient(Cursor.Position) != p)
                {
                    return false;
                }
                then();
                return true;
            }))
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException("The pointer did not move to " + p);
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>A click on the view: the item or cell under p becomes the selection.</summary>
        public static void Click(Point p)
        {
            Down(p);
            Up(p);
        }

        /// <summary>A click with Shift held: the selection reaches from where it starts to p.</summary>
        public static void ShiftClick(Point p)
        {
            PointerTo(p, () =>
            {
                MarkCtrl();
                KeyStates()[VkShift] = 0x80;
                try
                {
                    Ui.Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                }
                finally
                {
                    KeyStates()[VkShift] = 0;
                }
            });
            Up(p);
        }

        public static void Key(Keys key)
        {
            Ui.Run(() =>
            {
                MarkCtrl();
                Ui.Call(Grid, "OnKeyDown", new KeyEventArgs(key));
            });
        }

        private static bool ctrlHeld;

        private const int VkShift = 0x10, VkControl = 0x11;

        /// <summary>
        /// Runs the action with the Ctrl key held down for the presses and moves it makes.
        /// </summary>
        public static void WithCtrl(Action action)
        {
            ctrlHeld = true;
            try
            {
                action();
            }
            finally
            {
                ctrlHeld = false;
                Ui.Run(() => MarkCtrl());
            }
        }

        /// <summary>
        /// Marks the Ctrl key pressed or released in the table of key states that Mono's X11
        /// keyboard keeps and Control.ModifierKeys reads. Mono clears the table whenever the
        /// focus moves, so it is marked again before each press, move and key.
        /// </summary>
        private static void MarkCtrl()
        {
            KeyStates()[VkControl] = (byte)(ctrlHeld ? 0x80 : 0);
        }

        private static byte[] KeyStates()
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            return (byte[])keyboard.GetType().GetField("key_state_table", Any).GetValue(keyboard);
        }

        /// <summary>
        /// A key press on the view as the message loop hands it on, with the modifiers in keyData
        /// held: first to PreProcessControlMessage (the view's and its windows' key handling, focus
        /// movement included), and to the view only when that leaves it.
        /// </summary>
        public static void Press(Keys keyData)
        {
            const int WmKeyDown = 0x100;
            Ui.Run(() =>
            {
                byte[] states = KeyStates();
                states[VkShift] = (byte)((keyData & Keys.Shift) != 0 ? 0x80 : 0);
                states[VkControl] = (byte)((keyData & Keys.Control) != 0 ? 0x80 : 0);
                try
                {
                    Message msg = Message.Create(Grid.Handle, WmKeyDown, (IntPtr)(int)(keyData & Keys.KeyCode), IntPtr.Zero);
                    if (Grid.PreProcessControlMessage(ref msg) != PreProcessControlState.MessageProcessed)
                    {
                        Ui.Call(Grid, "WndProc", msg);
                    }
                }
                finally
                {
                    states[VkShift] = 0;
                    MarkCtrl();
                }
            });
        }

        /// <summary>
        /// Runs the action; each form of type T that opens meanwhile is handed to respond on its
        /// own thread (the user filling it in and closing it). Returns how many opened.
        /// </summary>
        public static int Respond<T>(Action action, Action<T> respond) where T : Form
        {
            var handled = new HashSet<Form>(OpenForms());
            int count = 0;
            var done = new ManualResetEvent(false);
            var watcher = new Thread(() =>
            {
                while (!done.WaitOne(100))
                {
                    foreach (T form in OpenForms().OfType<T>().Where(f => !handled.Contains(f) && f.Visible && f.IsHandleCreated))
                    {
                        handled.Add(form);
                        Interlocked.Increment(ref count);
                        T target = form;
                        target.BeginInvoke(new Action(() => respond(target)));
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            try
            {
                action();
            }
            finally
            {
                done.Set();
                watcher.Join();
            }
            return count;
        }

        /// <summary>Waits until a form of type T is shown and returns it.</summary>
        public static T WaitFor<T>() where T : Form
        {
            T form = null;
            if (!Wait.Until(() => (form = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated)) != null, 20))
            {
                throw new TimeoutException(typeof(T).Name + " did not open.");
            }
            return form;
        }

        /// <summary>Waits until no form of type T is shown.</summary>
        public static void WaitClosed<T>() where T : Form
        {
            if (!Wait.Until(() => !OpenForms().OfType<T>().Any(f => f.Visible), 20))
            {
                throw new TimeoutException(typeof(T).Name + " did not close.");
            }
        }

        /// <summary>
        /// Picks the cell of the time selector that starts at the time, as a click on it does.
        /// </summary>
        public static void PickTime(Controls.TimeSelector selector, DateTime time)
        {
            Ui.Run(() =>
            {
                var panels = (Array)typeof(Controls.TimeSelector).GetField("panels", Any).GetValue(selector);
                foreach (object panel in panels)
                {
                    if ((DateTime)panel.GetType().GetProperty("Start").GetValue(panel) == time)
                    {
                        int x = (int)panel.GetType().GetProperty("Left").GetValue(panel) + 2;
                        int y = (int)panel.GetType().GetProperty("Top").GetValue(panel) + 2;
                        var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                        var types = new[] { typeof(object), typeof(MouseEventArgs) };
                        typeof(Controls.TimeSelector).GetMethod("OnMouseDown", Any, null, types, null).Invoke(selector, new object[] { selector, e });
                        typeof(Controls.TimeSelector).GetMethod("OnMouseUp", Any, null, types, null).Invoke(selector, new object[] { selector, e });
                        return;
                    }
                }
                throw new ArgumentException("The time selector shows no cell at " + time);
            });
        }

        /// <summary>
        /// The number of items the month calendar counts on the date (its month must be shown).
        /// </summary>
        public static int CountOnCalendar(DateTime date)
        {
            return Ui.Run(() =>
            {
                var monthView = CalendarForm.Instance.MonthView;
                var months = (Array)monthView.GetType().GetProperty("Months", Any).GetValue(monthView);
                foreach (object month in months)
                {
                    var first = (DateTime)month.GetType().GetProperty("FirstDay", Any).GetValue(month);
                    if (first.Year == date.Year && first.Month == date.Month)
                    {
                        int index = date.Day + (int)month.GetType().GetProperty("FirstDayIndex", Any).GetValue(month);
                        var days = (Array)month.GetType().GetProperty("Days", Any).GetValue(month);
                        return (int)month.GetType().GetMethod("CountItem", Any).Invoke(month, new[] { days.GetValue(index) });
                    }
                }
                throw new ArgumentException("The calendar does not show " + date.ToString("yyyy-MM"));
            });
        }

        private static List<Form> OpenForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException)
                {
                    // The collection changed while it was read; read it again.
                }
            }
        }
    }
}
