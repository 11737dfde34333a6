/*
 * A hand-drawn vertical scroll bar: the height is split into an up arrow, a track and a down
 * arrow, and the thumb sits on the track in proportion to Value over Maximum. A left press is
 * hit-tested into a Part kept in pressed. Arrows and track step once at once and then repeat from
 * repeatTimer, while the thumb follows the mouse, using dragOffset, until release. Every user move
 * goes through DoScroll, which raises Scroll and then adopts the handler's NewValue. A release
 * ends with ThumbPosition (after a drag) and EndScroll. The hot part follows the mouse and only
 * affects painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Flat vertical scroll bar whose Value runs from 0 to Maximum inclusive. The arrows move by
    /// one, the track by a larger step and the thumb can be dragged; each move raises Scroll
    /// with the kind of move and the old and new value, as a ScrollBar does. Setting Maximum or
    /// Value in code raises nothing, and out-of-range values are clamped.
    /// </summary>
    [System.ComponentModel.DefaultEvent("Scroll")]
    public class ScrollBarEx : Control
    {
        /// <summary>What is held down with the mouse.</summary>
        private enum Part
        {
            None,
            UpArrow,
            DownArrow,
            /// <summary>
            /// The track parts lie above and below the thumb's current position, so which one a
            /// point hits changes as the thumb moves.
            /// </summary>
            TrackAbove,
            TrackBelow,
            Thumb,
        }

        /// <summary>
        /// The thumb is never shorter than this unless the track itself is shorter, since
        /// ThumbRectangle also caps it at the track height.
        /// </summary>
        private const int MinThumbLength = 16;

        private int maximum = 100;
        private int value;

        /// <summary>
        /// Set on a left press and cleared on left release or when Enabled changes; it decides what
        /// the timer repeats and whether mouse moves drag.
        /// </summary>
        private Part pressed = Part.None;
        /// <summary>
        /// Part under the pointer while no thumb drag is going on; it is used only to pick hover
        /// colours.
        /// </summary>
        private Part hot = Part.None;
        /// <summary>Distance from the thumb's top to the mouse while dragging.</summary>
        private int dragOffset;
        /// <summary>
        /// Last pointer position, read by StepPressedPart so that track repetition stops once the
        /// thumb has reached the pointer.
        /// </summary>
        private Point lastMouse;
        /// <summary>
        /// First fires after 400 ms (set in OnMouseDown), then every 50 ms (set in
        /// RepeatTimer_Tick).
        /// </summary>
        private readonly Timer repeatTimer;

        /// <summary>Raised for every move made with the mouse, like ScrollBar.Scroll.</summary>
        public event ScrollEventHandler Scroll;

        public ScrollBarEx()
        {
            // ResizeRedraw is needed because the arrow, track and thumb sizes all derive from
            // Width and Height.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // The control cannot be selected, so it never holds keyboard focus and has no key
            // handling.
            this.SetStyle(ControlStyles.Selectable, false);
            this.repeatTimer = new Timer();
            this.repeatTimer.Tick += this.RepeatTimer_Tick;
            this.Width = 17;
        }

        /// <summary>Largest Value (at least 0). A smaller Maximum pulls Value down with it.</summary>
        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                // Negative values become 0; Value is re-clamped silently, with no Scroll event.
                this.maximum = Math.Max(0, value);
                this.value = this.Clamp(this.value);
                this.Invalidate();
            }
        }

        /// <summary>Current position, from 0 to Maximum.</summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                this.value = this.Clamp(value);
                this.Invalidate();
            }
        }

        /// <summary>Step of a click on the track: a tenth of the range, at least 1.</summary>
        private int LargeChange
        {
            // For example, Maximum 100 gives 101 / 10 = 10, and Maximum 5 gives 6 / 10 = 0, raised
            // to 1.
            get { return Math.Max(1, (this.maximum + 1) / 10); }
        }

        private int ArrowLength
        {
            // The arrows are square at the control's width but take at most a third of the height
            // each; width 17 and height 30 give arrows of 10 and a track of 10.
            get { return Math.Min(this.Width, this.Height / 3); }
        }

        private Rectangle TrackRectangle
        {
            get
            {
                int arrow = this.ArrowLength;
                // The track is the band between the two arrows, and its height is never negative.
                return new Rectangle(0, arrow, this.Width, Math.Max(0, this.Height - arrow * 2));
            }
        }

        private Rectangle ThumbRectangle
        {
            get
            {
                Rectangle track = this.TrackRectangle;
                // The thumb length is the track height per position, kept between MinThumbLength
                // and the track height. A 200 px track with Maximum 100 gives 200 / 101 = 1,
                // raised to 16. With Maximum 0 it gives 200, so the thumb fills the track.
                int length = Math.Min(track.Height, Math.Max(MinThumbLength, track.Height / (this.maximum + 1)));
                int top = track.Top;
                if (this.maximum > 0)
                {
                    // The top moves linearly over the free space. For example, free space 184,
                    // Value 50 and Maximum 100 give an offset of 92. The long keeps the product
                    // from overflowing, and the Maximum test avoids division by zero.
                    top += (int)((long)(track.Height - length) * this.value / this.maximum);
                }
                return new Rectangle(track.Left, top, track.Width, length);
            }
        }

        private int Clamp(int v)
        {
            return v < 0 ? 0 : (v > this.maximum ? this.maximum : v);
        }

        private Part HitTest(Point p)
        {
            // Points outside the client area hit nothing.
            if (!this.ClientRectangle.Contains(p))
            {
                return Part.None;
            }
            int arrow = this.ArrowLength;
            // Arrows are tested first, so they win wherever they overlap the track on very short
            // controls.
            if (p.Y < arrow)
            {
                return Part.UpArrow;
            }
            if (p.Y >= this.Height - arrow)
            {
                return Part.DownArrow;
            }
            Rectangle thumb = this.ThumbRectangle;
            if (p.Y < thumb.Top)
            {
                return Part.TrackAbove;
            }
            if (p.Y >= thumb.Bottom)
            {
                return Part.TrackBelow;
            }
            return Part.Thumb;
        }

        /// <summary>
        /// Raises Scroll for a move to newValue (clamped), then takes the handler's NewValue as
        /// the new Value.
        /// </summary>
        private void DoScroll(ScrollEventType type, int newValue)
        {
            // The arguments carry the old value and the clamped target. A handler may change
            // NewValue, which is clamped again and becomes the value.
            ScrollEventArgs e = new ScrollEventArgs(type, this.value, this.Clamp(newValue), ScrollOrientation.VerticalScroll);
            if (this.Scroll != null)
            {
                this.Scroll(this, e);
            }
            this.value = this.Clamp(e.NewValue);
            this.Invalidate();
        }

        /// <summary>Does one step of what the pressed part does.</summary>
        private void StepPressedPart()
        {
            // Thumb and None do nothing here; the thumb moves only in OnMouseMove.
            switch (this.pressed)
            {
                case Part.UpArrow:
                    this.DoScroll(ScrollEventType.SmallDecrement, this.value - 1);
                    break;
                case Part.DownArrow:
                    this.DoScroll(ScrollEventType.SmallIncrement, this.value + 1);
                    break;
                case Part.TrackAbove:
                    // The track repeats only until the thumb has reached the mouse.
                    if (this.lastMouse.Y < this.ThumbRectangle.Top)
                    {
                        this.DoScroll(ScrollEventType.LargeDecrement, this.value - this.LargeChange);
                    }
                    break;
                case Part.TrackBelow:
                    // Bottom is exclusive, so repetition stops as soon as the pointer lies inside
                    // the thumb.
                    if (this.lastMouse.Y >= this.ThumbRectangle.Bottom)
                    {
                        this.DoScroll(ScrollEventType.LargeIncrement, this.value + this.LargeChange);
                    }
                    break;
            }
        }

        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            // This shortens the delay after the first tick, giving a 400 ms pause and then fast
            // repetition.
            this.repeatTimer.Interval = 50;
            this.StepPressedPart();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Stored before the first step, so the track check uses this press position.
            this.lastMouse = e.Location;
            this.pressed = this.HitTest(e.Location);
            if (this.pressed == Part.Thumb)
            {
                // Keeps the grab point under the pointer while dragging, instead of snapping the
                // thumb's top to it.
                this.dragOffset = e.Y - this.ThumbRectangle.Top;
                this.Invalidate();
                return;
            }
            if (this.pressed != Part.None)
            {
                // One step happens immediately; the timer only adds repeats while the button is
                // held.
                this.StepPressedPart();
                this.repeatTimer.Interval = 400;
                this.repeatTimer.Start();
            }
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Updated during a track press too, so moving the pointer changes where repetition
            // stops.
            this.lastMouse = e.Location;
            if (this.pressed == Part.Thumb)
            {
                Rectangle track = this.TrackRectangle;
                // The free space is zero when the thumb fills the track (Maximum 0 or a short
                // track), and then dragging does nothing.
                int range = track.Height - this.ThumbRectangle.Height;
                if (range > 0)
                {
                    int top = e.Y - this.dragOffset - track.Top;
                    // This inverts the mapping in ThumbRectangle, with rounding. For example,
                    // track top 17, dragOffset 5, pointer Y 114, range 184 and Maximum 100 give
                    // top 92 and a value of 50.
                    int newValue = this.Clamp((int)Math.Round((double)top * this.maximum / range));
                    if (newValue != this.value)
                    {
                        this.DoScroll(ScrollEventType.ThumbTrack, newValue);
                    }
                }
                return;
            }
            Part part = this.HitTest(e.Location);
            if (part != this.hot)
            {
                this.hot = part;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ignores other buttons, and left releases with no part pressed, such as a press
            // outside every part.
            if (e.Button != MouseButtons.Left || this.pressed == Part.None)
            {
                return;
            }
            this.repeatTimer.Stop();
            if (this.pressed == Part.Thumb)
            {
                // A drag ends with ThumbPosition at the final value before EndScroll, as with
                // ScrollBar.
                this.DoScroll(ScrollEventType.ThumbPosition, this.value);
            }
            this.pressed = Part.None;
            // EndScroll is raised after every press that hit a part, even if the value never
            // changed. An arrow press at 0 likewise raises SmallDecrement with equal old and new
            // values.
            this.DoScroll(ScrollEventType.EndScroll, this.value);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.hot = Part.None;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One step per 120 units of Delta, truncated toward zero, so smaller deltas do
            // nothing. A positive Delta moves up; for example, -240 gives two SmallIncrements and
            // then one EndScroll.
            int notches = e.Delta / 120;
            for (int i = 0; i < Math.Abs(notches); i++)
            {
                if (notches > 0)
                {
                    this.DoScroll(ScrollEventType.SmallDecrement, this.value - 1);
                }
                else
                {
                    this.DoScroll(ScrollEventType.SmallIncrement, this.value + 1);
                }
            }
            if (notches != 0)
            {
                this.DoScroll(ScrollEventType.EndScroll, this.value);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Stops repetition and drops the press, since a disabled control gets no mouse release
            // to end it.
            this.repeatTimer.Stop();
            this.pressed = Part.None;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(240, 240, 240)))
            {
                g.FillRectangle(brush, this.ClientRectangle);
            }
            // There is nothing more to draw on a zero-sized control.
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }

            int arrow = this.ArrowLength;
            this.PaintArrow(g, new Rectangle(0, 0, this.Width, arrow), true, Part.UpArrow);
            this.PaintArrow(g, new Rectangle(0, this.Height - arrow, this.Width, arrow), false, Part.DownArrow);

            // The thumb is drawn 3 px in from each side and 1 px from its ends.
            Rectangle thumb = Rectangle.Inflate(this.ThumbRectangle, -3, -1);
            if (thumb.Width > 0 && thumb.Height > 0)
            {
                // Colour priority: disabled, then pressed, then hovered, then normal.
                Color color = !this.Enabled ? Color.FromArgb(220, 220, 220)
                    : this.pressed == Part.Thumb ? Color.FromArgb(120, 120, 120)
                    : this.hot == Part.Thumb ? Color.FromArgb(160, 160, 160)
                    : Color.FromArgb(195, 195, 195);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The corner radius is at most 4 and at most half the thumb's smaller side, so
                // opposite arcs never overlap.
                using (GraphicsPath path = RoundRectangle(thumb, Math.Min(4, Math.Min(thumb.Width, thumb.Height) / 2)))
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillPath(brush, path);
                }
                g.SmoothingMode = SmoothingMode.Default;
            }
        }

        private void PaintArrow(Graphics g, Rectangle rect, bool up, Part part)
        {
            if (rect.Height <= 0)
            {
                return;
            }
            // The arrow background is shaded only when enabled, darker when pressed than when
            // hovered.
            if (this.Enabled && (this.pressed == part || this.hot == part))
            {
                using (SolidBrush brush = new SolidBrush(this.pressed == part ? Color.FromArgb(200, 200, 200) : Color.FromArgb(225, 225, 225)))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            // The triangle's half-width is a quarter of the square's smaller side, at least 2; a
            // 17 by 17 arrow gives 4, so the triangle is 8 px wide.
            int half = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
            int cx = rect.Left + rect.Width / 2;
            int cy = rect.Top + rect.Height / 2;
            Point[] points = up
                ? new Point[] { new Point(cx - half, cy + half / 2), new Point(cx + half, cy + half / 2), new Point(cx, cy - half / 2 - 1) }
                : new Point[] { new Point(cx - half, cy - half / 2), new Point(cx + half, cy - half / 2), new Point(cx, cy + half / 2 + 1) };
            using (SolidBrush brush = new SolidBrush(this.Enabled ? Color.FromArgb(96, 96, 96) : Color.FromArgb(190, 190, 190)))
            {
                g.FillPolygon(brush, points);
            }
        }

        private static GraphicsPath RoundRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // A radius of zero or less gives a plain rectangle, because AddArc cannot take an
            // empty size.
            if (radius <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            // Four quarter arcs go clockwise from the top-left corner, and CloseFigure joins them
            // with straight edges.
            path.AddArc(rect.Left, rect.Top, radius * 2, radius * 2, 180, 90);
            path.AddArc(rect.Right - radius * 2, rect.Top, radius * 2, radius * 2, 270, 90);
            path.AddArc(rect.Right - radius * 2, rect.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer belongs to this control and is disposed with it.
                this.repeatTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
