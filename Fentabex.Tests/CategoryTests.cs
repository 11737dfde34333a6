/*
 * Drives the category settings window through its event handlers and checks what CategoryMaster
 * holds afterwards. Each test takes a snapshot with GetCategories first and writes it back with
 * CategoryMaster.Save in finally, so the edits made through the form do not carry over into other
 * tests of the shared App collection. Row controls are found by name in the form's table layout,
 * and handlers are called directly with the sender a click would pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Forms;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The category settings window.</summary>
    [Collection("App")]
    public class CategoryTests
    {
        [Fact]
        public void RowsAreSavedMovedAndCleared()
        {
            // The snapshot has two uses: it is the state restored in finally, and it is the
            // baseline the later ID and display-order checks compare against.
            List<Category> before = CategoryMaster.GetCategories();
            Category events = before.First(c => c.Name == "イベント");
            // Display order 4 is the place row 5 moves into, so the category now at 4 should end
            // up at 5 after the move.
            Category rowFour = before.First(c => c.DisplayOrder == 4);
            try
            {
                CategorySettingForm form = Open();
                Ui.Run(() =>
                {
                    Row<TextBox>(form, "textBoxCategory", 5).Text = "P3 Tug";
                    Row<Common.Controls.ColorLabel>(form, "colorLabelCategory", 5).Color = Color.Orange;
                    // bUp5 moves row 5 up one place, into position 4; the button is passed as the
                    // sender, so the handler can tell which row it belongs to.
                    Ui.Call(form, "bUp_Click", Ui.Field<Button>(form, "bUp5"), EventArgs.Empty);
                    // bClear2 empties row 2; the check that no category keeps display order 2
                    // shows that an emptied row is saved as no category at all.
                    Ui.Call(form, "bClear_Click", Ui.Field<Button>(form, "bClear2"), EventArgs.Empty);
                    Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                });

                List<Category> after = CategoryMaster.GetCategories();
                // Single fails if the new name is missing or appears twice, so the save has made
                // exactly one entry from the edited row.
                Category tug = after.Single(c => c.Name == "P3 Tug");
                Assert.Equal(4, tug.DisplayOrder);
                Assert.Equal(Color.Orange.ToArgb(), tug.Color.ToArgb());
                // A row given a new name is stored under an ID that none of the snapshot's
                // categories had.
                Assert.DoesNotContain(tug.ID, before.Select(c => c.ID));
                Assert.Equal(5, after.Single(c => c.ID == rowFour.ID).DisplayOrder);
                // The untouched category keeps its ID, so rows that were not edited are not
                // re-created by the save.
                Assert.Equal(events.ID, after.Single(c => c.Name == "イベント").ID);
                Assert.DoesNotContain(after, c => c.DisplayOrder == 2);
                Assert.Equal("なし", CategoryMaster.GetCategory(0).Name);
                // Reading the file shows the save reached disk, not only the list in memory.
                Assert.Contains("P3 Tug", File.ReadAllText(CategoryMaster.FilePath));
            }
            finally
            {
                CategoryMaster.Save(before);
            }
        }

        [Fact]
        public void TwoNewRowsBecomeTwoCategories()
        {
            List<Category> before = CategoryMaster.GetCategories();
            try
            {
                CategorySettingForm form = Open();
                Ui.Run(() =>
                {
                    Row<TextBox>(form, "textBoxCategory", 9).Text = "P3 Pilot";
                    Row<TextBox>(form, "textBoxCategory", 10).Text = "P3 Ferry";
                    Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                });
                List<Category> after = CategoryMaster.GetCategories();
                Category pilot = Assert.Single(after, c => c.Name == "P3 Pilot");
                Category ferry = Assert.Single(after, c => c.Name == "P3 Ferry");
                // The two new rows get distinct IDs rather than one shared fresh ID.
                Assert.NotEqual(pilot.ID, ferry.ID);
                // The count rises by exactly two, so each filled row becomes one category and no
                // other row is added or dropped.
                Assert.Equal(before.Count + 2, after.Count);
            }
            finally
            {
                CategoryMaster.Save(before);
            }
        }

        private static CategorySettingForm Open()
        {
            // The form is created and shown through Ui.Run, the same way every later use of it is
            // made.
            return Ui.Run(() =>
            {
                var form = new CategorySettingForm();
                form.Show();
                return form;
            });
        }

        /// <summary>The control of a row of the table, found by name as the form finds it.</summary>
        private static T Row<T>(CategorySettingForm form, string prefix, int row) where T : Control
        {
            // Controls[string] looks a control up by its Name, so prefix and row number must make
            // a name the form gave, such as textBoxCategory5; a name not found gives null, which
            // the cast passes through.
            return (T)Ui.Field<TableLayoutPanel>(form, "tableLayoutPanelCategory").Controls[prefix + row];
        }
    }
}
