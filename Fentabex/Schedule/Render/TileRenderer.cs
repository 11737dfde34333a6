/*
 * Paints the schedule in a flat tile style through the base Renderer's hooks: rounding and shadow
 * are switched off, headers get one solid colour, and each item is a solid rectangle with a darker
 * left stripe. An outline is drawn only around selected items.
 */
using System;
using System.Drawing;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// タイル: flat, square tiles. Headers in one flat colour; items filled flat with their colour,
    /// a darker stripe at their left edge, no shadow and no outline except when selected.
    /// </summary>
    internal class TileRenderer : Renderer
    {
        public TileRenderer(ScheduleUISetting setting)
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

            // Of the four colours GetHeaderColors returns, only bottomStart is used, filling the
            // whole header.
            using (var brush = new SolidBrush(bottomStart))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        public override void OnDrawItemBackground(RendererItemEventArgs e)
        {
            var color = GetItemColor(e.Item);
            // Shrinking by one pixel leaves a gap at the right and bottom between neighbouring
            // tiles; 100x20 bounds fill 99x19.
            var bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }

            // Math.Min keeps the stripe inside narrow tiles, so a tile 3 pixels wide gets a
            // 3-pixel stripe.
            var stripe = new Rectangle(bounds.X, bounds.Y, Math.Min(4, bounds.Width), bounds.Height);
            using (var brush = new SolidBrush(Blend(color, Color.Black, 0.3f)))
            {
                e.Graphics.FillRectangle(brush, stripe);
            }
        }

        public override void OnDrawItemBorder(RendererItemEventArgs e)
        {
            // Unselected items get no outline at all.
            if (!e.Item.Selected)
            {
                return;
            }

            using (var pen = new Pen(ScheduleUISetting.ItemSelectedBorder, 2))
            {
                // The one-pixel inset with a 2-pixel pen keeps the outline within e.Bounds.
                e.Graphics.DrawRectangle(pen, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            }
        }
    }
}
