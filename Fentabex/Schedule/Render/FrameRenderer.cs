using System;
using System.Drawing;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// フレーム: light headers with a coloured bar at their bottom; items as a thick frame in their
    /// colour around a pale tint of it, with rounded corners, dark text and no shadow.
    /// </summary>
    internal class FrameRenderer : Renderer
    {
        public FrameRenderer(ScheduleUISetting setting)
            : base(setting)
        {
        }

        protected override bool DrawsItemShadow
        {
            get { return false; }
        }

        protected override void DrawHeaderBackground(Graphics g, Rectangle bounds, bool today)
        {
            Color topStart, topEnd, bottomStart, bottomEnd;
            GetHeaderColors(today, out topStart, out topEnd, out bottomStart, out bottomEnd);

            using (var brush = new SolidBrush(Blend(topStart, Color.White, 0.5f)))
            {
                g.FillRectangle(brush, bounds);
            }

            var bar = new Rectangle(bounds.X, bounds.Bottom - 3, bounds.Width, Math.Min(3, bounds.Height));
            using (var brush = new SolidBrush(bottomStart))
            {
                g.FillRectangle(brush, bar);
            }
        }

        public override void OnDrawItemBackground(RendererItemEventArgs e)
        {
            using (var path = CreateItemPath(e))
            using (var brush = new SolidBrush(Blend(GetItemColor(e.Item), Color.White, 0.8f)))
            {
                FillPath(e.Graphics, brush, path);
            }
        }

        /// <summary>
        /// Two pixels in the item's colour (darker with BorderColorIsAqua), or ItemSelectedBorder.
        /// </summary>
        public override void OnDrawItemBorder(RendererItemEventArgs e)
        {
            var color = e.Item.Selected || ScheduleUISetting.BorderColorIsAqua
                ? GetItemBorderColor(e.Item)
                : Color.FromArgb(255, GetItemColor(e.Item));
            var bounds = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 3, e.Bounds.Height - 3);
            using (var path = RenderUtil.RoundRectangle(bounds, ItemRoundness, GetItemCorners(e)))
            using (var pen = new Pen(color, 2))
            {
                DrawPath(e.Graphics, pen, path);
            }
        }

        protected override Color GetItemTextColor(Item item)
        {
            return SystemColors.ControlText;
        }
    }
}
