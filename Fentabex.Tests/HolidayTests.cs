/*
 * Checks the holiday master and its two settings windows from start to end. The first test walks
 * every day of one year through SpecialDayMaster.IsHoliday and compares the names it collects with
 * a fixed, ordered list. The second test adds a user day through HolidaySettingForm and its detail
 * window, then resets and cancels, then deletes. After each OK or cancel it checks the master, the
 * saved file and the last-added-name setting. The third test registers an existing entry
 * unchanged, then uses Refusal to collect the warnings for three kinds of bad input, while Names
 * reads the day names from the list grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Util;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The holiday master and the holiday settings windows.</summary>
    [Collection("App")]
    public class HolidayTests
    {
        [Fact]
        public void EveryHolidayOf2026()
        {
            var holidays = new List<string>();
            // The loop stops when AddDays carries the day into the next year, so it covers 365
            // days. Each day that IsHoliday accepts is recorded as MM/dd followed by a name.
            for (DateTime day = new DateTime(2026, 1, 1); day.Year == 2026; day = day.AddDays(1))
            {
                if (SpecialDayMaster.IsHoliday(day))
                {
                    // First throws when no entry of the day is marked IsHoliday, so the line also
                    // requires GetSpecialDay to agree with IsHoliday. On a day with several
                    // entries, the name of the first holiday entry is used.
                    holidays.Add(day.ToString("MM/dd") + " " + SpecialDayMaster.GetSpecialDay(day).First(d => d.IsHoliday).Name);
                }
            }
            // Assert.Equal compares the two sequences in order, so a missing, extra or misdated
            // holiday fails the test, as does one whose name has changed.
            Assert.Equal(new[]
            {
                "01/01 元旦",
                "01/12 成人の日",
                "02/11 建国記念の日",
                "02/23 天皇誕生日",
                "03/20 春分",
                "04/29 昭和の日",
                "05/03 憲法記念日",
                "05/04 みどりの日",
                "05/05 こどもの日",
                "05/06 憲法記念日の振替休日",
                "07/20 海の日",
                "08/11 山の日",
                "09/21 敬老の日",
                "09/22 国民の祝日",
                "09/23 秋分",
                "10/12 スポーツの日",
                "11/03 文化の日",
                "11/23 勤労感謝の日",
            }, holidays);
            // Days that are marked but are no holiday.
            Assert.Contains(SpecialDayMaster.GetSpecialDay(new DateTime(2026, 12, 25)), d => d.Name == "クリスマス" && !d.IsHoliday);
            // A day that is on no list still gets a direct check, because IsHoliday must answer
            // false for it.
            Assert.False(SpecialDayMaster.IsHoliday(new DateTime(2026, 12, 23)));
        }

        [Fact]
        public void DayAddedFromTheCalendarIsAHolidayUntilItIsDeleted()
        {
            // The year lies well after the one checked above; at the end, the New Year's Day of
            // this same year proves that the default entries survive the delete.
            var day = new DateTime(2053, 6, 17);
            // Registering in the detail window writes the name to the application settings, so the
            // old value is kept here and put back in finally.
            string lastName = Properties.Settings.Default.LastAddedHolidayName;
            try
            {
                // The calendar's "選択中の日を休日に設定" opens the list with the day's detail window.
                HolidaySettingForm form = null;
                // Constructing the form with a day opens that day's detail window. Modal.Fill is
                // given the code that opens the form and the code that fills the detail window,
                // and the outer form is captured for the checks that follow.
                Modal.Fill<HolidaySettingDetailForm>(() => form = Ui.Run(() =>
                {
                    var f = new HolidaySettingForm(day);
                    f.Show();
                    return f;
                }), detail =>
                {
                    Ui.Field<TextBox>(detail, "tbDayName").Text = "P3 harbour day";
                    // The handler is called directly rather than through a button click; the new
                    // name must then be in the grid before OK is pressed.
                    Ui.Call(detail, "buttonRegist_Click", null, EventArgs.Empty);
                });
                Assert.Contains("P3 harbour day", Ui.Run(() => Names(form)));
                // Only OK commits: the master, the file at SpecialDayMaster.FilePath and the
                // last-name setting are all checked after it.
                Ui.Run(() => Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty));

                Assert.True(SpecialDayMaster.IsHoliday(day));
                Assert.Contains("P3 harbour day", File.ReadAllText(SpecialDayMaster.FilePath));
                Assert.Equal("P3 harbour day", Properties.Settings.Default.LastAddedHolidayName);

                // 初期値に戻す, then キャンセル: the saved days stay in force.
                form = Ui.Run(() =>
                {
                    var f = new HolidaySettingForm();
                    f.Show();
                    // The reset changes only the grid, and the IsHoliday check after cancel shows
                    // that the saved days were not touched.
                    Ui.Call(f, "buttonDefault_Click", null, EventArgs.Empty);
                    return f;
                });
                Assert.DoesNotContain("P3 harbour day", Ui.Run(() => Names(form)));
                Ui.Run(() => Ui.Call(form, "buttonCancel_Click", null, EventArgs.Empty));
                Assert.True(SpecialDayMaster.IsHoliday(day));

                form = Ui.Run(() =>
                {
                    var f = new HolidaySettingForm();
                    f.Show();
                    DataGridView grid = Ui.Field<DataGridView>(f, "dgvSpecialDays");
                    // Selection is cleared first so that only the row found by name is selected
                    // when the delete handler runs.
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["dayName"].Value == "P3 harbour day").Selected = true;
                    Ui.Call(f, "buttonDelete_Click", null, EventArgs.Empty);
                    return f;
                });
                Assert.DoesNotContain("P3 harbour day", Ui.Run(() => Names(form)));
                Ui.Run(() => Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty));
                Assert.False(SpecialDayMaster.IsHoliday(day));
                Assert.True(SpecialDayMaster.IsHoliday(new DateTime(2053, 1, 1)));
            }
            finally
            {
                // The setting is restored even when an assertion fails, so later tests see the
                // user's value.
                Properties.Settings.Default.LastAddedHolidayName = lastName;
            }
        }

        [Fact]
        public void DetailWindowKeepsAnEntrysYearsAndRefusesWhatCannotBeADay()
        {
            // This is the default entry of the month-and-day kind. Registered unchanged, its copy
            // must keep the year range 1949 to 1999 rather than take the window's defaults.
            SpecialDay old = SpecialDayMaster.GetAllSpecialDays().First(d => d.Name == "成人の日" && d is SpecialDayAsMMDD);
            string lastName = Properties.Settings.Default.LastAddedHolidayName;
            SpecialDay edited = Ui.Run(() =>
            {
                using (var detail = new HolidaySettingDetailForm(old))
                {
                    Ui.Call(detail, "buttonRegist_Click", null, EventArgs.Empty);
                    return detail.SpecialDay;
                }
            });
            // The register click wrote LastAddedHolidayName, so it is put back at once.
            Properties.Settings.Default.LastAddedHolidayName = lastName;
            Assert.Equal(1949, edited.Start);
            Assert.Equal(1999, edited.End);

            // Each Refusal starts from a new, empty detail window and changes one thing: an empty
            // name, an end year before the start year, and 30 February.
            Assert.Contains("名前を指定してください。", Refusal(d => Ui.Field<TextBox>(d, "tbDayName").Text = ""));
            Assert.Contains("終了年は開始年以降にしてください。", Refusal(d =>
            {
                Ui.Field<NumericUpDown>(d, "nudStartYear").Value = 2054;
                Ui.Field<NumericUpDown>(d, "nudEndYear").Value = 2050;
            }));
            Assert.Contains("指定した日は存在しません。", Refusal(d =>
            {
                Ui.Field<NumericUpDown>(d, "nuMonth").Value = 2;
                Ui.Field<NumericUpDown>(d, "nuDay").Value = 30;
            }));
        }

        /// <summary>
        /// Returns the dayName cell of every grid row in row order. It touches the grid, so its
        /// callers run it inside Ui.Run.
        /// </summary>
        private static List<string> Names(HolidaySettingForm form)
        {
            return Ui.Field<DataGridView>(form, "dgvSpecialDays").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["dayName"].Value).ToList();
        }

        /// <summary>Fills a new 月と日 entry, clicks OK and returns the warnings; the entry must not be taken.</summary>
        private static string Refusal(Action<HolidaySettingDetailForm> fill)
        {
            HolidaySettingDetailForm detail = Ui.Run(() =>
            {
                var d = new HolidaySettingDetailForm();
                fill(d);
                return d;
            });
            // The click runs inside Dialogs.Answer, which answers each message box with OK and
            // returns its texts; otherwise the modal warning would block the click.
            List<string> texts = Dialogs.Answer(() => Ui.Run(() => Ui.Call(detail, "buttonRegist_Click", null, EventArgs.Empty)), "OK");
            // A null SpecialDay is how the window shows that it refused; a value here would mean
            // the bad entry got through.
            Assert.Null(detail.SpecialDay);
            // The window is disposed through Ui.Run, where it was created.
            Ui.Run(() => detail.Dispose());
            return string.Join("\n", texts);
        }
    }
}
