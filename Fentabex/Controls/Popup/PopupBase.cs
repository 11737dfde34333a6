using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fentabex.Controls.Popup
{
    /// <summary>
    /// Base of the borderless information popups. A subclass gathers its contents
    /// (<see cref="PrepareContents"/>), sets the form size (<see cref="CalcSize"/>) and draws its
    /// contents (<see cref="DrawContent"/>); this class paints the background, the title band, the
    /// border and the drop shadow into a bitmap and shows that bitmap as the window's picture.
    /// </summary>
    public abstract class PopupBase : Form
    {
        #region 定数

        /// <summary>Distance between the cursor and a popup placed at the cursor.</summary>
        private const int CursorOffset = 16;

        /// <summary>Default body font.</summary>
        private static readonly Font DefaultBodyFont = new Font("Meiryo UI", 8.25f);

        /// <summary>Default title font.</summary>
        private static readonly Font DefaultTitleFont = new Font("Meiryo UI", 9.75f, FontStyle.Bold);

        /// <summary>Background gradient colours.</summary>
        private static readonly Color BackStartColor = Color.White;
        private static readonly Color BackEndColor = Color.FromArgb(221, 232, 247);

        /// <summary>Title band gradient colours.</summary>
        private static readonly Color TitleStartColor = Color.FromArgb(197, 215, 240);
        private static readonly Color TitleEndColor = Color.FromArgb(236, 242, 251);

        /// <summary>Border colour.</summary>
        private static readonly Color BorderColor = Color.FromArgb(112, 134, 168);

        #endregion

        #region フィールド

        /// <summary>Picture shown in the window, the last one passed to DrawBitmap.</summary>
        private Bitmap surface;

        /// <summary>True once closing has begun, so deactivation does not close the popup again.</summary>
        private bool closing;

        #endregion

        #region プロパティ

        /// <summary>Upper limit of the popup width in pixels.</summary>
        public int MaxWidth { get; set; }

        /// <summary>Called to hide the popup (on deactivation or Esc); when null the popup closes itself.</summary>
        public Action HideAction { get; set; }

        /// <summary>Width of the border in pixels.</summary>
        public int BorderWidth { get; set; }

        /// <summary>Height of a separator (a dark and a light line).</summary>
        public int LineWidth { get; set; }

        /// <summary>Depth of the drop shadow at the right and the bottom.</summary>
        public int ShadowDepth { get; set; }

        /// <summary>Height of the title band at the top.</summary>
        public int TitleHeight { get; set; }

        /// <summary>Font of the body text.</summary>
        public Font BodyFont { get; set; }

        /// <summary>Font of the title.</summary>
        public Font TitleFont { get; set; }

        /// <summary>Upper (dark) line of a separator.</summary>
        public Color DarkLineColor { get; set; }

        /// <summary>Lower (light) line of a separator.</summary>
        public Color LightLineColor { get; set; }

        /// <summary>Title text; when set, a title band of <see cref="TitleHeight"/> is painted at the top.</summary>
        // ReSharper disable once InconsistentNaming
        public string title { get; set; }

        /// <summary>Direction of the background gradient.</summary>
        public LinearGradientMode GradientMode { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Creates a popup.
        /// </summary>
        /// <param name="topMost">true to keep the popup above other windows.</param>
        protected PopupBase(bool topMost)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            KeyPreview = true;
            TopMost = topMost;

            MaxWidth = 400;
            BorderWidth = 1;
            LineWidth = 2;
            ShadowDepth = 4;
            TitleHeight = 22;
            BodyFont = DefaultBodyFont;
            TitleFont = DefaultTitleFont;
            DarkLineColor = Color.FromArgb(160, 178, 206);
            LightLineColor = Color.White;
            GradientMode = LinearGradientMode.ForwardDiagonal;
        }

        #endregion

        #region 継承先で実装

        /// <summary>
        /// Gathers what the popup shows.
        /// </summary>
        /// <param name="force">true to fetch the data again instead of using a cache.</param>
        /// <returns>false when there is nothing to show; the popup is then not shown.</returns>
        protected abstract bool PrepareContents(bool force);

        /// <summary>
        /// Measures the contents and sets the form size (shadow included).
        /// </summary>
        protected abstract void CalcSize();

        /// <summary>
        /// Draws the contents over the background.
        /// </summary>
        protected abstract void DrawContent(Graphics g);

        #endregion

        #region メソッド

        /// <summary>The popup does not take the focus when it appears.</summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Keeps the popup out of the Alt+Tab list.</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>
        /// Prepares, measures, draws and shows the popup. Nothing is shown when
        /// <see cref="PrepareContents"/> finds nothing to show.
        /// </summary>
        /// <param name="activate">true to place the popup beside the mouse cursor; false keeps
        /// the location already set (e.g. a saved one).</param>
        public void ShowPopupMain(bool activate)
        {
            if (!PrepareContents(false))
            {
                return;
            }
            CalcSize();
            if (activate)
            {
                PlaceAtCursor();
            }
            using (Bitmap bmp = new Bitmap(Width, Height))
            {
                CreateBitmap(bmp);
                DrawBitmap(bmp);
            }
            Show();
        }

        /// <summary>
        /// Paints the whole popup into the bitmap: shadow, background, title band, border and then
        /// the contents drawn by <see cref="DrawContent"/>.
        /// </summary>
        /// <param name="bmp">Bitmap of the form's size.</param>
        public void CreateBitmap(Bitmap bmp)
        {
            int width = bmp.Width - ShadowDepth;
            int height = bmp.Height - ShadowDepth;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                if (width <= 0 || height <= 0)
                {
                    return;
                }

                // The shadow gets darker towards the inside, layer by layer.
                using (Brush shadow = new SolidBrush(Color.FromArgb(24, Color.Black)))
                {
                    for (int i = 0; i < ShadowDepth; i++)
                    {
                        g.FillRectangle(shadow, ShadowDepth, ShadowDepth, width - i, height - i);
                    }
                }

                Rectangle body = new Rectangle(0, 0, width, height);
                using (Brush back = new LinearGradientBrush(body, BackStartColor, BackEndColor, GradientMode))
                {
                    g.FillRectangle(back, body);
                }

                if (!string.IsNullOrEmpty(title) && TitleHeight > 0)
                {
                    Rectangle band = new Rectangle(0, 0, width, TitleHeight);
                    using (Brush brush = new LinearGradientBrush(band, TitleStartColor, TitleEndColor, LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(brush, band);
                    }
                    using (Pen pen = new Pen(DarkLineColor))
                    {
                        g.DrawLine(pen, 0, TitleHeight - 1, width, TitleHeight - 1);
                    }
                }

                using (Pen pen = new Pen(BorderColor))
                {
                    for (int i = 0; i < BorderWidth; i++)
                    {
                        g.DrawRectangle(pen, i, i, width - 1 - 2 * i, height - 1 - 2 * i);
                    }
                }

                DrawContent(g);
            }
        }

        /// <summary>
        /// Makes the bitmap the window's picture and puts it on the screen at once.
        /// </summary>
        /// <param name="bmp">Bitmap made by <see cref="CreateBitmap"/>.</param>
        public void DrawBitmap(Bitmap bmp)
        {
            if (surface != null)
            {
                surface.Dispose();
            }
            surface = new Bitmap(bmp);
            SetShape();
            if (IsHandleCreated && Visible)
            {
                using (Graphics g = CreateGraphics())
                {
                    PaintSurface(g);
                }
            }
        }

        /// <summary>
        /// Measures text wrapped at the given width.
        /// </summary>
        /// <returns>Size rounded up to whole pixels; empty for empty text.</returns>
        public Size MeasureString(Graphics g, string text, Font font, int width)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Size.Empty;
            }
            SizeF size = g.MeasureString(text, font, width);
            return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
        }

        /// <summary>
        /// Measures text without wrapping; lines longer than the width are cut at it.
        /// </summary>
        /// <returns>Size rounded up to whole pixels, at most the given width; empty for empty text.</returns>
        public Size MeasureStringNoWrap(Graphics g, string text, Font font, int width)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Size.Empty;
            }
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            {
                SizeF size = g.MeasureString(text, font, new SizeF(width, 100000f), sf);
                return new Size(Math.Min(width, (int)Math.Ceiling(size.Width)), (int)Math.Ceiling(size.Height));
            }
        }

        #endregion

        #region ローカル

        /// <summary>
        /// Places the popup below right of the cursor, or on the other side of it where the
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
                y = Math.Max(area.Top, cursor.Y - CursorOffset - Height);
            }
            Location = new Point(x, y);
        }

        /// <summary>
        /// Cuts the window to the body and its shadow, so the corners the shadow leaves free are
        /// not part of the window.
        /// </summary>
        private void SetShape()
        {
            int width = Width - ShadowDepth;
            int height = Height - ShadowDepth;
            if (width <= 0 || height <= 0)
            {
                return;
            }
            Region region = new Region(new Rectangle(0, 0, width, height));
            region.Union(new Rectangle(ShadowDepth, ShadowDepth, width, height));
            Region old = Region;
            Region = region;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>Draws the current picture.</summary>
        private void PaintSurface(Graphics g)
        {
            if (surface == null)
            {
                return;
            }
            g.DrawImage(surface, 0, 0, surface.Width, surface.Height);
        }

        #endregion

        #region イベント

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintSurface(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // A click outside the popup hides it.
            if (!closing && Visible)
            {
                RequestHide();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape && !closing)
            {
                RequestHide();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            closing = !e.Cancel;
        }

        /// <summary>Hides the popup through <see cref="HideAction"/>, or closes it.</summary>
        private void RequestHide()
        {
            if (HideAction != null)
            {
                HideAction();
            }
            else
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && surface != null)
            {
                surface.Dispose();
                surface = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
