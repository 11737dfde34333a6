/*
 * Draws the label's text as vector glyphs with an outline. The text is turned into a GraphicsPath
 * at an origin worked out from AutoSize, Padding and TextAlign. The path is filled with ForeColor
 * and then stroked with a pen of BorderColor and BorderSize. Setting either border property
 * invalidates the control, so the change shows on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    public class BorderLabel : Label
    {
        /// <summary>
        /// Pen width of the outline in pixels; zero makes OnPaint stroke with Color.Transparent
        /// instead of the border color.
        /// </summary>
        private float borderSize = 1.0f;
        private Color borderColor = Color.White;

        /// <summary>
        /// The setter invalidates so the new width is used on the next repaint.
        /// </summary>
        public float BorderSize {
            get { return this.borderSize; }
            set {
                this.borderSize = value;
                this.Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Replaces the base label text rendering, because base.OnPaint is not called. Empty text
        /// returns before anything is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Text.Length == 0)
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // A zero-width pen would still draw a thin line, so a transparent color hides the
            // stroke when BorderSize is 0.
            Color cBorder = (this.borderSize == 0) ? Color.Transparent : this.borderColor;

            PointF start = this.CalcOrigin(e);

            // AddString takes the em size in world units (pixels here), not points, so the font
            // size is converted; at 96 DPI a 9 pt font gives 96 * 9 / 72 = 12 pixels.
            float fontSize = e.Graphics.DpiY * this.Font.SizeInPoints / 72;

            using (Pen pen = new Pen(new SolidBrush(cBorder), this.borderSize))
            using (SolidBrush br = new SolidBrush(this.ForeColor))
            using (GraphicsPath path = new GraphicsPath())
            {
                // The font style enum is cast to int because AddString takes the style as an int.
                path.AddString(this.Text, this.Font.FontFamily, (int)this.Font.Style, fontSize, start, StringFormat.GenericTypographic);
                // Fill first and stroke second, so the outline is drawn over the fill along the
                // glyph edges.
                e.Graphics.FillPath(br, path);
                e.Graphics.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Returns the top-left point of the text. With AutoSize the label is sized to its text, so
        /// only the padding offset is used. Otherwise the text is measured and placed by TextAlign.
        /// For example, Width 200, text width 80 and TopCenter give X = (200 - 80) / 2 = 60; the
        /// centred cases ignore Padding.
        /// </summary>
        private PointF CalcOrigin(PaintEventArgs e)
        {
            PointF res = new PointF();

            if (this.AutoSize)
            {
                res.X = this.Padding.Left;
                res.Y = this.Padding.Top;
                return res;
            }

            SizeF size = e.Graphics.MeasureString(this.Text, this.Font, new PointF(), StringFormat.GenericTypographic);

            switch(TextAlign)
            {
                case ContentAlignment.TopLeft:
                    res.X = this.Padding.Left;
                    res.Y = this.Padding.Top;
                    break;
                case ContentAlignment.TopCenter:
                    res.X = (this.Width - size.Width) / 2;
                    res.Y = this.Padding.Top;
                    break;
                case ContentAlignment.TopRight:
                    // Right-aligned text ends Padding.Right before the right edge, e.g. 200 - (4 +
                    // 80) = 116.
                    res.X = this.Width - (this.Padding.Right + size.Width) ;
                    res.Y = this.Padding.Top;
                    break;
                case ContentAlignment.MiddleLeft:
                    res.X = this.Padding.Left;
                    res.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    res.X = (this.Width - size.Width) / 2;
                    res.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    res.X = this.Width - (this.Padding.Right + size.Width);
                    res.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    res.X = this.Padding.Left;
                    res.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    res.X = (this.Width - size.Width) / 2;
                    res.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
                case ContentAlignment.BottomRight:
                    res.X = this.Width - (this.Padding.Right + size.Width);
                    res.Y = this.Height - (this.Padding.Bottom + size.Height);
                    break;
            }

            return res;
        }
    }
}
