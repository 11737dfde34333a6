/*
 * Opens CalendarColorSettingForm on the GUI thread and works it through its private radio buttons,
 * combo boxes and OK and Cancel handlers. The results are read back from the day name the month
 * view gives for a fixed Sunday and from the saved UISetting file. The first test changes and
 * saves the day-name settings, so it records the four values first and writes them back and saves
 * them in finally. The second test only reads the form's lists and the chosen image set, then asks
 * ImageManager for one month's background image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Fentabex.Calendar;
using Fentabex.Forms;
using Fentabex.Util;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The calendar appearance settings, CalendarColorSettingForm.</summary>
    [Collection("App")]
    public class CalendarSettingTests
    {
        /// <summary>A Sunday.</summary>
        private static readonly DateTime Sunday = new DateTime(2042, 3, 2);

        [Fact]
        public void DayNameCaseAppliesAtOnceSavesOnOkAndThemesAndCancelReload()
        {
            // OK below writes these values to UISetting.FilePath, so they are kept here to be
            // written back and saved afterwards.
            UISetting before = Cal.View.UISetting;
            bool alpha = before.IsDayNamesAsAlpha;
            int length = before.DayNamesLength;
            string format = before.DayNamesFormat;
            CapitalMode mode = before.DayNameCapitalMode;
            CalendarColorSettingForm form = Open();
            try
            {
                // Alphabet, three letters, in each case.
                Assert.Equal("SUN", Choose(form, "rbDayNameAlpha3", "rbDayNameUpper"));
                // Alpha3 stays checked from the call before; only the case changes, so the result
                // goes from "SUN" to "Sun".
                Assert.Equal("Sun", Choose(form, "rbDayNameCapital"));
                Assert.Equal("sun", Choose(form, "rbDayNameLower"));
                Assert.Equal("SUN", Choose(form, "rbDayNameUpper"));

                // OK saves the setting file and disposes the form; both results are checked next.
                Ui.Run(() => Ui.Call(form, "buttonOK_Click", form, EventArgs.Empty));
                Assert.True(Ui.Run(() => form.IsDisposed));
                // The enum is written by name inside its XML element.
                Assert.Contains("<DayNameCapitalMode>Upper</DayNameCapitalMode>", File.ReadAllText(UISetting.FilePath));

                // Opened again, the form shows the saved choice.
                form = Open();
                // A new form reads the saved file, so both the case and the letter-count choices
                // must show as checked.
                Assert.True(Ui.Run(() => Ui.Field<RadioButton>(form, "rbDayNameUpper").Checked && Ui.Field<RadioButton>(form, "rbDayNameAlpha3").Checked));

                // The standard theme brings the kanji day names back; Cancel reloads the saved file.
                var themes = Ui.Field<ComboBox>(form, "cbTheme");
                // Picking the theme changes the view at once, before OK or Cancel.
                Ui.Run(() => themes.SelectedIndex = themes.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("標準"));
                Assert.Equal("日", Ui.Run(() => (string)Ui.Call(Cal.View, "GetDayName", Sunday)));
                // Cancel reloads the saved file, so the "SUN" written by OK comes back.
                Ui.Run(() => Ui.Call(form, "buttonCancel_Click", form, EventArgs.Empty));
                Assert.Equal("SUN", Ui.Run(() => (string)Ui.Call(Cal.View, "GetDayName", Sunday)));
            }
            finally
            {
                Ui.Run(() =>
                {
                    if (!form.IsDisposed)
                    {
                        form.Close();
                    }
                    UISetting ui = Cal.View.UISetting;
                    ui.IsDayNamesAsAlpha = alpha;
                    ui.DayNamesLength = length;
                    ui.DayNamesFormat = format;
                    ui.DayNameCapitalMode = mode;
                    // Saving undoes the file change that OK made above.
                    ui.Save();
                    // Moves one month back and one forward, so the view ends on the month it
                    // showed before.
                    Cal.View.MoveMonth(-1);
                    Cal.View.MoveMonth(1);
                });
            }
        }

        [Fact]
        public void ArrowAndImageSetListsMatchTheSavedNamesAndTheSetLoads()
        {
            CalendarColorSettingForm form = Open();
            try
            {
                // Listed by file name, so the saved names are found and shown as chosen.
                var arrows = Ui.Field<ComboBox>(form, "cbMonthArrow");
                // Items are listed by file name, so the saved name "青1" is among them and is shown
                // as chosen.
                Assert.Contains("青1", Ui.Run(() => arrows.Items.Cast<object>().Select(i => i.ToString()).ToList()));
                Assert.Equal("青1", Ui.Run(() => arrows.Text));
                Assert.Equal("四季", Ui.Run(() => Ui.Field<ComboBox>(form, "backImageSetComboBox").Text));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }

            // The chosen set's image for a month is read from image\set\四季\{month}.png.
            Assert.Equal("四季", Cal.View.UISetting.BackImageSet);
            // Month 7 of the chosen set; a null result would mean the set's image for that month
            // was not loaded.
            Assert.NotNull(Ui.Run(() => ImageManager.GetBackImage(7, new Rectangle(0, 0, 180, 120), ImageLayout.Center, 1f)));
        }

        /// <summary>
        /// Creates and shows the form on the GUI thread; the caller must close it.
        /// </summary>
        private static CalendarColorSettingForm Open()
        {
            return Ui.Run(() =>
            {
                var form = new CalendarColorSettingForm();
                form.Show();
                return form;
            });
        }

        /// <summary>Clicks the radio buttons and returns the day name the calendar then shows for a Sunday.</summary>
        private static string Choose(Form form, params string[] buttons)
        {
            return Ui.Run(() =>
            {
                foreach (string name in buttons)
                {
                    var button = Ui.Field<RadioButton>(form, name);
                    button.Checked = true;
                    // Called with the button as sender, in the order given, so each later button
                    // of a group replaces the earlier choice.
                    Ui.Call(form, "DayNameRudioButtonClicked", button, EventArgs.Empty);
                }
                // The fixed Sunday lets each case choice be checked against a known name, such as
                // "SUN", "Sun" or "sun".
                return (string)Ui.Call(Cal.View, "GetDayName", Sunday);
            });
        }
    }
}
