/*
 * Glass style for the schedule view: this class paints only header and item backgrounds, and the
 * base Renderer supplies the shadow, border, text and rounded item shape. Headers get one gradient
 * with a white gloss and a white top line over it. Items get their colour, a gloss above and a
 * shade below, clipped to their shape, then a light inner outline.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// グラス: glossy headers and items. Items are filled with their colour, get a white shine
    /// over the upper half, a slight shade over the lower half and a light inner edge; rounded
    /// corners and a shadow.
    /// </summary>
    internal class GlassRenderer : Renderer
    {
        public GlassRenderer(ScheduleUISetting setting)
            : base(setting)
        {
        }

        protected override void DrawHeaderBackground(Graphics g, Rectangle bounds, bool today)
        {
            Color topStart, topEnd, bottomStart, bottomEnd;
            GetHeaderColors(today, out topStart, out topEnd, out bottomStart, out bottomEnd);

            // The whole header gets one gradient from topEnd to bottomEnd, and the gloss is laid
            // over it.
            FillGradient(g, bounds, topEnd, bottomEnd);
            var top = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height / 2);
            FillGradient(g, top, Color.FromArgb(200, Color.White), Color.FromArgb(60, Color.White));
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                using (var pen = new Pen(Color.FromArgb(180, Color.White)))
                {
                    g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                }
            }
        }

        public override void OnDrawItemBackground(RendererItemEventArgs e)
        {
            var g = e.Graphics;
            var bounds = e.Bounds;
            // At 2 px or less the inner outline's rectangle (width − 3) would be empty or
            // negative, so nothing is drawn.
            if (bounds.Width <= 2 || bounds.Height <= 2)
            {
                return;
            }

            using (var path = CreateItemPath(e))
            {
                using (var brush = new SolidBrush(GetItemColor(e.Item)))
                {
                    FillPath(g, brush, path);
                }

                // Clipping to the path with Intersect keeps the gloss and shade inside the rounded
                // shape and within any clip the caller set; Restore brings back the caller's clip
                // before the outline.
                var state = g.Save();
                g.SetClip(path, CombineMode.Intersect);
                // For an odd height the lower half gets the extra row: height 21 gives a top of 10
                // and a bottom of 11 starting at Y + 10.
                var top = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height / 2);
                var bottom = new Rectangle(bounds.X, top.Bottom, bounds.Width, bounds.Height - top.Height);
                FillGradient(g, top, Color.FromArgb(170, Color.White), Color.FromArgb(50, Color.White));
                FillGradient(g, bottom, Color.FromArgb(0, Color.Black), Color.FromArgb(40, Color.Black));
                g.Restore(state);
            }

            // Inset one pixel inside the item path, which is one pixel smaller than the bounds:
            // bounds 100×20 give a path 99×19 at X and this 97×17 at X + 1.
            var inner = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
            using (var path = RenderUtil.RoundRectangle(inner, ItemRoundness, GetItemCorners(e)))
            using (var pen = new Pen(Color.FromArgb(120, Color.White)))
            {
                DrawPath(g, pen, path);
            }
        }
    }
}
