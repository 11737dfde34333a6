/*
 * Drives ItemDetailForm through the Ui helpers, which run code on the GUI thread, read private
 * fields by name and call private event handlers. Each test then checks what ItemDBUtil and
 * AlarmDB stored. ItemWindow wraps the user actions: opening the form, picking a category from its
 * popup, and picking an alarm's time or type from the context menus. Modal.Fill handles windows
 * that block the call that opens them. It takes a snapshot of the open forms, then polls from a
 * background thread for a new visible form of the wanted type, posts the fill action to that
 * form's thread, and stops polling once the opening action returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fentabex.Alarm;
using Fentabex.Controls;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The item window: its details and its alarms.</summary>
    [Collection("App")]
    public class ItemWindowTests
    {
        [Fact]
        public void NewItemIsSavedWithItsDetailsAndAlarm()
        {
            var start = new DateTime(2050, 2, 7, 10, 0, 0);
            var item = new Item { StartDate = start, EndDate = start.AddMinutes(30) };
            // Create mode makes OK store a new item. The test reads the stored ID from this same
            // object afterwards.
            ItemDetailForm form = ItemWindow.Open(item, true);

            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 pilot boarding";
                Ui.Field<TextBox>(form, "tbLocation").Text = "Pier 7";
                // With all day checked, the saved start becomes midnight and the end 23:59 of that
                // day.
                Ui.Field<CheckBox>(form, "cbAllDay").Checked = true;
            });
            // Called from the test thread, not inside Ui.Run, because it waits for the modal memo
            // window while its watcher posts the fill to the GUI thread.
            ItemWindow.EditMemo(form, "charts and tide tables");
            Ui.Run(() =>
            {
                ItemWindow.ChooseCategory(form, 2);
                Ui.Field<Common.Controls.ColorComboBox>(form, "cbColor").SelectedColor = Color.Pink;
                Ui.Call(form, "buttonAddAlarm_Click", null, EventArgs.Empty);
                // "60" matches the menu entry's Tag, so the alarm is set 60 minutes before the
                // start. With the all-day start at midnight, that is 23:00 the day before.
                ItemWindow.ChooseAlarmTime(form, 0, "60");
                ItemWindow.ChooseAlarmType(form, 0, "ダイアログ");
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });

            Item saved = ItemDBUtil.Load(item.ID);
            Assert.Equal("P3 pilot boarding", saved.Title);
            Assert.Equal("Pier 7", saved.Location);
            Assert.Equal("charts and tide tables", saved.Memo);
            Assert.True(saved.IsAllDay);
            Assert.Equal(start.Date, saved.StartDate);
            Assert.Equal(start.Date.AddHours(23).AddMinutes(59), saved.EndDate);
            Assert.Equal(2, saved.CategoryID);
            // Compared as ARGB because Color equality also compares how the color was named, and a
            // stored color read back need not be a named one.
            Assert.Equal(Color.Pink.ToArgb(), saved.BackgroundColor.ToArgb());
            // Assert.Single fails unless there is exactly one alarm, and returns that alarm.
            AlarmTaskBase alarm = Assert.Single(AlarmDB.LoadAssociatedItem(item.ID));
            Assert.Equal("ダイアログ", alarm.Type);
            Assert.Equal(start.Date.AddHours(-1), alarm.AlarmTime);
            // After OK the form is no longer visible.
            Assert.False(Ui.Run(() => form.Visible));
        }

        [Fact]
        public void NewItemWindowOverTheCalendarInTheCornerOpensOnTheScreen()
        {
            CalendarForm calendar = CalendarForm.Instance;
            Cal.Keep(() =>
            {
                // Puts the calendar at the screen's left edge, 20 pixels from the top, so a window
                // placed next to it could fall off the screen.
                Ui.Run(() => calendar.Location = new Point(0, 20));
                Rectangle shown = Rectangle.Empty;
                int windows = ScheduleUi.Respond<ItemDetailForm>(() => Cal.Execute(Calendar.Menu.Command.基本SEP予定新規登録), form =>
                {
                    // The bounds are captured before Cancel closes the window.
                    shown = form.Bounds;
                    Ui.Call(form, "buttonCancel_Click", null, EventArgs.Empty);
                });
                Assert.Equal(1, windows);
                // The bounds are passed as the failure message.
                Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(shown), shown.ToString());
            });
        }

        [Fact]
        public void CancelUndoesTheChosenCategoryAndSaveUpdatesTheStoredItem()
        {
            var start = new DateTime(2050, 2, 8, 14, 0, 0);
            var item = new Item { Title = "P3 crane test", StartDate = start, EndDate = start.AddHours(1), CategoryID = 1 };
            ItemDBUtil.Add(item, Caller.Chornus);

            Item loaded = ItemDBUtil.Load(item.ID);
            // Opened in edit mode on the object that was loaded, so the test can check that object
            // after Cancel.
            ItemDetailForm form = ItemWindow.Open(loaded, false);
            Ui.Run(() =>
            {
                ItemWindow.ChooseCategory(form, 3);
                Ui.Call(form, "buttonCancel_Click", null, EventArgs.Empty);
            });
            // Cancel must leave the category at 1 both on the object given to the form and in the
            // store.
            Assert.Equal(1, loaded.CategoryID);
            Assert.Equal(1, ItemDBUtil.Load(item.ID).CategoryID);

            // Reopens on the same object, whose category is still 1.
            form = ItemWindow.Open(loaded, false);
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "tbTitle").Text = "P3 crane load test";
                // The span presets move the end only: 2時間00分.
                ComboBox span = Ui.Field<ComboBox>(form, "cbSpan");
                span.SelectedIndex = 4;
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });
            Item saved = ItemDBUtil.Load(item.ID);
            Assert.Equal("P3 crane load test", saved.Title);
            // The start is unchanged and only the end moves, from 15:00 to 16:00.
            Assert.Equal(start, saved.StartDate);
            Assert.Equal(start.AddHours(2), saved.EndDate);
            Assert.Equal(1, saved.CategoryID);
        }

        [Fact]
        public void AlarmRowsAreDeletedAndMailIsRefusedWithoutAMailSetup()
        {
            var start = new DateTime(2050, 2, 9, 9, 0, 0);
            var item = new Item { Title = "P3 lock gate", StartDate = start, EndDate = start.AddHours(1) };
            ItemDBUtil.Add(item, Caller.Chornus);
            ItemDetailForm form = ItemWindow.Open(ItemDBUtil.Load(item.ID), false);
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridAlarmTasks");
            Ui.Run(() =>
            {
                // Two clicks add rows 0 and 1. Only row 1 is then set, to 1440 minutes, which is
                // one day before the start.
                Ui.Call(form, "buttonAddAlarm_Click", null, EventArgs.Empty);
                Ui.Call(form, "buttonAddAlarm_Click", null, EventArgs.Empty);
                ItemWindow.ChooseAlarmTime(form, 1, "1440");
                ItemWindow.ChooseAlarmType(form, 1, "ダイアログ");
            });

            // The mail server setting is cleared so that choosing the mail type is refused. The
            // finally block restores it even if the choice throws.
            string server = Properties.Settings.Default.MailServer;
            Properties.Settings.Default.MailServer = "";
            List<string> dialogs;
            try
            {
                // Dialogs.Answer answers "OK" to the dialogs raised during the action and returns
                // their texts.
                dialogs = Dialogs.Answer(() => Ui.Run(() => ItemWindow.ChooseAlarmType(form, 1, "メール")), "OK");
            }
            finally
            {
                Properties.Settings.Default.MailServer = server;
            }
            Assert.Contains(dialogs, d => d.Contains("メール情報が登録されていません。"));
            // The refused choice leaves the cell at column 1, row 1 showing ダイアログ.
            Assert.Equal("ダイアログ", Ui.Run(() => grid[1, 1].Value));

            Ui.Run(() =>
            {
                // Deleting row 0 leaves the 1440-minute row as the only alarm saved by OK.
                Ui.Call(form, "dataGridAlarmTasks_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["DeleteButton"].Index, 0));
                Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            });
            AlarmTaskBase alarm = Assert.Single(AlarmDB.LoadAssociatedItem(item.ID));
            // 1440 minutes before 09:00 on 9 February is 09:00 on 8 February.
            Assert.Equal(start.AddDays(-1), alarm.AlarmTime);
            Assert.Equal("ダイアログ", alarm.Type);
        }
    }

    /// <summary>Drives the item window the way its buttons and menus do.</summary>
    internal static class ItemWindow
    {
        /// <summary>Shows the item window for the item on the GUI thread.</summary>
        public static ItemDetailForm Open(Item item, bool create)
        {
            // The form is created and shown on the GUI thread, since WinForms controls belong to
            // the thread that creates them.
            return Ui.Run(() =>
            {
                // IsCreateMode is set before Show, so the form is already in that mode when it is
                // shown.
                var form = new ItemDetailForm(item) { IsCreateMode = create };
                form.Show();
                return form;
            });
        }

        /// <summary>Opens the category popup and clicks the category's button (GUI thread).</summary>
        public static void ChooseCategory(ItemDetailForm form, int categoryId)
        {
            Ui.Call(form, "buttonSelectCategory_Click", null, EventArgs.Empty);
            CategorySelector selector = Ui.Field<CategorySelector>(form, "cs");
            // Each CategoryButton's Tag holds its Category. First throws if no button has the ID.
            selector.Controls.OfType<CategoryButton>().First(b => ((Category)b.Tag).ID == categoryId).PerformClick();
        }

        /// <summary>Clicks the time cell of an alarm row and picks the menu entry with the minutes (GUI thread).</summary>
        public static void ChooseAlarmTime(ItemDetailForm form, int row, string minutes)
        {
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridAlarmTasks");
            // The cell click is what a user makes on the MinuteBefore column. Menu entries are
            // matched by their Tag, which holds the minutes as text.
            Ui.Call(form, "dataGridAlarmTasks_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["MinuteBefore"].Index, row));
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "contextMenuNotifyTime");
            ToolStripItem entry = menu.Items.Cast<ToolStripItem>().First(i => (i.Tag as string) == minutes);
            menu.Close();
            // The menu is closed and the click handler is called directly, with the entry as
            // sender as a real menu click would pass it.
            Ui.Call(form, "notifyTimeContextMenu_Click", entry, EventArgs.Empty);
        }

        /// <summary>Clicks the type cell of an alarm row and picks the menu entry with the text (GUI thread).</summary>
        public static void ChooseAlarmType(ItemDetailForm form, int row, string type)
        {
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridAlarmTasks");
            Ui.Call(form, "dataGridAlarmTasks_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["NotifyType"].Index, row));
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "contextMenuNotifyType");
            // Type entries are matched by their display text rather than by Tag.
            ToolStripItem entry = menu.Items.Cast<ToolStripItem>().First(i => i.Text == type);
            menu.Close();
            Ui.Call(form, "tsmiNotifyType_Click", entry, EventArgs.Empty);
        }

        /// <summary>Edits the memo in its own window and closes that with OK.</summary>
        public static void EditMemo(ItemDetailForm form, string memo)
        {
            // The fill clicks OK, which closes the memo window so the opening call can return.
            Modal.Fill<MemoEditWindow>(() => Ui.Run(() => Ui.Call(form, "buttonMemoEditWindow_Click", null, EventArgs.Empty)), w =>
            {
                Ui.Field<TextBox>(w, "textBoxMemo").Text = memo;
                Ui.Field<Button>(w, "buttonOK").PerformClick();
            });
        }
    }

    /// <summary>Fills in a modal window that an action opens, as a user would.</summary>
    internal static class Modal
    {
        /// <summary>
        /// Runs the action; the first new window of type T that opens meanwhile is handed to
        /// <paramref name="fill"/> on its GUI thread, which is to close it.
        /// </summary>
        public static void Fill<T>(Action open, Action<T> fill) where T : Form
        {
            // Forms already open are left out, so an existing window of type T is never picked.
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var done = new ManualResetEvent(false);
            var watcher = new Thread(() =>
            {
                // WaitOne(50) polls every 50 ms and returns true once done is set, which ends the
                // loop.
                while (!done.WaitOne(50))
                {
                    T form;
                    try
                    {
                        // OpenForms can change while this thread reads it, which throws
                        // InvalidOperationException. The next poll then tries again. A created
                        // handle is required so that BeginInvoke can post to the form.
                        form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.IsHandleCreated);
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                    if (form != null)
                    {
                        // BeginInvoke queues the fill on the form's thread without waiting. The
                        // watcher then exits, so only the first matching window is filled.
                        form.BeginInvoke(new Action(() => fill(form)));
                        return;
                    }
                }
            });
            // A background thread does not keep the process alive.
            watcher.IsBackground = true;
            watcher.Start();
            try
            {
                open();
            }
            finally
            {
                // done is set in finally so the watcher stops even if open throws, and Join waits
                // for it to finish. If no window appeared, fill never runs.
                done.Set();
                watcher.Join();
            }
        }
    }
}
