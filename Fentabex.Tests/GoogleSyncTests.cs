/*
 * Tests Google Calendar sync by calling the synchronizers, the event conversions and the
 * settings-window handlers through reflection, against a calendar service whose events are kept in
 * a JSON file under the application data folder. The class builds a CalendarService with only an
 * application name, gives it to GoogleToFentabexSynchronizer in Pull, and uses it directly to
 * insert, patch and delete events. The constructor records the sync menu states and the
 * last-update time and fills GoogleCalendarList with what the service lists. Dispose turns sync
 * and calendar colours off, puts back the time and the menu states, and saves the settings. xUnit
 * makes a new instance for each test, so this setup and teardown wrap every test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.Util;
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Sync;
using Fentabex.Sync.Google;
using Fentabex.Util;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Newtonsoft.Json.Linq;
using Xunit;
using Settings = Fentabex.Properties.Settings;

namespace Fentabex.Tests
{
    /// <summary>
    /// Google Calendar sync against the calendar stand-in, whose store is the file the
    /// program's own CalendarService reads. The sign-in cannot succeed (GoogleOAuth's client id is a
    /// placeholder), so where a sync needs the signed-in service the tests hand the synchronizer a
    /// CalendarService made as GoogleOAuth makes it. The supporter level stays None: nothing is
    /// pushed to Google. Dates lie in 2060 to 2064.
    /// </summary>
    [Collection("App")]
    public class GoogleSyncTests : IDisposable
    {
        /// <summary>
        /// Reflection lookups use these flags, so private and static members are found as well as
        /// public ones.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly Assembly App = typeof(Fentabex.Program).Assembly;

        /// <summary>
        /// The service has no credentials; the tests pass it wherever the signed-in service would
        /// go.
        /// </summary>
        private readonly CalendarService service = new CalendarService(new BaseClientService.Initializer { ApplicationName = "Fentabex" });

        /// <summary>
        /// Captured when the instance is made and written back in Dispose, since syncing moves it.
        /// </summary>
        private readonly DateTime lastUpdate = Settings.Default.GoogleLastUpdate;

        private readonly bool syncEnabled;

        private readonly bool syncAllEnabled;

        public GoogleSyncTests()
        {
            // The menu states are read through Ui.Run, as they are set back in Dispose.
            syncEnabled = Ui.Run(() => Menu.GetEnable(Command.同期SEPGoogleカレンダー同期));
            syncAllEnabled = Ui.Run(() => Menu.GetEnable(Command.同期SEPすべて同期));
            // The calendars as the list refresh fetches them (the stand-in holds the primary one).
            Calendars = service.CalendarList.List().Execute().Items.ToList();
        }

        public void Dispose()
        {
            // Both flags are set to false whatever they were before, because tests turn them on.
            Settings.Default.SyncGoogleCalendar = false;
            Settings.Default.GoogleUseCalendarSpecificColor = false;
            Settings.Default.GoogleLastUpdate = lastUpdate;
            // Apply and the sync itself save the settings; the restored ones are saved too.
            Settings.Default.Save();
            Ui.Run(() =>
            {
                Menu.SetEnable(Command.同期SEPGoogleカレンダー同期, syncEnabled);
                Menu.SetEnable(Command.同期SEPすべて同期, syncAllEnabled);
            });
        }

        private static CalendarMenu Menu
        {
            get { return CalendarForm.Instance.CalendarMenu; }
        }

        /// <summary>GoogleCalendarList's list of calendars, which the sync takes the selected ones from.</summary>
        private static List<CalendarListEntry> Calendars
        {
            // Writes GoogleCalendarList's static field calendars; with no getter, a test can only
            // replace the list.
            set { App.GetType("Fentabex.Sync.Google.GoogleCalendarList").GetField("calendars", Members).SetValue(null, value); }
        }

        [Fact]
        public void SigningInFailsThroughItsErrorPathAndSyncStaysOff()
        {
            // OpenGoogleTab returns the shown form, which finally closes.
            SettingForm form = Ui.Run(() => OpenGoogleTab());
            try
            {
                var box = Ui.Field<CheckBox>(form, "cbUseGoogle");
                List<string> texts = Dialogs.Answer(() => Ui.Run(() =>
                {
                    box.Checked = true;
                    // Checked is set first and then the click handler is called, the order in
                    // which a click changes and reports the box.
                    Ui.Call(form, "CbUseGoogle_Click", box, EventArgs.Empty);
                }), "OK");

                // The placeholder client id is no text Encrypter made, so GetCalendarService fails
                // first, and TryAuthenticate's confirming list call on the missing service second.
                Assert.Equal(2, texts.Count);
                // The first message reports that sign-in failed with an unknown error; the second
                // asks to try again.
                Assert.Contains("認証できません", texts[0]);
                Assert.Contains("不明なエラーが発生しました。", texts[0]);
                Assert.Contains("再度お試しください。", texts[1]);
                // After the failure the box is unticked, the setting stays off and the Google
                // options stay disabled.
                Assert.False(Ui.Run(() => box.Checked));
                Assert.False(Settings.Default.SyncGoogleCalendar);
                Assert.False(Ui.Run(() => Ui.Field<GroupBox>(form, "groupBoxGoogle").Enabled));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void ApplySavesTheCheckedCalendarsAsTheOnesToSync()
        {
            // Two calendars, with only the first one selected.
            Calendars = new List<CalendarListEntry>
            {
                new CalendarListEntry { Id = "primary", Summary = "primary", Selected = true },
                new CalendarListEntry { Id = "p6-family", Summary = "P6 family", Selected = false },
            };
            // As after a sign-in: the tab's settings are enabled.
            Settings.Default.SyncGoogleCalendar = true;
            SettingForm form = Ui.Run(() => OpenGoogleTab());
            try
            {
                var list = Ui.Field<CheckedListBox>(form, "clbCalendarList");
                // The list shows the summaries in order, and only index 0 is ticked, following
                // Selected.
                Assert.Equal(new[] { "primary", "P6 family" }, Ui.Run(() => list.Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { 0 }, Ui.Run(() => list.CheckedIndices.Cast<int>().ToArray()));

                Ui.Run(() =>
                {
                    // The selection is swapped before Apply, so the saved file must show it
                    // reversed.
                    list.SetItemChecked(1, true);
                    list.SetItemChecked(0, false);
                    Ui.Call(form, "ButtonApply_Click", null, EventArgs.Empty);
                });

                // Calendars.json in the roaming folder keeps Selected for each calendar in list
                // order, here false then true.
                var saved = JArray.Parse(File.ReadAllText(Path.Combine(Fentabex.Program.RoamingFolder, "Calendars.json")));
                Assert.Equal(new bool?[] { false, true }, saved.Select(c => (bool?)c["Selected"]).ToArray());
                // SelectedCalendars is read through reflection and must now hold only the second
                // calendar.
                var selected = (List<CalendarListEntry>)App.GetType("Fentabex.Sync.Google.GoogleCalendarList").GetProperty("SelectedCalendars", Members).GetValue(null);
                Assert.Equal(new[] { "p6-family" }, selected.Select(c => c.Id).ToArray());
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void ColourMappingFollowsTheCategoryOrderAndColoursImportedEvents()
        {
            // Rows 0 to 10 of the mapping, 11 in all, are saved first so that finally can write
            // them back.
            List<ColorMap> before = Enumerable.Range(0, 11).Select(GoogleColorMapping.GetColorMap).ToList();
            try
            {
                Ui.Run(() =>
                {
                    var form = new GoogleColorSettingForm();
                    form.Show();
                    // Auto mapping fills the rows, and OK saves them.
                    Ui.Call(form, "buttonAutoMapping_Click", null, EventArgs.Empty);
                    Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                });

                // Each category takes the row of its display order; the other rows the first category.
                List<Category> categories = CategoryMaster.GetCategories();
                for (int row = 0; row <= 10; row++)
                {
                    // A category with display order 2 owns row 2, for example; a row with no
                    // category of that order gets categories[0].
                    Category expected = categories.FirstOrDefault(c => c.DisplayOrder == row) ?? categories[0];
                    Assert.Equal(expected.ID, GoogleColorMapping.GetColorMap(row).Category);
                    Assert.Equal(expected.Color.ToArgb(), GoogleColorMapping.GetColorMap(row).Color.ToArgb());
                }
                // The mapping is saved to GoogleColorMapping.xml in the roaming folder.
                Assert.True(File.Exists(Path.Combine(Fentabex.Program.RoamingFolder, "GoogleColorMapping.xml")));

                // Google colour 3 is row 2, and back.
                Category third = categories.First(c => c.DisplayOrder == 2);
                // ColorId 3 maps to row 2, so the item takes that row's category and colour.
                Item item = ToItem(new Event { Summary = "P6 coloured", ColorId = "3", Start = At(new DateTime(2061, 2, 1, 9, 0, 0)), End = At(new DateTime(2061, 2, 1, 10, 0, 0)) });
                Assert.Equal(third.ID, item.CategoryID);
                Assert.Equal(third.Color.ToArgb(), item.BackgroundColor.ToArgb());
                // Converting back gives ColorId 3 again.
                Assert.Equal("3", ToEvent(item).ColorId);
            }
            finally
            {
                GoogleColorMapping.Save(before);
            }
        }

        [Fact]
        public void SyncBringsEventsInThenFollowsChangesAndDeletions()
        {
            var day = new DateTime(2060, 6, 7);
            // Four events: a timed one with a memo and a place, a two-day all-day trip, a timed
            // call, and an all-day event on 1 January.
            Event meeting = Insert(new Event { Summary = "P6 meeting", Description = "agenda\nminutes", Location = "room 6", Start = At(day.AddHours(10)), End = At(day.AddHours(11)) });
            Event trip = Insert(new Event { Summary = "P6 trip", Start = OnDay(day.AddDays(1)), End = OnDay(day.AddDays(3)) });
            Event call = Insert(new Event { Summary = "P6 call", Start = At(day.AddHours(15)), End = At(day.AddHours(16)) });
            // All day on the first day of the range: it is matched on every later sync too.
            Event newYear = Insert(new Event { Summary = "P6 new year", Start = OnDay(new DateTime(2060, 1, 1)), End = OnDay(new DateTime(2060, 1, 2)) });
            Age(meeting, trip, call, newYear);

            // The first pull registers all four events.
            string result = Pull(2060);
            Assert.Contains("登録：4件", result);
            Item imported = Find(2060, "P6 meeting");
            Assert.Equal(day.AddHours(10), imported.StartDate);
            Assert.Equal(day.AddHours(11), imported.EndDate);
            Assert.Equal("agenda\r\nminutes", imported.Memo);
            Assert.Equal("room 6", imported.Location);
            Assert.Equal(meeting.Id, imported.GoogleId);
            // GoogleDB keeps the event's HtmlLink for the imported item.
            Assert.Equal(meeting.HtmlLink, GoogleDB.GetGoogleEvent(imported).HtmlLink);
            Item tripItem = Find(2060, "P6 trip");
            Assert.True(tripItem.IsAllDay);
            Assert.Equal(day.AddDays(1), tripItem.StartDate);
            // Google's end of 10 June is the day after the trip, so the item ends one minute
            // before it, at 23:59 on 9 June.
            Assert.Equal(day.AddDays(3).AddMinutes(-1), tripItem.EndDate);
            long callId = Find(2060, "P6 call").ID;

            // Changed and deleted in Google Calendar.
            service.Events.Patch(new Event { Summary = "P6 meeting moved", Start = At(day.AddHours(13)), End = At(day.AddHours(14)) }, "primary", meeting.Id).Execute();
            service.Events.Delete("primary", call.Id).Execute();
            result = Pull(2060);
            // The second pull counts one update, from the patch, and one deletion, from the
            // removed call.
            Assert.Contains("登録：0件", result);
            Assert.Contains("更新：1件", result);
            Assert.Contains("削除：1件", result);
            Item moved = ItemDBUtil.Load(imported.ID);
            Assert.Equal("P6 meeting moved", moved.Title);
            Assert.Equal(day.AddHours(13), moved.StartDate);
            Assert.Equal("agenda\r\nminutes", moved.Memo);
            Assert.Null(ItemDBUtil.Load(callId));
            // The deleted event's record is gone from GoogleDB as well as from the items.
            Assert.Null(GoogleDB.GetGoogleEvent(call.Id));

            // Nothing changed since: nothing to do.
            result = Pull(2060);
            // A third pull with nothing changed counts nothing; the all-day event on 1 January is
            // matched again but not counted.
            Assert.Contains("登録：0件", result);
            Assert.Contains("更新：0件", result);
            Assert.Contains("削除：0件", result);
        }

        [Fact]
        public void ConversionsKeepAllDayEndsLineFeedsAndColours()
        {
            // Google's all-day end is the day after; Fentabex keeps 23:59 of the last day.
            Item holiday = ToItem(new Event { Summary = "P6 holiday", Start = OnDay(new DateTime(2061, 3, 1)), End = OnDay(new DateTime(2061, 3, 3)) });
            Assert.True(holiday.IsAllDay);
            Assert.Equal(new DateTime(2061, 3, 1), holiday.StartDate);
            Assert.Equal(new DateTime(2061, 3, 2, 23, 59, 0), holiday.EndDate);
            Event back = ToEvent(holiday);
            // Back to Google the all-day event has only dates, with the end again the day after.
            Assert.Equal("2061-03-01", back.Start.Date);
            Assert.Equal("2061-03-03", back.End.Date);
            Assert.Null(back.Start.DateTime);

            // Midnight to midnight counts as all day too; no time at all at midnight does not.
            Item wholeDay = ToItem(new Event { Summary = "P6 whole day", Start = At(new DateTime(2061, 3, 5)), End = At(new DateTime(2061, 3, 6)) });
            // Midnight to the next midnight is taken as all day, ending at 23:59 on the same date.
            Assert.True(wholeDay.IsAllDay);
            Assert.Equal(new DateTime(2061, 3, 5, 23, 59, 0), wholeDay.EndDate);
            // A zero-length event at midnight stays timed, with its end equal to its start.
            Item marker = ToItem(new Event { Summary = "P6 marker", Start = At(new DateTime(2061, 3, 9)), End = At(new DateTime(2061, 3, 9)) });
            Assert.False(marker.IsAllDay);
            Assert.Equal(new DateTime(2061, 3, 9), marker.EndDate);

            // A timed event keeps its times; the memo gets Windows line feeds; no colour is row 0.
            Item lesson = ToItem(new Event { Summary = "P6 lesson", Description = "a\nb\rc", Start = At(new DateTime(2061, 3, 7, 9, 30, 0)), End = At(new DateTime(2061, 3, 7, 10, 15, 0)) });
            Assert.False(lesson.IsAllDay);
            Assert.Equal(new DateTime(2061, 3, 7, 10, 15, 0), lesson.EndDate);
            Assert.Equal("a\r\nb\r\nc", lesson.Memo);
            // With no ColorId the item takes row 0's category and colour.
            Assert.Equal(GoogleColorMapping.GetColorMap(0).Category, lesson.CategoryID);
            Assert.Equal(GoogleColorMapping.GetColorMap(0).Color.ToArgb(), lesson.BackgroundColor.ToArgb());
            back = ToEvent(lesson);
            // A timed item goes back with a DateTime and no Date.
            Assert.Null(back.Start.Date);
            Assert.Equal(new DateTime(2061, 3, 7, 9, 30, 0), back.Start.DateTime);
            Assert.Equal(new DateTime(2061, 3, 7, 10, 15, 0), back.End.DateTime);

            // With the calendar's own colour the event carries it as hex.
            Settings.Default.GoogleUseCalendarSpecificColor = true;
            // With the calendar's own colour on, the hex ColorId sets the colour directly and the
            // category stays 0; Dispose turns the setting off again.
            Item family = ToItem(new Event { Summary = "P6 family", ColorId = "#9fc6e7", Start = At(new DateTime(2061, 3, 8, 9, 0, 0)), End = At(new DateTime(2061, 3, 8, 10, 0, 0)) });
            Assert.Equal(ColorUtil.FromHex("#9fc6e7").ToArgb(), family.BackgroundColor.ToArgb());
            Assert.Equal(0, family.CategoryID);
        }

        [Fact]
        public void SyncWaitsOutItsIntervalAfterASync()
        {
            Settings.Default.SyncGoogleCalendar = true;
            Settings.Default.GoogleLastUpdate = DateTime.Now.AddHours(-1);
            // The 10-second timer enables the sync command once the interval has passed.
            typeof(SyncManager).GetMethod("CheckSyncInterval", Members).Invoke(null, new object[] { null, EventArgs.Empty });
            // CheckSyncInterval is called with a null sender, as its timer calls it; an hour since
            // the last sync is past the 30-minute wait, so the command is enabled.
            Assert.True(Ui.Run(() => Menu.GetEnable(Command.同期SEPGoogleカレンダー同期)));

            // The dialog holding 今すぐ同期 warns of the 30-minute wait; 今は同期しない declines it, so no
            // sync runs here.
            List<string> texts = Dialogs.Answer(() => Ui.Run(() => SyncIfAllow()), "今は同期しない", awaited: "今すぐ同期");
            Assert.Contains(texts, t => t.Contains("同期すると、30分経過するまで再同期できません。"));

            // Pull counts as a sync, so afterwards the command is disabled until the interval
            // passes.
            Pull(2064);
            Assert.False(Ui.Run(() => Menu.GetEnable(Command.同期SEPGoogleカレンダー同期)));
            // Within the interval SyncIfAllow refuses and says how long remains.
            texts = Dialogs.Answer(() => Ui.Run(() => SyncIfAllow()), "OK", awaited: "制限時間を経過していません");
            Assert.Contains(texts, t => t.Contains("前回の同期から30分経過していないため同期できません。") && t.Contains("後に同期できます。"));
        }

        [Fact]
        public void FailedSyncReportsTheErrorAndAllowsTheNextSyncAtOnce()
        {
            // The selected calendar is one the service does not have, so the pull fails with Not
            // Found.
            Calendars = new List<CalendarListEntry> { new CalendarListEntry { Id = "p6-gone", Summary = "P6 gone", Selected = true } };
            // done starts true, so the assertion below shows that Pull set it to false.
            bool done = true;
            List<string> texts = Dialogs.Answer(() => Pull(2061, out done), "OK");

            Assert.False(done);
            Assert.Contains(texts, t => t.Contains("Googleカレンダーとの同期でエラーが発生しました。") && t.Contains("Not Found"));
            // After a failure the last-update time is set to a day back, within a minute, so the
            // wait has already passed and ElapsedTime is true at once.
            Assert.InRange(Settings.Default.GoogleLastUpdate, DateTime.Now.AddDays(-1).AddMinutes(-1), DateTime.Now.AddDays(-1));
            Assert.True(SyncManager.ElapsedTime);
        }

        [Fact]
        public void ImportedItemDeletedAtLevelNoneIsNotImportedAgainUntilCleared()
        {
            var day = new DateTime(2062, 4, 10);
            Event dinner = Insert(new Event { Summary = "P6 dinner", Start = At(day.AddHours(19)), End = At(day.AddHours(21)) });
            Pull(2062);
            Item item = Find(2062, "P6 dinner");

            // The scheduler is shown on the dinner's day, so the imported item is among its items.
            ScheduleView view = ShowScheduler(day);
            try
            {
                // Not pushed to Google at level None, so the scheduler asks whether to import it again.
                List<string> texts = Dialogs.Answer(() => Ui.Run(() =>
                {
                    Select(view, item.ID);
                    view.DeleteSelectedItems();
                }), "いいえ", awaited: "認証できません");
                // The scheduler asks whether to import the event again at the next sync, and the
                // answer いいえ declines.
                Assert.Contains(texts, t => t.Contains("次に同期した時に再度インポートしますか？"));
            }
            finally
            {
                Ui.Run(() => CalendarForm.Instance.ScheduleForm.Visible = false);
            }
            // The deleted item is gone from the store.
            Assert.Null(ItemDBUtil.Load(item.ID));
            // The event's ID stays in GoogleDB, and the next pull registers nothing for it.
            Assert.True(GoogleDB.GetGoogleIds().Contains(dinner.Id));

            Assert.Contains("登録：0件", Pull(2062));
            Assert.DoesNotContain(ItemDBUtil.Load(day, day.AddDays(1)), i => i.Title == "P6 dinner");

            // 設定 → Google連携 → クリア (再度同期しない).
            SettingForm form = Ui.Run(() => OpenGoogleTab());
            try
            {
                // The clear button empties that record, so the event can be imported again.
                Dialogs.Answer(() => Ui.Run(() => Ui.Call(form, "BtnClearDontReSyncRecord_Click", null, EventArgs.Empty)), "OK");
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
            // The next pull imports the event once more, under the same Google ID.
            Assert.Contains("登録：1件", Pull(2062));
            Assert.Equal(dinner.Id, Find(2062, "P6 dinner").GoogleId);
        }

        [Fact]
        public void PushToGoogleDoesNotRunAtLevelNone()
        {
            // At level None the push to Google is not allowed, which the rest of the test relies
            // on.
            Assert.False(SpecialThanks.AllowSyncFentabexToGoogle);
            Settings.Default.SyncGoogleCalendar = true;
            // The target calendar as remembered by "don't ask again".
            string remembered = Path.Combine(Fentabex.Program.RoamingFolder, "SelectedGoogleCalendar.txt");
            // A single line naming the primary calendar is written to the file the program reads
            // as the remembered target.
            File.WriteAllText(remembered, "primary\n");
            var day = new DateTime(2063, 5, 1);
            var item = new Item { Title = "P6 push", StartDate = day.AddHours(10), EndDate = day.AddHours(11) };

            // Saving queues the item for Google and starts the real-time push; the queue is not
            // written below level 1, and the push stops at its sign-in.
            Dialogs.Answer(() => Ui.Run(() => ItemDBUtil.Add(item, Caller.Chornus)), "OK", awaited: "認証できません");
            // Nothing is queued for Google, and the item is not marked as a Google event.
            Assert.False(GoogleDelaySyncDB.ExsitData(item));
            Assert.False(ItemDBUtil.Load(item.ID).IsGoogleEvent);
            // The service is asked directly to show that no event reached the primary calendar on
            // that day.
            EventsResource.ListRequest list = service.Events.List("primary");
            list.TimeMin = day;
            list.TimeMax = day.AddDays(1);
            Assert.DoesNotContain(list.Execute().Items, e => e.Summary == "P6 push");

            // The push synchronizer is made through a non-public constructor with the argument
            // false.
            var push = (ISyncronizer)Activator.CreateInstance(typeof(FentabexToGoogleSynchronizer), Members, null, new object[] { false }, null);
            bool canSync = true;
            // CanSync returns a task; Result waits for it, and the dialog it shows is answered OK.
            Dialogs.Answer(() => canSync = push.CanSync().Result, "OK");
            Assert.False(canSync);

            // Registering old items to Google is not offered.
            ScheduleView view = ShowScheduler(day);
            try
            {
                ScheduleForm schedule = CalendarForm.Instance.ScheduleForm;
                // Opening the context menu with the item selected sets whether the Google-add
                // entry is shown; it must not be Available.
                bool offered = Ui.Run(() =>
                {
                    Select(view, item.ID);
                    Ui.Call(schedule, "contextMenu_Opening", null, new CancelEventArgs());
                    return Ui.Field<ToolStripMenuItem>(schedule, "tsmiGoogleAdd").Available;
                });
                Assert.False(offered);
            }
            finally
            {
                Ui.Run(() => CalendarForm.Instance.ScheduleForm.Visible = false);
            }

            // 設定 → Google連携 → クリア (登録先のカレンダー) forgets the remembered calendar.
            SettingForm form = Ui.Run(() => OpenGoogleTab());
            try
            {
                Dialogs.Answer(() => Ui.Run(() => Ui.Call(form, "BtnClearSelectedGoogleCalendar_Click", null, EventArgs.Empty)), "OK");
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
            // The clear button deletes the remembered-calendar file.
            Assert.False(File.Exists(remembered));
        }

        [Fact]
        public void OpensGoogleCalendarAndAnImportedItemInIt()
        {
            var day = new DateTime(2064, 2, 3);
            Event lecture = Insert(new Event { Summary = "P6 lecture", Start = At(day.AddHours(9)), End = At(day.AddHours(10)) });
            Pull(2064);
            long id = Find(2064, "P6 lecture").ID;

            // The browser count before the clicks, so exactly the two openings below can be
            // counted.
            int opened = Browser.Count;
            ScheduleForm schedule = CalendarForm.Instance.ScheduleForm;
            ScheduleView view = ShowScheduler(day);
            try
            {
                Ui.Run(() =>
                {
                    // The first handler opens Google Calendar, and the second opens the selected
                    // item's own event page.
                    Ui.Call(schedule, "tsbOpenGoogleCalendar_Click", null, EventArgs.Empty);
                    Select(view, id);
                    Ui.Call(schedule, "tsmiGoogle_Click", null, EventArgs.Empty);
                });
                Assert.True(Browser.WaitFor("https://www.google.com/calendar/render"));
                Assert.True(Browser.WaitFor(lecture.HtmlLink));
                // Exactly two pages were opened, one per handler.
                Assert.Equal(opened + 2, Browser.Count);
            }
            finally
            {
                Ui.Run(() => schedule.Visible = false);
            }
        }

        /// <summary>
        /// Callers run this inside Ui.Run, since it shows and changes the form.
        /// </summary>
        private static SettingForm OpenGoogleTab()
        {
            SettingForm form = SettingForm.Instance;
            form.Show();
            Ui.Field<TabControl>(form, "tabControl").SelectedTab = Ui.Field<TabPage>(form, "tabGoogle");
            return form;
        }

        /// <summary>Shows the scheduler on one day, with its items loaded.</summary>
        private static ScheduleView ShowScheduler(DateTime day)
        {
            return Ui.Run(() =>
            {
                ScheduleForm schedule = CalendarForm.Instance.ScheduleForm;
                schedule.Visible = true;
                // The view range starts and ends on the same day, so a single day is shown.
                schedule.SetViewRange(day, day);
                return Ui.Field<ScheduleView>(schedule, "sv");
            });
        }

        /// <summary>Selects the item in the scheduler, as a click on it does.</summary>
        private static void Select(ScheduleView view, long id)
        {
            foreach (Item shown in view.Items)
            {
                // Every shown item's Selected is set, so only the item with the ID stays selected;
                // an ID not shown leaves nothing selected.
                shown.Selected = shown.ID == id;
            }
        }

        /// <summary>The scheduler's menu entry 同期・Googleカレンダー同期.</summary>
        private static void SyncIfAllow()
        {
            // SyncGoogle is bound as a WaitCallback, so it must take one object parameter;
            // CreateDelegate throws if its signature does not match.
            var sync = (WaitCallback)Delegate.CreateDelegate(typeof(WaitCallback), typeof(SyncManager).GetMethod("SyncGoogle", Members));
            App.GetType("Fentabex.Sync.Google.GoogleCalendarUtil").GetMethod("SyncIfAllow", Members).Invoke(null, new object[] { sync });
        }

        private string Pull(int year)
        {
            bool done;
            string result = Pull(year, out done);
            // The one-year pull must succeed; FailedSync uses the other overload to see a failure.
            Assert.True(done);
            return result;
        }

        /// <summary>
        /// Google to Fentabex over the year, as SyncManager runs it after CanSync, with the service
        /// CanSync would have got from the sign-in.
        /// </summary>
        private string Pull(int year, out bool done)
        {
            // The synchronizer is made through its non-public constructor.
            var pull = (ISyncronizer)Activator.CreateInstance(typeof(GoogleToFentabexSynchronizer), true);
            // Setting the private field gives the synchronizer a service without going through
            // CanSync and its sign-in.
            typeof(GoogleToFentabexSynchronizer).GetField("service", Members).SetValue(pull, service);
            // SuppressMessage is true, and the range runs from 1 January of the year up to 1
            // January of the next.
            var args = new ThreadArgs { SuppressMessage = true, DateRange = new DateRange(new DateTime(year, 1, 1), new DateTime(year + 1, 1, 1)) };
            // Sync is found on the interface, so the explicit or implicit implementation is the
            // one called, and it returns whether the sync succeeded.
            done = (bool)typeof(ISyncronizer).GetMethod("Sync", Members).Invoke(pull, new object[] { args });
            // Result holds the counts the tests look for, such as 登録：4件.
            return pull.Result;
        }

        private static Item Find(int year, string title)
        {
            // Single fails unless exactly one item of the year has the title.
            return ItemDBUtil.Load(new DateTime(year, 1, 1), new DateTime(year + 1, 1, 1)).Single(i => i.Title == title);
        }

        private Event Insert(Event ev)
        {
            // The returned event carries the Id and HtmlLink the service gave it.
            return service.Events.Insert(ev, "primary").Execute();
        }

        /// <summary>Dates the events' last change an hour back in the stand-in's store, as if made earlier.</summary>
        private static void Age(params Event[] events)
        {
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fentabex", "GoogleCalendarStandIn.json");
            JObject data = JObject.Parse(File.ReadAllText(store));
            // Only events in the primary calendar whose Id matches one passed in are changed.
            foreach (JToken ev in data["Events"]["primary"].Where(e => events.Any(x => x.Id == (string)e["Id"])))
            {
                ev["Updated"] = DateTime.Now.AddHours(-1);
            }
            // The whole document is written back, the other events unchanged.
            File.WriteAllText(store, data.ToString());
        }

        private static EventDateTime At(DateTime time)
        {
            // Only DateTime is set, which makes the event timed.
            return new EventDateTime { DateTime = time };
        }

        private static EventDateTime OnDay(DateTime day)
        {
            // Only Date is set, as a yyyy-MM-dd string, which makes the event all day.
            return new EventDateTime { Date = day.ToString("yyyy-MM-dd") };
        }

        private static Item ToItem(Event ev)
        {
            // ToFentabexItem is called with the event and -1L, a two-element argument array.
            return (Item)typeof(GoogleCalendarExtensions).GetMethod("ToFentabexItem", Members).Invoke(null, new object[] { ev, -1L });
        }

        private static Event ToEvent(Item item)
        {
            // ToGoogleItem is called with the item alone.
            return (Event)typeof(GoogleCalendarExtensions).GetMethod("ToGoogleItem", Members).Invoke(null, new object[] { item });
        }
    }
}
