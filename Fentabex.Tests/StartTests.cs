/*
 * Checks what the program's first start leaves in this process and that a second start of it ends.
 * The shared "App" fixture provides the dialogs shown while starting. The first test checks the
 * data files, the upgrade flag, a message shown once and the month the calendar shows. The second
 * runs the program's assembly again in a separate process and waits for it to end.
 */
using System;
using System.Diagnostics;
using System.IO;
using Fentabex.Forms;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The first start of the program.</summary>
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void FirstStartCreatesTheDataAndShowsTheCurrentMonth()
        {
            Assert.True(File.Exists(Path.Combine(Program.RoamingFolder, DBAccess.DBName)));
            Assert.True(File.Exists(Path.Combine(Program.RoamingFolder, "SpecialDay.xml")));
            Assert.True(Properties.Settings.Default.IsUpgrade);
            // The upgrade migration tells about the changed Google sign-in once.
            Assert.Contains(app.StartupDialogs, d => d.Contains("Googleカレンダーの認証方式が変更されました"));

            Assert.True(Ui.Run(() => CalendarForm.Instance.Visible));
            var view = Ui.Field<Calendar.MonthView>(CalendarForm.Instance, "monthView");
            // The calendar opens on the first day of the current month.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), Ui.Run(() => view.ViewStart));
        }

        [Fact]
        public void ASecondStartGivesWayToTheRunningOne()
        {
            // The program runs in this process; a second one starts for the same user and display.
            var start = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Program.ApplicationFolder
            };
            using (Process second = Process.Start(start))
            {
                // Waits 30 seconds at most; a copy still running then is killed, so it does not
                // outlive the test.
                bool ended = second.WaitForExit(30000);
                if (!ended)
                {
                    second.Kill();
                }
                Assert.True(ended, "The second start went on beside the first.");
                // Exit code 0: the second copy ended normally.
                Assert.Equal(0, second.ExitCode);
            }
            // The first instance still shows its calendar.
            Assert.True(Ui.Run(() => CalendarForm.Instance.Visible));
        }
    }
}
