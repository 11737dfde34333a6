using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fentabex.Schedule
{
    /// <summary>
    /// Where the renderer placed the item in the schedule view, and its drag and resize state.
    /// </summary>
    public partial class Item
    {
        /// <summary>
        /// Thickness in pixels of the grab zones at the item's start and end edges.
        /// </summary>
        private const int ResizeZoneSize = 5;

        /// <summary>
        /// Set by the layout: true while the item lies in the all-day row of the expanded view
        /// (an all-day item or one that runs past midnight).
        /// </summary>
        public bool IsOnDayTop { get; set; }

        /// <summary>
        /// True while the item is being dragged to another date; the renderer draws it faded.
        /// </summary>
        public bool IsDragging { get; set; }

        /// <summary>
        /// True while the start edge of the item is being dragged.
        /// </summary>
        public bool IsResizingStartDate { get; set; }

        /// <summary>
        /// True while the end edge of the item is being dragged.
        /// </summary>
        public bool IsResizingEndDate { get; set; }

        /// <summary>
        /// True when the item is drawn alone in a list (the search results) rather than in the
        /// schedule grid, so it is drawn as one whole bar with its title only.
        /// </summary>
        public bool SearchMode { get; set; }

        /// <summary>
        /// The rectangles the layout gave the item, in date order: one per week row or day it
        /// covers, none when it is not visible. The array is replaced, never changed, by each
        /// layout, so copies of the item never share a changing list.
        /// </summary>
        internal LayoutPart[] LayoutParts { get; set; }

        /// <summary>
        /// True when the parts run left to right (short view and all-day row), false when they
        /// run top to bottom along the time scale.
        /// </summary>
        internal bool LayoutHorizontal { get; set; }

        /// <summary>
        /// Every rectangle the item occupies in the view; empty when it is not shown.
        /// </summary>
        public IEnumerable<Rectangle> GetAllBounds()
        {
            var parts = LayoutParts;
            if (parts == null)
            {
                yield break;
            }

            foreach (var part in parts)
            {
                yield return part.Bounds;
            }
        }

        /// <summary>
        /// True when p lies on the edge that shows the item's start: the left edge of a bar, or the
        /// top edge along the time scale. False when the start is cut off by the view.
        /// </summary>
        public bool ResizeStartDateZone(Point p)
        {
            var parts = LayoutParts;
            if (parts == null || parts.Length == 0 || !parts[0].ShowsStart)
            {
                return false;
            }

            var r = parts[0].Bounds;
            var zone = LayoutHorizontal
                ? new Rectangle(r.Left, r.Top, ZoneSize(r.Width), r.Height)
                : new Rectangle(r.Left, r.Top, r.Width, ZoneSize(r.Height));
            return zone.Contains(p);
        }

        /// <summary>
        /// True when p lies on the edge that shows the item's end: the right edge of a bar, or the
        /// bottom edge along the time scale. False when the end is cut off by the view.
        /// </summary>
        public bool ResizeEndDateZone(Point p)
        {
            var parts = LayoutParts;
            if (parts == null || parts.Length == 0 || !parts[parts.Length - 1].ShowsEnd)
            {
                return false;
            }

            var r = parts[parts.Length - 1].Bounds;
            Rectangle zone;
            if (LayoutHorizontal)
            {
                var size = ZoneSize(r.Width);
                zone = new Rectangle(r.Right - size, r.Top, size, r.Height);
            }
            else
            {
                var size = ZoneSize(r.Height);
                zone = new Rectangle(r.Left, r.Bottom - size, r.Width, size);
            }
            return zone.Contains(p);
        }

        /// <summary>
        /// Keeps the grab zone below a third of the item, so a small item can still be dragged.
        /// </summary>
        private static int ZoneSize(int length)
        {
            return Math.Min(ResizeZoneSize, length / 3);
        }

        /// <summary>
        /// One rectangle of the item and whether its edges are the item's real start and end.
        /// </summary>
        internal struct LayoutPart
        {
            public LayoutPart(Rectangle bounds, bool showsStart, bool showsEnd)
            {
                Bounds = bounds;
                ShowsStart = showsStart;
                ShowsEnd = showsEnd;
            }

            public Rectangle Bounds { get; }

            public bool ShowsStart { get; }

            public bool ShowsEnd { get; }
        }
    }
}
