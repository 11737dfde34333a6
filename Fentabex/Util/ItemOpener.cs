/*
 * Opens a schedule item in one of several ways: showing its dates in the schedule view, showing
 * its detail dialog, or opening URLs found in its memo in the browser. Open asks through a dialog
 * only when the memo contains a URL. OpenMenu puts every choice in a context menu at the cursor.
 * Both route to DisplaySchedule, DisplayItemDetail and OpenUrlMenu. The one shared regex serves
 * both ExistUrl's yes/no test and GetUrls' extraction.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Schedule;
using Common.Controls;
using Common.Util;

#endregion

namespace Fentabex.Util
{
    public static class ItemOpener
    {
        #region Private Variables...

        /// <summary>
        /// Matches http or https, then one or more dot-terminated host labels and a final label,
        /// then an optional path. The path stops at a space: with the space among its characters a
        /// match ran on into the memo's next words (\w takes Japanese letters too).
        /// </summary>
        private static readonly Regex reg = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w-.~/?%&=]*)?");

        #endregion

        #region Public Method...

        /// <summary>
        /// With no URL in the memo, the item goes straight to the schedule view with no prompt.
        /// Otherwise a topmost question dialog offers the schedule view or the browser, and it
        /// closes itself when it loses focus.
        /// </summary>
        public static void Open(Control control, Item item)
        {
            if (ExistUrl(item))
            {
                AdvancedDialogParam param = new AdvancedDialogParam(AdvancedDialogType.Question, "予定のメモ欄にURLが含まれる場合の処理");
                param.MainText = "この予定のメモ欄にはURLが含まれています。\nこの予定をどのように開きますか？";
                param.Choices = new[]
                {
                    new Choice(Properties.Resources.CalendarSelect, "(&S)スケジュール画面で表示する", delegate { DisplaySchedule(item); }),
                    new Choice(Properties.Resources.Browser, "(&B)ブラウザでURLを参照する", delegate { OpenUrlMenu(item, control); })
                };
                param.TopMost = true;
                param.CloseIfDeactive = true;
                AdvancedDialog.Show(param);
            }
            else
            {
                DisplaySchedule(item);
            }
        }

        public static void OpenMenu(Control control, Item item)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem display = new ToolStripMenuItem("(&S)スケジュール画面で表示する");
            display.Click += delegate { DisplaySchedule(item); };
            display.Image = Properties.Resources.CalendarSelect;
            cms.Items.Add(display);
            ToolStripMenuItem detail = new ToolStripMenuItem("(&D)詳細画面で内容を確認する");
            detail.Click += delegate { DisplayItemDetail(control, item, true); };
            detail.Image = Properties.Resources.ItemDetail;
            cms.Items.Add(detail);
            // The browser entry appears only when the memo has a URL match; the schedule and
            // detail entries are always present.
            if (ExistUrl(item))
            {
                ToolStripMenuItem openUrl = new ToolStripMenuItem("(&B)ブラウザでURLを参照する");
                openUrl.Click += delegate { OpenUrlMenu(item, control); };
                openUrl.Image = Properties.Resources.Browser;
                cms.Items.Add(openUrl);
            }
            // Cursor.Position is in screen coordinates. PointToClient turns it into the
            // control-relative point that Show expects, so the menu opens under the cursor.
            cms.Show(control, control.PointToClient(Cursor.Position));
        }

        public static void OpenUrlMenu(Item item, Control parent)
        {
            if (item == null)
            {
                return;
            }
            // GetUrls returns null when nothing matches, and an empty list when every match was
            // filtered out by suffix, so both cases end here with nothing opened.
            List<string> urls = GetUrls(item);
            if (urls == null || urls.Count == 0)
            {
                return;
            }
            else if (urls.Count == 1)
            {
                // A single URL is opened directly, with no menu.
                HttpUtil.Browse(urls[0]);
                return;
            }
            var urlCms = new ContextMenuStrip();
            // Repeated URLs in a memo get one menu entry each. For example, the same URL twice
            // plus one other gives a two-entry menu.
            Set<string> addedUrls = new Set<string>();
            urlCms.Items.Clear();
            foreach (string url in urls)
            {
                if (addedUrls.Contains(url))
                {
                    continue;
                }
                ToolStripMenuItem tsmi = new ToolStripMenuItem(url);
                tsmi.Image = Properties.Resources.Browser;
                // The handler opens the text of the clicked entry, which is the URL it was built
                // from.
                tsmi.Click += delegate(object s, EventArgs a) { HttpUtil.Browse(((ToolStripMenuItem)s).Text); };
                urlCms.Items.Add(tsmi);
                addedUrls.Add(url);
            }
            // Walks up to the top-level control, and the menu is then shown against it.
            for (; parent.Parent != null; parent = parent.Parent)
            {
                // Rootのコントロールを探す
            }
            Form parentForm = parent as Form;
            if (parentForm != null)
            {
                // The root form stops being topmost before the menu opens. Nothing here sets it
                // back.
                parentForm.TopMost = false;
            }
            urlCms.Show(parent, parent.PointToClient(Cursor.Position));
        }

        public static void DisplaySchedule(Item item)
        {
            // The work runs on the calendar form's GUI thread. It first sets the view range to the
            // item's start and end dates, and only then makes the schedule form and view visible.
            FormUtil.InvokeAsGuiThread(CalendarForm.Instance, delegate
            {
                DateTime startDate = item.StartDate;
                DateTime endDate = item.EndDate;
                ScheduleView.Instance.SetViewRangeAsPossible(startDate, endDate);
                CalendarForm.Instance.ScheduleForm.Visible = true;
                ScheduleView.Instance.Visible = true;
            });
        }

        public static DialogResult DisplayItemDetail(Control parent, Item item, bool viewMode)
        {
            // The dialog result is written inside the delegate. The method returns whatever value
            // dr holds when InvokeAsGuiThread returns, and dr starts as OK.
            DialogResult dr = DialogResult.OK;

            FormUtil.InvokeAsGuiThread(parent, delegate
            {
                ItemDetailForm detail = new ItemDetailForm(item, viewMode);
                detail.TopMost = true;
                dr = detail.ShowDialog(parent);
            });
            return dr;
        }

        public static bool ExistUrl(Item item)
        {
            // A null or empty memo gives false without running the regex.
            if (string.IsNullOrEmpty(item.Memo))
            {
                return false;
            }
            if (reg.Match(item.Memo).Success)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Private Method...

        /// <summary>
        /// Expects a non-null memo, because Regex.Match throws on null. Returns null when there is
        /// no match at all, otherwise every match in memo order minus the skipped suffixes.
        /// </summary>
        private static List<string> GetUrls(Item item)
        {
            Match match = reg.Match(item.Memo);
            if (!match.Success)
            {
                return null;
            }
            var urls = new List<string>();
            while (match.Success)
            {
                var url = match.Value;
                // Matches ending in these suffixes, such as a stylesheet or an image path, are
                // skipped; a path ending in /index.html is kept. EndsWith is case-sensitive here,
                // so ".PNG" is not skipped.
                if (url.EndsWith(".dtd")
                    || url.EndsWith("/xhtml")
                    || url.EndsWith(".js")
                    || url.EndsWith(".css")
                    || url.EndsWith(".gif")
                    || url.EndsWith(".png"))
                {
                    match = match.NextMatch();
                    continue;
                }
                urls.Add(match.Value);
                match = match.NextMatch();
            }
            return urls;
        }

        #endregion
    }
}
