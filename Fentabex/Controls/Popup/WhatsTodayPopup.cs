using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Util;
using Common.WebService;

namespace Fentabex.Controls.Popup
{
    /// <summary>
    /// Window listing what happened on a date in past years (events, birthdays, anniversaries)
    /// and the news topics of that date. Each section title opens its source page; a news topic
    /// with a URL opens its article. The data is fetched in the background, cached by the web
    /// service classes, and can be fetched again with the reload link.
    /// </summary>
    public class WhatsTodayPopup : Form
    {
        /// <summary>Distance between the cursor and the window when it opens.</summary>
        private const int CursorOffset = 16;

        /// <summary>Fonts.</summary>
        private static readonly Font BodyFont = new Font("Meiryo UI", 9f);
        private static readonly Font SectionFont = new Font("Meiryo UI", 9.75f, FontStyle.Bold);
        private static readonly Font DateFont = new Font("Meiryo UI", 12f, FontStyle.Bold);

        /// <summary>The date shown.</summary>
        private readonly DateTime date;

        private Panel panelHeader;
        private Label labelDate;
        private Label labelCacheTime;
        private LinkLabel linkReload;
        private FlowLayoutPanel flowBody;

        /// <summary>
        /// Creates the window for a date; its contents are fetched when it is shown.
        /// </summary>
        /// <param name="date">Date whose events and news are shown.</param>
        public WhatsTodayPopup(DateTime date)
        {
            this.date = date.Date;
            InitializeComponent();
            labelDate.Text = this.date.ToString("yyyy年M月d日(ddd)") + "は何の日？";
            Text = this.date.ToString("M月d日") + " この日何の日";
            PlaceAtCursor();
        }

        /// <summary>
        /// Starts fetching once the window exists: the fetched contents are handed to the window,
        /// and a fetch that ended before would be lost.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadContents(false);
        }

