/*
 * GlassButton paints the whole control itself. OnPaint draws the rounded body when there is room,
 * then the image, the text and, for focused buttons with text, a focus rectangle. The mouse
 * overrides only set the mouseOver and mouseDown flags and invalidate, and every property setter
 * does the same with its field, so painting always reads the current state. FakeDiable and Enabled
 * both turn off the glow and the pressed shading and both grey the image and text, but only
 * Enabled stops events. DrawText and DrawImage are virtual, and subclasses can use
 * GetStringFormatAlignment to place their own text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Button with a glass look: a rounded body in BaseColor and ButtonColor, a bowed shine in
    /// HighlightColor over its upper half, and a glow in GlowColor while the mouse is over it.
    /// The image and the text are drawn by DrawImage and DrawText, which subclasses may replace.
    /// FakeDiable makes it look disabled while it still raises its events.
    /// </summary>
    public class GlassButton : Button
    {
        /// <summary>Shapes of the shine.</summary>
        public enum Style
        {
            /// <summary>The shine over the upper half ends in a downward curve.</summary>
            Bowed,
        }

        /// <summary>
        /// Fills the outer path and strokes its edge; its alpha, halved, also sets the alpha of the
        /// thin white line along the inner edge.
        /// </summary>
        private Color baseColor = Color.Black;
        private Color buttonColor = Color.FromArgb(64, 64, 64);
        private Color glowColor = Color.FromArgb(141, 189, 255);
        private Color highlightColor = Color.White;
        /// <summary>
        /// The setter keeps this at zero or more; RoundRectangle also caps it at half the shorter
        /// side, and the inner path uses one less.
        /// </summary>
        private int cornerRadius = 8;
        private Style buttonStyle = Style.Bowed;
        /// <summary>
        /// Size.Empty here makes the ImageSize getter report Image.Size instead.
        /// </summary>
        private Size imageSize = Size.Empty;
        private bool fakeDiable;

        /// <summary>
        /// Set on enter and cleared on leave; DrawBody reads it to decide whether the glow is
        /// drawn.
        /// </summary>
        private bool mouseOver;
        /// <summary>
        /// Set only by the left button; cleared by any mouse up and by leaving, so the pressed
        /// shading cannot stay on once the pointer has left.
        /// </summary>
        private bool mouseDown;

        public GlassButton()
        {
            // With UserPaint and AllPaintingInWmPaint, OnPaint alone paints the button, double
            // buffered; SupportsTransparentBackColor allows a BackColor with alpha.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            // White text by default, to read on the dark default body.
            this.ForeColor = Color.White;
        }

        /// <summary>Colour of the outer rim.</summary>
        public Color BaseColor
        {
            get { return this.baseColor; }
            set
            {
                this.baseColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the body inside the rim.</summary>
        public Color ButtonColor
        {
            get { return this.buttonColor; }
            set
            {
                this.buttonColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the glow shown while the mouse is over the button.</summary>
        public Color GlowColor
        {
            get { return this.glowColor; }
            set
            {
                this.glowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the shine over the upper half.</summary>
        public Color HighlightColor
        {
            get { return this.highlightColor; }
            set
            {
                this.highlightColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Radius of the rounded corners in pixels.</summary>
        public int CornerRadius
        {
            get { return this.cornerRadius; }
            set
            {
                // A negative radius becomes 0, which RoundRectangle draws as a plain rectangle.
                this.cornerRadius = Math.Max(0, value);
                this.Invalidate();
            }
        }

        /// <summary>Shape of the shine.</summary>
        public Style ButtonStyle
        {
            get { return this.buttonStyle; }
            set
            {
                this.buttonStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>The text drawn by DrawText; the same as Text.</summary>
        public string ButtonText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>Size the image is drawn at; Size.Empty draws it at its own size.</summary>
        public Size ImageSize
        {
            get
            {
                // With no size set, the image's own size is used, so DrawImage never draws an
                // empty rectangle for a set image.
                if (this.imageSize.IsEmpty && this.Image != null)
                {
                    return this.Image.Size;
                }
                return this.imageSize;
            }
            set
            {
                this.imageSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Draws the button greyed out and without the glow, while clicks and mouse events still
        /// reach its handlers.
        /// </summary>
        public bool FakeDiable
        {
            get { return this.fakeDiable; }
            set
            {
                this.fakeDiable = value;
                this.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.mouseOver = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.mouseOver = false;
            // Clearing mouseDown here matters because a release outside the button may not reach
            // OnMouseUp.
            this.mouseDown = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button shows the pressed look; other buttons still pass through to
            // base.
            if (e.Button == MouseButtons.Left)
            {
                this.mouseDown = true;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared for any button, including ones that never set it.
            this.mouseDown = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // One pixel less than the size keeps the right and bottom strokes inside the client
            // area: a 100 by 30 button gives an outer rectangle of 0,0,99,29.
            Rectangle outer = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // At 3 by 3 pixels or smaller there is no body; the image and text are still drawn.
            if (outer.Width > 2 && outer.Height > 2)
            {
                this.DrawBody(g, outer);
            }

            this.DrawImage(g);
            this.DrawText(g);

            // Only buttons that show text get a focus rectangle; image-only buttons stay clean.
            if (this.Focused && this.ShowFocusCues && !string.IsNullOrEmpty(this.ButtonText))
            {
                // Inset 3 pixels so the dotted rectangle sits inside the rim.
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(this.ClientRectangle, -3, -3));
            }
        }

        /// <summary>Rim, body, shine, glow and the darkening while pressed.</summary>
        private void DrawBody(Graphics g, Rectangle outer)
        {
            // One pixel inside the rim: the outer 0,0,99,29 gives an inner rectangle of 1,1,97,27.
            Rectangle inner = Rectangle.Inflate(outer, -1, -1);
            using (GraphicsPath outerPath = RoundRectangle(outer, this.cornerRadius))
            using (GraphicsPath innerPath = RoundRectangle(inner, Math.Max(0, this.cornerRadius - 1)))
            {
                using (SolidBrush brush = new SolidBrush(this.baseColor))
                {
                    g.FillPath(brush, outerPath);
                }
                using (SolidBrush brush = new SolidBrush(this.buttonColor))
                {
                    g.FillPath(brush, innerPath);
                }

                // FakeDiable and Enabled count alike here, so a button that only looks disabled
                // shows no glow or pressed shading.
                bool active = !this.fakeDiable && this.Enabled;
                if (active && this.mouseOver)
                {
                    // The glow comes before the shine so the shine lies over it.
                    this.DrawGlow(g, inner, innerPath);
                }

                this.DrawShine(g, inner);

                // The 60-alpha black overlay comes after the shine, so it darkens the glow and the
                // shine too.
                if (active && this.mouseDown)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    {
                        g.FillPath(brush, innerPath);
                    }
                }

                // Half of the base alpha: 255 gives a 127-alpha white line, and a fully
                // transparent base gives an invisible one.
                using (Pen pen = new Pen(Color.FromArgb(this.baseColor.A / 2, Color.White)))
                {
                    g.DrawPath(pen, innerPath);
                }
                using (Pen pen = new Pen(this.baseColor))
                {
                    g.DrawPath(pen, outerPath);
                }
            }
        }

        /// <summary>A soft glow rising from the bottom centre, clipped to the body.</summary>
        private void DrawGlow(Graphics g, Rectangle inner, GraphicsPath clipPath)
        {
            // The clip is saved and set back below so the image and text drawn later are not
            // clipped to the body.
            Region oldClip = g.Clip;
            g.SetClip(clipPath, CombineMode.Intersect);
            using (GraphicsPath glowPath = new GraphicsPath())
            {
                // The ellipse is wider than the body and starts a third of the way down; for inner
                // 1,1,97,27 it is x -23, y 10, width 145, height 36, so its centre lies near the
                // bottom middle.
                Rectangle glowRect = new Rectangle(inner.X - inner.Width / 4, inner.Y + inner.Height / 3,
                    inner.Width + inner.Width / 2, inner.Height + inner.Height / 3);
                glowPath.AddEllipse(glowRect);
                using (PathGradientBrush brush = new PathGradientBrush(glowPath))
                {
                    // The centre alpha is capped at 180 and the rim alpha is 0, so the glow fades
                    // out towards the edges.
                    brush.CenterColor = Color.FromArgb(Math.Min(this.glowColor.A, (byte)180), this.glowColor);
                    brush.SurroundColors = new Color[] { Color.FromArgb(0, this.glowColor) };
                    g.FillPath(brush, glowPath);
                }
            }
            g.Clip = oldClip;
        }

        /// <summary>The shine over the upper half, fading downwards, its lower edge bowed.</summary>
        private void DrawShine(Graphics g, Rectangle inner)
        {
            // Nothing to draw for a fully transparent highlight.
            if (this.highlightColor.A == 0)
            {
                return;
            }
            // Half the inner height; an inner height of 27 gives 13, and below 2 the shine is left
            // out.
            int height = inner.Height / 2;
            if (height < 2)
            {
                return;
            }
            Rectangle rect = new Rectangle(inner.X, inner.Y, inner.Width, height);
            using (GraphicsPath path = new GraphicsPath())
            {
                // The corner radius is at least 1 and at most half the shorter side of the shine:
                // a radius of 8 on a 97 by 13 shine gives min(7, 6) = 6.
                int r = Math.Min(Math.Max(1, this.cornerRadius - 1), Math.Min(rect.Width, rect.Height) / 2);
                path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + r);
                path.AddArc(rect.Left, rect.Top, r * 2, r * 2, 180, 90);
                path.AddArc(rect.Right - r * 2, rect.Top, r * 2, r * 2, 270, 90);
                path.AddLine(rect.Right, rect.Top + r, rect.Right, rect.Bottom);
                // Style.Bowed: the lower edge curves down towards the middle.
                path.AddBezier(rect.Right, rect.Bottom,
                    rect.Right - rect.Width / 4, rect.Bottom + height / 3,
                    rect.Left + rect.Width / 4, rect.Bottom + height / 3,
                    rect.Left, rect.Bottom);
                // CloseFigure joins the curve's end at the lower left back to the first line.
                path.CloseFigure();
                // Taller than the shine by height/3 + 1 (13 gives 18), so the gradient also spans
                // the curve dipping below rect.Bottom.
                Rectangle brushRect = new Rectangle(rect.X, rect.Y, rect.Width, height + height / 3 + 1);
                // Top alpha at most 150 and bottom at most 30, so even an opaque highlight shows
                // as a fading sheen.
                using (LinearGradientBrush brush = new LinearGradientBrush(brushRect,
                    Color.FromArgb(Math.Min(this.highlightColor.A, (byte)150), this.highlightColor),
                    Color.FromArgb(Math.Min(this.highlightColor.A, (byte)30), this.highlightColor),
                    LinearGradientMode.Vertical))
                {
                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// Draws ButtonText in ForeColor inside the padding, placed by TextAlign; grey when the
        /// button is (or looks) disabled.
        /// </summary>
        protected virtual void DrawText(Graphics g)
        {
            if (string.IsNullOrEmpty(this.ButtonText))
            {
                return;
            }
            // The text area is the client area less Padding.
            Rectangle rect = new Rectangle(this.Padding.Left, this.Padding.Top,
                this.Width - this.Padding.Horizontal, this.Height - this.Padding.Vertical);
            // FakeDiable greys the text just as a real disabled state does.
            Color color = (this.fakeDiable || !this.Enabled) ? SystemColors.GrayText : this.ForeColor;
            using (StringFormat sf = this.GetStringFormatAlignment(this.TextAlign))
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Drawn with GDI+ DrawString so the StringFormat alignment applies.
                g.DrawString(this.ButtonText, this.Font, brush, rect, sf);
            }
        }

        /// <summary>
        /// Draws Image at ImageSize, placed by ImageAlign inside the padding; greyed out when the
        /// button is (or looks) disabled.
        /// </summary>
        protected virtual void DrawImage(Graphics g)
        {
            if (this.Image == null)
            {
                return;
            }
            // This may be Image.Size when no ImageSize was set.
            Size size = this.ImageSize;
            Rectangle area = new Rectangle(this.Padding.Left, this.Padding.Top,
                this.Width - this.Padding.Horizontal, this.Height - this.Padding.Vertical);
            // For example, MiddleCenter with an area 99 wide and a 16-pixel image gives x = left +
            // 41, by integer division.
            Rectangle rect = new Rectangle(AlignX(area, size.Width, this.ImageAlign), AlignY(area, size.Height, this.ImageAlign), size.Width, size.Height);
            if (this.fakeDiable || !this.Enabled)
            {
                DrawDisabledImage(g, this.Image, rect);
            }
            else
            {
                g.DrawImage(this.Image, rect);
            }
        }

        /// <summary>Draws an image in faded grey.</summary>
        private static void DrawDisabledImage(Graphics g, Image image, Rectangle rect)
        {
            // Each of R, G and B becomes the same grey from the weights 0.3, 0.59 and 0.11, which
            // add up to 1 so white stays white; pure red becomes about 76. The fourth row halves
            // alpha.
            float[][] matrix =
            {
                new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                new float[] { 0, 0, 0, 0.5f, 0 },
                new float[] { 0, 0, 0, 0, 1 },
            };
            using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(matrix));
                // The whole source image in pixels is scaled into rect through the grey matrix.
                g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>
        /// A StringFormat that places text as the ContentAlignment says: Left/Center/Right across,
        /// Top/Middle/Bottom down.
        /// </summary>
        protected StringFormat GetStringFormatAlignment(ContentAlignment align)
        {
            // The caller owns the returned StringFormat and must dispose it, as DrawText does.
            StringFormat sf = new StringFormat();
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    break;
                // The centre alignments and any other value fall here.
                default:
                    sf.Alignment = StringAlignment.Center;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
            }
            return sf;
        }

        private static int AlignX(Rectangle area, int width, ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return area.Left;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    // Flush right; an image wider than the area starts left of it.
                    return area.Right - width;
                default:
                    // Centred; an odd leftover pixel goes to the right side because integer
                    // division rounds down.
                    return area.Left + (area.Width - width) / 2;
            }
        }

        private static int AlignY(Rectangle area, int height, ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return area.Top;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return area.Bottom - height;
                default:
                    return area.Top + (area.Height - height) / 2;
            }
        }

        /// <summary>A rectangle with corners rounded by the given radius.</summary>
        private static GraphicsPath RoundRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // The radius is capped at half the shorter side so opposite arcs never overlap: a 10
            // by 6 rectangle with radius 8 gets r = 3.
            int r = Math.Min(radius, Math.Min(rect.Width, rect.Height) / 2);
            if (r <= 0)
            {
                // A radius of 0 or less gives a plain rectangle.
                path.AddRectangle(rect);
                return path;
            }
            // The corners run clockwise from the top left; each new arc is joined to the previous
            // one by a straight edge, and CloseFigure adds the left edge.
            path.AddArc(rect.Left, rect.Top, r * 2, r * 2, 180, 90);
            path.AddArc(rect.Right - r * 2, rect.Top, r * 2, r * 2, 270, 90);
            path.AddArc(rect.Right - r * 2, rect.Bottom - r * 2, r * 2, r * 2, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - r * 2, r * 2, r * 2, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
