using System;
using System.IO;
using Fentabex.Forms;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The first start of the program (job 1).</summary>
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
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), Ui.Run(() => view.ViewStart));
        }
    }
}
