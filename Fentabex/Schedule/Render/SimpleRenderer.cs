using System.Drawing;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// シンプル: headers in one plain colour; items as plain rectangles in their colour with a
    /// thin outline, without rounding or shadow.
    /// </summary>
    internal class SimpleRenderer : Renderer
    {
        public SimpleRenderer(ScheduleUISetting setting)
            : base(setting)
        {
        }

        protected override int ItemRoundness
        {
            get { return 0; }
        }

        protected override bool DrawsItemShadow
        {
            get { return false; }
        }

        protected override void DrawHeaderBackground(Graphics g, Rectangle bounds, bool today)
        {
            Color topStart, topEnd, bottomStart, bottomEnd;
            GetHeaderColors(today, out topStart, out topEnd, out bottomStart, out bottomEnd);

            using (var brush = new SolidBrush(topEnd))
            {
                g.FillRectangle(brush, bounds);
            }
        }
    }
}
