using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// Creates schedule renderers and builds the shapes they draw.
    /// </summary>
    public static class RenderUtil
    {
        /// <summary>
        /// Returns the renderer named by setting.Renderer (グラデーション, グラス, タイル, フレーム or
        /// シンプル, as Program.GetCurrentRenderMode writes them). Any other name gives the
        /// gradation renderer, which is the default.
        /// </summary>
        public static Renderer CreateRenderer(ScheduleUISetting setting)
        {
            switch (setting.Renderer)
            {
                case "グラス":
                    return new GlassRenderer(setting);
                case "タイル":
                    return new TileRenderer(setting);
                case "フレーム":
                    return new FrameRenderer(setting);
                case "シンプル":
                    return new SimpleRenderer(setting);
                default:
                    return new GradationRenderer(setting);
            }
        }

        /// <summary>
        /// A closed rectangle path whose corners named in corners are rounded with the given
        /// radius; the others stay square. The radius is cut to half the shorter side, and 0 gives
        /// a plain rectangle.
        /// </summary>
        public static GraphicsPath RoundRectangle(Rectangle rect, int radius, Corners corners)
        {
            var path = new GraphicsPath();
            var diameter = Math.Min(radius * 2, Math.Min(rect.Width, rect.Height));

            if (diameter <= 0 || corners == Corners.None)
            {
                path.AddRectangle(rect);
                return path;
            }

            if ((corners & Corners.NorthWest) != 0)
            {
                path.AddArc(rect.Left, rect.Top, diameter, diameter, 180, 90);
            }
            else
            {
                path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top);
            }

            if ((corners & Corners.NorthEast) != 0)
            {
                path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, 270, 90);
            }
            else
            {
                path.AddLine(rect.Right, rect.Top, rect.Right, rect.Top);
            }

            if ((corners & Corners.SouthEast) != 0)
            {
                path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90);
            }
            else
            {
                path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            }

            if ((corners & Corners.SouthWest) != 0)
            {
                path.AddArc(rect.Left, rect.Bottom - diameter, diameter, diameter, 90, 90);
            }
            else
            {
                path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom);
            }

            path.CloseFigure();
            return path;
        }
    }
}
