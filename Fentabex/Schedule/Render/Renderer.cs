using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fentabex.Properties;
using Fentabex.Util;

namespace Fentabex.Schedule.Render
{
    /// <summary>
    /// Lays out and paints ScheduleView.Instance. The layout gives every Day, DayTop, time unit,
    /// week and item its rectangles; the OnDrawXxx methods paint them. Colours are read from
    /// ScheduleUISetting at every paint, so a changed colour shows after Invalidate; sizes and the
    /// font are taken when the setting is assigned. Subclasses decide how headers and items look.
    /// </summary>
    public abstract class Renderer
    {
        private static readonly string[] DayNames = { "日", "月", "火", "水", "木", "金", "土" };

        /// <summary>
        /// Vertical gap between two stacked item bars.
        /// </summary>
        private const int ItemSpacing = 2;

        /// <summary>
        /// Inset of item bars from the edges of their day or all-day row.
        /// </summary>
        private const int ItemPadding = 2;

        /// <summary>
        /// Strip at the right of each day body that items leave free, so a time unit can still be
        /// clicked beside them.
        /// </summary>
        private const int DayBodyRightGap = 8;

        private ScheduleUISetting scheduleUISetting;

        protected Renderer(ScheduleUISetting setting)
        {
            ScheduleUISetting = setting;
            DayTopHeight = DayTopMinHeight;
        }

        /// <summary>
        /// The colours, font and sizes used. Assigning it takes the sizes again.
        /// </summary>
        public ScheduleUISetting ScheduleUISetting
        {
            get
            {
                return scheduleUISetting;
            }

            set
            {
                scheduleUISetting = value;
                UpdateSizes();
            }
        }

        /// <summary>
        /// Height of a 30-minute item, which is one row of the time scale
        /// (ScheduleUISetting.TimeScaleUnitHeight, "30分の予定の高さ"). The view and the scheduler's
        /// scroll bar divide the day body by it to count the rows shown, for example 20 rows in a
        /// 450 px body with 22 px rows, so it must equal TimeScaleUnitHeight.
        /// </summary>
        public int StandardItemHeight { get; set; }

        /// <summary>
        /// Height of one time unit row in the expanded view (ScheduleUISetting.TimeScaleUnitHeight).
        /// </summary>
        public int TimeScaleUnitHeight { get; set; }

        /// <summary>
        /// Height of an item bar in the short view and in the all-day row: the font height plus
        /// ItemHeightMargin above and below.
        /// </summary>
        protected int ItemBarHeight { get; private set; }

        /// <summary>
        /// How far an item's shadow reaches beyond the item.
        /// </summary>
        public int ItemShadowPadding { get; set; }

        /// <summary>
        /// Height of the all-day row when it holds at most one row of items.
        /// </summary>
        public int DayTopMinHeight { get; set; }

        /// <summary>
        /// Current height of the all-day row. The item layout grows it to fit the all-day items, up
        /// to a third of the view.
        /// </summary>
        public int DayTopHeight { get; set; }

        /// <summary>
        /// Height of the date header of a day column, and of the weekday row of the short view.
        /// </summary>
        protected int DayHeaderHeight { get; private set; }

        /// <summary>
        /// Width of the time scale at the left of the expanded view.
        /// </summary>
        protected int TimeScaleWidth { get; private set; }

        /// <summary>
        /// Width of the week header column at the left of the short view.
        /// </summary>
        protected int WeekHeaderWidth { get; private set; }

        protected ScheduleView View
        {
            get { return ScheduleView.Instance; }
        }

        protected Font Font
        {
            get { return ScheduleUISetting.Font ?? Control.DefaultFont; }
        }

        /// <summary>
        /// Corner radius of items (ScheduleUISetting.ItemRoundness); the square styles return 0.
        /// </summary>
        protected virtual int ItemRoundness
        {
            get { return ScheduleUISetting.ItemRoundness; }
        }

        /// <summary>
        /// Whether items cast a shadow of ItemShadowPadding.
        /// </summary>
        protected virtual bool DrawsItemShadow
        {
            get { return true; }
        }

        private bool CanLayout
        {
            get { return View != null && View.Days != null && View.Days.Length > 0; }
        }

        #region Layout

        /// <summary>
        /// Gives the view its font once the view exists.
        /// </summary>
        public virtual void OnInitialize(EventArgs e)
        {
            var view = View;
            if (view != null && ScheduleUISetting.Font != null && !ScheduleUISetting.Font.Equals(view.Font))
            {
                view.Font = ScheduleUISetting.Font;
            }
        }

        /// <summary>
        /// Places days, headers, all-day rows and time units for the view's size, DaysMode and
        /// TimeUnitsOffset, then the items.
        /// </summary>
        public void PerformLayout()
        {
            if (!CanLayout)
            {
                return;
            }

            LayoutDays();
            PerformItemsLayout();
        }

        /// <summary>
        /// Number of whole time units the day body shows, for example 27 for a 600 px body with
        /// 22 px units.
        /// </summary>
        public int GetVisibleTimeUnits()
        {
            if (!CanLayout || TimeScaleUnitHeight <= 0)
            {
                return 0;
            }

            return View.Days[0].BodyBounds.Height / TimeScaleUnitHeight;
        }

        /// <summary>
        /// Places every item of the view. Short view: bars in the week rows, stacked so that no two
        /// overlap, one rectangle per week. Expanded view: all-day items and items running past
        /// midnight as bars in the all-day row, the others in their day along the time scale, side
        /// by side where they overlap. Items that do not fit are counted on their days for the
        /// overflow marks. Raises ItemsPositioned at the end.
        /// </summary>
        public void PerformItemsLayout()
        {
            if (!CanLayout)
            {
                return;
            }

            var view = View;
            foreach (var day in view.Days)
            {
                day.HiddenItemCount = 0;
                day.HasItemsAbove = false;
                day.HasItemsBelow = false;
                day.DayTop.PassingItems.Clear();
            }

            var entries = new List<ItemEntry>();
            foreach (var item in view.Items)
            {
                if (item != null)
                {
                    entries.Add(new ItemEntry(item, entries.Count));
                }
            }

            var shortMode = view.DaysMode == DaysMode.Short;
            if (shortMode)
            {
                LayoutShortItems(entries);
            }
            else
            {
                LayoutDayTopItems(entries);
                LayoutTimedItems(entries);
            }

            foreach (var entry in entries)
            {
                var item = entry.Item;
                var parts = entry.Parts.ToArray();
                item.IsOnDayTop = entry.OnDayTop;
                item.LayoutHorizontal = shortMode || entry.OnDayTop;
                item.LayoutParts = parts;
                item.Bounds = parts.Length > 0 ? parts[0].Bounds : Rectangle.Empty;
            }

            view.RaiseItemsPositioned();
        }