        private void InitializeComponent()
        {
            panelHeader = new Panel();
            labelDate = new Label();
            labelCacheTime = new Label();
            linkReload = new LinkLabel();
            flowBody = new FlowLayoutPanel();
            SuspendLayout();

            labelDate.AutoSize = true;
            labelDate.Font = DateFont;
            labelDate.Location = new Point(8, 6);

            labelCacheTime.AutoSize = true;
            labelCacheTime.ForeColor = Color.DimGray;
            labelCacheTime.Location = new Point(10, 32);

            linkReload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            linkReload.AutoSize = true;
            linkReload.Location = new Point(370, 32);
            linkReload.Text = "再読込";
            linkReload.LinkClicked += delegate { LoadContents(true); };

            // Sized to the window's width before docking, so the anchored reload link keeps its
            // place at the right.
            panelHeader.Size = new Size(430, 54);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.BackColor = Color.FromArgb(221, 232, 247);
            panelHeader.Controls.Add(labelDate);
            panelHeader.Controls.Add(labelCacheTime);
            panelHeader.Controls.Add(linkReload);

            flowBody.Dock = DockStyle.Fill;
            flowBody.AutoScroll = true;
            flowBody.FlowDirection = FlowDirection.TopDown;
            flowBody.WrapContents = false;
            flowBody.Padding = new Padding(6, 4, 6, 8);
            flowBody.BackColor = Color.White;
            flowBody.Resize += delegate { FitEntryWidths(); };

            ClientSize = new Size(430, 520);
            Controls.Add(flowBody);
            Controls.Add(panelHeader);
            Font = BodyFont;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            MinimumSize = new Size(260, 200);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Places the window below right of the cursor, or on the other side of it where the
        /// screen ends.
        /// </summary>
        private void PlaceAtCursor()
        {
            Point cursor = Cursor.Position;
            Rectangle area = Screen.FromPoint(cursor).WorkingArea;
            int x = cursor.X + CursorOffset;
            int y = cursor.Y + CursorOffset;
            if (x + Width > area.Right)
            {
                x = Math.Max(area.Left, cursor.X - CursorOffset - Width);
            }
            if (y + Height > area.Bottom)
            {
                y = Math.Max(area.Top, area.Bottom - Height);
            }
            Location = new Point(x, y);
        }

        /// <summary>
        /// Fetches the contents on a worker thread and shows them when they arrive.
        /// </summary>
        /// <param name="forceUpdate">true to fetch from the web even when a cache is valid.</param>
        private void LoadContents(bool forceUpdate)
        {
            linkReload.Enabled = false;
            flowBody.Controls.Clear();
            flowBody.Controls.Add(CreateEntry("読み込み中です...", null));

            ThreadPool.QueueUserWorkItem(delegate
            {
                ThreadUtil.MarkThread("WhatsTodayPopup.LoadContents");
                WhatsToday whatsToday = null;
                List<YahooAPI.Topic> topics = null;
                try
                {
                    whatsToday = WhatsTodayAPI.GetWhatsToday(date, forceUpdate);
                    topics = YahooAPI.GetTopics(date, forceUpdate);
                }
                catch (Exception ex)
                {
                    // This runs on a pool thread, where an exception would end the program; what
                    // was fetched so far is shown.
                    Log.Error("「この日何の日」を取得できません。", ex);
                }
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                try
                {
                    BeginInvoke(new MethodInvoker(() => ShowContents(whatsToday, topics)));
                }
                catch (InvalidOperationException)
                {
                    // The window was closed meanwhile.
                }
            });
        }

        /// <summary>
        /// Fills the window with the fetched contents.
        /// </summary>
        private void ShowContents(WhatsToday whatsToday, List<YahooAPI.Topic> topics)
        {
            if (IsDisposed)
            {
                return;
            }
            flowBody.SuspendLayout();
            flowBody.Controls.Clear();

            DateTime cacheTime = WhatsTodayAPI.GetCacheTime(date);
            labelCacheTime.Text = cacheTime == DateTime.MinValue ? string.Empty : "最終更新: " + cacheTime.ToString("yyyy/MM/dd HH:mm");

            bool any = false;
            if (whatsToday != null)
            {
                any |= AddSection("できごと", WhatsTodayAPI.GetWikiPediaEpisodeUrl(date), whatsToday.Episode);
                any |= AddSection("誕生日", WhatsTodayAPI.GetWikiPediaBirtshdayUrl(date), whatsToday.BirthDay);
                any |= AddSection("記念日・年中行事", WhatsTodayAPI.GetWikiPediaAnniversaryUrl(date), whatsToday.Anniversary);
            }
            if (topics != null && topics.Count != 0)
            {
                flowBody.Controls.Add(CreateSectionTitle("ニュース", YahooAPI.GetTopicUrl(date)));
                foreach (YahooAPI.Topic topic in topics)
                {
                    flowBody.Controls.Add(CreateEntry(topic.Title, topic.Url));
                }
                any = true;
            }
            if (!any)
            {
                flowBody.Controls.Add(CreateEntry("この日の情報を取得できませんでした。時間をおいて再読込してください。", null));
            }

            FitEntryWidths();
            flowBody.ResumeLayout(true);
            linkReload.Enabled = true;
        }

        /// <summary>
        /// Adds a section title and its entries; nothing when there are no entries.
        /// </summary>
        /// <returns>true when the section was added.</returns>
        private bool AddSection(string sectionTitle, string url, List<string> entries)
        {
            if (entries == null || entries.Count == 0)
            {
                return false;
            }
            flowBody.Controls.Add(CreateSectionTitle(sectionTitle, url));
            foreach (string entry in entries)
            {
                flowBody.Controls.Add(CreateEntry(entry, null));
            }
            return true;
        }

        /// <summary>
        /// A section title that opens the section's source page.
        /// </summary>
        private Control CreateSectionTitle(string text, string url)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Font = SectionFont;
            link.Margin = new Padding(0, 8, 0, 2);
            link.Text = text;
            link.Tag = url;
            link.LinkClicked += Link_LinkClicked;
            return link;
        }

        /// <summary>
        /// One entry; with a URL it is a link that opens it.
        /// </summary>
        private Control CreateEntry(string text, string url)
        {
            Label label;
            if (string.IsNullOrEmpty(url))
            {
                label = new Label();
            }
            else
            {
                LinkLabel link = new LinkLabel();
                link.Tag = url;
                link.LinkClicked += Link_LinkClicked;
                label = link;
            }
            label.AutoSize = true;
            label.UseMnemonic = false;
            label.Margin = new Padding(10, 1, 0, 1);
            label.Text = "・" + text;
            return label;
        }

        /// <summary>
        /// Lets the entries wrap at the width of the window.
        /// </summary>
        private void FitEntryWidths()
        {
            int width = flowBody.ClientSize.Width - flowBody.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth - 12;
            if (width <= 0)
            {
                return;
            }
            foreach (Control control in flowBody.Controls)
            {
                control.MaximumSize = new Size(width, 0);
            }
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HttpUtil.Browse((string)((Control)sender).Tag);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
