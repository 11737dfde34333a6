/*
 * Draws a group box entirely in its own OnPaint, without the stock GroupBox frame or Text: an
 * optional offset shadow, a rounded frame, an optional body fill, a gradient title strip clipped
 * to the frame's rounded top, then the border and a divider under the strip. Each property setter
 * stores its value and calls Invalidate, and three setters clamp negatives to zero, so painting
 * can rely on a non-negative border width, corner radius and shadow offset. OnPaint builds one
 * frame rectangle and one rounded path with RoundRectangle and shares both with PaintTitle. The
 * order of fills matters: shadow, body, title, then the border stroke on top of their edges.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Custom-painted group box: a rounded frame with a title strip across the top, filled with a
    /// gradient from BackgroundColor to BackgroundGradientColor and showing GroupImage and
    /// GroupTitle. With PaintGroupBox the body is filled with CustomGroupBoxColor; with
    /// ShadowControl a shadow is drawn at the lower right.
    /// </summary>
    public class MyGroupBox : GroupBox
    {
        /// <summary>Directions of the title strip's gradient.</summary>
        public enum GroupBoxGradientMode
        {
            ForwardDiagonal,
            BackwardDiagonal,
            /// <summary>
            /// Vertical is also what ToLinearGradientMode returns for any value outside these
            /// three.
            /// </summary>
            Vertical,
        }

        /// <summary>Height of the title strip in pixels.</summary>
        private const int TitleHeight = 22;

        /// <summary>
        /// Both gradient colours start as white, so the strip looks flat until one of them is
        /// changed.
        /// </summary>
        private Color backgroundColor = Color.White;
        private Color backgroundGradientColor = Color.White;
        private GroupBoxGradientMode backgroundGradientMode = GroupBoxGradientMode.Vertical;
        private Color borderColor = Color.Gray;
        /// <summary>
        /// A float because it is used directly as the pen width; OnPaint insets the frame by half
        /// of it, rounded up.
        /// </summary>
        private float borderThickness = 1F;
        private Color customGroupBoxColor = Color.White;
        private Image groupImage;
        private string groupTitle = "";
        private bool paintGroupBox;
        /// <summary>
        /// RoundRectangle caps this at half the frame's shorter side, so a large value gives fully
        /// rounded ends.
        /// </summary>
        private int roundCorners = 10;
        private Color shadowColor = Color.DarkGray;
        private bool shadowControl;
        /// <summary>
        /// Only used while shadowControl is true; otherwise OnPaint treats the offset as zero.
        /// </summary>
        private int shadowThickness = 3;

        public MyGroupBox()
        {
            // Because OnPaint does not call the base GroupBox painting, UserPaint leaves only this
            // class's drawing visible; SupportsTransparentBackColor allows a transparent
            // BackColor.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>Start colour of the title strip's gradient.</summary>
        public Color BackgroundColor
        {
            get { return this.backgroundColor; }
            set
            {
                this.backgroundColor = value;
                this.Invalidate();
            }
        }

        /// <summary>End colour of the title strip's gradient.</summary>
        public Color BackgroundGradientColor
        {
            get { return this.backgroundGradientColor; }
            set
            {
                this.backgroundGradientColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Direction of the title strip's gradient.</summary>
        public GroupBoxGradientMode BackgroundGradientMode
        {
            get { return this.backgroundGradientMode; }
            set
            {
                this.backgroundGradientMode = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour of the frame.</summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Width of the frame in pixels.</summary>
        public float BorderThickness
        {
            get { return this.borderThickness; }
            set
            {
                // A negative width becomes 0, which OnPaint takes as no border and no divider at
                // all.
                this.borderThickness = Math.Max(0F, value);
                this.Invalidate();
            }
        }

        /// <summary>Fill of the body below the title strip, used when PaintGroupBox is set.</summary>
        public Color CustomGroupBoxColor
        {
            get { return this.customGroupBoxColor; }
            set
            {
                this.customGroupBoxColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Icon drawn at 16x16 before the title; null for none.</summary>
        public Image GroupImage
        {
            get { return this.groupImage; }
            set
            {
                this.groupImage = value;
                this.Invalidate();
            }
        }

        /// <summary>Text of the title strip.</summary>
        public string GroupTitle
        {
            get { return this.groupTitle; }
            set
            {
                // Null is stored as an empty string, so the title text passed to TextRenderer is
                // never null.
                this.groupTitle = value ?? "";
                this.Invalidate();
            }
        }

        /// <summary>Whether the body is filled with CustomGroupBoxColor.</summary>
        public bool PaintGroupBox
        {
            get { return this.paintGroupBox; }
            set
            {
                this.paintGroupBox = value;
                this.Invalidate();
            }
        }

        /// <summary>Radius of the frame's corners in pixels.</summary>
        public int RoundCorners
        {
            get { return this.roundCorners; }
            set
            {
                // A negative radius becomes 0, for which RoundRectangle builds a plain rectangle
                // with square corners.
                this.roundCorners = Math.Max(0, value);
                this.Invalidate();
            }
        }

        /// <summary>Colour of the shadow.</summary>
        public Color ShadowColor
        {
            get { return this.shadowColor; }
            set
            {
                this.shadowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Whether a shadow is drawn.</summary>
        public bool ShadowControl
        {
            get { return this.shadowControl; }
            set
            {
                this.shadowControl = value;
                this.Invalidate();
            }
        }

        /// <summary>Offset of the shadow in pixels.</summary>
        public int ShadowThickness
        {
            get { return this.shadowThickness; }
            set
            {
                this.shadowThickness = Math.Max(0, value);
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Antialiasing applies to every shape drawn below and smooths the corner arcs.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The shadow offset is taken off the frame's width and height, so the shifted shadow
            // still fits inside the control.
            int shadow = this.shadowControl ? this.shadowThickness : 0;
            // A pen stroke is centred on its path, so pulling the frame in by half the pen width
            // keeps the stroke inside the control; e.g. a 200x100 control with thickness 3 and
            // shadow 3 gives inset 2 and frame (2, 2, 192, 92).
            int inset = (int)Math.Ceiling(this.borderThickness / 2);
            Rectangle frame = new Rectangle(inset, inset,
                this.Width - 1 - shadow - inset * 2, this.Height - 1 - shadow - inset * 2);
            // A control too small for the border and shadow draws nothing, since the gradient
            // brush in PaintTitle cannot be built on an empty area.
            if (frame.Width <= 0 || frame.Height <= 0)
            {
                return;
            }

            if (shadow > 0)
            {
                Rectangle shadowRect = frame;
                // The shadow is the frame's own rounded shape moved down and right, so only a
                // crescent shows once the body is filled over it.
                shadowRect.Offset(shadow, shadow);
                using (GraphicsPath path = RoundRectangle(shadowRect, this.roundCorners))
                using (SolidBrush brush = new SolidBrush(this.shadowColor))
                {
                    g.FillPath(brush, path);
                }
            }

            using (GraphicsPath framePath = RoundRectangle(frame, this.roundCorners))
            {
                // The body is filled before the title so the strip paints over the body's top
                // part.
                if (this.paintGroupBox)
                {
                    using (SolidBrush brush = new SolidBrush(this.customGroupBoxColor))
                    {
                        g.FillPath(brush, framePath);
                    }
                }
                else if (shadow > 0)
                {
                    // The shadow must not show through the body.
                    using (SolidBrush brush = new SolidBrush(this.BackColor))
                    {
                        g.FillPath(brush, framePath);
                    }
                }

                // The title comes after the fills and before the border, so the border stroke lies
                // over the strip's edges.
                this.PaintTitle(g, frame, framePath);

                if (this.borderThickness > 0)
                {
                    using (Pen pen = new Pen(this.borderColor, this.borderThickness))
                    {
                        g.DrawPath(pen, framePath);
                        // The divider sits at the strip's bottom edge, e.g. frame top 2 gives y =
                        // 24; when the frame is no taller than the strip, y equals the frame's
                        // bottom and the divider is skipped.
                        int y = frame.Top + Math.Min(TitleHeight, frame.Height);
                        if (y < frame.Bottom)
                        {
                            g.DrawLine(pen, frame.Left, y, frame.Right, y);
                        }
                    }
                }
            }
        }

        /// <summary>The gradient title strip with the image and the title text.</summary>
        private void PaintTitle(Graphics g, Rectangle frame, GraphicsPath framePath)
        {
            // The strip is TitleHeight tall, or the whole frame when the frame is shorter.
            Rectangle titleRect = new Rectangle(frame.Left, frame.Top, frame.Width, Math.Min(TitleHeight, frame.Height));
            Region oldClip = g.Clip;
            // Clipping to the rounded path and then to the strip keeps the gradient inside the top
            // corners and above the divider.
            g.SetClip(framePath, CombineMode.Intersect);
            g.SetClip(titleRect, CombineMode.Intersect);
            // The brush rectangle is one pixel larger than the strip, which keeps the gradient's
            // wrap seam outside the filled area.
            using (LinearGradientBrush brush = new LinearGradientBrush(
                new Rectangle(titleRect.X, titleRect.Y, titleRect.Width + 1, titleRect.Height + 1),
                this.backgroundColor, this.backgroundGradientColor, ToLinearGradientMode(this.backgroundGradientMode)))
            {
                g.FillRectangle(brush, titleRect);
            }
            // The old clip is restored so the image and text are not limited to the clipped
            // region.
            g.Clip = oldClip;

            // The text starts 6 pixels in, or 20 pixels further when there is an image (16 for the
            // icon and a 4-pixel gap); e.g. frame left 2 puts the image at x 8 and the text at x
            // 28.
            int textLeft = titleRect.Left + 6;
            if (this.groupImage != null)
            {
                // The image is scaled to 16x16 at any source size and centred vertically: a
                // 22-pixel strip places it 3 pixels below the strip's top.
                g.DrawImage(this.groupImage, new Rectangle(textLeft, titleRect.Top + (titleRect.Height - 16) / 2, 16, 16));
                textLeft += 16 + 4;
            }
            Rectangle textRect = new Rectangle(textLeft, titleRect.Top, titleRect.Right - textLeft - 4, titleRect.Height);
            // A disabled box draws its title in the system grey instead of ForeColor.
            Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            // The title stays on one line, ends in an ellipsis when too long, and NoPrefix shows
            // an ampersand as itself.
            TextRenderer.DrawText(g, this.groupTitle, this.Font, textRect, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private static LinearGradientMode ToLinearGradientMode(GroupBoxGradientMode mode)
        {
            switch (mode)
            {
                case GroupBoxGradientMode.ForwardDiagonal:
                    return LinearGradientMode.ForwardDiagonal;
                case GroupBoxGradientMode.BackwardDiagonal:
                    return LinearGradientMode.BackwardDiagonal;
                default:
                    return LinearGradientMode.Vertical;
            }
        }

        /// <summary>A rectangle with corners rounded by the given radius.</summary>
        private static GraphicsPath RoundRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // The radius is capped at half the shorter side so that opposite arcs never overlap;
            // e.g. a 192x92 frame with radius 60 uses r = 46.
            int r = Math.Min(radius, Math.Min(rect.Width, rect.Height) / 2);
            if (r <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            // The four arcs run clockwise from the top-left corner, each sweeping 90 degrees; the
            // path joins consecutive arcs with straight edges, and CloseFigure adds the left edge.
            path.AddArc(rect.Left, rect.Top, r * 2, r * 2, 180, 90);
            path.AddArc(rect.Right - r * 2, rect.Top, r * 2, r * 2, 270, 90);
            path.AddArc(rect.Right - r * 2, rect.Bottom - r * 2, r * 2, r * 2, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - r * 2, r * 2, r * 2, 90, 90);
            path.CloseFigure();
            // The caller owns the returned path and must dispose it, as OnPaint does with using.
            return path;
        }
    }
}
