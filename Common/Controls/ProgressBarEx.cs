using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Progress bar drawn by the control itself: the bar's share of the width is
    /// (Value - Minimum) / (Maximum - Minimum), coloured by GradientStyle, optionally cut into
    /// steps of SteepWidth pixels with SteepDistance-pixel gaps, and the control's Text is
    /// centred on it.
    /// </summary>
    public class ProgressBarEx : Control
    {
        /// <summary>How the bar is shaded.</summary>
        public enum GradientMode
        {
            /// <summary>ColorBarCenter along the middle, fading to ColorBarBorder at the top and bottom.</summary>
            VerticalCenter,
        }

        private int minimum;
        private int maximum = 100;
        private int value;
        private Color colorBackGround = Color.White;
        private Color colorBarBorder = Color.FromArgb(170, 240, 170);
        private Color colorBarCenter = Color.FromArgb(10, 150, 10);
        private Color colorText = Color.Black;
        private GradientMode gradientStyle = GradientMode.VerticalCenter;
        private byte steepDistance;
        private byte steepWidth = 1;
        private bool textShadow;
        private byte textShadowAlpha = 150;

        public ProgressBarEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>Lower end of the range. Value is kept at or above it.</summary>
        public int Minimum
        {
            get { return this.minimum; }
            set
            {
                this.minimum = value;
                if (this.maximum < value)
                {
                    this.maximum = value;
                }
                this.value = Clamp(this.value, this.minimum, this.maximum);
                this.Invalidate();
            }
        }

        /// <summary>Upper end of the range. Value is kept at or below it.</summary>
        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = value;
                if (this.minimum > value)
                {
                    this.minimum = value;
                }
                this.value = Clamp(this.value, this.minimum, this.maximum);
                this.Invalidate();
            }
        }

        /// <summary>Current position, held between Minimum and Maximum.</summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                this.value = Clamp(value, this.minimum, this.maximum);
                this.Invalidate();
            }
        }

        /// <summary>Colour of the empty part.</summary>
        public Color ColorBackGround
        {
            get { return this.colorBackGround; }
            set
            {
                this.colorBackGround = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the bar at its top and bottom edges.</summary>
        public Color ColorBarBorder
        {
            get { return this.colorBarBorder; }
            set
            {
                this.colorBarBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the bar along its middle.</summary>
        public Color ColorBarCenter
        {
            get { return this.colorBarCenter; }
            set
            {
                this.colorBarCenter = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the text.</summary>
        public Color ColorText
        {
            get { return this.colorText; }
            set
            {
                this.colorText = value;
                this.Invalidate();
            }
        }

        /// <summary>How the bar is shaded.</summary>
        public GradientMode GradientStyle
        {
            get { return this.gradientStyle; }
            set
            {
                this.gradientStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>Gap between steps in pixels; 0 draws one continuous bar.</summary>
        public byte SteepDistance
        {
            get { return this.steepDistance; }
            set
            {
                this.steepDistance = value;
                this.Invalidate();
            }
        }

        /// <summary>Width of one step in pixels (at least 1).</summary>
        public byte SteepWidth
        {
            get { return this.steepWidth; }
            set
            {
                this.steepWidth = Math.Max((byte)1, value);
                this.Invalidate();
            }
        }

        /// <summary>Whether the text gets a shadow one pixel down and right.</summary>
        public bool TextShadow
        {
            get { return this.textShadow; }
            set
            {
                this.textShadow = value;
                this.Invalidate();
            }
        }

        /// <summary>Opacity of the text shadow, 0 (invisible) to 255.</summary>
        public byte TextShadowAlpha
        {
            get { return this.textShadowAlpha; }
            set
            {
                this.textShadowAlpha = value;
                this.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            if (rect.Width <= 1 || rect.Height <= 1)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(this.colorBackGround))
            {
                g.FillRectangle(brush, rect);
            }

            Rectangle inner = Rectangle.Inflate(rect, -1, -1);
            int range = this.maximum - this.minimum;
            int barWidth = range <= 0 ? 0 : (int)((long)inner.Width * (this.value - this.minimum) / range);
            if (barWidth > 0 && inner.Height > 0)
            {
                this.PaintBar(g, new Rectangle(inner.X, inner.Y, barWidth, inner.Height), inner);
            }

            g.DrawRectangle(SystemPens.ControlDark, rect);
            this.PaintText(g, rect);
        }

        private void PaintBar(Graphics g, Rectangle bar, Rectangle inner)
        {
            // The brush spans the whole height so that every step is shaded alike.
            using (LinearGradientBrush brush = new LinearGradientBrush(
                new Rectangle(inner.X, inner.Y - 1, inner.Width, inner.Height + 2),
                this.colorBarBorder, this.colorBarBorder, LinearGradientMode.Vertical))
            {
                ColorBlend blend = new ColorBlend(3);
                blend.Colors = new Color[] { this.colorBarBorder, this.colorBarCenter, this.colorBarBorder };
                blend.Positions = new float[] { 0F, 0.5F, 1F };
                brush.InterpolationColors = blend;

                if (this.steepDistance == 0)
                {
                    g.FillRectangle(brush, bar);
                    return;
                }
                int pitch = this.steepWidth + this.steepDistance;
                for (int x = bar.Left; x < bar.Right; x += pitch)
                {
                    int width = Math.Min(this.steepWidth, bar.Right - x);
                    g.FillRectangle(brush, new Rectangle(x, bar.Top, width, bar.Height));
                }
            }
        }

        private void PaintText(Graphics g, Rectangle rect)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                if (this.textShadow && this.textShadowAlpha > 0)
                {
                    Rectangle shadowRect = rect;
                    shadowRect.Offset(1, 1);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(this.textShadowAlpha, Color.Black)))
                    {
                        g.DrawString(this.Text, this.Font, brush, shadowRect, sf);
                    }
                }
                using (SolidBrush brush = new SolidBrush(this.colorText))
                {
                    g.DrawString(this.Text, this.Font, brush, rect, sf);
                }
            }
        }

        private static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
