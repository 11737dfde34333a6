using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// グラデーション: headers in two vertical gradients (upper and lower half), items with rounded
    /// corners, a shadow and a gradient from a light tint of their colour down to the colour.
    /// </summary>
    internal class GradationRenderer : Renderer
    {
        public GradationRenderer(ScheduleUISetting setting)
            : base(setting)
        {
        }

        protected override void DrawHeaderBackground(Graphics g, Rectangle bounds, bool today)
        {
            Color topStart, topEnd, bottomStart, bottomEnd;
            GetHeaderColors(today, out topStart, out topEnd, out bottomStart, out bottomEnd);

            var top = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height / 2);
            var bottom = new Rectangle(bounds.X, top.Bottom, bounds.Width, bounds.Height - top.Height);
            FillGradient(g, top, topStart, topEnd);
            FillGradient(g, bottom, bottomStart, bottomEnd);
        }

        public override void OnDrawItemBackground(RendererItemEventArgs e)
        {
            var color = GetItemColor(e.Item);
            var bounds = e.Bounds;
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            using (var path = CreateItemPath(e))
            using (var brush = new LinearGradientBrush(
                new Rectangle(bounds.X, bounds.Y - 1, bounds.Width, bounds.Height + 2),
                Blend(color, Color.White, 0.6f), color, LinearGradientMode.Vertical))
            {
                FillPath(e.Graphics, brush, path);
            }
        }

        /// <summary>
        /// Judged on the middle of the gradient.
        /// </summary>
        protected override Color GetItemTextColor(Item item)
        {
            return IsDark(Blend(GetItemColor(item), Color.White, 0.3f)) ? Color.White : Color.Black;
        }
    }
}
