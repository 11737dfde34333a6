using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Properties;

namespace Fentabex.Forms
{
    /// <summary>
    /// The hidden main form the message loop runs on. It stays out of sight; once the loop is
    /// running it opens the calendar, and it holds the task-tray icon. Closing it ends the
    /// program, and the calendar closes with it.
    /// </summary>
    public class MainDummyForm : Form
    {
        /// <summary>WM_CLOSE</summary>
        private const int WM_CLOSE = 0x0010;

        private IContainer components;

        /// <summary>True once closing has begun.</summary>
        private bool closing;

        /// <summary>True once the calendar has begun closing by itself.</summary>
        private bool calendarClosing;

        /// <summary>The running instance.</summary>
        public static MainDummyForm Instance { get; private set; }

        /// <summary>True once the calendar has been opened, i.e. the GUI is ready.</summary>
        public bool Loaded { get; private set; }

        /// <summary>Task-tray icon; visible when the ShowInTaskTray setting is on.</summary>
        public NotifyIcon NotifyIcon { get; private set; }

        /// <summary>
        /// Creates the form. The calendar is not created here but when the message loop starts,
        /// after the program has loaded its settings.
        /// </summary>
        public MainDummyForm()
        {
            components = new Container();
            Text = "Fentabex";
            ShowInTaskbar = false;
            ShowIcon = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(-32000, -32000);
            Size = new Size(1, 1);

            NotifyIcon = new NotifyIcon(components);
            NotifyIcon.Text = "Fentabex";
            NotifyIcon.MouseDown += NotifyIcon_MouseDown;
            NotifyIcon.MouseClick += NotifyIcon_MouseClick;

            Instance = this;
        }

        /// <summary>
        /// Keeps the form out of the Alt+Tab list. As a popup window it is also one that an X11
        /// window manager leaves alone under Mono: otherwise the window manager pulled it onto the
        /// screen and, when the form hid itself before being taken in, still showed it there as a
        /// small empty box.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
                cp.Style |= unchecked((int)0x80000000); // WS_POPUP
                return cp;
            }
        }

        /// <summary>
        /// Application.Run shows the form once (a 1-pixel window off the screen); it hides itself
        /// at once and opens the calendar. It is shown at all because under Mono a message loop
        /// whose main form was never shown runs no timers.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Hide();

            CalendarForm calendar = new CalendarForm();
            // Closing is raised before FormClosing, in which the calendar closes this form.
            calendar.Closing += delegate { calendarClosing = true; };
            calendar.Show();

            NotifyIcon.Icon = calendar.Icon;
            NotifyIcon.Visible = Settings.Default.ShowInTaskTray;
            Loaded = true;
        }

        /// <summary>
        /// Right button: the calendar's context menu, built afresh so it shows the current state;
        /// the icon opens it when the button is released.
        /// </summary>
        private void NotifyIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || CalendarForm.Instance == null)
            {
                return;
            }
            ContextMenuStrip old = NotifyIcon.ContextMenuStrip;
            NotifyIcon.ContextMenuStrip = CalendarForm.Instance.CalendarMenu.CreateMenu();
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Left click: brings the calendar back (also out of its minimised form).
        /// </summary>
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || CalendarForm.Instance == null)
            {
                return;
            }
            CalendarForm.Instance.NormalSize();
            CalendarForm.Instance.Activate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }
            closing = true;
            NotifyIcon.Visible = false;
            // Quitting from a menu closes the calendar as well, which saves the settings. When the
            // calendar is the one closing, it has called this and closes by itself.
            CalendarForm calendar = CalendarForm.Instance;
            if (!calendarClosing && calendar != null && !calendar.IsDisposed)
            {
                calendar.Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.ExitThread();
        }

        protected override void WndProc(ref Message m)
        {
            // The calendar asks to close this form again from its own closing; that request is
            // dropped so the closing runs once.
            if (m.Msg == WM_CLOSE && closing)
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (NotifyIcon.ContextMenuStrip != null)
                {
                    NotifyIcon.ContextMenuStrip.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
