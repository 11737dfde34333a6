/*
 * Tests weather, the on-this-day popup, news topics, the TV listing link, the proxy test and the
 * version check against the fixture's local web server. RequestLog collects request lines and
 * counts those that contain a text, and the tests query such a log through web.Requests. The
 * counts add up across all tests that share the fixture, so each test reads a count, does one
 * thing, and asserts that the count moved by exactly zero or one. That step tells a cached answer
 * from a fresh fetch. Private popups, fields and methods are reached by reflection, and shared
 * settings a test changes are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using Common.Util;
using Common.WebService;
using Common.WebService.Weather;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Controls.Popup;
using Fentabex.Forms;
using Xunit;
using CommonSettings = Common.Properties.Settings;
using Settings = Fentabex.Properties.Settings;

namespace Fentabex.Tests
{
    /// <summary>The stand-in's requests, one line each ("GET http://host/path -> 200 file").</summary>
    public class RequestLog : TextWriter
    {
        /// <summary>
        /// Every read and write takes a lock on this list, so a line added while a test counts is
        /// neither lost nor seen half-added.
        /// </summary>
        private readonly List<string> lines = new List<string>();

        public override Encoding Encoding
        {
            // TextWriter requires an Encoding; the lines are kept as strings, so this value is
            // only reported.
            get { return Encoding.UTF8; }
        }

        /// <summary>
        /// Each line written becomes one entry. Text sent through Write without a line end is not
        /// kept, because the base TextWriter.Write(char) does nothing.
        /// </summary>
        public override void WriteLine(string value)
        {
            lock (lines)
            {
                lines.Add(value);
            }
        }

        /// <summary>How many requests so far contain the text.</summary>
        public int Count(string text)
        {
            lock (lines)
            {
                // Counts matching lines, not matches, so a line that holds the text twice counts
                // once; Contains is ordinal and case-sensitive.
                return lines.Count(l => l.Contains(text));
            }
        }
    }

    /// <summary>
    /// Weather, この日何の日, TV guide, proxy and new version, against the web
    /// stand-in. Its documents are for 7 March 2024 (weather for 東京地方 from that day on).
    /// </summary>
    [Collection("App")]
    public class InfoTests
    {
        /// <summary>
        /// The day the server's documents describe; tests select it or pass it so that the served
        /// files match.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 7);
        /// <summary>
        /// The application assembly: private types are found in it by name, and its version is the
        /// one the update check compares.
        /// </summary>
        private static readonly Assembly App = typeof(Program).Assembly;
        private readonly AppFixture web;

        public InfoTests(AppFixture web)
        {
            this.web = web;
        }

        private static void RunCommand(Command command)
        {
            // Runs a command as if picked from the calendar menu, building an item with empty
            // strings for its two texts.
            Ui.Run(() => CalendarForm.Instance.CalendarMenu.ExecuteCommand(new CalendarMenuItem(command, "", "")));
        }

        private static object StaticField(string type, string field)
        {
            // Assembly.GetType and GetField return null for an unknown name, so a renamed type or
            // field fails here with a null reference.
            return App.GetType(type).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private static void SelectDay(DateTime day)
        {
            MonthView view = CalendarForm.Instance.MonthView;
            // MonthView's SelectDays is non-public, and the type array picks out the overload
            // whose only parameter is a DateTime.
            typeof(MonthView).GetMethod("SelectDays", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DateTime) }, null)
                .Invoke(view, new object[] { day });
        }

        private static string CachePath(params string[] parts)
        {
            // For example, CachePath("weather", "area_4410.xml") gives
            // RoamingFolder\cache\weather\area_4410.xml.
            return Path.Combine(new[] { Program.RoamingFolder, "cache" }.Concat(parts).ToArray());
        }

        [Fact]
        public void WeatherPopupShowsTheParsedDaysAndTheDayPopupShowsTheDaysWeather()
        {
            // The popup is left open; a dialog (a failed fetch) would be answered.
            Assert.Empty(Dialogs.Answer(() => RunCommand(Command.情報SEP天気予報), "OK", leaveOthers: true));
            try
            {
                // WeatherPopup keeps its open window in a private static field named popup; the
                // value is cast to Form to read Visible.
                object popup = StaticField("Fentabex.Controls.Popup.WeatherPopup", "popup");
                Assert.True(Ui.Run(() => ((Form)popup).Visible));
                var days = Ui.Field<List<Weather>>(popup, "weathers");
                // 12 March lacks its lowest temperature and is left out.
                Assert.Equal(new[] { 7, 8, 9, 10, 11 }, days.Select(d => d.Date.Day));
                Weather first = days[0];
                Assert.Equal(Day, first.Date);
                Assert.Equal("晴れ時々曇り 14℃/4℃ 降水確率20%", first.ToString());
                Assert.Equal("02.gif", first.Image);
                // 10, 20, 30 and 40 average 25, which rounds to even.
                Assert.Equal("20%", days[3].RainfallProbability);
                // Fetching writes a file named after the area ID of the location in use.
                Assert.True(File.Exists(CachePath("weather", "area_4410.xml")));

                // The icon host is https, which the stand-in refuses: icon\na.png stands in.
                Assert.True(web.Requests.Count("CONNECT static.tenki.jp:443 -> 502") > 0);
                Assert.False(File.Exists(CachePath("weather", "icon", "02.gif")));
                // The PNG format tells the fallback apart from a real icon, which is a GIF, as the
                // icon cache test shows.
                Assert.Equal(ImageFormat.Png, WeatherAPI.GetImage("02.gif").RawFormat);

                // 再読込 fetches again.
                int before = web.Requests.Count("www.drk7.jp/weather/xml/13.xml");
                // Reload is private and called by name. Counting before and after isolates this
                // one request from those of earlier tests.
                Ui.Run(() => Ui.Call(popup, "Reload"));
                Assert.Equal(before + 1, web.Requests.Count("www.drk7.jp/weather/xml/13.xml"));
            }
            finally
            {
                // GetMethod without binding flags finds only public members, and HidePopup is
                // public static. Calling it in finally keeps a failed assertion from leaving the
                // window open for the next test.
                Ui.Run(() => App.GetType("Fentabex.Controls.Popup.WeatherPopup").GetMethod("HidePopup").Invoke(null, null));
            }

            // The day popup of the calendar shows the day's weather.
            MonthView view = CalendarForm.Instance.MonthView;
            // The calendar view is shared by all tests, so its start is saved here and restored in
            // finally.
            DateTime shown = Ui.Run(() => view.ViewStart);
            Type calendarPopup = App.GetType("Fentabex.Controls.Popup.CalendarPopup");
            try
            {
                string weather = Ui.Run(() =>
                {
                    view.ViewStart = Day;
                    // Months is a non-public array, so the month whose FirstDay is the first of
                    // the test month is found by reflection, and then the day cell whose Date is
                    // the test day.
                    object month = ((Array)typeof(MonthView).GetProperty("Months", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view))
                        .Cast<object>().First(m => (DateTime)m.GetType().GetProperty("FirstDay").GetValue(m) == new DateTime(2024, 3, 1));
                    object day = ((Array)month.GetType().GetProperty("Days").GetValue(month)).Cast<object>()
                        .First(d => (DateTime)d.GetType().GetProperty("Date").GetValue(d) == Day);
                    // ShowPopup takes the month and then the day. The popup's weatherText field
                    // holds its weather line, which must match the weather popup's text for the
                    // same day.
                    calendarPopup.GetMethod("ShowPopup").Invoke(null, new[] { month, day });
                    object popup = calendarPopup.GetField("popup", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    return Ui.Field<string>(popup, "weatherText");
                });
                Assert.Equal("晴れ時々曇り 14℃/4℃ 降水確率20%", weather);
            }
            finally
            {
                Ui.Run(() =>
                {
                    calendarPopup.GetMethod("HidePopup").Invoke(null, null);
                    view.ViewStart = shown;
                });
            }
        }

        [Fact]
        public void WeatherIsKeptInMemoryAndInAFilePerAreaForHalfAnHour()
        {
            string xml = "www.drk7.jp/weather/xml/13.xml";
            // The location is static and shared; it is saved here and restored in finally so later
            // tests see the original area.
            Location tokyo = WeatherAPI.Location;
            try
            {
                int count = web.Requests.Count(xml);
                // GetWeather(true) forces a fetch, so the count rises by one; the plain call after
                // it must be answered with no request.
                Assert.Equal(5, WeatherAPI.GetWeather(true).Count);
                Assert.Equal(++count, web.Requests.Count(xml));
                Assert.Equal(5, WeatherAPI.GetWeather().Count);
                Assert.Equal(count, web.Requests.Count(xml));

                // Another area of the same prefecture: its own part of the document, its own file.
                WeatherAPI.Location = WeatherAPI.GetLocationList().Find(l => l.ID == 4420);
                // The other area's part of the document has one usable day, hence Single. The
                // count rising shows that the document was fetched again rather than taken from
                // the first area's file.
                Assert.Equal("曇り 15℃/9℃ 降水確率20%", WeatherAPI.GetWeather().Single().ToString());
                Assert.Equal(++count, web.Requests.Count(xml));

                // Back to 東京地方: its file is still fresh.
                WeatherAPI.Location = tokyo;
                Assert.Equal(5, WeatherAPI.GetWeather().Count);
                Assert.Equal(count, web.Requests.Count(xml));

                // A file older than half an hour is fetched again.
                WeatherAPI.Location = WeatherAPI.GetLocationList().Find(l => l.ID == 4420);
                // A write time 31 minutes back puts the file just past the half-hour limit, so the
                // next call must fetch again.
                File.SetLastWriteTime(CachePath("weather", "area_4420.xml"), DateTime.Now.AddMinutes(-31));
                Assert.Single(WeatherAPI.GetWeather());
                Assert.Equal(++count, web.Requests.Count(xml));
            }
            finally
            {
                WeatherAPI.Location = tokyo;
            }
        }

        [Fact]
        public void WeatherIconsComeFromTheCacheWhenThere()
        {
            string icons = CachePath("weather", "icon");
            // A GIF from the server's data folder is copied straight into the icon cache,
            // overwriting any file already there.
            Directory.CreateDirectory(icons);
            string data = Path.Combine(AppFixture.WebData,
                "static.tenki.jp", "images", "icon", "forecast-days-weather", "15.gif");
            File.Copy(data, Path.Combine(icons, "15.gif"), true);
            int connects = web.Requests.Count("CONNECT");

            Assert.Equal(ImageFormat.Gif, WeatherAPI.GetImage("15.gif").RawFormat);
            // The icon host is reached only through CONNECT, so an unchanged CONNECT count proves
            // the image came from the cache.
            Assert.Equal(connects, web.Requests.Count("CONNECT"));
        }

        [Fact]
        public void WhatsTodayPopupShowsTheDaysEventsAndNewsAndReloads()
        {
            // The command opens the popup for the selected day, so the test day is selected first.
            Ui.Run(() => SelectDay(Day));
            RunCommand(Command.情報SEPこの日何の日);
            // Single throws if no popup is open or if an earlier test left one open.
            WhatsTodayPopup popup = Ui.Run(() => Application.OpenForms.OfType<WhatsTodayPopup>().Single());
            try
            {
                var reload = Ui.Field<LinkLabel>(popup, "linkReload");
                // The test takes the reload link becoming enabled as the end of loading; reading
                // the body earlier could find it partly filled.
                Assert.True(Wait.Until(() => Ui.Run(() => reload.Enabled)));
                var flow = Ui.Field<FlowLayoutPanel>(popup, "flowBody");
                // The body is a flow panel with one control per line: headings, then entries
                // starting with a dot, for events, births, anniversaries and news, in that order.
                List<Control> entries = Ui.Run(() => flow.Controls.Cast<Control>().ToList());
                List<string> texts = entries.Select(c => c.Text).ToList();
                Assert.Equal("3月7日 この日何の日", Ui.Run(() => popup.Text));
                Assert.Equal(new[]
                {
                    "できごと", "・1897年 - 港町に初の路面電車が開業する。", "・1952年 - 市立図書館が新館を開館する。", "・1988年 - 山間部を結ぶ長大トンネルが貫通する。",
                    "誕生日", "・1921年 - 山田一郎、作曲家", "・1968年 - 鈴木花子、陸上競技選手",
                    "記念日・年中行事", "・消防記念日", "・さかなの日",
                    "ニュース", "・春の大型連休 予約が前年上回る", "・各地で季節外れの暖かさ", "・新駅の名称が決定 来春開業へ", "・代表チーム 最終予選の登録選手発表",
                }, texts);
                Assert.True(File.Exists(CachePath("WhatsToday", "0307.xml")));
                // The four topics here come from the news part; this call passes the date as text
                // and makes no assertion on requests.
                Assert.Equal(4, YahooAPI.GetTopics("20240307").Count);

                // A section title opens Wikipedia at the section.
                Ui.Run(() => Ui.Call(popup, "Link_LinkClicked", entries[0], null));
                Assert.True(Browser.WaitFor("http://ja.wikipedia.org/wiki/3%E6%9C%887%E6%97%A5#.E3.81.A7.E3.81.8D.E3.81.94.E3.81.A8"));

                // 再読込 fetches both again.
                int days = web.Requests.Count("whatsday.example/WhatsDay/0307.xml");
                int news = web.Requests.Count("news.yahoo.co.jp/list/?d=20240307");
                // LoadContents(true) is the reload path; the day's document and the news list must
                // each be requested exactly once more.
                Ui.Run(() => Ui.Call(popup, "LoadContents", true));
                Assert.True(Wait.Until(() => Ui.Run(() => reload.Enabled)));
                Assert.Equal(days + 1, web.Requests.Count("whatsday.example/WhatsDay/0307.xml"));
                Assert.Equal(news + 1, web.Requests.Count("news.yahoo.co.jp/list/?d=20240307"));
            }
            finally
            {
                Ui.Run(() => popup.Close());
            }
        }

        [Fact]
        public void WhatsTodayIsCachedByMonthAndDayAndAMissingDayIsNotCached()
        {
            // GetWhatsToday(Day, true) forces a fetch and the count is taken after it; the later
            // call for another year must not add a request.
            Assert.Equal(3, WhatsTodayAPI.GetWhatsToday(Day, true).Episode.Count);
            int count = web.Requests.Count("whatsday.example");
            // Any year's 7 March is served from the same file.
            WhatsToday later = WhatsTodayAPI.GetWhatsToday(new DateTime(2031, 3, 7), false);
            Assert.Equal(new[] { "消防記念日", "さかなの日" }, later.Anniversary);
            Assert.Equal(count, web.Requests.Count("whatsday.example"));

            // The stand-in has nothing for 8 March.
            Assert.Null(WhatsTodayAPI.GetWhatsToday(new DateTime(2031, 3, 8), false));
            // For a day the server lacks, the call returns null, no file is written and
            // GetCacheTime returns DateTime.MinValue.
            Assert.False(File.Exists(CachePath("WhatsToday", "0308.xml")));
            Assert.Equal(DateTime.MinValue, WhatsTodayAPI.GetCacheTime(new DateTime(2031, 3, 8)));

            // The popup of such a past day says it has nothing; a future day has no news yet.
            foreach (DateTime day in new[] { new DateTime(2024, 3, 8), new DateTime(2031, 3, 8) })
            {
                // Both days lack data. The 2024 day shows a single could-not-fetch line, while the
                // 2031 day shows a news heading with a no-news-yet line.
                WhatsTodayPopup popup = Ui.Run(() => new WhatsTodayPopup(day));
                try
                {
                    Ui.Run(() => popup.Show());
                    var reload = Ui.Field<LinkLabel>(popup, "linkReload");
                    Assert.True(Wait.Until(() => Ui.Run(() => reload.Enabled)));
                    var flow = Ui.Field<FlowLayoutPanel>(popup, "flowBody");
                    List<string> texts = Ui.Run(() => flow.Controls.Cast<Control>().Select(c => c.Text).ToList());
                    Assert.Equal(day.Year == 2024
                        ? new[] { "・この日の情報を取得できませんでした。時間をおいて再読込してください。" }
                        : new[] { "ニュース", "・まだこの日のニュースはありません。" }, texts);
                }
                finally
                {
                    Ui.Run(() => popup.Close());
                }
            }
        }

        [Fact]
        public void NewsTopicsAreScrapedFromTheListAndCachedByDate()
        {
            string page = "news.yahoo.co.jp/list/?d=20240307";
            int count = web.Requests.Count(page);
            // GetTopics(Day, true) requests the list page once; the call with false afterwards
            // must read the stored topics with no request.
            List<YahooAPI.Topic> topics = YahooAPI.GetTopics(Day, true);
            Assert.Equal(count + 1, web.Requests.Count(page));
            // Only the list area counts; the link comes from onmousedown, and a topic without it
            // has none.
            Assert.Equal(new[] { "春の大型連休 予約が前年上回る", "各地で季節外れの暖かさ", "新駅の名称が決定 来春開業へ", "代表チーム 最終予選の登録選手発表" },
                topics.Select(t => t.Title));
            Assert.Equal("https://news.yahoo.co.jp/pickup/6492001?source=list", topics[0].Url);
            Assert.Null(topics[2].Url);
            Assert.Equal("https://news.yahoo.co.jp/pickup/6492004?source=list", topics[3].Url);

            List<YahooAPI.Topic> cached = YahooAPI.GetTopics(Day, false);
            Assert.Equal(count + 1, web.Requests.Count(page));
            Assert.Equal(topics.Select(t => t.Title), cached.Select(t => t.Title));
            // The fourth topic's URL must survive the round trip through the stored copy, query
            // string included.
            Assert.Equal(topics[3].Url, cached[3].Url);
            // Topics are kept in a database file in the cache folder.
            Assert.True(File.Exists(CachePath("YahooNews.db")));
        }

        [Fact]
        public void TVGuideOpensTheListingsOfTheSelectedDayInTheBrowser()
        {
            int area = Settings.Default.TVGuideArea;
            int time = Settings.Default.TVGuideTime;
            try
            {
                // Both settings and the selected day appear in the address the browser is asked to
                // open, so changing any of them changes the expected address.
                Settings.Default.TVGuideArea = 23;
                Settings.Default.TVGuideTime = 18;
                Ui.Run(() => SelectDay(Day));
                RunCommand(Command.情報SEPテレビ番組表);
                Assert.True(Browser.WaitFor("http://tv.yahoo.co.jp/listings/23/?d=20240307&st=18&vb=1&vc=0&vd=0&ve=0&va=6"));
            }
            finally
            {
                Settings.Default.TVGuideArea = area;
                Settings.Default.TVGuideTime = time;
            }
        }

        [Fact]
        public void ProxyConnectionTestPassesThroughTheStandInAndFailsOnAClosedPort()
        {
            SettingForm form = Ui.Run(() =>
            {
                // SettingForm.Instance is shared; the proxy controls sit on the その他 tab, which is
                // selected before they are filled.
                SettingForm f = SettingForm.Instance;
                f.Show();
                var tabs = Ui.Field<TabControl>(f, "tabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "その他");
                return f;
            });
            try
            {
                // Port 0 lets the system choose a free port, and stopping the listener at once
                // leaves nothing listening there, so a connection to it is refused.
                var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int closed = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();

                // The first pass goes through the server's own port, which accepts proxy requests,
                // and the second through the closed port; each pass reads the success count before
                // clicking.
                foreach (int p in new[] { web.Server.Port, closed })
                {
                    int tests = web.Requests.Count("GET http://www.yahoo.co.jp/ -> 200");
                    List<string> dialogs = Dialogs.Answer(() => Ui.Run(() =>
                    {
                        Ui.Field<CheckBox>(form, "cbUseProxyServer").Checked = true;
                        Ui.Field<TextBox>(form, "tbProxyServer").Text = "127.0.0.1";
                        Ui.Field<NumericUpDown>(form, "nudProxyPort").Value = p;
                        Ui.Call(form, "ButtonProxyTest_Click", null, EventArgs.Empty);
                    }), "OK");
                    if (p == closed)
                    {
                        Assert.Contains(dialogs, d => d.Contains("指定したプロキシ設定でインターネットに接続できません。"));
                        // A failed test sends no request through the server, so the count stays
                        // the same.
                        Assert.Equal(tests, web.Requests.Count("GET http://www.yahoo.co.jp/ -> 200"));
                    }
                    else
                    {
                        Assert.Contains(dialogs, d => d.Contains("指定したプロキシ設定でインターネットに接続できました。"));
                        Assert.Equal(tests + 1, web.Requests.Count("GET http://www.yahoo.co.jp/ -> 200"));
                        // The port is already in the settings when the test passes, before the
                        // form is closed.
                        Assert.Equal(p, Settings.Default.ProxyPort);
                    }
                }
            }
            finally
            {
                // Cancelling and UseStandIn run in finally, so a failed assertion does not leave
                // the form open or the proxy as this test set it.
                Ui.Run(() => Ui.Call(form, "ButtonCancel_Click", null, EventArgs.Empty));
                web.UseStandIn();
            }
        }

        [Fact]
        public void DailyCheckOffersTheNewVersionWhichIsDownloadedAndUnzipped()
        {
            // The download is unpacked into this temp folder; deleting it first makes the file
            // check below prove that this run produced it.
            string folder = Path.Combine(Path.GetTempPath(), "Fentabex.NewVersion");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // A last check long past makes the daily check due, and an empty LastCheckedVersion
            // means no version is skipped.
            CommonSettings.Default.LastVersionCheck = new DateTime(2001, 1, 1);
            CommonSettings.Default.LastCheckedVersion = "";

            List<string> dialogs = Dialogs.Answer(() =>
            {
                // The daily timer's handler, on a thread of its own as the timer calls it.
                typeof(Program).GetMethod("CheckUpdate", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, EventArgs.Empty });
                Assert.True(Wait.Until(() => !Ui.Run(() => Application.OpenForms.OfType<AutoUpdateForm>().Any())));
            }, "今すぐ更新する|OK", leaveOthers: true);

            Assert.Contains(dialogs, d => d.Contains("新しいバージョン 4.3.0.0 が公開されています。更新しますか？"));
            // The last-check time moves to today, so the daily check is not due again at once.
            Assert.Equal(DateTime.Today, CommonSettings.Default.LastVersionCheck.Date);
            // Exactly one download request is allowed; the unpacked file is checked next, and the
            // zip must be gone from the temp folder.
            Assert.Equal(1, web.Requests.Count("GET http://updates.example/dl/Fentabex4.3.0.zip -> 200"));
            // The package's Shift-JIS names are read as such; the zip itself is removed.
            Assert.True(File.Exists(Path.Combine(folder, "更新内容.txt")));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "Fentabex4.3.0.zip")));
            // Update.vbs ships beside the program; Windows Script Host is not here, so starting
            // it fails and the form says so.
            Assert.True(File.Exists(Path.Combine(Program.ApplicationFolder, "Update.vbs")));
            Assert.Contains(dialogs, d => d.Contains("ファイルの更新に失敗しました。"));
        }

        [Fact]
        public void VersionCheckComparesVersionsAndKeepsToItsScheduleAndSkips()
        {
            string version = "updates.example/version -> 200";
            try
            {
                // Not yet due (a week by default): nothing is fetched.
                CommonSettings.Default.LastVersionCheck = DateTime.Now.AddDays(-3);
                int count = web.Requests.Count(version);
                // With false the check is the automatic kind; when it is not yet due, it returns
                // with no request and no dialog.
                Assert.Empty(Dialogs.Answer(() => NewVersionChecker.CheckUpdated(App, false), "後で|OK", leaveOthers: true));
                Assert.Equal(count, web.Requests.Count(version));

                // Due, but the user chose to skip 4.3.0.0: fetched, not offered.
                CommonSettings.Default.LastVersionCheck = new DateTime(2001, 1, 1);
                CommonSettings.Default.LastCheckedVersion = "4.3.0.0";
                // The skipped version is stored as text; when it matches the server's version, the
                // offer is suppressed but the fetch still happens.
                Assert.Empty(Dialogs.Answer(() => NewVersionChecker.CheckUpdated(App, false), "後で|OK", leaveOthers: true));
                Assert.Equal(count + 1, web.Requests.Count(version));

                // Versions compare by number: 13.0.0.0 is newer than 4.3.0.0.
                var later = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Later") { Version = new Version(13, 0, 0, 0) }, AssemblyBuilderAccess.Run);
                List<string> dialogs = Dialogs.Answer(() => NewVersionChecker.CheckUpdated(later, true), "OK", leaveOthers: true);
                Assert.Contains(dialogs, d => d.Contains("お使いのバージョンは最新です。"));

                // An unreadable version is reported to a manual check.
                string url = NewVersionChecker.VersionCheckUrl;
                try
                {
                    // VersionCheckUrl is static and shared by every check, so the inner finally
                    // restores it even when the dialog assertion fails.
                    NewVersionChecker.VersionCheckUrl = "http://updates.example/missing";
                    dialogs = Dialogs.Answer(() => NewVersionChecker.CheckUpdated(App, true), "OK", leaveOthers: true);
                    Assert.Contains(dialogs, d => d.Contains("最新バージョンを確認できませんでした。"));
                }
                finally
                {
                    NewVersionChecker.VersionCheckUrl = url;
                }
            }
            finally
            {
                // The outer finally clears any skipped version and marks the check as just done,
                // so no automatic check falls due during later tests.
                CommonSettings.Default.LastCheckedVersion = "";
                CommonSettings.Default.LastVersionCheck = DateTime.Now;
            }
        }
    }
}
