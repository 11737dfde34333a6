using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Small notification window with a bold title and a body text on a gradient. It is shown
    /// without taking the focus, stays on top unless TopMost is cleared, and closes when clicked
    /// (after the Click handlers have run).
    /// </summary>
    public class Popup : Form
    {
        private const int Pad = 8;
        private const int TitleGap = 4;
        private const int MaxTextWidth = 400;
        /// <summary>Distance from the mouse cursor for CalcSizeAndLocation().</summary>
        private const int CursorOffset = 16;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const TextFormatFlags TextFlags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;

        private readonly Font titleFont;
        private string titleText;
        private string bodyText;
        private Color titleColor = Color.FromArgb(0, 51, 153);
        private Color bodyColor = Color.FromArgb(32, 32, 32);
        private Color borderColor = Color.FromArgb(118, 118, 118);
        private Color darkBgColor = Color.FromArgb(228, 232, 244);
        private Color darkLineColor = Color.FromArgb(240, 243, 250);
        private Color lightBgColor = Color.White;
        private Color lightLineColor = Color.White;

        public Popup(string title, string body)
        {
            this.titleText = title;
            this.bodyText = body;
            this.titleFont = new Font(this.Font, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public string TitleText
        {
            get { return this.titleText; }
            set { this.titleText = value; this.Invalidate(); }
        }

        public string BodyText
        {
            get { return this.bodyText; }
            set { this.bodyText = value; this.Invalidate(); }
        }

        /// <summary>Colour of the title text.</summary>
        public Color TitleColor
        {
            get { return this.titleColor; }
            set { this.titleColor = value; this.Invalidate(); }
        }

        /// <summary>Colour of the body text.</summary>
        public Color BodyColor
        {
            get { return this.bodyColor; }
            set { this.bodyColor = value; this.Invalidate(); }
        }

        /// <summary>Colour of the outer border.</summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        /// <summary>Background at the bottom of the gradient.</summary>
        public Color DarkBgColor
        {
            get { return this.darkBgColor; }
            set { this.darkBgColor = value; this.Invalidate(); }
        }

        /// <summary>Inner border line at the bottom.</summary>
        public Color DarkLineColor
        {
            get { return this.darkLineColor; }
            set { this.darkLineColor = value; this.Invalidate(); }
        }

        /// <summary>Background at the top of the gradient.</summary>
        public Color LightBgColor
        {
            get { return this.lightBgColor; }
            set { this.lightBgColor = value; this.Invalidate(); }
        }

        /// <summary>Inner border line at the top.</summary>
        public Color LightLineColor
        {
            get { return this.lightLineColor; }
            set { this.lightLineColor = value; this.Invalidate(); }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                return cp;
            }
        }

        /// <summary>
        /// Fits the size to the texts and puts the popup just below and right of the mouse cursor.
        /// </summary>
        public void CalcSizeAndLocation()
        {
            Point cursor = Cursor.Position;
            this.CalcSizeAndLocation(cursor.X + CursorOffset, cursor.Y + CursorOffset);
        }

        /// <summary>
        /// Fits the size to the texts and puts the top-left corner at (x, y) on the screen.
        /// </summary>
        public void CalcSizeAndLocation(int x, int y)
        {
            Size title = this.MeasureTitle();
            Size body = this.MeasureBody();
            int width = Math.Max(title.Width, body.Width) + 2 * Pad;
            int height = title.Height + body.Height + 2 * Pad
                + (title.Height > 0 && body.Height > 0 ? TitleGap : 0);
            this.Bounds = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Shows the popup without taking the focus, or repaints it when it is already shown.
        /// </summary>
        public void ShowPopup()
        {
            if (this.Visible)
            {
                this.Invalidate();
            }
            else
            {
                this.Show();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A Click handler may already have closed and disposed the popup.
            if (!this.IsDisposed)
            {
                this.Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = this.ClientRectangle;
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return;
            }
            using (var bg = new LinearGradientBrush(rect, this.lightBgColor, this.darkBgColor, LinearGradientMode.Vertical))
            {
                g.FillRectangle(bg, rect);
            }
            var inner = new Rectangle(1, 1, rect.Width - 3, rect.Height - 3);
            using (var lineBrush = new LinearGradientBrush(rect, this.lightLineColor, this.darkLineColor, LinearGradientMode.Vertical))
            using (var line = new Pen(lineBrush))
            {
                g.DrawRectangle(line, inner);
            }
            using (var border = new Pen(this.borderColor))
            {
                g.DrawRectangle(border, 0, 0, rect.Width - 1, rect.Height - 1);
            }

            Size title = this.MeasureTitle();
            int textWidth = rect.Width - 2 * Pad;
            if (title.Height > 0)
            {
                TextRenderer.DrawText(g, this.titleText, this.titleFont,
                    new Rectangle(Pad, Pad, textWidth, title.Height), this.titleColor, TextFlags);
            }
            if (!string.IsNullOrEmpty(this.bodyText))
            {
                int top = Pad + title.Height + (title.Height > 0 ? TitleGap : 0);
                TextRenderer.DrawText(g, this.bodyText, this.Font,
                    new Rectangle(Pad, top, textWidth, rect.Height - top - Pad + 2), this.bodyColor, TextFlags);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.titleFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private Size MeasureTitle()
        {
            return Measure(this.titleText, this.titleFont);
        }

        private Size MeasureBody()
        {
            return Measure(this.bodyText, this.Font);
        }

        private static Size Measure(string text, Font font)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Size.Empty;
            }
            return TextRenderer.MeasureText(text, font, new Size(MaxTextWidth, int.MaxValue), TextFlags);
        }
    }
}