        private void LayoutDays()
        {
            if (View.DaysMode == DaysMode.Short)
            {
                LayoutShortDays();
            }
            else
            {
                LayoutExpandedDays();
            }
        }

        /// <summary>
        /// Weekday row at the top, week header column at the left, and one cell per day in rows of
        /// seven. Each cell has a date header strip and the body below it.
        /// </summary>
        private void LayoutShortDays()
        {
            var view = View;
            var days = view.Days;
            var rect = view.ClientRectangle;
            var weeks = (days.Length + 6) / 7;
            var dayWidth = Math.Max(0, (rect.Width - WeekHeaderWidth) / 7);
            var rowHeight = Math.Max(0, (rect.Height - DayHeaderHeight) / weeks);
            var headerHeight = Math.Min(Font.Height + ScheduleUISetting.DayHeaderHeightMargin, rowHeight);

            for (var i = 0; i < days.Length; i++)
            {
                var day = days[i];
                var row = i / 7;
                var column = i % 7;
                var x = rect.Left + WeekHeaderWidth + column * dayWidth;
                var y = rect.Top + DayHeaderHeight + row * rowHeight;
                // The last column and row take what the division leaves.
                var width = column == 6 ? Math.Max(0, rect.Right - x) : dayWidth;
                var height = row == weeks - 1 ? Math.Max(0, rect.Bottom - y) : rowHeight;

                day.Bounds = new Rectangle(x, y, width, height);
                day.HeaderBounds = new Rectangle(x, y, width, headerHeight);
                day.BodyBounds = new Rectangle(x, y + headerHeight, width, height - headerHeight);
                day.DayTop.Bounds = Rectangle.Empty;
                foreach (var unit in day.TimeUnits)
                {
                    unit.Bounds = Rectangle.Empty;
                    unit.Visible = false;
                }

                if (column == 0 && view.Weeks != null && row < view.Weeks.Length)
                {
                    view.Weeks[row].HeaderBounds = new Rectangle(rect.Left, y, WeekHeaderWidth, height);
                }
            }
        }

        /// <summary>
        /// Time scale at the left, then one column per day: date header, all-day row of
        /// DayTopHeight, and the body with the time units. Units are placed from midnight and moved
        /// up by TimeUnitsOffset rows; those outside the body are kept but not Visible.
        /// </summary>
        private void LayoutExpandedDays()
        {
            var view = View;
            var days = view.Days;
            var rect = view.ClientRectangle;
            var left = rect.Left + TimeScaleWidth;
            var dayWidth = Math.Max(0, (rect.Width - TimeScaleWidth) / days.Length);
            var dayTopTop = rect.Top + DayHeaderHeight;
            var bodyTop = dayTopTop + DayTopHeight;
            var bodyHeight = Math.Max(0, rect.Bottom - bodyTop);
            var unitHeight = TimeScaleUnitHeight;
            var origin = bodyTop + view.TimeUnitsOffset * unitHeight;

            for (var i = 0; i < days.Length; i++)
            {
                var day = days[i];
                var x = left + i * dayWidth;
                var width = i == days.Length - 1 ? Math.Max(0, rect.Right - x) : dayWidth;
                var body = new Rectangle(x, bodyTop, width, bodyHeight);

                day.Bounds = new Rectangle(x, rect.Top, width, rect.Height);
                day.HeaderBounds = new Rectangle(x, rect.Top, width, DayHeaderHeight);
                day.DayTop.Bounds = new Rectangle(x, dayTopTop, width, DayTopHeight);
                day.BodyBounds = body;

                foreach (var unit in day.TimeUnits)
                {
                    var bounds = new Rectangle(x, origin + unit.Index * unitHeight, width, unitHeight);
                    unit.Bounds = bounds;
                    unit.Visible = bounds.Bottom > body.Top && bounds.Top < body.Bottom;
                }
            }
        }

