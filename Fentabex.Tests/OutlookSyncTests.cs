using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Common.Util;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Sync;
using Fentabex.Sync.Outlook;
using Fentabex.Util;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>
    /// Outlook sync against the Outlook stand-in, whose store (its Outlook.xml) each test writes: the
    /// Outlook tab and category mapping, the full sync through OutlookSyncronizer as the shim loads
    /// it, opening the range in Outlook, and the supporter-level gate at level None.
    /// </summary>
    [Collection("App")]
    public class OutlookSyncTests
    {
        private static readonly string StorePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OutlookStandIn", "Outlook.xml");

        /// <summary>
        /// Shared by every test in the class, so each write stamps the store one second later than
        /// the previous write, even when two writes fall within the same real second.
        /// </summary>
        private static int storeWrites;

        [Fact]
        public void OutlookTabEnablesSyncAndMapsCategories()
        {
            // The categories are written Zeta first, so the mapping window's order Alpha, Zeta
            // below shows it sorts them by name rather than keeping store order.
            WriteStore(new[] { Tuple.Create("P7 Zeta", "olCategoryColorRed"), Tuple.Create("P7 Alpha", "olCategoryColorBlue") });
            SettingForm form = Ui.Run(() =>
            {
                SettingForm f = SettingForm.Instance;
                f.Show();
                return f;
            });
            try
            {
                Ui.Run(() => Ui.Field<TabControl>(form, "tabControl").SelectedTab = Ui.Field<TabPage>(form, "tabOutlook"));
                // The stand-in's Office and Outlook interop assemblies load, so the switch can be turned on.
                Assert.True(Ui.Run(() => Ui.Field<CheckBox>(form, "cbEnableOutlook").Enabled));
                // Checking the box alone sets Settings.Default.SyncOutlook, before any Apply.
                Ui.Run(() => Ui.Field<CheckBox>(form, "cbEnableOutlook").Checked = true);
                Assert.True(Settings.Default.SyncOutlook);

                OutlookCategorySettingForm mapping = Ui.Run(() =>
                {
                    Ui.Call(form, "BtnOutlookCategoreyMapping_Click", form, EventArgs.Empty);
                    // Single fails the test if the click opened no mapping window or more than
                    // one.
                    return Application.OpenForms.OfType<OutlookCategorySettingForm>().Single();
                });
                // Rows: 分類なし first, then Outlook's categories by name with their fixed colours.
                var rows = Ui.Run(() =>
                {
                    Control.ControlCollection cells = Ui.Field<TableLayoutPanel>(mapping, "layout").Controls;
                    // Three labels lDisp0 to lDisp2: one for 分類なし plus one for each of the two
                    // categories in the store.
                    return Enumerable.Range(0, 3).Select(i => (Label)cells["lDisp" + i]).Select(l => Tuple.Create(l.Text, l.BackColor.ToArgb())).ToList();
                });
                Assert.Equal(new[] { "分類なし", "P7 Alpha", "P7 Zeta" }, rows.Select(r => r.Item1));
                // rows[1] is P7 Alpha, written as olCategoryColorBlue; rows[2] is P7 Zeta, written
                // as olCategoryColorRed.
                Assert.Equal(Color.FromArgb(0x9D, 0xB7, 0xE8).ToArgb(), rows[1].Item2);
                Assert.Equal(Color.FromArgb(0xE7, 0xA1, 0xA2).ToArgb(), rows[2].Item2);

                // Categories edited from here (OK in their window) rebuild the rows in place.
                int height = Ui.Run(() => mapping.Height);
                // The category window is closed with OK, and the mapping window rebuilds its rows
                // afterwards.
                Dialogs.Answer(() => Ui.Run(() => Ui.Call(mapping, "buttonCategorySetting_Click", mapping, EventArgs.Empty)), "OK");
                // 3 + 3 * 3 = 12 is the count for the same three rows built once; rows added a
                // second time would raise both the count and the window's height.
                Assert.Equal(3 + 3 * 3, Ui.Run(() => Ui.Field<TableLayoutPanel>(mapping, "layout").Controls.Count));
                Assert.Equal(height, Ui.Run(() => mapping.Height));

                // Automatic mapping gives row N the category shown N-th; OK saves the mapping.
                Ui.Run(() =>
                {
                    Ui.Call(mapping, "buttonAutoMapping_Click", mapping, EventArgs.Empty);
                    Ui.Call(mapping, "buttonOK_Click", mapping, EventArgs.Empty);
                });
                List<Category> categories = CategoryMaster.GetCategories();
                // Falls back to the first category when none has display order 1, and likewise for
                // order 2 on the next line.
                int first = (categories.FirstOrDefault(c => c.DisplayOrder == 1) ?? categories[0]).ID;
                int second = (categories.FirstOrDefault(c => c.DisplayOrder == 2) ?? categories[0]).ID;
                // After automatic mapping, row 1 (P7 Alpha) goes to the category shown first and
                // row 2 (P7 Zeta) to the one shown second; the lookup is checked in both
                // directions.
                Assert.Equal(second, OutlookCategoryMapping.GetFentabexCategoryID("P7 Zeta"));
                Assert.Equal("P7 Alpha", OutlookCategoryMapping.GetCategoryMap(first));
                // The mapping is also written to OutlookCategoryMapping.xml in the roaming folder,
                // with Outlook category names as elements.
                Assert.Contains("<OutlookCategoryName>P7 Zeta</OutlookCategoryName>", File.ReadAllText(Path.Combine(Program.RoamingFolder, "OutlookCategoryMapping.xml")));
                // OK hides the mapping window as well as saving.
                Assert.False(Ui.Run(() => mapping.Visible));

                // Apply starts no real-time sync below the supporter level.
                Ui.Run(() => Ui.Call(form, "ButtonApply_Click", form, EventArgs.Empty));
                // The test collection runs at supporter level None, so Apply leaves the shim's
                // real-time instance null even with sync on.
                Assert.Null(RealTimeInstance());
            }
            finally
            {
                // Saved as well as reset, so the switch is also off in the stored settings for
                // later tests.
                Settings.Default.SyncOutlook = false;
                Settings.Default.Save();
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void SyncFromTheCalendarMenuLeavesTheOpenSettingsWindowsSwitchOn()
        {
            // One appointment is enough for the menu command to finish and show its result dialog.
            WriteStore(null, Appointment("P7-OPEN", "P7 with settings open", new DateTime(2069, 2, 3, 10, 0, 0), 60, new DateTime(2000, 1, 1)));
            SettingForm form = Ui.Run(() =>
            {
                SettingForm f = SettingForm.Instance;
                f.Show();
                // The tab is selected and the switch turned on in the same step, before the menu
                // command runs.
                Ui.Field<TabControl>(f, "tabControl").SelectedTab = Ui.Field<TabPage>(f, "tabOutlook");
                Ui.Field<CheckBox>(f, "cbEnableOutlook").Checked = true;
                return f;
            });
            try
            {
                // The result dialog is modal: while it shows, the settings window is disabled.
                Dialogs.Answer(() => Cal.Execute(Calendar.Menu.Command.同期SEPOutlook同期), "閉じる", awaited: "Outlook同期完了");
                // After the modal result dialog "Outlook同期完了" is closed, the switch, the checkbox
                // and groupBox22 must still be on and enabled.
                Assert.True(Settings.Default.SyncOutlook);
                Assert.True(Ui.Run(() => Ui.Field<CheckBox>(form, "cbEnableOutlook").Checked && Ui.Field<GroupBox>(form, "groupBox22").Enabled));
            }
            finally
            {
                Settings.Default.SyncOutlook = false;
                Settings.Default.Save();
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void FullSyncBringsAppointmentsInAndFollowsChangesAndDeletions()
        {
            // A modification time far in the past, so Outlook's copy is the older one unless a
            // test moves it forward.
            var old = new DateTime(2000, 1, 1);
            var review = Appointment("P7-REVIEW", "P7 review", new DateTime(2065, 6, 2, 10, 0, 0), 60, old, "P7 Work", "room 7");
            var lunch = Appointment("P7-LUNCH", "P7 lunch", new DateTime(2065, 6, 3, 12, 0, 0), 60, old);
            // Weekly on Thursdays (mask 16) to 6/25; 6/11 moved to Friday afternoon, 6/18 deleted.
            var weekly = Appointment("P7-WEEKLY", "P7 weekly", new DateTime(2065, 6, 4, 9, 0, 0), 30, old);
            // Occurrences 6/4, 6/11, 6/18 and 6/25: 6/11 becomes 6/12 14:00 and 6/18 is removed,
            // which leaves three occurrences of the series.
            weekly.Add(new XElement("Recurrence",
                new XElement("RecurrenceType", "olRecursWeekly"), new XElement("DayOfWeekMask", 16),
                new XElement("PatternEndDate", "2065-06-25T00:00:00"),
                new XElement("Exception", new XElement("OriginalDate", "2065-06-11T00:00:00"),
                    new XElement("Appointment", new XElement("Subject", "P7 weekly moved"),
                        new XElement("Start", "2065-06-12T14:00:00"), new XElement("End", "2065-06-12T14:30:00"))),
                new XElement("Exception", new XElement("OriginalDate", "2065-06-18T00:00:00"), new XElement("Deleted", true))));
            Settings.Default.SyncOutlook = true;
            try
            {
                // Maps the Outlook category "P7 Work" to Fentabex category 1 and 分類なし to 0, so the
                // review's category can be checked.
                OutlookCategoryMapping.Save(new List<CategoryMap> { new CategoryMap("分類なし", 0), new CategoryMap("P7 Work", 1) });
                WriteStore(null, review, lunch, weekly);
                string result = Sync(new DateTime(2065, 6, 1), new DateTime(2065, 7, 1));
                // Five registrations: review, lunch and the three remaining weekly occurrences.
                Assert.Contains("OutlookからFentabexへ同期した件数\n　登録：5件\n　更新：0件\n　削除：0件", result);
                Dictionary<string, Item> items = Linked(2065, 6);
                // Occurrences are keyed as EntryID#yyyyMMdd; the moved one is keyed by its new
                // date 6/12, not by its original date 6/11.
                Assert.Equal(new[] { "P7-LUNCH", "P7-REVIEW", "P7-WEEKLY#20650604", "P7-WEEKLY#20650612", "P7-WEEKLY#20650625" }, items.Keys.OrderBy(k => k, StringComparer.Ordinal));
                Item item = items["P7-REVIEW"];
                Assert.Equal("P7 review", item.Title);
                Assert.Equal("room 7", item.Location);
                // End is 10:00 plus the 60 minutes given to Appointment.
                Assert.Equal(new DateTime(2065, 6, 2, 11, 0, 0), item.EndDate);
                Assert.Equal(1, item.CategoryID);
                Assert.Equal("P7 weekly moved", items["P7-WEEKLY#20650612"].Title);
                Assert.Equal(new DateTime(2065, 6, 12, 14, 0, 0), items["P7-WEEKLY#20650612"].StartDate);

                // Outlook changes the review and drops the lunch and the series' last occurrence.
                review.SetElementValue("Subject", "P7 review moved");
                review.SetElementValue("Start", "2065-06-05T15:00:00");
                review.SetElementValue("End", "2065-06-05T16:30:00");
                review.SetElementValue("Categories", "");
                review.SetElementValue("LastModificationTime", DateTime.Now.AddHours(1).ToString("s"));
                weekly.Element("Recurrence").Add(new XElement("Exception", new XElement("OriginalDate", "2065-06-25T00:00:00"), new XElement("Deleted", true)));
                // The lunch is left out of the store, so the sync has to treat it as deleted in
                // Outlook.
                WriteStore(null, review, weekly);
                result = Sync(new DateTime(2065, 6, 1), new DateTime(2065, 7, 1));
                // One update (the review) and two deletions: the lunch and the 6/25 occurrence,
                // now marked deleted in the series.
                Assert.Contains("OutlookからFentabexへ同期した件数\n　登録：0件\n　更新：1件\n　削除：2件", result);
                items = Linked(2065, 6);
                Assert.Equal(new[] { "P7-REVIEW", "P7-WEEKLY#20650604", "P7-WEEKLY#20650612" }, items.Keys.OrderBy(k => k, StringComparer.Ordinal));
                item = items["P7-REVIEW"];
                Assert.Equal("P7 review moved", item.Title);
                Assert.Equal(new DateTime(2065, 6, 5, 15, 0, 0), item.StartDate);
                Assert.Equal(new DateTime(2065, 6, 5, 16, 30, 0), item.EndDate);
                // Clearing Outlook's categories maps back to category 0, the 分類なし entry.
                Assert.Equal(0, item.CategoryID);
            }
            finally
            {
                Settings.Default.SyncOutlook = false;
            }
        }

        [Fact]
        public void FullSyncTakesOnlyAppointmentsThatLieInsideTheRange()
        {
            // The range is 4/6 0:00 to 4/10 0:00: an appointment must start at or after its start and
            // end by its end.
            var old = new DateTime(2000, 1, 1);
            Settings.Default.SyncOutlook = true;
            try
            {
                // Range 4/6 0:00 to 4/10 0:00. BEFORE starts at 4/5 23:00; FIRST starts exactly at
                // 0:00; LAST runs 23:00 plus 60 minutes, ending exactly at 4/10 0:00; AFTER runs
                // 23:30 plus 60 minutes, ending at 0:30 past the range; LATER lies wholly after
                // it.
                WriteStore(null,
                    Appointment("P7-R-BEFORE", "P7 starts before", new DateTime(2066, 4, 5, 23, 0, 0), 120, old),
                    Appointment("P7-R-FIRST", "P7 first minute", new DateTime(2066, 4, 6), 30, old),
                    Appointment("P7-R-LAST", "P7 ends at the end", new DateTime(2066, 4, 9, 23, 0, 0), 60, old),
                    Appointment("P7-R-AFTER", "P7 ends after", new DateTime(2066, 4, 9, 23, 30, 0), 60, old),
                    Appointment("P7-R-LATER", "P7 later", new DateTime(2066, 4, 12, 9, 0, 0), 60, old));
                Sync(new DateTime(2066, 4, 6), new DateTime(2066, 4, 10));
                // Only the two appointments that touch the range's edges without crossing them are
                // taken in.
                Assert.Equal(new[] { "P7-R-FIRST", "P7-R-LAST" }, Linked(2066, 4).Keys.OrderBy(k => k, StringComparer.Ordinal));
            }
            finally
            {
                Settings.Default.SyncOutlook = false;
            }
        }

        [Fact]
        public void FentabexChangesAndRealTimeDoNotReachOutlookAtLevelNone()
        {
            // Every check below depends on the supporter level being None.
            Assert.Equal(SpecialThanksLevel.None, SpecialThanks.Level);
            // Kept so the finally block can restore it after the test forces it on.
            bool push = Settings.Default.EnableFentabexToOutlookSync;
            Settings.Default.SyncOutlook = true;
            Settings.Default.EnableFentabexToOutlookSync = true;
            try
            {
                WriteStore(null, Appointment("P7-GATE", "P7 from Outlook", new DateTime(2067, 3, 10, 10, 0, 0), 60, new DateTime(2000, 1, 1)));
                Sync(new DateTime(2067, 3, 1), new DateTime(2067, 4, 1));
                Item linked = Linked(2067, 3)["P7-GATE"];
                // Snapshot of the store after the first sync; each later step compares the file
                // byte for byte against it.
                byte[] store = File.ReadAllBytes(StorePath);

                // Immediate writes: adding, changing and deleting in Fentabex leave Outlook as it was.
                var only = new Item { Title = "P7 only in Fentabex", StartDate = new DateTime(2067, 3, 11, 9, 0, 0), EndDate = new DateTime(2067, 3, 11, 10, 0, 0) };
                // The item has no Outlook ID, so it would be a new appointment if anything were
                // pushed to Outlook.
                Assert.True(ItemDBUtil.Add(only, Caller.Chornus));
                linked.Title = "P7 changed in Fentabex";
                Assert.True(ItemDBUtil.Update(linked, Caller.Chornus));
                Assert.Equal(store, File.ReadAllBytes(StorePath));

                // A full sync pushes neither the new item nor the newer change.
                string result = Sync(new DateTime(2067, 3, 1), new DateTime(2067, 4, 1));
                // Zero registrations and zero updates in the Fentabex-to-Outlook direction,
                // although a new item and a changed linked item exist.
                Assert.Contains("FentabexからOutlookへ同期した件数\n　登録：0件\n　更新：0件", result);
                Assert.Equal(store, File.ReadAllBytes(StorePath));
                // The sync leaves the Fentabex title in place even though Outlook still holds the
                // old subject.
                Assert.Equal("P7 changed in Fentabex", ItemDBUtil.Load(linked.ID).Title);
                // The new item got no Outlook ID, so it was not registered in Outlook.
                Assert.True(string.IsNullOrEmpty(ItemDBUtil.Load(only.ID).OutlookId));

                // Deleting the linked item must not remove the appointment from the store either.
                Assert.True(ItemDBUtil.Delete(ItemDBUtil.Load(linked.ID), Caller.Chornus));
                Assert.Equal(store, File.ReadAllBytes(StorePath));

                // Outlook's events are not followed: no real-time instance was started.
                Assert.Null(RealTimeInstance());
            }
            finally
            {
                Settings.Default.EnableFentabexToOutlookSync = push;
                Settings.Default.SyncOutlook = false;
            }
        }

        [Fact]
        public void OpenInOutlookShowsTheSchedulersRange()
        {
            // The selection mode is a stored setting that the test changes, so it is restored in
            // finally.
            CalendarSelection mode = Settings.Default.SelectionMode;
            Settings.Default.SyncOutlook = true;
            try
            {
                WriteStore(null);
                // Starts from a hidden scheduler, and the finally block hides it again.
                Ui.Run(() => ScheduleForm.Instance.Visible = false);
                // A week (Sunday to Saturday) opens as Outlook's week view from its first day.
                Settings.Default.SelectionMode = CalendarSelection.Week;
                // 5/13 to 5/19 is Sunday to Saturday; the return value also asserts the Outlook
                // button is visible.
                Assert.True(OpenInOutlook(new DateTime(2068, 5, 13), new DateTime(2068, 5, 19)));
                Assert.Equal(Tuple.Create("olCalendarViewWeek", new DateTime(2068, 5, 13), 0), SavedView());

                // A hand-picked range opens as that many days; a single day opens as the day view.
                Settings.Default.SelectionMode = CalendarSelection.Manual;
                OpenInOutlook(new DateTime(2068, 5, 20), new DateTime(2068, 5, 22));
                // 5/20 to 5/22 counts both ends, which gives 3 days in multi-day mode; the other
                // views save 0.
                Assert.Equal(Tuple.Create("olCalendarViewMultiDay", new DateTime(2068, 5, 20), 3), SavedView());
                OpenInOutlook(new DateTime(2068, 5, 21), new DateTime(2068, 5, 21));
                Assert.Equal(Tuple.Create("olCalendarViewDay", new DateTime(2068, 5, 21), 0), SavedView());
            }
            finally
            {
                Settings.Default.SelectionMode = mode;
                Settings.Default.SyncOutlook = false;
                Ui.Run(() => ScheduleForm.Instance.Visible = false);
            }
        }

        /// <summary>
        /// Shows the scheduler on the days, as selecting them in the calendar does, and clicks its
        /// Outlook button; returns whether the button was shown.
        /// </summary>
        private static bool OpenInOutlook(DateTime start, DateTime end)
        {
            // The button's visibility is read before the click, so the result reflects the state
            // after SetViewRange.
            return Ui.Run(() =>
            {
                CalendarForm.Instance.ShowSchedule();
                ScheduleForm.Instance.SetViewRange(start, end);
                bool shown = Ui.Field<ToolStripButton>(ScheduleForm.Instance, "tsbOpenOutlook").Visible;
                Ui.Call(ScheduleForm.Instance, "tsbOpenOutlook_Click", ScheduleForm.Instance, EventArgs.Empty);
                return shown;
            });
        }

        /// <summary>The calendar view Outlook saved: mode, date and days in multi-day mode.</summary>
        private static Tuple<string, DateTime, int> SavedView()
        {
            XElement view = XDocument.Load(StorePath).Root.Element("View");
            return Tuple.Create(view.Element("CalendarViewMode").Value, (DateTime)view.Element("Date"), (int)view.Element("DaysInMultiDayMode"));
        }

        /// <summary>
        /// Runs the Outlook sync for the range as the menu command runs it (the result dialog is
        /// closed) and returns the dialog's text.
        /// </summary>
        private static string Sync(DateTime start, DateTime end)
        {
            var args = new ThreadArgs { DateRange = new DateRange(start, end) };
            // SyncOutlookMain is private and static; exceptions it throws reach the test wrapped
            // in TargetInvocationException.
            MethodInfo sync = typeof(SyncManager).GetMethod("SyncOutlookMain", BindingFlags.NonPublic | BindingFlags.Static);
            // Every dialog raised during the sync is closed with 閉じる, and its text is collected.
            List<string> dialogs = Dialogs.Answer(() => sync.Invoke(null, new object[] { args }), "閉じる");
            // Counts such as "登録：5件" sit within a single dialog's text, so the Contains checks
            // match inside one dialog.
            return string.Join("\n", dialogs);
        }

        /// <summary>The stored items of the month that are linked to Outlook, by their Outlook ID.</summary>
        private static Dictionary<string, Item> Linked(int year, int month)
        {
            var start = new DateTime(year, month, 1);
            // For example, 2065, 6 loads 6/1 up to 7/1. Items without an Outlook ID are dropped,
            // and ToDictionary throws if two items share one.
            return ItemDBUtil.Load(start, start.AddMonths(1)).Where(i => !string.IsNullOrEmpty(i.OutlookId)).ToDictionary(i => i.OutlookId);
        }

        private static object RealTimeInstance()
        {
            return typeof(OutlookSyncronizerShim).GetField("realTimeInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static XElement Appointment(string id, string subject, DateTime start, int minutes, DateTime modified, string category = null, string location = null)
        {
            // Times use the "s" format, e.g. 2065-06-02T10:00:00. A missing category or location
            // is written as an empty element rather than omitted.
            return new XElement("Appointment",
                new XElement("EntryID", id), new XElement("Subject", subject),
                new XElement("Start", start.ToString("s")), new XElement("End", start.AddMinutes(minutes).ToString("s")),
                new XElement("Categories", category ?? ""), new XElement("Location", location ?? ""),
                new XElement("LastModificationTime", modified.ToString("s")));
        }

        /// <summary>
        /// Writes the stand-in's store with the categories and appointments; a new modification
        /// time makes the stand-in read it again.
        /// </summary>
        private static void WriteStore(Tuple<string, string>[] categories, params XElement[] appointments)
        {
            // Each appointment is copied into the tree, so the callers' elements stay detached and
            // can be edited and written again, as the review and weekly elements are.
            var root = new XElement("Outlook",
                new XElement("Categories", (categories ?? new Tuple<string, string>[0]).Select(c =>
                    new XElement("Category", new XElement("Name", c.Item1), new XElement("Color", c.Item2)))),
                new XElement("Calendar", appointments.Select(a => new XElement(a))));
            Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
            root.Save(StorePath);
            // The write time comes from the counter, not the clock, so two writes in one second
            // still differ, e.g. UtcNow+1s and then UtcNow+2s.
            File.SetLastWriteTimeUtc(StorePath, DateTime.UtcNow.AddSeconds(++storeWrites));
        }
    }
}
