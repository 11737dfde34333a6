/*
 * Paints a panel's background as a linear gradient over the client area, then draws the background
 * image, if one is set, on top of it by the chosen layout. The three colour and mode setters store
 * their value and call Invalidate, so the next paint pass reads the new values. OnPaintBackground
 * fills the gradient first and then hands the image to DrawBackgroundImage, so the image always
 * covers the gradient.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Panel whose background is a linear gradient from StartColor to EndColor in GradientMode,
    /// with the BackgroundImage, if any, drawn over it by BackgroundImageLayout.
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color startColor = SystemColors.Control;
        private Color endColor = SystemColors.ControlDark;
        private LinearGradientMode gradientMode = LinearGradientMode.Vertical;

        public GradientPanel()
        {
            // ResizeRedraw repaints the whole control on every resize, which the gradient needs
            // because its span follows the client size; double buffering avoids flicker from the
            // two-layer paint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Colour at the start of the gradient (top or left).</summary>
        public Color StartColor
        {
            get { return this.startColor; }
            set
            {
                this.startColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Colour at the end of the gradient (bottom or right).</summary>
        public Color EndColor
        {
            get { return this.endColor; }
            set
            {
                this.endColor = value;
                this.Invalidate();
            }
        }

        /// <summary>Direction of the gradient.</summary>
        public LinearGradientMode GradientMode
        {
            get { return this.gradientMode; }
            set
            {
                this.gradientMode = value;
                this.Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            // A collapsed or minimised panel has an empty client area, and LinearGradientBrush
            // does not accept an empty rectangle, so nothing is painted then.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, this.startColor, this.endColor, this.gradientMode))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            if (this.BackgroundImage != null)
            {
                this.DrawBackgroundImage(e.Graphics, this.BackgroundImage, rect);
            }
        }

        private void DrawBackgroundImage(Graphics g, Image image, Rectangle rect)
        {
            switch (this.BackgroundImageLayout)
            {
                case ImageLayout.Tile:
                    // The texture tiles from the client area's top-left corner, because the client
                    // rectangle starts at (0, 0).
                    using (TextureBrush brush = new TextureBrush(image, WrapMode.Tile))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    break;
                case ImageLayout.Center:
                    // Integer division centres the image; a larger image gets a negative offset
                    // and is cropped evenly, e.g. an area 100 wide and an image 140 wide give x =
                    // (100 - 140) / 2 = -20.
                    g.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
                    break;
                case ImageLayout.Stretch:
                    g.DrawImage(image, rect);
                    break;
                case ImageLayout.Zoom:
                    // The smaller ratio makes the whole image fit with its aspect kept; e.g. area
                    // 200x100 and image 400x100 give ratios 0.5 and 1.0, so scale 0.5 draws 200x50
                    // at y = 25.
                    float scale = System.Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
                    int width = (int)(image.Width * scale);
                    int height = (int)(image.Height * scale);
                    g.DrawImage(image, rect.X + (rect.Width - width) / 2, rect.Y + (rect.Height - height) / 2, width, height);
                    break;
                default:
                    // None and any other layout draw the image at its own size from the top-left
                    // corner, cut off by the control's edges.
                    g.DrawImage(image, rect.X, rect.Y, image.Width, image.Height);
                    break;
            }
        }
    }
}