        /// <summary>
        /// For each week row, the items touching it are stacked into the lowest free slot of the
        /// days they cover. Slots below the cell body are hidden and counted.
        /// </summary>
        private void LayoutShortItems(List<ItemEntry> entries)
        {
            var days = View.Days;
            var step = ItemBarHeight + ItemSpacing;

            for (var first = 0; first < days.Length; first += 7)
            {
                var last = Math.Min(days.Length - 1, first + 6);
                var weekStart = days[first].Date.Date;
                var weekEnd = days[last].Date.Date;
                var columns = last - first + 1;
                var capacity = Math.Max(0, (days[first].BodyBounds.Height - ItemPadding + ItemSpacing) / step);

                var list = entries.FindAll(x => x.FirstDate <= weekEnd && x.LastDate >= weekStart);
                list.Sort(CompareBars);
                var slots = new List<bool[]>();

                foreach (var entry in list)
                {
                    var c0 = Math.Max(0, (entry.FirstDate - weekStart).Days);
                    var c1 = Math.Min(columns - 1, (entry.LastDate - weekStart).Days);
                    var slot = FindSlot(slots, c0, c1, columns);
                    var startBody = days[first + c0].BodyBounds;
                    var endBody = days[first + c1].BodyBounds;

                    for (var c = c0; c <= c1; c++)
                    {
                        days[first + c].DayTop.AddPassingItem(entry.Item);
                    }

                    if (slot < capacity)
                    {
                        var left = startBody.Left + ItemPadding;
                        var bounds = new Rectangle(left, startBody.Top + slot * step,
                            endBody.Right - ItemPadding - left, ItemBarHeight);
                        entry.Parts.Add(new Item.LayoutPart(bounds, entry.FirstDate >= weekStart, entry.LastDate <= weekEnd));
                    }
                    else
                    {
                        for (var c = c0; c <= c1; c++)
                        {
                            days[first + c].HiddenItemCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stacks the all-day row items like the short view does, sets DayTopHeight to fit them (at
        /// most a third of the view) and lays the days out again when that height changed.
        /// </summary>
        private void LayoutDayTopItems(List<ItemEntry> entries)
        {
            var view = View;
            var days = view.Days;
            var viewFirst = days[0].Date.Date;
            var viewLast = days[days.Length - 1].Date.Date;
            var step = ItemBarHeight + ItemSpacing;

            var list = entries.FindAll(x => x.OnDayTop && x.FirstDate <= viewLast && x.LastDate >= viewFirst);
            list.Sort(CompareBars);
            var slots = new List<bool[]>();
            foreach (var entry in list)
            {
                entry.FirstColumn = Math.Max(0, (entry.FirstDate - viewFirst).Days);
                entry.LastColumn = Math.Min(days.Length - 1, (entry.LastDate - viewFirst).Days);
                entry.Slot = FindSlot(slots, entry.FirstColumn, entry.LastColumn, days.Length);
            }

            var wanted = Math.Max(DayTopMinHeight, slots.Count * step - ItemSpacing + 2 * ItemPadding + 1);
            var limit = Math.Max(DayTopMinHeight, (view.ClientSize.Height - DayHeaderHeight) / 3);
            var height = Math.Min(wanted, limit);
            if (height != DayTopHeight)
            {
                DayTopHeight = height;
                LayoutExpandedDays();
            }

            var capacity = Math.Max(0, (DayTopHeight - 2 * ItemPadding + ItemSpacing) / step);
            foreach (var entry in list)
            {
                var start = days[entry.FirstColumn].DayTop.Bounds;
                var end = days[entry.LastColumn].DayTop.Bounds;

                for (var c = entry.FirstColumn; c <= entry.LastColumn; c++)
                {
                    days[c].DayTop.AddPassingItem(entry.Item);
                }

                if (entry.Slot < capacity)
                {
                    var left = start.Left + ItemPadding;
                    var bounds = new Rectangle(left, start.Top + ItemPadding + entry.Slot * step,
                        end.Right - ItemPadding - left, ItemBarHeight);
                    entry.Parts.Add(new Item.LayoutPart(bounds, entry.FirstDate >= viewFirst, entry.LastDate <= viewLast));
                }
                else
                {
                    for (var c = entry.FirstColumn; c <= entry.LastColumn; c++)
                    {
                        days[c].HiddenItemCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Places the timed items of each day along the time scale. Items that overlap, directly
        /// or through others, share the day's width in columns. An item is at least half a unit
        /// and one text line high, and is cut to the body; one outside the body marks its day for
        /// the arrows.
        /// </summary>
        private void LayoutTimedItems(List<ItemEntry> entries)
        {
            var view = View;
            var minutesPerUnit = (double)(int)view.TimeScale;
            var unitHeight = TimeScaleUnitHeight;
            var minHeight = Math.Max(unitHeight / 2, Font.Height + 2);

            foreach (var day in view.Days)
            {
                var date = day.Date.Date;
                var dayEnd = date.AddDays(1);
                var origin = day.BodyBounds.Top + view.TimeUnitsOffset * unitHeight;

                var list = entries.FindAll(x => !x.OnDayTop && x.FirstDate == date);
                foreach (var entry in list)
                {
                    var end = entry.Item.EndDate > dayEnd ? dayEnd : entry.Item.EndDate;
                    entry.Top = origin + (int)Math.Round((entry.Item.StartDate - date).TotalMinutes / minutesPerUnit * unitHeight);
                    entry.Bottom = origin + (int)Math.Round((end - date).TotalMinutes / minutesPerUnit * unitHeight);
                    entry.Bottom = Math.Max(entry.Bottom, entry.Top + minHeight);
                }

                list.Sort(CompareTimed);

                var cluster = new List<ItemEntry>();
                var columnBottoms = new List<int>();
                var clusterBottom = int.MinValue;
                foreach (var entry in list)
                {
                    if (cluster.Count > 0 && entry.Top >= clusterBottom)
                    {
                        PlaceTimedCluster(day, cluster, columnBottoms.Count);
                        cluster.Clear();
                        columnBottoms.Clear();
                    }

                    var column = columnBottoms.FindIndex(bottom => bottom <= entry.Top);
                    if (column < 0)
                    {
                        column = columnBottoms.Count;
                        columnBottoms.Add(entry.Bottom);
                    }
                    else
                    {
                        columnBottoms[column] = entry.Bottom;
                    }

                    entry.FirstColumn = column;
                    cluster.Add(entry);
                    clusterBottom = cluster.Count == 1 ? entry.Bottom : Math.Max(clusterBottom, entry.Bottom);
                }

                if (cluster.Count > 0)
                {
                    PlaceTimedCluster(day, cluster, columnBottoms.Count);
                }
            }
        }

        private void PlaceTimedCluster(Day day, List<ItemEntry> cluster, int columns)
        {
            var body = day.BodyBounds;
            var width = Math.Max(1, (body.Width - DayBodyRightGap) / columns);

            foreach (var entry in cluster)
            {
                var bounds = new Rectangle(body.Left + 1 + entry.FirstColumn * width, entry.Top,
                    Math.Max(1, width - 1), entry.Bottom - entry.Top);
                var visible = Rectangle.Intersect(bounds, body);

                if (visible.Width <= 0 || visible.Height <= 0)
                {
                    if (bounds.Bottom <= body.Top)
                    {
                        day.HasItemsAbove = true;
                    }
                    else
                    {
                        day.HasItemsBelow = true;
                    }
                    continue;
                }

                entry.Parts.Add(new Item.LayoutPart(visible, bounds.Top >= body.Top, bounds.Bottom <= body.Bottom));
            }
        }

        /// <summary>
        /// Returns the lowest slot free on columns c0..c1 and marks it taken there.
        /// </summary>
        private static int FindSlot(List<bool[]> slots, int c0, int c1, int columns)
        {
            for (var slot = 0; ; slot++)
            {
                if (slot == slots.Count)
                {
                    slots.Add(new bool[columns]);
                }

                var free = true;
                for (var c = c0; c <= c1; c++)
                {
                    if (slots[slot][c])
                    {
                        free = false;
                        break;
                    }
                }

                if (free)
                {
                    for (var c = c0; c <= c1; c++)
                    {
                        slots[slot][c] = true;
                    }
                    return slot;
                }
            }
        }

        /// <summary>
        /// Bars go by first day, longer ones first, all-day ones first, then by start time.
        /// </summary>
        private static int CompareBars(ItemEntry a, ItemEntry b)
        {
            var result = a.FirstDate.CompareTo(b.FirstDate);
            if (result == 0)
            {
                result = b.LastDate.CompareTo(a.LastDate);
            }
            if (result == 0)
            {
                result = b.Item.IsAllDay.CompareTo(a.Item.IsAllDay);
            }
            if (result == 0)
            {
                result = a.Item.StartDate.CompareTo(b.Item.StartDate);
            }
            return result != 0 ? result : a.Order.CompareTo(b.Order);
        }

        /// <summary>
        /// Timed items go by top, longer ones first.
        /// </summary>
        private static int CompareTimed(ItemEntry a, ItemEntry b)
        {
            var result = a.Top.CompareTo(b.Top);
            if (result == 0)
            {
                result = b.Bottom.CompareTo(a.Bottom);
            }
            return result != 0 ? result : a.Order.CompareTo(b.Order);
        }

        /// <summary>
        /// Layout state of one item during PerformItemsLayout.
        /// </summary>
        private sealed class ItemEntry
        {
            public ItemEntry(Item item, int order)
            {
                Item = item;
                Order = order;
                FirstDate = item.StartDate.Date;
                // An all-day item's end date is its last day (it ends at 0:00 or 23:59 of it). A
                // timed item ending at midnight does not reach into the next day.
                if (item.IsAllDay)
                {
                    LastDate = item.EndDate.Date > FirstDate ? item.EndDate.Date : FirstDate;
                }
                else
                {
                    LastDate = item.EndDate > item.StartDate ? item.EndDate.AddTicks(-1).Date : FirstDate;
                }
                OnDayTop = item.IsAllDay || LastDate > FirstDate;
                Parts = new List<Item.LayoutPart>();
            }

            public Item Item { get; private set; }

            public int Order { get; private set; }

            public DateTime FirstDate { get; private set; }

            public DateTime LastDate { get; private set; }

            public bool OnDayTop { get; private set; }

            public List<Item.LayoutPart> Parts { get; private set; }

            public int Slot { get; set; }

            public int FirstColumn { get; set; }

            public int LastColumn { get; set; }

            public int Top { get; set; }

            public int Bottom { get; set; }
        }

        #endregion

        #region Painting the view

        /// <summary>
        /// Fills the whole view; the parts drawn later cover most of it.
        /// </summary>
        public virtual void OnDrawBackground(RendererEventArgs e)
        {
            using (var brush = new SolidBrush(ScheduleUISetting.WeekDayBackground))
            {
                e.Graphics.FillRectangle(brush, View.ClientRectangle);
            }
        }

        /// <summary>
        /// Short view: the weekday row at the top, with the year in the corner above the week
        /// headers.
        /// </summary>
        public virtual void OnDrawDayNameHeaders(RendererEventArgs e)
        {
            if (!CanLayout)
            {
                return;
            }

            var g = e.Graphics;
            var s = ScheduleUISetting;
            var days = View.Days;
            var rect = View.ClientRectangle;
            const TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;

            var corner = new Rectangle(rect.Left, rect.Top, WeekHeaderWidth, DayHeaderHeight);
            DrawHeaderBackground(g, corner, false);
            TextRenderer.DrawText(g, View.ViewStart.Year.ToString(), Font, corner, s.WeekHeaderText, flags);

            using (var pen = new Pen(s.DayBorder))
            {
                for (var i = 0; i < Math.Min(7, days.Length); i++)
                {
                    var date = days[i].Date;
                    var bounds = new Rectangle(days[i].Bounds.Left, rect.Top, days[i].Bounds.Width, DayHeaderHeight);
                    DrawHeaderBackground(g, bounds, false);

                    var color = date.DayOfWeek == DayOfWeek.Sunday ? s.DayHeaderSundayText
                        : date.DayOfWeek == DayOfWeek.Saturday ? s.DayHeaderSaturdayText
                        : s.WeekHeaderText;
                    TextRenderer.DrawText(g, DayNames[(int)date.DayOfWeek], Font, bounds, color, flags);
                    g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
                }

                g.DrawLine(pen, rect.Left, rect.Top + DayHeaderHeight - 1, rect.Right, rect.Top + DayHeaderHeight - 1);
            }
        }

        /// <summary>
        /// Short view: the header at the left of each week row with the row's first and last date.
        /// </summary>
        public virtual void OnDrawWeekHeaders(RendererEventArgs e)
        {
            if (!CanLayout || View.Weeks == null)
            {
                return;
            }

            var g = e.Graphics;
            var s = ScheduleUISetting;
            using (var brush = new SolidBrush(s.WeekHeaderBackground))
            using (var pen = new Pen(s.WeekHeaderBorder))
            {
                foreach (var week in View.Weeks)
                {
                    var bounds = week.HeaderBounds;
                    if (bounds.IsEmpty || !bounds.IntersectsWith(e.ClipRectangle))
                    {
                        continue;
                    }

                    g.FillRectangle(brush, bounds);
                    g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                    g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);

                    var last = week.FirstDay.AddDays(6);
                    var text = string.Format("{0}/{1}\n～\n{2}/{3}", week.FirstDay.Month, week.FirstDay.Day, last.Month, last.Day);
                    var textBounds = new Rectangle(bounds.Left, bounds.Top + 2, bounds.Width, bounds.Height - 2);
                    TextRenderer.DrawText(g, text, Font, textBounds, s.WeekHeaderText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.NoPrefix);
                }
            }
        }

        /// <summary>
        /// Expanded view: the hours beside the day bodies, the corner above them and the label of
        /// the all-day row.
        /// </summary>
        public virtual void OnDrawTimeScale(RendererEventArgs e)
        {
            if (!CanLayout)
            {
                return;
            }

            var g = e.Graphics;
            var s = ScheduleUISetting;
            var rect = View.ClientRectangle;
            var first = View.Days[0];
            var scale = new Rectangle(rect.Left, first.BodyBounds.Top, TimeScaleWidth, first.BodyBounds.Height);

            DrawHeaderBackground(g, new Rectangle(rect.Left, rect.Top, TimeScaleWidth, DayHeaderHeight), false);

            var allDay = new Rectangle(rect.Left, first.DayTop.Bounds.Top, TimeScaleWidth, first.DayTop.Bounds.Height);
            using (var brush = new SolidBrush(s.DayTopBackground))
            using (var pen = new Pen(s.DayTopBorder))
            {
                g.FillRectangle(brush, allDay);
                g.DrawLine(pen, allDay.Left, allDay.Bottom - 1, allDay.Right, allDay.Bottom - 1);
            }
            TextRenderer.DrawText(g, "終日", Font, allDay, s.TimeScaleHours,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);

            using (var brush = new SolidBrush(s.WeekDayBackground))
            {
                g.FillRectangle(brush, scale);
            }

            var state = g.Save();
            g.SetClip(scale, CombineMode.Intersect);
            using (var pen = new Pen(s.TimeScaleLine))
            {
                foreach (var unit in first.TimeUnits)
                {
                    if (!unit.Visible || unit.Date.Minute != 0)
                    {
                        continue;
                    }

                    var y = unit.Bounds.Top;
                    g.DrawLine(pen, scale.Left + 4, y, scale.Right - 1, y);
                    var textBounds = new Rectangle(scale.Left, y + 1, scale.Width - 4, Math.Max(unit.Bounds.Height, Font.Height));
                    TextRenderer.DrawText(g, unit.Date.Hour + ":00", Font, textBounds, s.TimeScaleHours,
                        TextFormatFlags.Right | TextFormatFlags.Top | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                }
            }
            g.Restore(state);

            using (var pen = new Pen(s.DayBorder))
            {
                g.DrawLine(pen, scale.Right - 1, rect.Top, scale.Right - 1, rect.Bottom);
            }
        }

        /// <summary>
        /// Paints every day that lies in the area to repaint.
        /// </summary>
        public virtual void OnDrawDays(RendererEventArgs e)
        {
            if (!CanLayout)
            {
                return;
            }

            foreach (var day in View.Days)
            {
                if (day.Bounds.IntersectsWith(e.ClipRectangle))
                {
                    OnDrawDay(new RendererDayEventArgs(e, day));
                }
            }
        }

        /// <summary>
        /// Expanded view: time units, all-day row, header, column border, and a frame around today.
        /// Short view: the cell with its date, in the colour of its month (or WeekDayBackground for
        /// the days outside the view range), and a frame around today.
        /// </summary>
        protected virtual void OnDrawDay(RendererDayEventArgs e)
        {
            var g = e.Graphics;
            var s = ScheduleUISetting;
            var day = e.Day;
            var bounds = day.Bounds;

            if (View.DaysMode == DaysMode.Expanded)
            {
                var state = g.Save();
                g.SetClip(day.BodyBounds, CombineMode.Intersect);
                foreach (var unit in day.TimeUnits)
                {
                    if (unit.Visible && unit.Bounds.IntersectsWith(e.ClipRectangle))
                    {
                        OnDrawTimeUnit(new RendererTimeUnitEventArgs(e, unit));
                    }
                }
                g.Restore(state);

                OnDrawDayTop(e);
                OnDrawDayHeader(e);
            }
            else
            {
                var inView = day.Date >= View.ViewStart.Date && day.Date <= View.ViewEnd.Date;
                Color back;
                if (day.Selected)
                {
                    back = s.DayBackgroundSelected;
                }
                else if (!inView)
                {
                    back = s.WeekDayBackground;
                }
                else
                {
                    back = day.Date.Month % 2 == 0 ? s.DayBackgroundEven : s.DayBackgroundOdd;
                }

                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, bounds);
                }

                OnDrawDayHeader(e);
            }

            using (var pen = new Pen(s.DayBorder))
            {
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                if (View.DaysMode == DaysMode.Short)
                {
                    g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                }
            }

            if (day.Date.Date == DateTime.Today && bounds.Width > 2 && bounds.Height > 2)
            {
                using (var pen = new Pen(s.TodayBorder, 2))
                {
                    g.DrawRectangle(pen, bounds.Left + 1, bounds.Top + 1, bounds.Width - 2, bounds.Height - 2);
                }
            }
        }

        /// <summary>
        /// Expanded view: header background in the style of the renderer (today in the today
        /// colours), shaded when the day is selected, with date and weekday. Short view: the date
        /// at the left of the cell, with the month on the first of a month and in the first cell;
        /// only today gets a header background.
        /// </summary>
        protected virtual void OnDrawDayHeader(RendererDayEventArgs e)
        {
            var g = e.Graphics;
            var s = ScheduleUISetting;
            var day = e.Day;
            var bounds = day.HeaderBounds;
            var date = day.Date;
            var today = date.Date == DateTime.Today;

            if (View.DaysMode == DaysMode.Expanded)
            {
                DrawHeaderBackground(g, bounds, today);
                if (day.Selected)
                {
                    using (var brush = new SolidBrush(Color.FromArgb(160, s.DayBackgroundSelected)))
                    {
                        g.FillRectangle(brush, bounds);
                    }
                }

                var text = string.Format("{0}/{1}({2})", date.Month, date.Day, DayNames[(int)date.DayOfWeek]);
                TextRenderer.DrawText(g, text, Font, bounds, GetDayTextColor(date, s.DayHeaderText),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                    | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

                using (var pen = new Pen(s.DayBorder))
                {
                    g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                }
            }
            else
            {
                if (today)
                {
                    DrawHeaderBackground(g, bounds, true);
                }

                var text = date.Day == 1 || day.Index == 0
                    ? string.Format("{0}/{1}", date.Month, date.Day)
                    : date.Day.ToString();
                var color = GetDayTextColor(date, s.WeekDayName);
                if (date < View.ViewStart.Date || date > View.ViewEnd.Date)
                {
                    color = Blend(color, s.WeekDayBackground, 0.5f);
                }

                var textBounds = new Rectangle(bounds.Left + 3, bounds.Top, bounds.Width - 3, bounds.Height);
                TextRenderer.DrawText(g, text, Font, textBounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>
        /// Expanded view: the all-day row of a day, in the selected colours when selected.
        /// </summary>
        protected virtual void OnDrawDayTop(RendererDayEventArgs e)
        {
            var g = e.Graphics;
            var s = ScheduleUISetting;
            var top = e.Day.DayTop;
            var bounds = top.Bounds;

            using (var brush = new SolidBrush(top.Selected ? s.DayTopSelectedBackground : s.DayTopBackground))
            using (var pen = new Pen(top.Selected ? s.DayTopSelectedBorder : s.DayTopBorder))
            {
                g.FillRectangle(brush, bounds);
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
            }
        }

        /// <summary>
        /// One time unit: selected, operating time (highlighted) or other time, tinted by the hour
        /// when Settings.IsTimeUnitRainbow is on, with a dark line at each full hour and a light
        /// line between.
        /// </summary>
        protected virtual void OnDrawTimeUnit(RendererTimeUnitEventArgs e)
        {
            var g = e.Graphics;
            var s = ScheduleUISetting;
            var unit = e.Unit;
            var bounds = unit.Bounds;

            Color back;
            if (unit.Selected)
            {
                back = s.TimeUnitSelectedBackground;
            }
            else
            {
                back = unit.Highlighted ? s.TimeUnitHighlightedBackground : s.TimeUnitBackground;
                if (Settings.Default.IsTimeUnitRainbow)
                {
                    back = Blend(back, HourTint(unit.Date.Hour), 0.18f);
                }
            }

            using (var brush = new SolidBrush(back))
            using (var pen = new Pen(unit.Date.Minute == 0 ? s.TimeUnitBorderDark : s.TimeUnitBorderLight))
            {
                g.FillRectangle(brush, bounds);
                g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
            }
        }

        /// <summary>
        /// Paints the items: unselected ones first, then selected ones, then the dragged one, so
        /// the item the user works on stays on top. In the expanded view the items are clipped to
        /// the all-day row or to the day bodies.
        /// </summary>
        public virtual void OnDrawItems(RendererEventArgs e)
        {
            if (!CanLayout)
            {
                return;
            }

            var view = View;
            var days = view.Days;
            var dayTops = Rectangle.Union(days[0].DayTop.Bounds, days[days.Length - 1].DayTop.Bounds);
            var bodies = Rectangle.Union(days[0].BodyBounds, days[days.Length - 1].BodyBounds);
            var expanded = view.DaysMode == DaysMode.Expanded;

            for (var pass = 0; pass < 3; pass++)
            {
                foreach (var item in view.Items)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    var itemPass = item.IsDragging ? 2 : item.Selected ? 1 : 0;
                    if (itemPass != pass)
                    {
                        continue;
                    }

                    var clip = !expanded ? Rectangle.Empty : item.IsOnDayTop ? dayTops : bodies;
                    DrawItemParts(e, item, clip);
                }
            }
        }

        private void DrawItemParts(RendererEventArgs e, Item item, Rectangle clip)
        {
            var parts = item.LayoutParts;
            if (parts == null)
            {
                return;
            }

            var g = e.Graphics;
            foreach (var part in parts)
            {
                var area = Rectangle.Inflate(part.Bounds, ItemShadowPadding, ItemShadowPadding);
                if (!area.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }

                var state = g.Save();
                if (!clip.IsEmpty)
                {
                    g.SetClip(clip, CombineMode.Intersect);
                }
                OnDrawItem(new RendererItemEventArgs(g, item, part.Bounds, part.ShowsStart, part.ShowsEnd));
                g.Restore(state);
            }
        }

        /// <summary>
        /// Marks the days with hidden items: a "+n" badge in the day header for bars that did not
        /// fit, and arrows at the top or bottom of a day body for timed items scrolled out of it.
        /// </summary>
        public virtual void OnDrawOverflows(RendererEventArgs e)
        {
            if (!CanLayout)
            {
                return;
            }

            var g = e.Graphics;
            foreach (var day in View.Days)
            {
                if (!day.Bounds.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }

                if (day.HiddenItemCount > 0)
                {
                    var header = day.HeaderBounds;
                    var text = "+" + day.HiddenItemCount;
                    var size = TextRenderer.MeasureText(g, text, Font, Size.Empty, TextFormatFlags.NoPadding);
                    var badge = new Rectangle(header.Right - size.Width - 8, header.Top + 1, size.Width + 6, Math.Max(1, header.Height - 3));
                    DrawOverflowMark(g, badge, text);
                }

                if (View.DaysMode == DaysMode.Expanded)
                {
                    var body = day.BodyBounds;
                    var size = Font.Height;
                    if (day.HasItemsAbove)
                    {
                        DrawOverflowMark(g, new Rectangle(body.Right - size - 4, body.Top + 2, size, size), "▲");
                    }
                    if (day.HasItemsBelow)
                    {
                        DrawOverflowMark(g, new Rectangle(body.Right - size - 4, body.Bottom - size - 2, size, size), "▼");
                    }
                }
            }
        }

        private void DrawOverflowMark(Graphics g, Rectangle bounds, string text)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            var s = ScheduleUISetting;
            var smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = RenderUtil.RoundRectangle(bounds, 3, Corners.All))
            using (var brush = new SolidBrush(s.DayOverflowBackground))
            using (var pen = new Pen(s.DayOverflowBorder))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            g.SmoothingMode = smoothing;

            TextRenderer.DrawText(g, text, Font, bounds, SystemColors.ControlDarkDark,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
        }

        #endregion

        #region Painting items

        /// <summary>
        /// Paints one rectangle of an item: shadow, background, border, then category image, time
        /// and title. Also used for an item alone in a list cell (Item.SearchMode).
        /// </summary>
        public virtual void OnDrawItem(RendererItemEventArgs e)
        {
            if (e.Item == null || e.Bounds.Width < 3 || e.Bounds.Height < 3)
            {
                return;
            }

            if (DrawsItemShadow && !e.Item.SearchMode)
            {
                DrawItemShadow(e);
            }

            OnDrawItemBackground(e);
            OnDrawItemBorder(e);
            DrawItemContent(e);
        }

        /// <summary>
        /// Fills the item's shape with its colour.
        /// </summary>
        public virtual void OnDrawItemBackground(RendererItemEventArgs e)
        {
            using (var path = CreateItemPath(e))
            using (var brush = new SolidBrush(GetItemColor(e.Item)))
            {
                FillPath(e.Graphics, brush, path);
            }
        }

        /// <summary>
        /// Outlines the item's shape, twice as thick when it is selected.
        /// </summary>
        public virtual void OnDrawItemBorder(RendererItemEventArgs e)
        {
            using (var path = CreateItemPath(e))
            using (var pen = new Pen(GetItemBorderColor(e.Item), e.Item.Selected ? 2 : 1))
            {
                DrawPath(e.Graphics, pen, path);
            }
        }

        /// <summary>
        /// Draws e.Text in e.Bounds with e.Font, e.TextColor and e.Format, on e.BackgroundColor
        /// when one is set.
        /// </summary>
        public virtual void OnDrawItemText(RendererTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Text) || e.Bounds.Width <= 0 || e.Bounds.Height <= 0)
            {
                return;
            }

            if (!e.BackgroundColor.IsEmpty)
            {
                using (var brush = new SolidBrush(e.BackgroundColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }

            TextRenderer.DrawText(e.Graphics, e.Text, e.Font ?? Font, e.Bounds, e.TextColor, e.Format);
        }

        /// <summary>
        /// A bar (short view, all-day row, list cell) shows the category image, the start time of
        /// a timed item where its start is shown, and the title on one line. An item along the
        /// time scale shows the image and its times on the first line and the title wrapped below,
        /// or all on one line when it is too low for two.
        /// </summary>
        private void DrawItemContent(RendererItemEventArgs e)
        {
            var item = e.Item;
            var margin = ScheduleUISetting.ItemTextMargin;
            var content = new Rectangle(e.Bounds.Left + margin, e.Bounds.Top + 1, e.Bounds.Width - 2 * margin, e.Bounds.Height - 2);
            if (content.Width <= 0 || content.Height <= 0)
            {
                return;
            }

            var g = e.Graphics;
            var title = item.TitleLocation ?? string.Empty;
            var image = item.CategoryImage;
            var textColor = GetItemTextColor(item);
            var timeColor = textColor.GetBrightness() > 0.5f ? textColor : ScheduleUISetting.ItemSecondaryText;
            const TextFormatFlags lineFlags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix
                | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping;
            var vertical = !item.SearchMode && !item.LayoutHorizontal && IsLaidOutPart(e);
            var x = content.Left;

            if (vertical && content.Height >= 2 * Font.Height)
            {
                var line = new Rectangle(x, content.Top, content.Width, Font.Height);
                if (image != null && content.Width > 40)
                {
                    g.DrawImage(image, new Rectangle(x, content.Top, 16, 16));
                    line = new Rectangle(x + 18, content.Top, content.Width - 18, Font.Height);
                }

                var times = string.Format("{0:H:mm}～{1:H:mm}", item.StartDate, item.EndDate);
                DrawItemText(e, line, times, timeColor, lineFlags);

                var titleTop = content.Top + Math.Max(Font.Height, image != null && content.Width > 40 ? 17 : 0);
                var titleBounds = new Rectangle(content.Left, titleTop, content.Width, content.Bottom - titleTop);
                DrawItemText(e, titleBounds, title, textColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix
                    | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping);
                return;
            }

            var flags = lineFlags | TextFormatFlags.VerticalCenter;
            if (image != null && content.Width > 40 && content.Height >= 12)
            {
                var size = Math.Min(16, content.Height);
                g.DrawImage(image, new Rectangle(x, content.Top + (content.Height - size) / 2, size, size));
                x += size + 2;
            }

            string time = null;
            if (vertical)
            {
                time = string.Format("{0:H:mm}～{1:H:mm}", item.StartDate, item.EndDate);
            }
            else if (!item.SearchMode && !item.IsAllDay && e.IsFirst)
            {
                time = string.Format("{0:H:mm}", item.StartDate);
            }

            if (time != null)
            {
                var width = TextRenderer.MeasureText(g, time, Font, content.Size, flags).Width;
                DrawItemText(e, new Rectangle(x, content.Top, content.Right - x, content.Height), time, timeColor, flags);
                x += width + 4;
            }

            DrawItemText(e, new Rectangle(x, content.Top, content.Right - x, content.Height), title, textColor, flags);
        }

        private void DrawItemText(RendererItemEventArgs e, Rectangle bounds, string text, Color color, TextFormatFlags flags)
        {
            var args = new RendererTextEventArgs(e, bounds, text, color);
            args.Font = Font;
            args.Format = flags;
            OnDrawItemText(args);
        }

        private void DrawItemShadow(RendererItemEventArgs e)
        {
            if (ItemShadowPadding <= 0)
            {
                return;
            }

            var offset = Math.Max(1, ItemShadowPadding / 2);
            var bounds = new Rectangle(e.Bounds.X + offset, e.Bounds.Y + offset, e.Bounds.Width - 1, e.Bounds.Height - 1);
            using (var path = RenderUtil.RoundRectangle(bounds, ItemRoundness, GetItemCorners(e)))
            using (var brush = new SolidBrush(ScheduleUISetting.ItemShadow))
            {
                FillPath(e.Graphics, brush, path);
            }
        }

        /// <summary>
        /// The item's shape: its bounds less one pixel for the border, rounded by ItemRoundness on
        /// the corners GetItemCorners gives.
        /// </summary>
        protected GraphicsPath CreateItemPath(RendererItemEventArgs e)
        {
            var bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            return RenderUtil.RoundRectangle(bounds, ItemRoundness, GetItemCorners(e));
        }

        /// <summary>
        /// All corners, except that a rectangle of the view's layout that does not show the item's
        /// start (IsFirst) or end (IsLast) keeps that side square, so the item reads as continuing.
        /// </summary>
        protected Corners GetItemCorners(RendererItemEventArgs e)
        {
            if (e.Item.SearchMode || !IsLaidOutPart(e))
            {
                return Corners.All;
            }

            var corners = Corners.All;
            var horizontal = e.Item.LayoutHorizontal;
            if (!e.IsFirst)
            {
                corners &= ~(horizontal ? Corners.West : Corners.North);
            }
            if (!e.IsLast)
            {
                corners &= ~(horizontal ? Corners.East : Corners.South);
            }
            return corners;
        }

        /// <summary>
        /// True when e.Bounds is one of the rectangles the layout gave the item, false for an item
        /// drawn elsewhere (a list cell or an item bar).
        /// </summary>
        protected static bool IsLaidOutPart(RendererItemEventArgs e)
        {
            var parts = e.Item.LayoutParts;
            if (parts == null)
            {
                return false;
            }

            foreach (var part in parts)
            {
                if (part.Bounds == e.Bounds)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The item's own colour (DayTopBackground when it has none), faded while it is dragged.
        /// </summary>
        protected Color GetItemColor(Item item)
        {
            var color = item.BackgroundColor;
            if (color.IsEmpty || color.A == 0)
            {
                color = ScheduleUISetting.DayTopBackground;
            }
            if (item.IsDragging)
            {
                color = Color.FromArgb(150, color);
            }
            return color;
        }

        /// <summary>
        /// ItemSelectedBorder for a selected item; otherwise a darker shade of the item's colour
        /// when BorderColorIsAqua is set, else ItemBorder.
        /// </summary>
        protected Color GetItemBorderColor(Item item)
        {
            if (item.Selected)
            {
                return ScheduleUISetting.ItemSelectedBorder;
            }
            if (ScheduleUISetting.BorderColorIsAqua)
            {
                return Blend(Color.FromArgb(255, GetItemColor(item)), Color.Black, 0.35f);
            }
            return ScheduleUISetting.ItemBorder;
        }

        /// <summary>
        /// White on dark item colours, black on light ones.
        /// </summary>
        protected virtual Color GetItemTextColor(Item item)
        {
            return IsDark(GetItemColor(item)) ? Color.White : Color.Black;
        }

        #endregion

        #region Helpers for the styles

        /// <summary>
        /// Paints the background of a header cell (day header, weekday row, corners) in the style
        /// of the renderer; today's header uses the TodayHeader colours.
        /// </summary>
        protected abstract void DrawHeaderBackground(Graphics g, Rectangle bounds, bool today);

        /// <summary>
        /// The header colours of ScheduleUISetting: upper half from topStart to topEnd, lower half
        /// from bottomStart to bottomEnd, in the today variants when today is set.
        /// </summary>
        protected void GetHeaderColors(bool today, out Color topStart, out Color topEnd, out Color bottomStart, out Color bottomEnd)
        {
            var s = ScheduleUISetting;
            topStart = today ? s.TodayHeaderTopStart : s.DayHeaderTopStart;
            topEnd = today ? s.TodayHeaderTopEnd : s.DayHeaderTopEnd;
            bottomStart = today ? s.TodayHeaderBottomStart : s.DayHeaderBottomStart;
            bottomEnd = today ? s.TodayHeaderBottomEnd : s.DayHeaderBottomEnd;
        }

        /// <summary>
        /// Fills bounds with a vertical gradient from top to bottom.
        /// </summary>
        protected static void FillGradient(Graphics g, Rectangle bounds, Color top, Color bottom)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            // The brush is one pixel taller at each end, so the first row does not wrap around to
            // the end colour.
            var brushBounds = new Rectangle(bounds.X, bounds.Y - 1, bounds.Width, bounds.Height + 2);
            using (var brush = new LinearGradientBrush(brushBounds, top, bottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        protected static void FillPath(Graphics g, Brush brush, GraphicsPath path)
        {
            var smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillPath(brush, path);
            g.SmoothingMode = smoothing;
        }

        protected static void DrawPath(Graphics g, Pen pen, GraphicsPath path)
        {
            var smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawPath(pen, path);
            g.SmoothingMode = smoothing;
        }

        /// <summary>
        /// Mixes amount (0 to 1) of to into from, alpha included.
        /// </summary>
        protected static Color Blend(Color from, Color to, float amount)
        {
            Func<int, int, int> mix = (a, b) => (int)Math.Round(a + (b - a) * amount);
            return Color.FromArgb(mix(from.A, to.A), mix(from.R, to.R), mix(from.G, to.G), mix(from.B, to.B));
        }

        protected static bool IsDark(Color color)
        {
            return color.R * 0.299 + color.G * 0.587 + color.B * 0.114 < 140;
        }

        /// <summary>
        /// Text colour of a date: holidays, Sundays and Saturdays in their header colours, other
        /// days in normal.
        /// </summary>
        private Color GetDayTextColor(DateTime date, Color normal)
        {
            var s = ScheduleUISetting;
            if (SpecialDayMaster.IsHoliday(date))
            {
                return s.DayHeaderHolidayText;
            }
            if (date.DayOfWeek == DayOfWeek.Sunday)
            {
                return s.DayHeaderSundayText;
            }
            if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                return s.DayHeaderSaturdayText;
            }
            return normal;
        }

        /// <summary>
        /// A full colour that goes round the colour wheel over the day: blue at midnight, green in
        /// the morning, yellow at noon and red in the evening.
        /// </summary>
        private static Color HourTint(int hour)
        {
            var hue = ((240 - hour * 15) % 360 + 360) % 360;
            var sector = hue / 60;
            var rise = (int)Math.Round((hue % 60) / 60.0 * 255);
            var fall = 255 - rise;
            switch (sector)
            {
                case 0:
                    return Color.FromArgb(255, rise, 0);
                case 1:
                    return Color.FromArgb(fall, 255, 0);
                case 2:
                    return Color.FromArgb(0, 255, rise);
                case 3:
                    return Color.FromArgb(0, fall, 255);
                case 4:
                    return Color.FromArgb(rise, 0, 255);
                default:
                    return Color.FromArgb(255, 0, fall);
            }
        }

        private void UpdateSizes()
        {
            var s = scheduleUISetting;
            var fontHeight = Font.Height;
            ItemBarHeight = fontHeight + 2 * s.ItemHeightMargin + 2;
            TimeScaleUnitHeight = Math.Max(1, (int)s.TimeScaleUnitHeight);
            StandardItemHeight = TimeScaleUnitHeight;
            ItemShadowPadding = s.ItemShadowPadding;
            DayHeaderHeight = fontHeight + 2 * s.DayHeaderHeightMargin;
            DayTopMinHeight = ItemBarHeight + 2 * ItemPadding + 1;
            TimeScaleWidth = TextRenderer.MeasureText("00:00", Font).Width + 8;
            WeekHeaderWidth = TextRenderer.MeasureText("00/00", Font).Width + 6;
        }

        #endregion
    }
}
