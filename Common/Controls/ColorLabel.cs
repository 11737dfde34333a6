using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Colour swatch showing the colour and its name. A click opens a ColorDialog; choosing a
    /// colour there sets Color and raises ColorSelected. Setting Color in code raises nothing.
    /// </summary>
    [System.ComponentModel.DefaultEvent("ColorSelected")]
    public class ColorLabel : Control
    {
        private Color color = Color.Empty;

        /// <summary>Raised after the user has chosen a colour in the dialog.</summary>
        public event EventHandler ColorSelected;

        public ColorLabel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>The colour shown. Color.Empty shows an empty swatch.</summary>
        public Color Color
        {
            get { return this.color; }
            set
            {
                this.color = value;
                this.Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                this.SelectColor();
            }
        }

        /// <summary>
        /// Opens a ColorDialog on the current colour; OK stores the chosen colour and raises
        /// ColorSelected.
        /// </summary>
        private void SelectColor()
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.AllowFullOpen = true;
                dialog.FullOpen = true;
                dialog.AnyColor = true;
                if (!this.color.IsEmpty)
                {
                    dialog.Color = this.color;
                }
                if (dialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }
                this.Color = dialog.Color;
            }
            if (this.ColorSelected != null)
            {
                this.ColorSelected(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(1, 1, this.ClientSize.Width - 3, this.ClientSize.Height - 3);
            PaintSwatch(e.Graphics, rect, this.color, this.Font, this.Enabled);
        }

        /// <summary>
        /// Paints a swatch: a checkerboard under colours that are not opaque, the colour, a frame,
        /// and the colour's name centred in black or white, whichever reads better.
        /// </summary>
        internal static void PaintSwatch(Graphics g, Rectangle rect, Color color, Font font, bool enabled)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            if (color.A < 255)
            {
                using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
                {
                    g.FillRectangle(checker, rect);
                }
            }
            if (!color.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            g.DrawRectangle(enabled ? SystemPens.ControlDarkDark : SystemPens.ControlDark, rect);

            // Over a mostly transparent colour the checkerboard decides the background, so the
            // text stays black there.
            bool dark = color.A >= 128 && color.GetBrightness() < 0.5f;
            Color textColor = !enabled ? SystemColors.GrayText : (dark ? Color.White : Color.Black);
            TextRenderer.DrawText(g, ColorName(color), font, rect, textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// The name of a named colour ("Red", "Transparent"), "#RRGGBB" for an opaque colour,
        /// "#AARRGGBB" otherwise, and "" for Color.Empty.
        /// </summary>
        internal static string ColorName(Color color)
        {
            if (color.IsEmpty)
            {
                return "";
            }
            if (color.IsNamedColor)
            {
                return color.Name;
            }
            if (color.A == 255)
            {
                return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            }
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
        }
    }
}
