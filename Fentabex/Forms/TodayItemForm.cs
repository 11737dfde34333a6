/*
 * Shows a window listing calendar items whose time span overlaps today. ShowTask queues work on
 * the thread pool; the worker waits one second, loads the items that overlap today, and returns
 * without showing anything if there are none. Otherwise it switches to the GUI thread, builds the
 * form owned by CalendarForm, fills it with one ItemBar per item, and restores its saved location.
 * Closing records the location again, and every resize refits the bars to the panel width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Controls;
using Fentabex.Store;
using Fentabex.Schedule;
using Fentabex.Util;
using Common.Controls;
using System.Threading;
using Common.Util;

namespace Fentabex.Forms
{
    /// <summary>
    /// 本日開催される予定を表示するダイアログです。
    /// </summary>
    public class TodayItemForm : StylishForm
    {
        /// <summary>
        /// Window class style bit; adding it in CreateParams disables the system close button, so
        /// the OK button is the way to dismiss the form.
        /// </summary>
        private const int CS_NOCLOSE = 0x200;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private ToolTip toolTip;
        private Button btnOK;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        internal TodayItemForm()
        {
            if (!DesignMode)
            {
                // The constructor must run on the GUI thread; the check is skipped in the
                // designer.
                Common.Util.ThreadUtil.CheckIfRunAsGuiThread();
            }
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="parent">親フォームです。</param>
        internal TodayItemForm(Form parent) :
            this()
        {
            Owner = parent;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;

                // Using CS_NOCLOSE TO Disable Close Button
                myCp.ClassStyle = myCp.ClassStyle | CS_NOCLOSE;
                return myCp;
            }
        }

        /// <summary>
        /// 1秒待機した後、本日開催される予定一覧を表示します。
        /// </summary>
        internal static void ShowTask()
        {
            ThreadPool.QueueUserWorkItem(ShowTaskMain);
        }

        /// <summary>
        /// 1秒待機した後、本日開催される予定一覧を表示します。
        /// </summary>
        /// <param name="o"></param>
        private static void ShowTaskMain(object o)
        {
            System.Threading.Thread.Sleep(1000);

            // Midnight today, local time; the query covers the half-open span from today to
            // tomorrow.
            DateTime start = System.DateTime.Now.Date;

            string from = DBAccess.ToSQLDateTime(start);
            string to = DBAccess.ToSQLDateTime(start.AddDays(1));
            // Matches items that start today, items that end today (an end exactly at midnight
            // today is excluded), or items that cover the whole day. Example: an item from 23:00
            // yesterday to 01:00 today matches the second condition.
            string select =
                string.Format(
                             "select * from item where ('{0}' <= start and start < '{1}') " +
                             "or ('{0}' < end and end <= '{1}') " +
                             "or (start <='{0}' and '{1}' <= end)",
                             from,
                             to);

            List<Item> list = ItemDBUtil.LoadItems(select);
            if (list.Count == 0)
            {
                return;
            }

            // The worker runs on a pool thread, so the form is created and shown through the GUI
            // thread.
            FormUtil.InvokeAsGuiThread(MainDummyForm.Instance,
                () =>
                {
                    TodayItemForm dlg = new TodayItemForm(CalendarForm.Instance);
                    dlg.Show(list);
                    LocationManager.LoadLocation(dlg, false);
                });
        }

        /// <summary>
        /// 本日開催される予定一覧を表示します。
        /// </summary>
        /// <param name="list">本日開催される予定一覧です。</param>
        private void Show(List<Item> list)
        {
            SuspendLayout();
            int count = 0;
            foreach (Item i in list)
            {
                ItemBar bar = new ItemBar();
                bar.VisibleTime = true;
                bar.VisibleEndTime = true;
                bar.Item = i;
                bar.Height = 30;
                bar.Margin = new Padding(3, 3, 3, 0);
                flowLayoutPanel.Controls.Add(bar);
                count++;
                // The first four rows fit the initial height; each row after that adds 33 px (30
                // high plus a 3 px top margin). Example: six items grow the form by 66 px.
                if (4 < count)
                {
                    Height += bar.Height + 3;
                }
            }
            ResumeLayout();
            // Called directly so the bars get their width once, even if no Resize event fires.
            ResizeItemWidth(null, null);
            Show();
        }

        /// <summary>
        /// フォームのサイズが変更されるたびに、内部に配置されているコントロールの大きさを変更して、スクロールバーが表示されないようにします。
        /// </summary>
        /// <param name="sender">イベントのソースです。</param>
        /// <param name="e">イベントを説明する引数です。</param>
        private void ResizeItemWidth(object sender, EventArgs e)
        {
            SuspendLayout();
            foreach (ItemBar i in flowLayoutPanel.Controls)
            {
                // The 10 px subtracted from the panel width keeps the bars narrow enough that no
                // horizontal scrollbar appears.
                i.Width = flowLayoutPanel.Width - 10;
                i.Invalidate();
            }
            ResumeLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TodayItemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the current position so LoadLocation can restore it the next time the form
            // opens.
            LocationManager.SetLocation(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.toolTip = new ToolTip(this.components);
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.BackColor = Color.White;
            this.flowLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel.Location = new Point(9, 28);
            this.flowLayoutPanel.Margin = new Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(447, 138);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Image = Properties.Resources.Check16;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(196, 176);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(69, 36);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "\u3000確認";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // TodayItemForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.CanClose = false;
            this.CanMinimumize = false;
            this.CanTitlebarOnly = false;
            this.ClientSize = new Size(463, 222);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.btnOK);
            this.Image = Properties.Resources.Fentabex16;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinHeight = 186;
            this.MinimizeBox = false;
            this.MinWidth = 400;
            this.Name = "TodayItemForm";
            this.ShowInTaskbar = false;
            this.Text = "本日の予定";
            this.FormClosing += new FormClosingEventHandler(this.TodayItemForm_FormClosing);
            this.Resize += new EventHandler(this.ResizeItemWidth);
            this.ResumeLayout(false);
        }
    }
}
