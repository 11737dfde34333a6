/*
 * Bundles what is needed to paint one calendar box: the target Graphics, its rectangle, text with
 * its colors and layout flags, a border color and an optional image. The shorter constructors
 * chain to the eight-argument one, filling in Center alignment, Color.Empty for the border and a
 * null image where these are left out. Day, Font and ItemCount stay at their defaults until a
 * caller sets them.
 */
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Util;
using System.ComponentModel.Design;
using Common.Util;

namespace Fentabex.Calendar
{
    class CalendarBoxEventArgs
    {
        internal CalendarDay Day { get; set; }

        internal Rectangle Bounds { get; set; }

        internal Font Font { get; set; }

        /// <summary>
        /// Only the constructor sets this, so an instance always draws to the Graphics it was built
        /// with.
        /// </summary>
        internal Graphics Graphics { get; private set; }

        internal Color BorderColor { get; set; }

        internal string Text { get; set; }

        internal Color BackgroundColor { get; set; }

        internal Color TextColor { get; set; }

        internal TextFormatFlags TextFlags { get; set; }

        internal Image Image { get; set; }

        /// <summary>
        /// Starts equal to Bounds; callers can narrow it to leave room for other content in the
        /// box.
        /// </summary>
        internal Rectangle TextBounds { get; set; }

        internal int ItemCount { get; set; }

        internal CalendarBoxEventArgs(Graphics g, Rectangle bounds, string text, StringAlignment textAlign, Color textColor, Color backColor, Color borderColor, Image image)
        {
            this.Graphics = g;
            this.Bounds = bounds;
            this.Text = text;
            this.TextColor = textColor;
            this.TextBounds = this.Bounds;
            this.BackgroundColor = backColor;
            this.BorderColor = borderColor;
            this.Image = image;

            // TextFlags starts at zero, so each case only adds bits; Near adds Default, which is
            // zero, so the text stays left-aligned.
            switch (textAlign)
            {
                case StringAlignment.Center:
                    this.TextFlags |= TextFormatFlags.HorizontalCenter;
                    break;
                case StringAlignment.Far:
                    this.TextFlags |= TextFormatFlags.Right;
                    break;
                case StringAlignment.Near:
                    this.TextFlags |= TextFormatFlags.Default;
                    break;
            }
            this.TextFlags |= TextFormatFlags.VerticalCenter;
        }

        internal CalendarBoxEventArgs(Graphics g, Rectangle bounds, string text, StringAlignment textAlign, Color textColor, Color backColor, Color borderColor)
            : this(g, bounds, text, textAlign, textColor, backColor, borderColor, null)
        {
        }

        internal CalendarBoxEventArgs(Graphics g, Rectangle bounds, string text, Color textColor, Color backColor)
            : this(g, bounds, text, StringAlignment.Center, textColor, backColor, Color.Empty)
        {
        }

        internal CalendarBoxEventArgs(Graphics g, Rectangle bounds, string text, StringAlignment textAlign, Color textColor, Color backColor)
            : this(g, bounds, text, textAlign, textColor, backColor, Color.Empty)
        {
        }
    }
}
