/*
 * Drives the calendar's command menu and title-bar buttons inside the running program, sharing its
 * GUI thread through the "App" collection fixture. The first test builds the context menu, runs a
 * command through it, then adds a button with the title-bar setting form's own handlers and reads
 * the saved TitlebarItem.txt. The second writes a hand-made file, loads it, and checks which lines
 * survive and in what order, then how a chosen list is reduced and saved. Both tests read the
 * file's text before changing anything and, in finally, write it back and call LoadSetting, so
 * later tests see the same title bar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Controls;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Properties;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>The title bar buttons and the context menu, and their setting.</summary>
    [Collection("App")]
    public class CalendarMenuTests
    {
        /// <summary>
        /// Under Program.RoamingFolder, which starts empty for each run, so the file holds only
        /// what this run's program wrote.
        /// </summary>
        private static string TitlebarFile
        {
            get { return Path.Combine(Program.RoamingFolder, "TitlebarItem.txt"); }
        }

        [Fact]
        public void ContextMenuRunsCommandsAndTitleBarSettingSavesTheButtons()
        {
            CalendarForm calendar = CalendarForm.Instance;
            CalendarMenu menu = calendar.CalendarMenu;

            // The menu leaves out the sync commands while sync is off.
            List<string> texts = Ui.Run(() =>
            {
                // Disposed at once, since only the item texts are read from it.
                using (ContextMenuStrip strip = menu.CreateMenu())
                {
                    // Available is the item's own visibility; Visible reads false while the strip is not shown.
                    return strip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text + (i.Available ? "" : " (hidden)")).ToList();
                }
            });
            Assert.Contains("(&Q)終了", texts);
            Assert.Contains("(&I)情報メニュー", texts);
            Assert.Contains("(&O)Outlook同期 (hidden)", texts);

            // The command below changes this setting, so it is put back in finally even when the
            // assertion fails.
            CalendarSelection mode = Settings.Default.SelectionMode;
            try
            {
                Cal.Execute(Command.スケジューラーSEP1週間分表示);
                Assert.Equal(CalendarSelection.Week, Settings.Default.SelectionMode);
            }
            finally
            {
                Settings.Default.SelectionMode = mode;
            }

            // Read before the form can write the file, so finally restores it whatever the test
            // reaches.
            string saved = File.ReadAllText(TitlebarFile);
            // Built on the GUI thread, where the program's forms live.
            TitleBarSettingForm form = Ui.Run(() => new TitleBarSettingForm(calendar.TitleBar));
            try
            {
                Ui.Run(() => form.Show());
                var list = Ui.Field<ListView>(form, "listViewList");
                Ui.Run(() =>
                {
                    // Items are found by the Command kept in Tag, not by their text; First throws
                    // if the command is not listed.
                    list.Items.Cast<ListViewItem>().First(i => (Command)i.Tag == Command.基本SEP検索).Selected = true;
                    // Called by reflection with the form as sender, as a click on the add button
                    // would.
                    Ui.Call(form, "ButtonLeftAdd_Click", form, EventArgs.Empty);
                });
                // The bar shows the change at once; OK writes it with "・" in place of "SEP".
                Assert.Contains("基本SEP検索", Ui.Run(() => calendar.TitleBar.Controls.OfType<GlassButton>().Select(b => b.Name).ToList()));
                Ui.Run(() => Ui.Call(form, "ButtonOK_Click", form, EventArgs.Empty));
                List<string> lines = File.ReadAllLines(TitlebarFile).ToList();
                // IndexOf gives -1 for a missing line, so ">= 0" checks the line is there and "<"
                // checks it comes before the separator line.
                Assert.True(lines.IndexOf("基本・検索") >= 0 && lines.IndexOf("基本・検索") < lines.IndexOf("特殊・タイトルボタン配置セパレーター"));
                // OK disposes the form, which is why finally closes it only when it is still open.
                Assert.True(Ui.Run(() => form.IsDisposed));
            }
            finally
            {
                File.WriteAllText(TitlebarFile, saved);
                Ui.Run(() =>
                {
                    if (!form.IsDisposed)
                    {
                        form.Close();
                    }
                    // Rebuilds the bar from the restored file; the assertion below relies on this
                    // to find the search button gone.
                    menu.LoadSetting();
                });
            }
            Assert.DoesNotContain("基本SEP検索", Ui.Run(() => calendar.TitleBar.Controls.OfType<GlassButton>().Select(b => b.Name).ToList()));
        }

        [Fact]
        public void TitleBarFileKeepsOrderMapsOldLabelsAndSkipsUnknownLines()
        {
            CalendarMenu menu = CalendarForm.Instance.CalendarMenu;
            string saved = File.ReadAllText(TitlebarFile);
            try
            {
                // Older files named the sync group "Googleカレンダー"; unknown names are dropped.
                File.WriteAllLines(TitlebarFile, new[]
                {
                    "基本・終了", "", "Googleカレンダー・Googleカレンダー同期", "スペーサー", "スペーサー",
                    "基本・存在しない機能", "特殊・タイトルボタン配置セパレーター", "基本・設定",
                });
                // Expected from the file above: the blank line and the unknown name are dropped,
                // the old "Googleカレンダー" group maps to the sync command, both spacers stay, and the
                // file's order is kept.
                Ui.Run(() => menu.LoadSetting());
                Assert.Equal(new[]
                {
                    Command.基本SEP終了, Command.同期SEPGoogleカレンダー同期, Command.スペーサー, Command.スペーサー,
                    Command.特殊SEPタイトルボタン配置セパレーター, Command.基本SEP設定,
                }, Ui.Run(() => menu.SelectedCommands.ToArray()));

                // Choosing a list keeps one of each command but every spacer; saving writes it back.
                Ui.Run(() =>
                {
                    // Four entries in, three lines out: the second 基本SEP設定 is dropped, and both
                    // spacers are kept.
                    menu.SetSelectedItems(new List<Command> { Command.基本SEP設定, Command.スペーサー, Command.基本SEP設定, Command.スペーサー });
                    menu.SaveSetting();
                });
                Assert.Equal(new[] { "基本・設定", "スペーサー", "スペーサー" }, File.ReadAllLines(TitlebarFile));
            }
            finally
            {
                // The file is written back before LoadSetting, so the menu reloads the saved state
                // and not the test's.
                File.WriteAllText(TitlebarFile, saved);
                Ui.Run(() => menu.LoadSetting());
            }
        }
    }
}
