using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Controls
{
    /// <summary>
    /// One colour swatch of a colour picker. The swatch colour is the ForeColor; the checked or
    /// hovered swatch gets a frame.
    /// </summary>
    public class ColorRadioButton : RadioButton
    {
        /// <summary>True while the mouse is over the swatch.</summary>
        private bool hot;

        /// <summary>
        /// Creates a swatch.
        /// </summary>
        /// <param name="color">Colour it offers (kept in ForeColor).</param>
        /// <param name="backColor">Background around the swatch, the picker's back colour.</param>
        public ColorRadioButton(Color color, Color backColor)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            ForeColor = color;
            BackColor = backColor;
            Size = new Size(18, 18);
            TabStop = false;
        }

        /// <summary>
        /// Draws the swatch.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            // The checked swatch has a dark frame on a light ground, the hovered one a blue frame.
            if (Checked || hot)
            {
                Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
                using (Brush brush = new SolidBrush(Checked ? Color.FromArgb(255, 226, 148) : Color.FromArgb(193, 210, 238)))
                {
                    g.FillRectangle(brush, frame);
                }
                g.DrawRectangle(Checked ? Pens.DimGray : Pens.RoyalBlue, frame);
            }

            Rectangle swatch = new Rectangle(3, 3, Width - 7, Height - 7);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.FillRectangle(brush, swatch);
            }
            g.DrawRectangle(Pens.Gray, swatch);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            Invalidate();
            base.OnCheckedChanged(e);
        }
    }
}
