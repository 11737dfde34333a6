/*
 * Draws a week-by-half-hour grid that the user paints with the mouse to mark operating hours, and
 * converts it to and from per-day lists of HighlightRange. The selection state lives only in the
 * Cell objects of a 7×48 matrix; day and time header slots have no state of their own and read or
 * write a whole row or column of that matrix. The constructor loads saved ranges into the matrix,
 * and OnResize lays out every cell and slot rectangle. The mouse handlers toggle and drag-fill
 * selections using the last clicked item as an anchor, OnPaint redraws from the matrix, and
 * GetOperatingTime reads the matrix back out as ranges.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Common.Util;
using Fentabex.Schedule;

namespace Fentabex.Controls
{
    public class OperatingTimeSelector : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OperatingTimeSelector
            // 
            this.Name = "OperatingTimeSelector";
            this.Size = new System.Drawing.Size(310, 129);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Seven rows, one per DayOfWeek value; rows are cast straight to DayOfWeek, so row 0 is
        /// Sunday.
        /// </summary>
        const int NumDays = 7;
        /// <summary>
        /// Forty-eight columns of half an hour each; see TimeUnitTick.
        /// </summary>
        const int NumTimeUnit = 48;
        /// <summary>
        /// The margins reserve a TopMargin-high header band for hour labels and a LeftMargin-wide
        /// column for day names; the cell area fills the rest of the control.
        /// </summary>
        const float TopMargin = 20f;
        const float BottomMargin = 1f;
        const float LeftMargin = 50f;
        const float RightMargin = 3f;

        /// <summary>
        /// Static so the nested DaySlot and TimeSlot classes can reach it without an owner
        /// reference; each call to Initialize replaces it, so all instances share whichever matrix
        /// was built last. Indexed [day, time].
        /// </summary>
        private static Cell[,] cellMatrix;
        private DaySlot[] daySlots;
        private TimeSlot[] timeSlots;
        private RectangleF cellRegion;
        private float cellWidth;
        private float cellHeight;
        /// <summary>
        /// The one item painted in the hot-track colour; it is cleared on every mouse move before
        /// the item under the pointer is marked.
        /// </summary>
        private SelectableBase lastHighlighted;
        /// <summary>
        /// Anchor of a drag, which is the item last clicked with the left button. Drag fills copy
        /// its current Selected value, which that click has just toggled.
        /// </summary>
        private SelectableBase lastSelected;
        /// <summary>
        /// Last text passed to the tooltip, so Show is called only when the text under the pointer
        /// changes.
        /// </summary>
        private string lastToolTips;
        private readonly Brush brushSelected = Brushes.CornflowerBlue;
        private readonly Brush brushHotTrack = Brushes.LightCoral;
        private readonly Brush brushGridBack = Brushes.White;
        private readonly Brush brushForeColor = Brushes.Black;
        /// <summary>
        /// Ticks in one column: a day's ticks divided by 48, which is 30 minutes. Column i starts
        /// at i × TimeUnitTick, so column 18 starts at 9:00.
        /// </summary>
        private readonly long TimeUnitTick = new TimeSpan(1, 0, 0, 0, 0).Ticks / NumTimeUnit;
        private ToolTip toolTip = new ToolTip();

        public OperatingTimeSelector()
        {
            // Double buffering with user painting avoids flicker from the full Invalidate on every
            // mouse move.
            SetStyle(
                ControlStyles.DoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint,
                true);

            // Initialize must come first, because setting Size in InitializeComponent raises
            // OnResize, which walks cellMatrix and both slot arrays.
            Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// Builds the matrix and slot objects, then marks the cells covered by each loaded range. A
        /// range covers columns from StartTime / TimeUnitTick up to but not including EndTime /
        /// TimeUnitTick, both truncated, so 9:15–17:30 selects columns 18 to 34 (9:00 to 17:30).
        /// </summary>
        private void Initialize()
        {
            cellMatrix = new Cell[NumDays, NumTimeUnit];

            for(int i = 0; i < NumDays; ++i)
            {
                for(int j = 0; j < NumTimeUnit; ++j)
                {
                    cellMatrix[i, j] = new Cell(i, j);
                }
            }

            timeSlots = new TimeSlot[NumTimeUnit];

            for(int i = 0; i < NumTimeUnit; ++i)
            {
                timeSlots[i] = new TimeSlot(i);
            }

            daySlots = new DaySlot[NumDays];

            for(int i = 0; i < NumDays; ++i)
            {
                daySlots[i] = new DaySlot(i);
            }

            var schedule = HighlightRange.Load();

            // A null result leaves every cell unselected.
            if(schedule != null)
            {
                foreach(var day in schedule.Keys)
                {
                    foreach(var range in schedule[day])
                    {
                        var start = (int)(range.StartTime.Ticks / TimeUnitTick);
                        var end = (int)(range.EndTime.Ticks / TimeUnitTick);

                        for(int i = start; i < end; ++i)
                        {
                            cellMatrix[(int)day, i].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes every rectangle from the current size. At the designer size of 310×129 the
        /// cell area is 257×108, which gives cells about 5.35 wide and 15.4 high. Time slots cover
        /// the header band above each column and day slots the left column beside each row;
        /// GetTimeBase and the Draw methods rely on these bounds.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            cellRegion = new RectangleF
                (LeftMargin, TopMargin, Width - (LeftMargin + RightMargin), Height - (TopMargin + BottomMargin));

            cellWidth = cellRegion.Width / NumTimeUnit;
            cellHeight = cellRegion.Height / NumDays;

            for(int y = 0; y < NumDays; ++y)
            {
                for(int x = 0; x < NumTimeUnit; ++x)
                {
                    cellMatrix[y, x].Bounds = new RectangleF
                        (cellRegion.X + x * cellWidth, cellRegion.Y + y * cellHeight, cellWidth, cellHeight);
                }
            }


            for(float x = 0f; x < NumTimeUnit; ++x)
            {
                timeSlots[(int)x].Bounds = new RectangleF
                    (cellRegion.X + x * cellWidth, 0f, cellWidth, TopMargin);
            }

            for(float y = 0f; y < NumDays; ++y)
            {
                daySlots[(int)y].Bounds = new RectangleF
                    (0f, cellRegion.Y + y * cellHeight, LeftMargin, cellHeight);
            }

            Invalidate(true);
        }

        /// <summary>
        /// Headers are drawn first, then DrawCell clears the cell area to white and fills the
        /// cells, and DrawGrid draws last so its lines stay visible over the fills.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            DrawDays(g);
            DrawTimes(g);
            DrawCell(g);
            DrawGrid(g);
        }

        /// <summary>
        /// A left click toggles the item under the pointer and makes it the drag anchor. A slot's
        /// toggle reads true only when its whole row or column is selected, so clicking a partly
        /// selected row selects all of it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            SelectableBase selectable = GetTimeBase(e);

            if(selectable == null)
            {
                return;
            }

            if(e.Button == MouseButtons.Left)
            {
                selectable.Selected = !selectable.Selected;
                lastSelected = selectable;
                Invalidate(true);
            }
        }

        /// <summary>
        /// With the left button held, this extends the anchor's state over the range between the
        /// anchor and the item under the pointer; the helpers do nothing when the two items are of
        /// different kinds. It then moves the hot-track mark and refreshes the tooltip.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            SelectableBase selectable = GetTimeBase(e);

            if(e.Button == MouseButtons.Left)
            {
                if(selectable is Cell)
                {
                    SelectCells(selectable);
                }
                else if(selectable is TimeSlot)
                {
                    SelectSlots<TimeSlot>(timeSlots, selectable);
                }
                else if(selectable is DaySlot)
                {
                    SelectSlots<DaySlot>(daySlots, selectable);
                }
            }

            if(lastHighlighted != null)
            {
                lastHighlighted.Highlighted = false;
            }

            if(selectable != null)
            {
                selectable.Highlighted = true;
                lastHighlighted = selectable;
            }

            string toolTipText = GetToolTipText(e);
            if(toolTipText != lastToolTips)
            {
                toolTip.Show(toolTipText, this, new Point(e.X + 20, e.Y));
                lastToolTips = toolTipText;
            }

            Invalidate(true);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// The hot-track colour takes precedence over the selected colour for a cell that is both.
        /// </summary>
        private void DrawCell(Graphics g)
        {
            g.FillRectangle(brushGridBack, cellRegion);

            for(int y = 0; y < NumDays; ++y)
            {
                for(int x = 0; x < NumTimeUnit; ++x)
                {
                    if(cellMatrix[y, x].Highlighted)
                    {
                        g.FillRectangle(brushHotTrack, cellMatrix[y, x].Bounds);
                    }
                    else if(cellMatrix[y, x].Selected)
                    {
                        g.FillRectangle(brushSelected, cellMatrix[y, x].Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// The first two lines draw the outer left and top borders at the slot origins, which are
        /// both 0. Even x values mark whole hours and get black lines that span the header; odd
        /// values mark half hours and get light grey lines that start below it. Both loops include
        /// NumTimeUnit and NumDays to draw the closing right and bottom edges.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            var firstDay = daySlots[0];
            var firstTime = timeSlots[0];

            g.DrawLine(Pens.Black, firstDay.Bounds.X, 0f, firstDay.Bounds.X, cellRegion.Y + cellRegion.Height);
            g.DrawLine(Pens.Black, 0f, firstTime.Bounds.Y, cellRegion.X + cellRegion.Width, firstTime.Bounds.Y);

            for(int x = 0; x <= NumTimeUnit; ++x)
            {
                if((x % 2) == 0)
                {
                    g.DrawLine
                        (Pens.Black,
                        cellRegion.X + x * cellWidth, 0f, cellRegion.X + x * cellWidth, cellRegion.Y + cellRegion.Height);
                }
                else
                {
                    g.DrawLine
                        (Pens.LightGray,
                        cellRegion.X + x * cellWidth, firstTime.Bounds.Height,
                        cellRegion.X + x * cellWidth, cellRegion.Y + cellRegion.Height);
                }
            }

            for(int y = 0; y <= NumDays; ++y)
            {
                g.DrawLine
                    (Pens.Black,
                    0f, cellRegion.Y + y * cellHeight, cellRegion.X + cellRegion.Width, cellRegion.Y + y * cellHeight);
            }
        }

        /// <summary>
        /// Each row label is the DateUtil string for the slot's day, placed at the Location of the
        /// rectangle that CalcCenter returns for the measured label size.
        /// </summary>
        private void DrawDays(Graphics g)
        {
            for(int i = 0; i < NumDays; ++i)
            {
                var days = daySlots[i];
                var day = DateUtil.GetDayOfWeekString(days.DayOfWeek);
                var daySize = g.MeasureString(day, Font);

                if(days.Highlighted)
                {
                    g.FillRectangle(brushHotTrack, days.Bounds);
                }

                g.DrawString(day, Font, brushForeColor, days.Bounds.CalcCenter(daySize).Location);
            }
        }

        /// <summary>
        /// Only a highlighted TimeSlot gets a header fill here; day slot fills are done in
        /// DrawDays.
        /// </summary>
        private void DrawTimes(Graphics g)
        {
            if(lastHighlighted != null && lastHighlighted is TimeSlot)
            {
                g.FillRectangle(
                    brushHotTrack,
                    lastHighlighted.Bounds.X, 0f, lastHighlighted.Bounds.Width, lastHighlighted.Bounds.Height);
            }

            Font fnt = new Font(Font.FontFamily, 9.0f);

            // Labels appear on even columns only, one per hour: column i becomes a DateTime of i ×
            // 30 minutes, so column 18 shows "9". The x position X + cellWidth − width/2 centres
            // the label on the line between that hour's two columns.
            for(int i = 0; i < NumTimeUnit; ++i)
            {
                if(i % 2 == 0)
                {
                    var time = new DateTime(i * TimeUnitTick);
                    var str = time.Hour.ToString();

                    var times = timeSlots[i];
                    var timeSize = g.MeasureString(str, Font);
                    g.DrawString(str, fnt, brushForeColor, times.Bounds.X + cellWidth - timeSize.Width / 2f, times.Bounds.Y + 3f);
                }
            }
        }

        /// <summary>
        /// Returns null off the grid or over an unselected cell; otherwise it describes the
        /// contiguous selected run in that day that contains the cell.
        /// </summary>
        private string GetToolTipText(MouseEventArgs e)
        {
            if(!cellRegion.Contains(e.X, e.Y))
            {
                return null;
            }

            Cell cell = GetTimeBase(e) as Cell;

            if(cell == null || !cell.Selected)
            {
                return null;
            }

            // end scans right to the first unselected column, or 48, and is exclusive. With
            // columns 18–34 selected and the pointer on column 20, end becomes 35 and start
            // becomes 18, giving "<day> 9:00～17:30".
            int end = cell.Y;
            for(end = cell.Y; end < NumTimeUnit; ++end)
            {
                if(!cellMatrix[cell.X, end].Selected)
                {
                    break;
                }
            }

            int start = cell.Y;
            for(start = cell.Y; start >= 0; --start)
            {
                if(!cellMatrix[cell.X, start].Selected)
                {
                    break;
                }
            }

            // Steps back onto the first selected column; a scan that ran past column 0 stops at −1
            // and becomes 0.
            ++start;

            string day = DateUtil.GetDayOfWeekString((DayOfWeek)cell.X);
            var startTime = new DateTime(start * TimeUnitTick);
            // An end of 48 makes a DateTime of exactly one day, which H:mm formats as 0:00.
            var endTime = new DateTime(end * TimeUnitTick);

            return day + " " + startTime.ToString("H:mm") + "～" + endTime.ToString("H:mm");
        }

        /// <summary>
        /// 全ての作業時間⇒曜日のときの範囲を取得します
        /// </summary>
        public Dictionary<DayOfWeek, List<HighlightRange>> GetOperatingTime()
        {
            // Every day gets a key, with an empty list when nothing is selected. Each run of
            // selected columns becomes one range, with StartTime at its first column and EndTime
            // at the first unselected column after it. Columns 18–34 give 9:00 to 17:30, the same
            // mapping that Initialize reads back.
            var schedule = new Dictionary<DayOfWeek, List<HighlightRange>>(NumDays);

            for(int day = 0; day < NumDays; ++day)
            {
                var highlights = new List<HighlightRange>();
                HighlightRange range = null;
                bool set = false;

                for(int time = 0; time < NumTimeUnit; ++time)
                {
                    if(cellMatrix[day, time].Selected)
                    {
                        if(!set)
                        {
                            range = new HighlightRange();
                            range.StartTime = new TimeSpan(time * TimeUnitTick);
                            set = true;
                        }
                    }
                    else
                    {
                        if(set)
                        {
                            range.EndTime = new TimeSpan(time * TimeUnitTick);
                            highlights.Add(range);
                        }

                        set = false;
                    }
                }

                if(set)
                {
                    // A run still open at the last column ends at 48 × 30 minutes, a TimeSpan of
                    // one full day.
                    range.EndTime = new TimeSpan(NumTimeUnit * TimeUnitTick);
                    highlights.Add(range);
                }

                schedule.Add((DayOfWeek)day, highlights);
            }

            return schedule;
        }

        /// <summary>
        /// Maps a pointer position to a cell, a time header slot or a day header slot by dividing
        /// its offset from the margins by the cell size. The top-left corner and the right and
        /// bottom margins give null. At the designer size, the point (100, 50) gives column 50 /
        /// 5.35 → 9 and row 30 / 15.4 → 1, which is the Monday cell for 4:30.
        /// </summary>
        private SelectableBase GetTimeBase(MouseEventArgs e)
        {
            if(cellRegion.Contains(e.X, e.Y))
            {
                return cellMatrix[(int)((e.Y - TopMargin) / cellHeight), (int)((e.X - LeftMargin) / cellWidth)];
            }
            else if(e.X > cellRegion.X && e.X < cellRegion.X + cellRegion.Width && e.Y < cellRegion.Y)
            {
                return timeSlots[(int)((e.X - LeftMargin) / cellWidth)];
            }
            else if(e.X < cellRegion.X && e.Y < cellRegion.Y + cellRegion.Height && e.Y > cellRegion.Y)
            {
                return daySlots[(int)((e.Y - TopMargin) / cellHeight)];
            }

            return null;
        }

        /// <summary>
        /// Sets every cell in the rectangle spanned by the anchor cell and the current cell to the
        /// anchor's Selected value. Nothing happens when the anchor is not a cell or the pointer is
        /// still on it. Cells covered earlier in the drag keep their new state when the rectangle
        /// shrinks.
        /// </summary>
        private void SelectCells(SelectableBase selectable)
        {
            Cell lastCell = lastSelected as Cell;
            Cell newCell = selectable as Cell;

            if(lastCell == null || lastCell == newCell)
            {
                return;
            }

            // Both coordinate pairs are ordered so the loops run upward: anchor (day 1, column 10)
            // and current (day 3, column 6) cover days 1–3 by columns 6–10, which is 15 cells.
            int minx = newCell.X;
            int maxx = lastCell.X;

            if(minx >= maxx)
            {
                CommonUtil.Swap(ref minx, ref maxx);
            }

            int miny = newCell.Y;
            int maxy = lastCell.Y;

            if(newCell.Y >= lastCell.Y)
            {
                CommonUtil.Swap(ref miny, ref maxy);
            }

            for(int x = minx; x <= maxx; ++x)
            {
                for(int y = miny; y <= maxy; ++y)
                {
                    cellMatrix[x, y].Selected = lastCell.Selected;
                }
            }
        }

        /// <summary>
        /// The type T restricts the anchor and the current item to the same slot kind, so dragging
        /// from a day label onto a time label does nothing. Each slot between the two, inclusive,
        /// gets the anchor's state, and a slot's setter writes its whole row or column. Dragging
        /// from time column 18 to 22 after clicking 18 sets columns 18–22 for all seven days.
        /// </summary>
        private void SelectSlots<T>(SlotBase[] slots, SelectableBase selectable)
            where T : SlotBase
        {
            T newSlot = selectable as T;
            T lastSlot = lastSelected as T;

            if(newSlot == null || lastSlot == null || lastSlot == newSlot)
            {
                return;
            }

            // Captured before the swap, which may exchange the two references.
            var state = lastSlot.Selected;

            if(newSlot.Index > lastSlot.Index)
            {
                // After this, newSlot holds the lower index.
                CommonUtil.Swap(ref newSlot, ref lastSlot);
            }

            for(int i = newSlot.Index; i <= lastSlot.Index; ++i)
            {
                slots[i].Selected = state;
            }
        }

        /// <summary>
        /// Common shape of everything the pointer can hit: a layout rectangle, a hot-track flag and
        /// a selection state. Selected is stored here for cells and computed by the slot
        /// subclasses.
        /// </summary>
        private class SelectableBase
        {
            public RectangleF Bounds { get; set; }
            public bool Highlighted { get; set; }

            public virtual bool Selected { get; set; }

            public SelectableBase()
            {
                Bounds = new RectangleF(0, 0, 0, 0);
            }

            public bool Contains(PointF p)
            {
                return Bounds.Contains(p.X, p.Y);
            }
        }

        private class SlotBase : SelectableBase
        {
            public int Index { get; set; }

            public SlotBase(int index)
            {
                Index = index;
            }
        }

        /// <summary>
        /// Index is the matrix row; DayOfWeek casts it, so index 0 is Sunday.
        /// </summary>
        private class DaySlot : SlotBase
        {
            public DayOfWeek DayOfWeek { get { return (DayOfWeek)Index; } set { Index = (int)value; } }

            /// <summary>
            /// Derived from the matrix row: true only when all 48 cells are selected, so a partly
            /// filled day reads false. Setting it writes the value to every cell in the row.
            /// </summary>
            public override bool Selected
            {
                get
                {
                    for(int x = 0; x < NumTimeUnit; ++x)
                    {
                        if(cellMatrix[Index, x].Selected == false)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                set
                {
                    for(int x = 0; x < NumTimeUnit; ++x)
                    {
                        cellMatrix[Index, x].Selected = value;
                    }
                }
            }

            public DaySlot(int index)
                : base(index)
            {
            }
        }

        private class TimeSlot : SlotBase
        {
            /// <summary>
            /// Works like DaySlot.Selected but over the seven cells in column Index.
            /// </summary>
            public override bool Selected
            {
                get
                {
                    for(int y = 0; y < NumDays; ++y)
                    {
                        if(cellMatrix[y, Index].Selected == false)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                set
                {
                    for(int y = 0; y < NumDays; ++y)
                    {
                        cellMatrix[y, Index].Selected = value;
                    }
                }
            }

            public TimeSlot(int index)
                : base(index)
            {
            }
        }

        /// <summary>
        /// The only type whose Selected is stored. X is the day row and Y the time column, the
        /// reverse of the screen axes.
        /// </summary>
        private class Cell : SelectableBase
        {
            public int X { get; set; }
            public int Y { get; set; }

            public Cell(int x, int y)
            {
                X = x;
                Y = y;
            }
        }
    }
}
