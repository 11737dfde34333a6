/*
 * Runs the alarm system end to end in xUnit tests. Items and alarms are written to the database
 * and pushed to AlarmManager, and each test waits until the notify thread delivers them as dialog
 * rows, mails, commands, browser visits or popups. UI work goes through Ui.Run on the GUI thread.
 * Private controls, handlers and static fields are reached by name through reflection, so renaming
 * any of them breaks these tests. Shared Settings.Default values are changed inside try blocks and
 * restored or reloaded in finally, where each test also deletes its items; the helpers at the end
 * parse stored mail files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Common.Util;
using Fentabex.Alarm;
using Fentabex.Alarm.Control;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Store;
using SmtpStandIn;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>
    /// Alarm delivery: AlarmManager's notify thread delivers the alarms of items near now
    /// through each type; the settings' test buttons show the samples. Every item here is titled
    /// "P4-..." and found by its id, so alarms of other tests stay out of the assertions.
    /// </summary>
    [Collection("App")]
    public class AlarmTests
    {
        /// <summary>
        /// Covers the dialog type: an alarm due soon and one long overdue both appear as rows, then
        /// one is snoozed by 30 minutes and the other is deleted.
        /// </summary>
        [Fact]
        public void DialogAlarmIsDeliveredThenSnoozedAndDeleted()
        {
            DateTime now = DateTime.Now;
            Item item = AddItem("P4-dialog", now.AddMinutes(3));
            // The setting is saved and cleared so that a dialog this test opens is not top-most;
            // finally puts it back.
            bool topMost = Settings.Default.IsTopDialogAlarm;
            Settings.Default.IsTopDialogAlarm = false;
            try
            {
                // Another test may have left the dialog open, and then the top-most and auto-close
                // checks below are skipped, since they hold only for a form this test opened.
                bool formWasOpen = Ui.Run(() => DialogForm() != null);
                // One alarm due in 25 s (the thread takes those due within 30 s) and one long past.
                AlarmTaskBase soon = AddAlarm("ダイアログ", now.AddSeconds(25), item);
                AlarmTaskBase past = AddAlarm("ダイアログ", now.AddHours(-2), item);

                // Waits on the notify thread; WaitUntil throws TimeoutException if both rows never
                // appear.
                WaitUntil(() => Rows(item).Count == 2, "both alarms shown in the dialog");
                // It is still before the soon alarm's time, so the row was shown early rather than
                // at its due time.
                Assert.True(DateTime.Now < soon.AlarmTime);
                DialogAlarmForm form = Ui.Run(() => DialogForm());
                if (!formWasOpen)
                {
                    Assert.False(Ui.Run(() => form.TopMost));
                }
                // Rows are matched by alarm id because both rows belong to the same item.
                AlarmItemControl soonRow = Rows(item).Single(r => r.AlarmTask.ID == soon.ID);
                AlarmItemControl pastRow = Rows(item).Single(r => r.AlarmTask.ID == past.ID);
                Assert.Equal("P4-dialog", soonRow.AlarmTask.Item.Title);
                // The item starts three minutes after now and the row is shown some seconds later,
                // so between two and three minutes remain, which the label shows as 2.
                Assert.Equal("あと2分", Ui.Run(() => Ui.Field<Label>(soonRow, "labelRemainMinute").Text));

                // 再通知 → 30分後 moves the alarm in the database and queues it again.
                DateTime snoozed = DateTime.Now;
                // All three steps run in one call on the GUI thread: the reload button opens the
                // form's snooze menu, the 30-minute item is clicked, and the menu is closed so
                // that it is not left open.
                Ui.Run(() =>
                {
                    Ui.Call(soonRow, "buttonReload_Click", null, EventArgs.Empty);
                    Ui.Field<ToolStripMenuItem>(form, "tsmi30").PerformClick();
                    Ui.Field<ContextMenuStrip>(form, "contextMenu").Close();
                });
                // A snoozed row leaves the dialog and is disposed.
                Assert.True(soonRow.IsDisposed);
                AlarmTaskBase stored = AlarmDB.LoadAssociatedItem(item.ID).Single(a => a.ID == soon.ID);
                // The range is at least 30 minutes after the moment before the click, less one
                // second of slack, and at most 30 minutes after this check.
                Assert.InRange(stored.AlarmTime, snoozed.AddMinutes(30).AddSeconds(-1), DateTime.Now.AddMinutes(30));
                // The snoozed alarm is queued again, so the item still counts as having an alarm.
                Assert.True(AlarmManager.HasAlarm(item.ID));

                // 削除 removes the other one from the database; the emptied dialog closes.
                Ui.Run(() => Ui.Call(pastRow, "buttonDelete_Click", null, EventArgs.Empty));
                Assert.DoesNotContain(AlarmDB.LoadAssociatedItem(item.ID), a => a.ID == past.ID);
                if (!formWasOpen)
                {
                    // With its last row gone, the dialog this test opened has closed and its
                    // static field is null again.
                    Assert.Null(Ui.Run(() => DialogForm()));
                }
            }
            finally
            {
                Settings.Default.IsTopDialogAlarm = topMost;
                // Removes any rows that a failed assertion left in the dialog, then the item's
                // queued alarms and the item itself, so that later tests do not see them.
                foreach (AlarmItemControl row in Rows(item))
                {
                    Ui.Run(() => Ui.Call(row, "buttonDelete_Click", null, EventArgs.Empty));
                }
                AlarmManager.Remove(item.ID);
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers the mail type, from the notify thread through SMTP to a stored .eml file whose
        /// headers and body are checked.
        /// </summary>
        [Fact]
        public void MailAlarmArrivesAtTheSmtpServer()
        {
            string folder = TempFolder();
            var log = new StringWriter();
            // The server saves each received message as a file in folder and writes its session to
            // log; server.Port is the port that is handed to the settings.
            var server = new SmtpStandInServer(folder, 0) { Log = log }.Start();
            // The item began a minute ago; its alarm is long past, as after a night switched off.
            DateTime start = DateTime.Now.AddMinutes(-1);
            // Ticks % TicksPerSecond is the sub-second part, so 10:15:42.738 becomes 10:15:42, and
            // start and start plus 30 minutes are whole seconds.
            start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
            Item item = AddItem("P4-mail", start);
            try
            {
                SetMail(server.Port, "p4-to@example.com");
                // Set a day before the start, the alarm is long overdue when the notify thread
                // reads it, and it is still sent.
                AlarmTaskBase alarm = AddAlarm("メール", start.AddDays(-1), item);

                string file = WaitForMail(folder);
                Dictionary<string, string> headers;
                string body = ReadMail(file, out headers);
                // ReadMail decodes encoded words, so the Japanese subject compares as plain text.
                Assert.Equal("P4-mail の時間です。", headers["Subject"]);
                Assert.Equal("p4-from@example.com", headers["From"]);
                Assert.Equal("p4-to@example.com", headers["To"]);
                // The server's log shows the login name, so the mail was sent after authenticating
                // with MailUser.
                Assert.Contains("user=p4user", log.ToString());
                // The body is MailAlarmTemplate.txt with the item's values.
                string[] lines = body.Replace("\r\n", "\n").Split('\n');
                Assert.Equal("Fentabexからのお知らせ", lines[0]);
                Assert.Contains("件名：P4-mail", lines);
                // Compared with start's default ToString, so the body must fill in the start time
                // in that same format.
                Assert.Contains("開始：" + start, lines);
                Assert.Contains("終了：" + start.AddMinutes(30), lines);
                Assert.Contains("場所：P4 room", lines);
                Assert.Contains("P4 memo", lines);

                // A sent mail alarm is removed from the database.
                WaitUntil(() => !AlarmDB.LoadAssociatedItem(item.ID).Any(a => a.ID == alarm.ID), "mail alarm removed");
            }
            finally
            {
                // Reload drops the mail values that SetMail put in memory.
                Settings.Default.Reload();
                server.Stop();
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers the refusal of an incomplete mail configuration, both for a due alarm and for the
        /// settings form's test button, and checks that the button sends through the port typed in
        /// the form rather than the saved one.
        /// </summary>
        [Fact]
        public void MailWithAMissingSettingIsNotSentAndTheTestButtonUsesTheFormsPort()
        {
            string folder = TempFolder();
            var server = new SmtpStandInServer(folder, 0).Start();
            string staleFolder = TempFolder();
            // A second server whose folder must stay empty: it receives mail only if the test
            // button uses the saved MailPort.
            var stale = new SmtpStandInServer(staleFolder, 0).Start();
            Item item = AddItem("P4-nomail", DateTime.Now.AddMinutes(1));
            SettingForm form = null;
            try
            {
                // Without a recipient MailAlarm.CheckConfig refuses: nothing is sent, yet the
                // alarm is removed so that it does not fire again.
                SetMail(server.Port, "");
                // Due now with an empty MailTo.
                AlarmTaskBase alarm = AddAlarm("メール", DateTime.Now, item);
                WaitUntil(() => !AlarmDB.LoadAssociatedItem(item.ID).Any(a => a.ID == alarm.ID), "refused mail alarm removed");
                // No message file reached the server.
                Assert.Empty(Directory.GetFiles(folder));

                // The settings' test mail: a missing field is refused by the form...
                form = Ui.Run(() =>
                {
                    // SettingForm.Instance is created and shown on the GUI thread, where its
                    // fields are later filled and its buttons clicked.
                    SettingForm f = SettingForm.Instance;
                    f.Show();
                    return f;
                });
                // The port last applied belongs to another server.
                Settings.Default.MailPort = stale.Port;
                // Dialogs.Answer collects the texts of the message boxes raised while the action
                // runs, answering each with OK.
                List<string> dialogs = Dialogs.Answer(() => Ui.Run(() =>
                {
                    // Every field but the recipient is filled.
                    FillMailFields(form, server.Port, "");
                    Ui.Call(form, "ButtonTestAlarmMail_Click", null, EventArgs.Empty);
                }), "OK");
                Assert.Contains(dialogs, d => d.Contains("メールの設定を完了させてください"));

                // ...and a complete one sends the sample through the port typed in the form.
                dialogs = Dialogs.Answer(() => Ui.Run(() =>
                {
                    FillMailFields(form, server.Port, "p4-test@example.com");
                    Ui.Call(form, "ButtonTestAlarmMail_Click", null, EventArgs.Empty);
                }), "OK");
                Assert.Contains(dialogs, d => d.Contains("テストメールを送信しました。"));
                Dictionary<string, string> headers;
                string body = ReadMail(WaitForMail(folder), out headers);
                // The stale server got nothing, so the typed port, not the saved MailPort, was
                // used.
                Assert.Empty(Directory.GetFiles(staleFolder));
                // The test mail describes a sample item, whose title and location appear in the
                // subject and body.
                Assert.Equal("予定のサンプル の時間です。", headers["Subject"]);
                Assert.Equal("p4-test@example.com", headers["To"]);
                Assert.Contains("場所：場所のサンプル", body);
            }
            finally
            {
                if (form != null)
                {
                    // キャンセル reloads the saved settings, dropping the mail fields.
                    Ui.Run(() => Ui.Call(form, "ButtonCancel_Click", null, EventArgs.Empty));
                }
                // Reload undoes the MailPort assignment and the values left by SetMail.
                Settings.Default.Reload();
                server.Stop();
                stale.Stop();
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers the command and homepage types: both are due now, the command's placeholders are
        /// filled from the item, the URL reaches the browser, and both alarms are removed once
        /// handed off.
        /// </summary>
        [Fact]
        public void CommandAndHomepageAlarmsHandOffAndAreRemoved()
        {
            string folder = TempFolder();
            string script = Path.Combine(folder, "alarm.sh");
            string output = Path.Combine(folder, "args.txt");
            // The script writes each argument on its own line to a temporary file and then renames
            // it, so args.txt appears only when complete and the wait below never reads half a
            // file.
            File.WriteAllText(script, "for a in \"$@\"; do echo \"$a\"; done > '" + output + ".tmp' && mv '" + output + ".tmp' '" + output + "'\n");
            // A whole minute two minutes ahead, so the expected HH:mm:ss text has zero seconds.
            DateTime start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0).AddMinutes(2);
            // The title holds a space and double quotes to test the quoting of [Title].
            Item item = AddItem("P4-command \"quoted\"", start, "P4-room");
            try
            {
                // [Title] in quotes keeps its spaces; its own quotes are escaped.
                Settings.Default.AlarmCommand = "sh " + script + " \"[Title]\" [StartDate] [StartTime] [Location]";
                Settings.Default.AlarmHomepageUrl = "http://127.0.0.1:9/p4-alarm";
                AddAlarm("コマンド実行", DateTime.Now, item);
                AddAlarm("ホームページ表示", DateTime.Now, item);

                WaitUntil(() => File.Exists(output), "command run");
                // One line per argument: the title with its quotes, the start as yyyy/MM/dd and as
                // HH:mm:ss, and the location.
                Assert.Equal(new[] { "P4-command \"quoted\"", start.ToString("yyyy/MM/dd"), start.ToString("HH:mm:ss"), "P4-room" },
                    File.ReadAllLines(output));
                // The homepage alarm passed the configured URL to the browser.
                Assert.True(Browser.WaitFor("http://127.0.0.1:9/p4-alarm"));
                // Both alarms are removed after running, leaving none for the item.
                WaitUntil(() => AlarmDB.LoadAssociatedItem(item.ID).Count == 0, "command and homepage alarms removed");
            }
            finally
            {
                Settings.Default.Reload();
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers empty command and URL settings: each alarm warns with a message box and stays in
        /// the database.
        /// </summary>
        [Fact]
        public void CommandAndHomepageWithoutASettingWarnAndKeepTheAlarm()
        {
            Item item = AddItem("P4-unset", DateTime.Now.AddMinutes(1));
            try
            {
                Settings.Default.AlarmCommand = "";
                Settings.Default.AlarmHomepageUrl = "";
                var alarms = new List<AlarmTaskBase>();
                // Each runs as the notify thread runs a due alarm: item reloaded, then Notify.
                List<string> dialogs = Dialogs.Answer(() =>
                {
                    foreach (string type in new[] { "コマンド実行", "ホームページ表示" })
                    {
                        // These alarms are stored but never pushed, so the notify thread does not
                        // deliver them; Notify runs here on the test thread instead.
                        AlarmTaskBase alarm = AlarmManager.Create(type, -1, DateTime.Now, item.ID);
                        Assert.True(AlarmDB.Add(alarm));
                        // Loads the item as the notify thread does before calling Notify.
                        alarm.SetItemFromDB();
                        alarm.Notify(null);
                        alarms.Add(alarm);
                    }
                }, "OK");
                // One warning per alarm, in creation order.
                Assert.Equal(2, dialogs.Count);
                Assert.Contains("コマンドを実行できません", dialogs[0]);
                Assert.Contains("ホームページを表示できません", dialogs[1]);
                // Both alarms remain. The database ids are sorted, which matches creation order as
                // long as the second alarm has the larger id.
                Assert.Equal(alarms.Select(a => a.ID), AlarmDB.LoadAssociatedItem(item.ID).Select(a => a.ID).OrderBy(i => i));
            }
            finally
            {
                Settings.Default.Reload();
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers the settings form's test buttons for dialog, popup and full-screen alarms; each
        /// shows a sample item and is then closed the way a user would close it.
        /// </summary>
        [Fact]
        public void SettingsTestButtonsShowTheDialogPopupAndFullScreenSamples()
        {
            SettingForm form = Ui.Run(() =>
            {
                SettingForm f = SettingForm.Instance;
                f.Show();
                return f;
            });
            try
            {
                Ui.Run(() => Ui.Call(form, "ButtonTestAlarmDialog_Click", null, EventArgs.Empty));
                // Sample alarms carry item id -1, which tells their rows apart from the rows of
                // stored items.
                WaitUntil(() => Rows(-1).Any(), "sample dialog");
                AlarmItemControl row = Rows(-1).First();
                Assert.Equal("予定のサンプル", row.AlarmTask.Item.Title);
                // The sample's start time has already passed, so the label says the start time is
                // exceeded instead of giving minutes left.
                Assert.Equal("開始時刻を超過", Ui.Run(() => Ui.Field<Label>(row, "labelRemainMinute").Text));
                Ui.Run(() => Ui.Call(row, "buttonDelete_Click", null, EventArgs.Empty));

                // The popup's body comes from PopupAlarmTemplate.txt; a click closes it.
                Ui.Run(() => Ui.Call(form, "ButtonTestAlarmPopup_Click", null, EventArgs.Empty));
                // The popup is held in PopupAlarm's private static field, which is polled until it
                // is set.
                WaitUntil(() => Ui.Run(() => SamplePopup()) != null, "popup");
                Common.Controls.Popup popup = Ui.Run(() => SamplePopup());
                Assert.True(Ui.Run(() => popup.Visible));
                Assert.Equal("予定のサンプル の時間です。", popup.TitleText);
                Assert.Equal("予定のサンプル", popup.BodyText.Replace("\r\n", "\n").Split('\n')[0]);
                Assert.Contains("場所：場所のサンプル", popup.BodyText);
                // OnClick is invoked directly, as a click on the popup would invoke it, and the
                // popup is disposed.
                Ui.Run(() => Ui.Call(popup, "OnClick", EventArgs.Empty));
                Assert.True(popup.IsDisposed);

                // The full-screen backdrop covers the working area, with the dialog on it.
                Ui.Run(() => Ui.Call(form, "ButtonTestAlarmFullScreen_Click", null, EventArgs.Empty));
                // The full-screen alarm keeps its dialog and its backdrop in two private static
                // fields of FullScreenForm; the wait requires both to be set and the backdrop to
                // be visible.
                WaitUntil(() => Ui.Run(() => Static<DialogAlarmForm>(typeof(FullScreenForm), "mainForm") != null
                    && Static<Form>(typeof(FullScreenForm), "backForm") != null
                    && Static<Form>(typeof(FullScreenForm), "backForm").Visible), "full screen");
                Form back = Ui.Run(() => Static<Form>(typeof(FullScreenForm), "backForm"));
                // The backdrop's bounds equal the screen's working area.
                Assert.Equal(SystemInformation.WorkingArea, Ui.Run(() => back.Bounds));
                DialogAlarmForm main = Ui.Run(() => Static<DialogAlarmForm>(typeof(FullScreenForm), "mainForm"));
                AlarmItemControl sample = Ui.Run(() => Ui.Field<FlowLayoutPanel>(main, "flowLayoutPanel").Controls.OfType<AlarmItemControl>().Single());
                Assert.Equal("予定のサンプル", sample.AlarmTask.Item.Title);
                // Deleting all of the dialog's alarms also disposes the backdrop and clears its
                // field.
                Ui.Run(() => Ui.Call(main, "DeleteAllAlarm", null, EventArgs.Empty));
                Assert.True(Ui.Run(() => back.IsDisposed));
                Assert.Null(Ui.Run(() => Static<Form>(typeof(FullScreenForm), "backForm")));
            }
            finally
            {
                // All cleanup runs in one call on the GUI thread, and each step acts only on what
                // is still open.
                Ui.Run(() =>
                {
                    // Whatever a failed step left open is closed.
                    foreach (AlarmItemControl row in Rows(-1))
                    {
                        Ui.Call(row, "buttonDelete_Click", null, EventArgs.Empty);
                    }
                    if (SamplePopup() != null)
                    {
                        Ui.Call(SamplePopup(), "OnClick", EventArgs.Empty);
                    }
                    if (Static<Form>(typeof(FullScreenForm), "backForm") != null)
                    {
                        Ui.Call(Static<DialogAlarmForm>(typeof(FullScreenForm), "mainForm"), "DeleteAllAlarm", null, EventArgs.Empty);
                    }
                    Ui.Call(form, "ButtonCancel_Click", null, EventArgs.Empty);
                });
            }
        }

        /// <summary>
        /// Covers ordering: AlarmDB returns alarms by alarm time whatever order they were stored
        /// in, PriorityQueue pops the earliest first, and AlarmManager tracks queued alarms per
        /// item.
        /// </summary>
        [Fact]
        public void AlarmsAreStoredAndQueuedEarliestFirst()
        {
            // The items lie far in the future, so the two alarms pushed later are not due and the
            // notify thread leaves them alone during the test.
            Item first = AddItem("P4-order-1", new DateTime(2057, 6, 2, 9, 0, 0));
            Item second = AddItem("P4-order-2", new DateTime(2057, 6, 10, 9, 0, 0));
            try
            {
                // Stored out of order, one by one and as a batch (as recurring items are).
                AlarmTaskBase late = AlarmManager.Create("ダイアログ", -1, new DateTime(2057, 6, 10, 8, 45, 0), second.ID);
                AlarmTaskBase early = AlarmManager.Create("メール", -1, new DateTime(2057, 6, 1, 9, 0, 0), first.ID);
                AlarmTaskBase middle = AlarmManager.Create("ポップアップ", -1, new DateTime(2057, 6, 2, 8, 55, 0), first.ID);
                Assert.True(AlarmDB.Add(late));
                Assert.True(AlarmDB.Add(new List<AlarmTaskBase> { early, middle }));

                var ids = new[] { first.ID, second.ID };
                // Load(int.MaxValue) reads the stored alarms; filtering on the two item ids leaves
                // out the alarms of other tests.
                Func<List<AlarmTaskBase>> mine = () => AlarmDB.Load(int.MaxValue).Where(a => ids.Contains(a.ItemId)).ToList();
                Assert.Equal(new[] { early.ID, middle.ID, late.ID }, mine().Select(a => a.ID));
                Assert.Equal(new[] { "メール", "ポップアップ", "ダイアログ" }, mine().Select(a => a.Type));
                Assert.Equal(early.AlarmTime, mine()[0].AlarmTime);

                // The queue the notify thread reads gives the earliest first.
                var queue = new PriorityQueue<AlarmTaskBase>();
                // Pushed latest first, so the pop order comes from the queue and not from the
                // order of insertion.
                foreach (AlarmTaskBase a in mine().AsEnumerable().Reverse())
                {
                    queue.Push(a);
                }
                Assert.Equal(new[] { early.ID, middle.ID, late.ID }, new[] { queue.Pop(), queue.Pop(), queue.Pop() }.Select(a => a.ID));

                // Snoozing (Update) moves an alarm in the order; deleting removes it.
                early.AlarmTime = new DateTime(2057, 6, 20, 9, 0, 0);
                Assert.True(AlarmDB.Update(early));
                // Moved later than the others, the updated alarm now loads last.
                Assert.Equal(new[] { middle.ID, late.ID, early.ID }, mine().Select(a => a.ID));
                Assert.True(AlarmDB.Delete(middle));
                Assert.Equal(new[] { late.ID, early.ID }, mine().Select(a => a.ID));

                // Queued alarms mark their item until the item's alarms are removed.
                AlarmManager.Push(late);
                AlarmManager.Push(early);
                Assert.True(AlarmManager.HasAlarm(first.ID));
                Assert.True(AlarmManager.HasAlarm(second.ID));
                // Remove clears only the given item's queued alarms; the second item keeps its
                // own.
                AlarmManager.Remove(first.ID);
                Assert.False(AlarmManager.HasAlarm(first.ID));
                Assert.True(AlarmManager.HasAlarm(second.ID));
            }
            finally
            {
                AlarmManager.Remove(first.ID);
                AlarmManager.Remove(second.ID);
                ItemDBUtil.Delete(first, Caller.Chornus);
                ItemDBUtil.Delete(second, Caller.Chornus);
            }
        }

        /// <summary>
        /// Covers an alarm whose item is gone: when it is due it is deleted, shows no dialog row
        /// and does not stay queued.
        /// </summary>
        [Fact]
        public void DueAlarmOfADeletedItemIsDroppedWithoutShowing()
        {
            // An alarm left behind by an item that is gone (the item is re-read when it is due).
            Item item = AddItem("P4-orphan", DateTime.Now.AddMinutes(1));
            // The item is deleted before its alarm is added, so the alarm points to an id that no
            // longer exists.
            Assert.True(ItemDBUtil.Delete(item, Caller.Chornus));
            AddAlarm("ダイアログ", DateTime.Now, item);
            // The alarm is stored even though its item is missing.
            Assert.Single(AlarmDB.LoadAssociatedItem(item.ID));

            WaitUntil(() => AlarmDB.LoadAssociatedItem(item.ID).Count == 0, "orphan alarm dropped");
            Assert.False(AlarmManager.HasAlarm(item.ID));
            Assert.Empty(Rows(item));
        }

        // ---- helpers ----

        private static Item AddItem(string title, DateTime start, string location = "P4 room")
        {
            // Every item lasts 30 minutes and has the same memo and category 0; the mail test
            // reads these values back from the body.
            var item = new Item { Title = title, Memo = "P4 memo", Location = location, StartDate = start, EndDate = start.AddMinutes(30), CategoryID = 0 };
            Assert.True(ItemDBUtil.Add(item, Caller.Chornus));
            return item;
        }

        /// <summary>Stores and queues an alarm as ItemDetailForm.SaveAlarm does.</summary>
        private static AlarmTaskBase AddAlarm(string type, DateTime time, Item item)
        {
            AlarmTaskBase alarm = AlarmManager.Create(type, -1, time, item.ID);
            Assert.True(AlarmDB.Add(alarm));
            // Storing and then pushing makes the alarm visible both to AlarmDB queries and to
            // AlarmManager.HasAlarm.
            AlarmManager.Push(alarm);
            return alarm;
        }

        private static void SetMail(int port, string to)
        {
            // The settings change in memory only; callers call Settings.Default.Reload in finally
            // to drop them.
            Settings.Default.MailServer = "127.0.0.1";
            Settings.Default.MailPort = port;
            Settings.Default.MailUseSSL = false;
            Settings.Default.MailUser = "p4user";
            // MailPass is kept in the form that Encrypter.Encrypt gives, not as plain text.
            Settings.Default.MailPass = Encrypter.Encrypt("p4pass");
            Settings.Default.MailFrom = "p4-from@example.com";
            Settings.Default.MailTo = to;
        }

        private static void FillMailFields(SettingForm form, int port, string to)
        {
            Ui.Field<TextBox>(form, "textBoxMailServer").Text = "127.0.0.1";
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a port outside the
            // control's Minimum and Maximum.
            Ui.Field<NumericUpDown>(form, "numericUpDownPort").Value = port;
            Ui.Field<CheckBox>(form, "checkBoxUseSSL").Checked = false;
            Ui.Field<TextBox>(form, "textBoxUser").Text = "p4user";
            Ui.Field<TextBox>(form, "textBoxPass").Text = "p4pass";
            Ui.Field<TextBox>(form, "textBoxFrom").Text = "p4-from@example.com";
            Ui.Field<TextBox>(form, "textBoxTo").Text = to;
        }

        private static DialogAlarmForm DialogForm()
        {
            // The dialog's single instance is kept in a private static field named form, which is
            // null when no dialog is open.
            return Static<DialogAlarmForm>(typeof(DialogAlarmForm), "form");
        }

        /// <summary>The rows of the alarm dialog that belong to the item.</summary>
        private static List<AlarmItemControl> Rows(Item item)
        {
            return Rows(item.ID);
        }

        private static List<AlarmItemControl> Rows(long itemId)
        {
            // Read on the GUI thread; when there is no dialog an empty list is returned rather
            // than null, so callers can count or iterate it.
            return Ui.Run(() =>
            {
                DialogAlarmForm form = DialogForm();
                if (form == null)
                {
                    return new List<AlarmItemControl>();
                }
                return Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanel").Controls.OfType<AlarmItemControl>()
                    .Where(r => r.AlarmTask.ItemId == itemId).ToList();
            });
        }

        /// <summary>The one popup PopupAlarm shows; null when none is open.</summary>
        private static Common.Controls.Popup SamplePopup()
        {
            // PopupAlarm is looked up by name in the assembly that holds AlarmManager.
            return Static<Common.Controls.Popup>(typeof(AlarmManager).Assembly.GetType("Fentabex.Alarm.PopupAlarm"), "popup");
        }

        private static T Static<T>(Type type, string field)
        {
            // Reads a private static field by name. A wrong name makes GetField return null and
            // the call throw NullReferenceException; a wrong T makes the cast throw
            // InvalidCastException.
            return (T)type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>Waits for the notify thread (it looks every 10 s).</summary>
        private static void WaitUntil(Func<bool> condition, string what)
        {
            // Polls through Wait.Until with a limit of 40; a false result becomes a
            // TimeoutException naming what was awaited.
            if (!Wait.Until(condition, 40))
            {
                throw new TimeoutException("Timed out waiting for: " + what);
            }
        }

        private static string TempFolder()
        {
            // The N format gives 32 hex digits without hyphens, so every call gets a new, empty
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "p4-alarm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string WaitForMail(string folder)
        {
            WaitUntil(() => Directory.GetFiles(folder, "*.eml").Length > 0, "mail in " + folder);
            // Single throws when the folder holds more than one message, so each server here must
            // receive exactly one.
            return Directory.GetFiles(folder, "*.eml").Single();
        }

        /// <summary>Reads a stored message: decoded headers and the decoded text body.</summary>
        private static string ReadMail(string file, out Dictionary<string, string> headers)
        {
            // Read as ASCII, which suits a message whose non-ASCII text travels as encoded words
            // and as a base64 or quoted-printable body.
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(file));
            // The first blank line ends the headers; without one, split is -1 and Substring
            // throws.
            int split = text.IndexOf("\r\n\r\n");
            headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Splits only at a CR LF that is not followed by a space or tab, so a folded header
            // stays one entry together with its continuation lines.
            foreach (string line in Regex.Split(text.Substring(0, split), "\r\n(?![ \t])"))
            {
                int colon = line.IndexOf(':');
                // Continuation breaks become single spaces, then the value is trimmed and its
                // encoded words decoded; a repeated header keeps its last value.
                headers[line.Substring(0, colon)] = DecodeWords(Regex.Replace(line.Substring(colon + 1), "\r\n[ \t]", " ").Trim());
            }
            string body = text.Substring(split + 4);
            string encoding;
            // A missing header leaves encoding null, which matches neither branch below.
            headers.TryGetValue("Content-Transfer-Encoding", out encoding);
            if (string.Equals(encoding, "base64", StringComparison.OrdinalIgnoreCase))
            {
                // The base64 lines are joined before decoding, and the bytes are read as UTF-8.
                return Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "")));
            }
            if (string.Equals(encoding, "quoted-printable", StringComparison.OrdinalIgnoreCase))
            {
                // Soft line breaks, an equals sign at the end of a line, are removed first so that
                // split lines rejoin before the escapes become UTF-8 bytes.
                return Encoding.UTF8.GetString(QuotedPrintable(body.Replace("=\r\n", ""), false));
            }
            // With any other transfer encoding the body is returned as read.
            return body;
        }

        private static string DecodeWords(string value)
        {
            // Whitespace between two adjacent encoded words is dropped, so a subject split over
            // several words rejoins without spaces.
            value = Regex.Replace(value, @"\?=\s+=\?", "?==?");
            // Each encoded word is replaced by its text in its named charset; for example,
            // =?utf-8?B?QUI=?= gives AB.
            return Regex.Replace(value, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
            {
                Encoding charset = Encoding.GetEncoding(m.Groups[1].Value);
                // B means base64, and Q means quoted-printable in which underscores stand for
                // spaces.
                byte[] bytes = m.Groups[2].Value.ToUpperInvariant() == "B"
                    ? Convert.FromBase64String(m.Groups[3].Value)
                    : QuotedPrintable(m.Groups[3].Value, true);
                return charset.GetString(bytes);
            });
        }

        private static byte[] QuotedPrintable(string text, bool underscoreIsSpace)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                // Only an equals sign followed by two hex digits is an escape, so a=3Db_c gives
                // a=b c when underscoreIsSpace is true, and a lone equals sign is kept as a byte.
                if (text[i] == '=' && i + 2 < text.Length && Uri.IsHexDigit(text[i + 1]) && Uri.IsHexDigit(text[i + 2]))
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    // Any other character is kept as its low byte; an underscore becomes a space
                    // only inside Q-encoded words.
                    bytes.Add((byte)(underscoreIsSpace && text[i] == '_' ? ' ' : text[i]));
                }
            }
            return bytes.ToArray();
        }
    }
}
