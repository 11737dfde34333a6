/*
 * Exercises the program's data management: iCalendar import from a file or a drop, iCalendar and
 * CSV export, counting and purging old items, zip backup and restore, and the settings window's
 * tabs and checkboxes. Input files go to one temp folder, DataManager jobs are invoked on the test
 * thread through reflection, and message boxes are answered through Dialogs.Answer, whose returned
 * texts the tests check. Each test gives its items a P8 title prefix and its own year, and Items
 * filters on both, so items left by other tests do not match. Tests that open the settings window
 * close its single instance in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>
    /// Data management (iCalendar import and export, CSV export, counts and purge, backup and
    /// restore as a zip) and the settings window.
    /// </summary>
    [Collection("App")]
    public class DataTests
    {
        /// <summary>
        /// One folder serves every test in the class; a file written under a name another test also
        /// uses replaces that test's file.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "FentabexDataTests");

        public DataTests()
        {
            // CreateDirectory does nothing when the folder already exists, so each test instance
            // can call it.
            Directory.CreateDirectory(Folder);
        }

        /// <summary>A DataManager, as a drop or the data management window makes one (the class is internal).</summary>
        private static object NewDataManager()
        {
            // Passing true lets Activator use a non-public constructor; the type is looked up by
            // full name in the program's assembly, and a name that does not match gives null.
            return Activator.CreateInstance(typeof(Program).Assembly.GetType("Fentabex.Store.DataManager"), true);
        }

        /// <summary>Calls a DataManager job on this thread, as the pool thread it is queued on does.</summary>
        private static void Run(object dataManager, string job, object argument)
        {
            // GetMethod by name alone finds only a public method and throws if the name is
            // overloaded; the argument goes into a one-element object array, so a string[] is
            // passed as one parameter rather than spread over several.
            dataManager.GetType().GetMethod(job).Invoke(dataManager, new[] { argument });
        }

        private static string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(Folder, name);
            // Lines are joined with CRLF, the last one ends with CRLF too, and the text is UTF-8
            // without a byte order mark, so nothing comes before BEGIN:VCALENDAR.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(false));
            return path;
        }

        private static List<Item> Items(int year, string titleStart)
        {
            // The range runs from 1 January of the year up to 1 January of the next; ordering by
            // start lets tests pick items by index in date order.
            return ItemDBUtil.Load(new DateTime(year, 1, 1), new DateTime(year + 1, 1, 1))
                .Where(i => i.Title.StartsWith(titleStart)).OrderBy(i => i.StartDate).ToList();
        }

        private static Item NewItem(string title, DateTime start, DateTime end, int category)
        {
            return new Item { Title = title, Memo = "", Location = "", StartDate = start, EndDate = end, CategoryID = category };
        }

        private static T Control<T>(string name)
        {
            return Ui.Field<T>(SettingForm.Instance, name);
        }

        /// <summary>Opens the settings window on the named tab (each tab is filled on its first view).</summary>
        private static void OpenSettings(string tab)
        {
            SettingForm form = SettingForm.Instance;
            form.Show();
            TabControl tabs = Ui.Field<TabControl>(form, "tabControl");
            // Single throws if no tab, or more than one, has that text.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab);
        }

        private static void CloseSettings()
        {
            Ui.Run(() =>
            {
                // The IsActive check keeps Close from being called when no settings window is
                // open, as happens when a test has already closed it with OK before its finally
                // runs.
                if (SettingForm.IsActive)
                {
                    SettingForm.Instance.Close();
                }
            });
        }

        [Fact]
        public void DroppedIcsFilesAreImported()
        {
            // Two events on 10 and 11 April of 2070, a year no other test in this class uses.
            string good = WriteFile("drop.ics",
                "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//hand//EN",
                "BEGIN:VEVENT", "DTSTART:20700410T100000", "DTEND:20700410T110000", "SUMMARY:P8 drop one", "END:VEVENT",
                "BEGIN:VEVENT", "DTSTART:20700411T100000", "DTEND:20700411T110000", "SUMMARY:P8 drop two", "END:VEVENT",
                "END:VCALENDAR");
            string notICal = WriteFile("drop.txt", "just some text");

            // The calendar takes a drop of files, and refuses one that holds a folder.
            var files = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { good, notICal }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // Both drops allow All and start at None, so each Effect checked below is the one
            // monthView_DragEnter set: Copy for files, None when any path is a folder.
            var folder = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { good, Folder }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // The handler gets a null sender, so it works from the event arguments alone.
            Ui.Run(() => Ui.Call(CalendarForm.Instance, "monthView_DragEnter", null, files));
            Ui.Run(() => Ui.Call(CalendarForm.Instance, "monthView_DragEnter", null, folder));
            Assert.Equal(DragDropEffects.Copy, files.Effect);
            Assert.Equal(DragDropEffects.None, folder.Effect);

            // The drop imports each file; the one that is not iCalendar is passed over.
            List<string> dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ImportICals", new[] { good, notICal }), "OK");
            // Only the good file's two events are counted in the report.
            Assert.Contains(dialogs, d => d.Contains("インポートした予定数：2"));
            // The titles come back in start order, 10 April before 11 April.
            Assert.Equal(new[] { "P8 drop one", "P8 drop two" }, Items(2070, "P8 drop").Select(i => i.Title));
        }

        [Fact]
        public void ImportReadsDatesAndCategoriesAsTheProgramKeepsThem()
        {
            // Three events: a timed one with an escaped comma, a SUMMARY folded onto a line that
            // starts with a space, an escaped line break and an alarm block; an all-day one with
            // DATE values and a numeric category first; and one with a UTC start and no DTEND. The
            // timed DTSTART carries no TZID, and the test expects its time as written.
            string path = WriteFile("rules.ics",
                "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//hand//EN",
                "BEGIN:VTIMEZONE", "TZID:Somewhere", "BEGIN:STANDARD", "DTSTART:19700101T000000", "TZOFFSETFROM:+0900", "TZOFFSETTO:+0900", "END:STANDARD", "END:VTIMEZONE",
                "BEGIN:VEVENT", "DTSTART:20700605T100000", "DTEND:20700605T113000",
                "SUMMARY:P8 rules timed\\, room A ／ 会議室の予約と打ち合わせ資料の確認をする長い件名",
                " です", "DESCRIPTION:line1\\nline2", "LOCATION:Tokyo", "CATEGORIES:Work",
                "BEGIN:VALARM", "TRIGGER:-PT15M", "DESCRIPTION:alarm text", "END:VALARM", "END:VEVENT",
                "BEGIN:VEVENT", "DTSTART;VALUE=DATE:20700606", "DTEND;VALUE=DATE:20700608", "SUMMARY:P8 rules all day", "CATEGORIES:3,Work", "END:VEVENT",
                "BEGIN:VEVENT", "DTSTART:20700607T090000Z", "SUMMARY:P8 rules no end", "END:VEVENT",
                "END:VCALENDAR");

            // Declining the confirmation imports nothing.
            List<string> dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ImportICal", path), "No");
            // The confirmation states the count of 3 before anything is stored, and it is the only
            // dialog shown when the answer is No.
            Assert.Contains("3件のデータをインポートします", Assert.Single(dialogs));
            Assert.Empty(Items(2070, "P8 rules"));

            // The answers Yes and OK are given to the confirmation and then to the completion
            // message.
            dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ImportICal", path), "Yes|OK");
            Assert.Contains(dialogs, d => d.Contains("インポートが完了しました"));
            List<Item> items = Items(2070, "P8 rules");
            Assert.Equal(3, items.Count);

            // Escaped and folded text; a category that is not a number is no category.
            Item timed = items[0];
            // The folded line joins on with its leading space removed, so the title ends in 件名です
            // with no gap, and the escaped comma becomes a plain comma.
            Assert.Equal("P8 rules timed, room A ／ 会議室の予約と打ち合わせ資料の確認をする長い件名です", timed.Title);
            // The escaped \n in DESCRIPTION becomes CRLF in the memo.
            Assert.Equal("line1\r\nline2", timed.Memo);
            Assert.Equal("Tokyo", timed.Location);
            Assert.False(timed.IsAllDay);
            Assert.Equal(new DateTime(2070, 6, 5, 10, 0, 0), timed.StartDate);
            Assert.Equal(new DateTime(2070, 6, 5, 11, 30, 0), timed.EndDate);
            // Work is not a number, so the category is 0.
            Assert.Equal(0, timed.CategoryID);

            // Dates only: all-day, ending at 23:59 of the last day (the DATE end is the day after it).
            Item allDay = items[1];
            Assert.True(allDay.IsAllDay);
            Assert.Equal(new DateTime(2070, 6, 6), allDay.StartDate);
            // DTEND 8 June is the day after the last day, so the item ends on 7 June at 23:59.
            Assert.Equal(new DateTime(2070, 6, 7, 23, 59, 0), allDay.EndDate);
            // In CATEGORIES:3,Work the number 3 is taken as the category and Work is passed over.
            Assert.Equal(3, allDay.CategoryID);

            // A UTC start is local time here; without DTEND the item lasts 30 minutes.
            Item noEnd = items[2];
            // Z marks UTC, so 09:00Z becomes local time; the expected value is converted the same
            // way, so the check holds in any time zone.
            DateTime start = new DateTime(2070, 6, 7, 9, 0, 0, DateTimeKind.Utc).ToLocalTime();
            Assert.Equal(start, noEnd.StartDate);
            // Without DTEND the end is the start plus 30 minutes.
            Assert.Equal(start.AddMinutes(30), noEnd.EndDate);
            Assert.Equal(0, noEnd.CategoryID);
        }

        [Fact]
        public void ImportOfAFileWithoutEventsStoresNothing()
        {
            // none.ics holds no calendar at all, while empty.ics holds a calendar with no events;
            // both must fail the same way.
            string notICal = WriteFile("none.ics", "just some text");
            string empty = WriteFile("empty.ics", "BEGIN:VCALENDAR", "VERSION:2.0", "END:VCALENDAR");
            // The count over the whole range is compared after both imports to show that nothing
            // was stored.
            int before = ItemDBUtil.Load(DateTime.MinValue, DateTime.MaxValue).Count;

            foreach (string path in new[] { notICal, empty })
            {
                List<string> dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ImportICal", path), "OK");
                Assert.Contains("iCalファイルから予定を取得できませんでした。", Assert.Single(dialogs));
            }
            // The drop path with two files, neither holding events, shows a single message rather
            // than one per file.
            List<string> dropped = Dialogs.Answer(() => Run(NewDataManager(), "ImportICals", new[] { notICal, empty }), "OK");
            Assert.Contains("予定をインポートできません。", Assert.Single(dropped));
            Assert.Equal(before, ItemDBUtil.Load(DateTime.MinValue, DateTime.MaxValue).Count);
        }

        [Fact]
        public void ExportedIcsImportsBackTheSameItems()
        {
            // The title has a comma, a semicolon and a backslash, which need escaping, and enough
            // Japanese text to need folding; the memo has CRLF and quotes.
            var timed = NewItem("P8 export 会議, A;B \\ と長い件名で折り返しの行が出来るまで続く予定のタイトル", new DateTime(2071, 4, 10, 9, 15, 0), new DateTime(2071, 4, 10, 10, 45, 0), 2);
            timed.Memo = "line1\r\nline2 \"q\"";
            timed.Location = "Room 5";
            var allDay = NewItem("P8 export all day", new DateTime(2071, 4, 11), new DateTime(2071, 4, 12, 23, 59, 0), 0);
            allDay.IsAllDay = true;
            Assert.True(ItemDBUtil.Add(new List<Item> { timed, allDay }, Caller.Chornus));

            string path = Path.Combine(Folder, "export.ics");
            List<string> dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ExportICal", path), "OK");
            // The count is not checked, because the export writes every item in the store.
            Assert.Contains("件の予定をエクスポートしました。", Assert.Single(dialogs));

            // The file holds every item; this test's events go into a file of their own.
            string text = File.ReadAllText(path, Encoding.UTF8);
            Assert.StartsWith("BEGIN:VCALENDAR\r\n", text);
            // Every line, folded ones included, must be at most 75 bytes of UTF-8, the iCalendar
            // line limit; the long Japanese title forces at least one fold.
            Assert.True(text.Split(new[] { "\r\n" }, StringSplitOptions.None).All(l => Encoding.UTF8.GetByteCount(l) <= 75));
            var mine = new List<string> { "BEGIN:VCALENDAR", "VERSION:2.0" };
            // Splitting on BEGIN:VEVENT plus CRLF and skipping the header piece leaves one block
            // per event; only blocks with this test's summary are kept.
            foreach (string block in text.Split(new[] { "BEGIN:VEVENT\r\n" }, StringSplitOptions.None).Skip(1))
            {
                if (block.Contains("SUMMARY:P8 export"))
                {
                    mine.Add("BEGIN:VEVENT");
                    // The block is cut just after END:VEVENT, so the file's closing END:VCALENDAR
                    // is not copied; the block keeps its own CRLF breaks inside.
                    mine.Add(block.Substring(0, block.IndexOf("END:VEVENT") + "END:VEVENT".Length));
                }
            }
            mine.Add("END:VCALENDAR");
            string back = WriteFile("export-back.ics", mine.ToArray());
            // The originals are deleted, so the import below is the only source of the two items.
            ItemDBUtil.Delete(timed, Caller.Chornus);
            ItemDBUtil.Delete(allDay, Caller.Chornus);

            Dialogs.Answer(() => Run(NewDataManager(), "ImportICal", back), "Yes|OK");
            List<Item> items = Items(2071, "P8 export");
            Assert.Equal(2, items.Count);
            // Zip pairs the items in order, timed (10 April) then all-day (11 April), which
            // matches Items' ordering by start.
            foreach (var pair in new[] { timed, allDay }.Zip(items, (a, b) => new { Made = a, Back = b }))
            {
                Assert.Equal(pair.Made.Title, pair.Back.Title);
                Assert.Equal(pair.Made.Memo, pair.Back.Memo);
                Assert.Equal(pair.Made.Location, pair.Back.Location);
                Assert.Equal(pair.Made.IsAllDay, pair.Back.IsAllDay);
                Assert.Equal(pair.Made.StartDate, pair.Back.StartDate);
                // Equal ends show that the all-day end of 23:59 on the last day survives export as
                // a following-day end and import back.
                Assert.Equal(pair.Made.EndDate, pair.Back.EndDate);
                Assert.Equal(pair.Made.CategoryID, pair.Back.CategoryID);
            }
        }

        [Fact]
        public void CsvExportWritesOneQuotedLinePerItem()
        {
            // The title has quotes and a comma, so it needs CSV quoting with the inner quotes
            // doubled.
            var item = NewItem("P8 csv \"quoted\", title", new DateTime(2071, 5, 10, 9, 0, 0), new DateTime(2071, 5, 10, 9, 30, 0), 2);
            item.Memo = "memo";
            item.Location = "here";
            Assert.True(ItemDBUtil.Add(item, Caller.Chornus));

            string path = Path.Combine(Folder, "export.csv");
            List<string> dialogs = Dialogs.Answer(() => Run(NewDataManager(), "ExportCSV", path), "OK");
            Assert.Contains("件の予定をエクスポートしました。", Assert.Single(dialogs));

            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            // The first line is the header, one column per field.
            Assert.Equal("開始日,開始時間,終了日,終了時間,終日,件名,本文,場所,カテゴリ", lines[0]);
            // Dates and times use the current culture's short formats, the same calls the
            // program's line must match. The title, memo and location are quoted with inner quotes
            // doubled, IsAllDay prints as False, and the category is written by name, unquoted.
            string expected = item.StartDate.ToShortDateString() + "," + item.StartDate.ToShortTimeString() + ","
                + item.EndDate.ToShortDateString() + "," + item.EndDate.ToShortTimeString() + ",False,"
                + "\"P8 csv \"\"quoted\"\", title\",\"memo\",\"here\"," + CategoryMaster.GetCategory(2).Name;
            // Contains is used because the export also holds every other item in the store.
            Assert.Contains(expected, lines);
        }

        [Fact]
        public void DataWindowCountsItemsAndPurgesOldOnes()
        {
            // The purge removes every item older than the cutoff, so this test's items lie about
            // 55 years back, before the dates any other test uses.
            const int days = 20000;
            // The old item ends a day before the cutoff and the kept one starts a day after it, so
            // only the old one falls in the purge.
            DateTime cutoff = DateTime.Now.AddDays(-days);
            var old = NewItem("P8 purge old", cutoff.AddDays(-1).AddHours(-1), cutoff.AddDays(-1), 0);
            var kept = NewItem("P8 purge kept", cutoff.AddDays(1), cutoff.AddDays(1).AddHours(1), 0);
            Assert.True(ItemDBUtil.Add(new List<Item> { old, kept }, Caller.Chornus));

            DataManagementForm form = null;
            try
            {
                Ui.Run(() =>
                {
                    OpenSettings("その他");
                    Ui.Call(SettingForm.Instance, "ButtonDateManagement_Click", null, EventArgs.Empty);
                    // The data window is found among the open forms; Single fails unless the
                    // button opened exactly one.
                    form = Application.OpenForms.OfType<DataManagementForm>().Single();
                });
                Label total = Ui.Field<Label>(form, "labelTotalSchedule");
                Label past = Ui.Field<Label>(form, "labelOldSchedule");
                TextBox daysBox = Ui.Field<TextBox>(form, "textBoxDeleteOldSchedule");
                // Each label reads as a number followed by 件; TrimEnd drops the suffix before
                // parsing, so 12件 gives 12.
                Func<Label, int> count = label => int.Parse(Ui.Run(() => label.Text).TrimEnd('件'));
                // The labels are filled in later, so the test polls, with a limit of 20, until
                // both end in 件.
                Assert.True(Wait.Until(() => Ui.Run(() => total.Text).EndsWith("件") && Ui.Run(() => past.Text).EndsWith("件"), 20), "timed out");
                int totalBefore = count(total);
                int pastBefore = count(past);
                // The total label must match the count of every item in the store.
                Assert.Equal(ItemDBUtil.Load(DateTime.MinValue, DateTime.MaxValue).Count, totalBefore);

                // A number of days that is not a number deletes nothing and puts back 90.
                Ui.Run(() => daysBox.Text = "abc");
                List<string> dialogs = Dialogs.Answer(() => Ui.Run(() => Ui.Call(form, "buttonDeleteOldSchedule_Click", null, EventArgs.Empty)), "OK");
                Assert.Contains("日数は整数で入力してください。", Assert.Single(dialogs));
                // The box is reset to 90 after the bad entry.
                Assert.Equal("90", Ui.Run(() => daysBox.Text));

                Ui.Run(() => daysBox.Text = days.ToString());
                dialogs = Dialogs.Answer(() => Ui.Run(() => Ui.Call(form, "buttonDeleteOldSchedule_Click", null, EventArgs.Empty)), "OK");
                // Exactly one item is deleted, because no other test puts items that far back.
                Assert.Contains("1件のデータを削除しました。", Assert.Single(dialogs));
                Assert.Null(ItemDBUtil.Load(old.ID));
                Assert.NotNull(ItemDBUtil.Load(kept.ID));
                // The total refreshes after the purge, so it is polled; once it has changed, the
                // past count is read directly.
                Assert.True(Wait.Until(() => count(total) == totalBefore - 1, 20), "timed out");
                Assert.Equal(pastBefore - 1, count(past));
            }
            finally
            {
                // form is still null if opening the window failed, so the null-conditional call
                // skips Close.
                Ui.Run(() => form?.Close());
                CloseSettings();
            }
        }

        [Fact]
        public void BackupZipRestoresDataAndSettings()
        {
            var settings = Properties.Settings.Default;
            var before = NewItem("P8 backup before", new DateTime(2072, 2, 3, 10, 0, 0), new DateTime(2072, 2, 3, 11, 0, 0), 0);
            Assert.True(ItemDBUtil.Add(before, Caller.Chornus));
            Ui.Run(() =>
            {
                // A marker value is saved before the backup, so the restore can later be seen to
                // bring it back.
                settings.LastAddedHolidayName = "P8 before";
                settings.Save();
            });

            // Saved where the dialog proposes: Fentabex.data.zip on the desktop.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string zip = Path.Combine(desktop, "Fentabex.data.zip");
            Directory.CreateDirectory(desktop);
            // Any earlier zip is deleted, so the archive read below is the one this export made.
            File.Delete(zip);
            try
            {
                Ui.Run(() => OpenSettings("その他"));
                // OK answers a message and Save accepts the save dialog with the desktop path it
                // proposes.
                List<string> dialogs = Dialogs.Answer(() => Ui.Run(() => Ui.Call(SettingForm.Instance, "ButtonDataExport_Click", null, EventArgs.Empty)), "OK|Save");
                Assert.Contains(dialogs, d => d.Contains("予定データ・設定ファイルを保存しました。"));
                using (var archive = Ionic.Zip.ZipFile.Read(zip))
                {
                    // Entry names keep the folders they came from: the database under Roaming and
                    // user.config under Local.
                    Assert.Contains("Roaming/Fentabex.db", archive.EntryFileNames);
                    Assert.Contains("Local/user.config", archive.EntryFileNames);
                }

                // Between backup and restore the data and the setting are changed, so both
                // restores can be seen.
                ItemDBUtil.Delete(before, Caller.Chornus);
                var after = NewItem("P8 backup after", new DateTime(2072, 2, 4, 10, 0, 0), new DateTime(2072, 2, 4, 11, 0, 0), 0);
                Assert.True(ItemDBUtil.Add(after, Caller.Chornus));
                Ui.Run(() =>
                {
                    settings.LastAddedHolidayName = "P8 after";
                    settings.Save();
                });

                // 保存しない answers the first prompt, Open accepts the proposed zip in the open
                // dialog, and OK closes the completion message.
                dialogs = Dialogs.Answer(() => Ui.Run(() => Ui.Call(SettingForm.Instance, "ButtonDataImport_Click", null, EventArgs.Empty)), "保存しない|Open|OK");
                Assert.Contains(dialogs, d => d.Contains("予定データ・設定ファイルを復元しました。"));
                // Only the backed-up item remains; the one added after the backup is gone, so the
                // database is replaced rather than merged.
                Assert.Equal(new[] { "P8 backup before" }, Items(2072, "P8 backup").Select(i => i.Title));
                // The setting is read on the UI thread after the restore and has its backed-up
                // value again.
                Assert.Equal("P8 before", Ui.Run(() => settings.LastAddedHolidayName));
            }
            finally
            {
                CloseSettings();
            }
        }

        [Fact]
        public void SettingsWindowOpensItsTabsAndSavesAppliedSettings()
        {
            var settings = Properties.Settings.Default;
            try
            {
                Ui.Run(() =>
                {
                    SettingForm form = SettingForm.Instance;
                    form.Show();
                    TabControl tabs = Ui.Field<TabControl>(form, "tabControl");
                    // The tabs appear in this fixed order; the test below walks them by index.
                    Assert.Equal(new[] { "カレンダー", "スケジューラー", "アラーム", "Google連携", "Outlook連携", "その他", "応援レベル" },
                        tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                    // Selecting every tab from last to first fills each one, since a tab is filled
                    // on its first view; the loop ends on the first tab.
                    for (int i = tabs.TabCount - 1; i >= 0; i--)
                    {
                        tabs.SelectedIndex = i;
                    }
                    // A control bound to a setting follows the setting: ticking Outlook sync enables
                    // its group of options.
                    Control<CheckBox>("cbEnableOutlook").Checked = true;
                    // groupBox22 is enabled or disabled as the checkbox, through its setting,
                    // changes.
                    Assert.True(Control<GroupBox>("groupBox22").Enabled);
                    Control<CheckBox>("cbEnableOutlook").Checked = false;
                    Assert.False(Control<GroupBox>("groupBox22").Enabled);

                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "その他");
                    // The preview of the minimised calendar is shown while the window is open.
                    Assert.True(Ui.Field<Form>(form, "minForm").Visible);

                    // 適用 saves the setting and applies it: the debug mode logs at Debug.
                    Control<CheckBox>("cbDebugMode").Checked = true;
                    Ui.Call(form, "ButtonApply_Click", null, EventArgs.Empty);
                    // Apply takes effect at once: the log level changes without a restart.
                    Assert.Equal(LogLevel.Debug, Log.Instance.Level);
                    // Reload reads the saved values back, showing that Apply wrote them and did
                    // not only change them in memory.
                    settings.Reload();
                    Assert.True(settings.DebugMode);

                    // 元に戻す goes back to the saved settings.
                    Control<CheckBox>("cbDebugMode").Checked = false;
                    // Unticking changes the setting at once through the binding, before any save.
                    Assert.False(settings.DebugMode);
                    Ui.Call(form, "ButtonUndo_Click", null, EventArgs.Empty);
                    // Undo reloads the saved value, which is true, and the checkbox follows it.
                    Assert.True(settings.DebugMode);

                    Assert.True(Control<CheckBox>("cbDebugMode").Checked);

                    // OK saves and closes.
                    Control<CheckBox>("cbDebugMode").Checked = false;
                    Ui.Call(form, "ButtonOK_Click", null, EventArgs.Empty);
                    // After OK the window is closed, so the finally block's CloseSettings finds
                    // nothing to close.
                    Assert.False(SettingForm.IsActive);
                    // With debug mode off the log level is Warn.
                    Assert.Equal(LogLevel.Warn, Log.Instance.Level);
                    settings.Reload();
                    Assert.False(settings.DebugMode);
                });
            }
            finally
            {
                CloseSettings();
            }
        }

        [Fact]
        public void SupporterTabShowsLevelNoneWithSyncRestricted()
        {
            var settings = Properties.Settings.Default;
            try
            {
                Ui.Run(() =>
                {
                    OpenSettings("応援レベル");
                    // At level 0 the trial-key link and the restriction notice are shown and no
                    // sync span is given.
                    Assert.Equal("0", Control<Label>("labelCheerLevel").Text);
                    Assert.True(Control<LinkLabel>("linkTrialKeyDownload").Visible);
                    Assert.True(Control<Label>("labelRestrictVersion").Visible);
                    Assert.Equal("なし", Control<Label>("labelSyncSpan").Text);

                    // With Google sync on, level None still keeps the push to Google off and the
                    // longest intervals and the shortest span.
                    bool sync = settings.SyncGoogleCalendar;
                    try
                    {
                        settings.SyncGoogleCalendar = true;
                        // InitializeSpecialThanks rebuilds the labels from the current settings,
                        // so the changed SyncGoogleCalendar value shows up in them.
                        Ui.Call(SettingForm.Instance, "InitializeSpecialThanks");
                        Assert.Equal("有効", Control<Label>("labelSyncGoogle").Text);
                        Assert.Equal("無効", Control<Label>("labelSyncFentabexToGoogle").Text);
                        Assert.Equal("無効", Control<Label>("labelRealTimeSyncFentabexToGoogle").Text);
                        Assert.Equal("1時間", Control<Label>("labelUpdateSpanAuto").Text);
                        Assert.Equal("30分", Control<Label>("labelUpdateSpanManual").Text);
                        Assert.Equal("7日前から30日後まで", Control<Label>("labelSyncSpan").Text);
                    }
                    finally
                    {
                        // The original value is put back even if an assertion above fails.
                        settings.SyncGoogleCalendar = sync;
                    }

                    // A file that is not a key is refused.
                    var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { WriteFile("key.txt", "not a key") }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);
                    // The drag handler is called with a text file, and it must set Effect to None.
                    Ui.Call(SettingForm.Instance, "DragEntered", null, drop);
                    Assert.Equal(DragDropEffects.None, drop.Effect);
                });
            }
            finally
            {
                CloseSettings();
            }
        }

        [Fact]
        public void StartupCheckboxRegistersTheProgramToStartWithTheSession()
        {
            // The entry is a .desktop file under ApplicationData/autostart, and it is checked only
            // after the box is ticked.
            string entry = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart", "Fentabex.desktop");
            try
            {
                Ui.Run(() =>
                {
                    OpenSettings("その他");
                    // The box starts unticked, so no entry is expected before the test ticks it.
                    Assert.False(Control<CheckBox>("cbStartup").Checked);
                    Control<CheckBox>("cbStartup").Checked = true;
                });
                // The Exec line runs the executable under mono with MONO_IOMAP=all, with the path
                // in quotes.
                Assert.Contains("Exec=env MONO_IOMAP=all mono \"" + Application.ExecutablePath + "\"", File.ReadAllLines(entry));

                // The window shows the registration when it opens again, and unchecking removes it.
                CloseSettings();
                // Reopening shows the state read back from the entry file: the box is ticked.
                Ui.Run(() =>
                {
                    OpenSettings("その他");
                    Assert.True(Control<CheckBox>("cbStartup").Checked);
                    Control<CheckBox>("cbStartup").Checked = false;
                });
                // Unticking deletes the entry file.
                Assert.False(File.Exists(entry));
            }
            finally
            {
                CloseSettings();
            }
        }
    }
}
