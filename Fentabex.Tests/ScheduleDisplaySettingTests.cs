/*
 * Drives the scheduler's display-settings window against the live scheduler view and checks what
 * it changes. The constructor saves the settings file's text and the operating hours, opens the
 * scheduler on a seven-day range and shows a fresh settings form. Dispose closes that form, writes
 * the saved text back, rebuilds the view's renderer from it and stores the saved hours again, so
 * the next test sees the look it had before. The tests pick renderers, change a colour and sizes,
 * press OK or Cancel, choose a theme and mark an operating hour. They then read the result from
 * the view, from a painted picture of it or from the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Controls;
using Fentabex.Controls;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Schedule.Render;
using Fentabex.Store;
using Xunit;
using static Fentabex.Tests.ScheduleUi;

namespace Fentabex.Tests
{
    /// <summary>
    /// The scheduler's look: ScheduleDisplaySettingForm with each renderer, colours,
    /// sizes, OK and Cancel, themes, and the operating hours. Dates in January 2046.
    /// </summary>
    [Collection("App")]
    public class ScheduleDisplaySettingTests : IDisposable
    {
        /// <summary>
        /// A Sunday: the operating-hours test checks that six days later is a Saturday, and the
        /// colour check relies on this day having no operating hours.
        /// </summary>
        private static readonly DateTime Week = new DateTime(2046, 1, 14);

        /// <summary>
        /// Raw text of the settings file before the test, or null when there was none; with null,
        /// Dispose leaves the file as the test wrote it.
        /// </summary>
        private readonly string savedSetting;
        private readonly Dictionary<DayOfWeek, List<HighlightRange>> savedHours;
        /// <summary>
        /// Not readonly: the cancel test swaps in a second form after Cancel closes the first, and
        /// Dispose closes whichever is current.
        /// </summary>
        private ScheduleDisplaySettingForm form;

        public ScheduleDisplaySettingTests()
        {
            // The text is kept rather than a loaded object, so that Dispose writes back exactly
            // the same file.
            savedSetting = File.Exists(ScheduleUISetting.FilePath) ? File.ReadAllText(ScheduleUISetting.FilePath) : null;
            savedHours = HighlightRange.Load();
            // The settings window shows the scheduler on the calendar's selection: a week of 2046.
            Open(Week, Week.AddDays(6));
            // The form is created and shown on the GUI thread, and Ui.Run hands it back to the
            // test thread.
            form = Ui.Run(() =>
            {
                var f = new ScheduleDisplaySettingForm();
                f.Show();
                return f;
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // OK or Cancel may already have closed the form.
                if (!form.IsDisposed)
                {
                    form.Close();
                }
                if (savedSetting != null)
                {
                    File.WriteAllText(ScheduleUISetting.FilePath, savedSetting);
                }
                // The form applies its changes to the live renderer as well as to the file, so the
                // renderer is rebuilt from the restored file; PerformLayout then recomputes sizes
                // such as the unit height.
                Grid.Renderer = RenderUtil.CreateRenderer(ScheduleUISetting.Load());
                Grid.Renderer.PerformLayout();
                HighlightRange.Save(savedHours);
                // Only saving the hours would leave the view showing the ones a test marked.
                Grid.HighlightRanges = HighlightRange.Load();
            });
            ScheduleUi.Close();
        }

        [Fact]
        public void EachRendererDrawsTheSchedulerAndOkSavesTheLook()
        {
            // A 90-minute item from 10:00 on the Sunday; scrolling to 9 keeps all of it on screen.
            Item item = Add("p2 look", Week.AddHours(10), 90);
            Ui.Run(() => Window.ForceRepaint());
            ScrollTo(9);
            try
            {
                // Combo texts mapped to the renderer type each should create, in the combo's
                // order, which the next assertion compares.
                var renderers = new Dictionary<string, string>
                {
                    { "グラデーション", "GradationRenderer" },
                    { "グラス", "GlassRenderer" },
                    { "タイル", "TileRenderer" },
                    { "フレーム", "FrameRenderer" },
                    { "シンプル", "SimpleRenderer" },
                };
                var combo = Ui.Field<ComboBox>(form, "cbRenderer");
                Assert.Equal(renderers.Keys, Ui.Run(() => combo.Items.Cast<string>().ToList()));
                foreach (var renderer in renderers)
                {
                    Ui.Run(() => { combo.SelectedItem = renderer.Key; });
                    // Selecting a renderer swaps the view's renderer at once, before OK.
                    Assert.Equal(renderer.Value, Ui.Run(() => Grid.Renderer.GetType().Name));
                    // The item is painted over the time units in the item's colour.
                    Color colour = Ui.Run(() =>
                    {
                        // Paint draws the whole view into a bitmap; the pixel is taken at the
                        // item's centre.
                        using (Bitmap picture = Paint())
                        {
                            Point centre = Centre(Shown(item.ID).Bounds);
                            return picture.GetPixel(centre.X, centre.Y);
                        }
                    });
                    // A colour other than the unit background shows that the item is drawn over
                    // the time units.
                    Assert.NotEqual(Ui.Run(() => Grid.Renderer.ScheduleUISetting.TimeUnitBackground.ToArgb()), colour.ToArgb());
                }

                // A colour label and a size change what is drawn at once.
                Color background = Color.FromArgb(250, 240, 200);
                Ui.Run(() =>
                {
                    // Controls.Find searches nested containers too.
                    var label = FindControl<CheckedColorLabel>(form, "cclTimeUnitBackground");
                    label.Color = background;
                    // What the label does when a colour is picked in it.
                    typeof(ScheduleDisplaySettingForm).GetMethod("ColorChanged", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null)
                        .Invoke(form, new object[] { label, EventArgs.Empty });
                    // The new height reaches the renderer with no OK, as the three checks below
                    // show.
                    Ui.Field<NumericUpDown>(form, "nudTimeScaleUnitHeight").Value = 30;
                });
                Assert.Equal(30, Ui.Run(() => Grid.Renderer.TimeScaleUnitHeight));
                Assert.Equal(30, Ui.Run(() => Grid.Renderer.StandardItemHeight));
                // The 20:00 unit is far from the item, so its height comes from the scale setting
                // alone.
                Assert.Equal(30, Ui.Run(() => Grid.GetTimeUnit(Week.AddHours(20)).Bounds.Height));
                Assert.Equal(background.ToArgb(), Ui.Run(() =>
                {
                    // Sunday has no operating hours, so its units show the plain background.
                    using (Bitmap picture = Paint())
                    {
                        // 13:00 is after the item ends at 11:30, so the centre of this unit shows
                        // only the background.
                        Rectangle unit = Grid.GetTimeUnit(Week.AddHours(13)).Bounds;
                        return picture.GetPixel(unit.Left + unit.Width / 2, unit.Top + unit.Height / 2).ToArgb();
                    }
                }));

                // The OK handler writes the file, and Load reads it back from disk.
                Ui.Run(() => Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty));
                ScheduleUISetting saved = ScheduleUISetting.Load();
                // The loop left the last entry, "シンプル", selected.
                Assert.Equal("シンプル", saved.Renderer);
                // Decimal, as NumericUpDown.Value holds it.
                Assert.Equal(30m, saved.TimeScaleUnitHeight);
                Assert.Equal(background.ToArgb(), saved.TimeUnitBackground.ToArgb());
            }
            finally
            {
                // Runs even when an assertion fails, so that the item does not stay in the store.
                ItemDBUtil.Delete(item, Caller.Chornus);
            }
        }

        [Fact]
        public void CancelGoesBackToTheSavedLookAndAThemeIsTakenFromItsFile()
        {
            ScheduleUISetting before = ScheduleUISetting.Load();
            var combo = Ui.Field<ComboBox>(form, "cbRenderer");
            Ui.Run(() =>
            {
                // The new values always differ from the saved ones, so Cancel has a change to
                // undo.
                combo.SelectedItem = before.Renderer == "タイル" ? "フレーム" : "タイル";
                Ui.Field<NumericUpDown>(form, "nudItemRoundness").Value = before.ItemRoundness == 9 ? 8 : 9;
                Ui.Call(form, "buttonCancel_Click", null, EventArgs.Empty);
            });
            Assert.Equal(before.Renderer, Ui.Run(() => Grid.Renderer.ScheduleUISetting.Renderer));
            Assert.Equal(before.ItemRoundness, Ui.Run(() => Grid.Renderer.ScheduleUISetting.ItemRoundness));
            // Cancel leaves a renderer of the type built from the saved settings, not only equal
            // settings.
            Assert.Equal(RenderUtil.CreateRenderer(before).GetType(), Ui.Run(() => Grid.Renderer.GetType()));
            // Cancel leaves the file unchanged.
            Assert.Equal(before.Renderer, ScheduleUISetting.Load().Renderer);

            // The themes are the files of theme\schedule; the standard one holds the defaults.
            form = Ui.Run(() =>
            {
                // Cancel closed the first form; the field now holds the new one, so Dispose closes
                // it.
                var f = new ScheduleDisplaySettingForm();
                f.Show();
                return f;
            });
            var themes = Ui.Field<ComboBox>(form, "cbTheme");
            Ui.Run(() =>
            {
                combo = Ui.Field<ComboBox>(form, "cbRenderer");
                combo.SelectedItem = "グラス";
                Ui.Field<NumericUpDown>(form, "nudTimeScaleUnitHeight").Value = 40;
                // Theme items are matched by their text, whatever their type.
                themes.SelectedItem = themes.Items.Cast<object>().First(t => t.ToString() == "標準");
            });
            var defaults = new ScheduleUISetting();
            Assert.Equal(defaults.Renderer, Ui.Run(() => Grid.Renderer.ScheduleUISetting.Renderer));
            // The theme replaces the renderer and the height chosen just before.
            Assert.Equal("GradationRenderer", Ui.Run(() => Grid.Renderer.GetType().Name));
            Assert.Equal(22, Ui.Run(() => Grid.Renderer.TimeScaleUnitHeight));
        }

        [Fact]
        public void OperatingHoursMarkedOnTheGridAreSavedAndHighlightedInTheScheduler()
        {
            DateTime saturday = Week.AddDays(6);
            Assert.Equal(DayOfWeek.Saturday, saturday.DayOfWeek);
            // Before the change the Saturday 10:00 unit is not highlighted.
            Assert.False(Highlighted(saturday.AddHours(10)));

            // Respond runs the button's handler while another thread answers the dialog it opens,
            // and returns how many opened.
            int windows = Respond<OperatingTimeSelectorForm>(
                () => Ui.Run(() => Ui.Call(form, "buttonSetOperationTime_Click", null, EventArgs.Empty)),
                dialog =>
                {
                    // A click on the cell of Saturday 10:00 marks it.
                    var grid = Ui.Field<OperatingTimeSelector>(dialog, "selector");
                    float width = Ui.Field<float>(grid, "cellWidth");
                    float height = Ui.Field<float>(grid, "cellHeight");
                    // The added half of a cell aims the point at a cell's middle, away from its
                    // borders; the saved range checked below shows which cell it hit.
                    var cell = new Point((int)(50f + 20.5f * width), (int)(20f + 6.5f * height));
                    // The mouse-down marks the cell; OK then stores the hours.
                    Ui.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X, cell.Y, 0));
                    Ui.Field<Button>(dialog, "buttonOK").PerformClick();
                });
            // Exactly one dialog opened.
            Assert.Equal(1, windows);

            List<HighlightRange> saved = HighlightRange.Load()[DayOfWeek.Saturday];
            // One click marks one half-hour range.
            Assert.Equal(new[] { "10:00:00-10:30:00" }, saved.Select(r => r.StartTime + "-" + r.EndTime));
            // Monday keeps its hours.
            Assert.Equal(savedHours[DayOfWeek.Monday].Select(r => r.StartTime), HighlightRange.Load()[DayOfWeek.Monday].Select(r => r.StartTime));
            // The view picked up the new hours without Dispose: the marked unit is highlighted and
            // the next one, at 10:30, is not.
            Assert.True(Highlighted(saturday.AddHours(10)));
            Assert.False(Highlighted(saturday.AddHours(10.5)));
        }

        private static bool Highlighted(DateTime time)
        {
            return Ui.Run(() =>
            {
                TimeScaleUnit unit = Grid.GetTimeUnit(time);
                // Highlighted is non-public, so it is read through reflection.
                return (bool)typeof(TimeScaleUnit).GetProperty("Highlighted", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(unit);
            });
        }

        /// <summary>Paints the scheduler's view into a picture, as its window would be.</summary>
        private static Bitmap Paint()
        {
            // The caller disposes the bitmap.
            var picture = new Bitmap(Grid.Width, Grid.Height);
            using (Graphics g = Graphics.FromImage(picture))
            {
                // OnPaint is called with the bitmap's Graphics, so the drawing lands in the
                // picture rather than on screen.
                Ui.Call(Grid, "OnPaint", new PaintEventArgs(g, Grid.ClientRectangle));
            }
            return picture;
        }

        private static T FindControl<T>(Control parent, string name) where T : Control
        {
            // Single throws when no control, or more than one, has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
