/*
 * Draws a horizontal track with a rectangular thumb, mapping values linearly onto x positions
 * between TrackLeft and TrackRight. All user input (click, drag, wheel and keys) goes through
 * MoveTo. MoveTo snaps to the Step grid counted from Minimum, clamps, repaints and raises
 * ValueChanged only on a real change. The Minimum, Maximum and Value setters only clamp and do not
 * snap. A left press takes focus and captures the mouse, so a drag keeps working outside the
 * control until release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Horizontal slider inside a <see cref="SliderLabel"/>: a track with a thumb, moved with the
    /// mouse (click or drag), the arrow and page keys or the wheel, in steps of Step between
    /// Minimum and Maximum. Moves by the user raise ValueChanged; setting Value in code does not.
    /// </summary>
    public class Slider : Control
    {
        /// <summary>
        /// The thumb size in pixels; its height shrinks on controls shorter than 20 px.
        /// </summary>
        private const int ThumbWidth = 10;
        private const int ThumbHeight = 18;

        /// <summary>
        /// The Minimum and Maximum setters keep minimum at or below maximum, each pushing the other
        /// along.
        /// </summary>
        private decimal minimum;
        private decimal maximum = 100;
        private decimal value;
        private decimal step = 1;
        /// <summary>
        /// True from a left press until any mouse release.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// True while the pointer is over the thumb and no drag is going on; it affects painting
        /// only.
        /// </summary>
        private bool hot;

        /// <summary>Raised after the user has moved the slider.</summary>
        internal event EventHandler ValueChanged;

        public Slider()
        {
            // Selectable lets the slider take focus and keys, and the transparent background lets
            // the parent show through.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        internal decimal Minimum
        {
            get { return this.minimum; }
            set
            {
                this.minimum = value;
                // Raising Minimum above Maximum moves Maximum up to it. Value is clamped but not
                // put back on the Step grid.
                if (this.maximum < value)
                {
                    this.maximum = value;
                }
                this.value = this.Clamp(this.value);
                this.Invalidate();
            }
        }

        internal decimal Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = value;
                if (this.minimum > value)
                {
                    this.minimum = value;
                }
                this.value = this.Clamp(this.value);
                this.Invalidate();
            }
        }

        /// <summary>Current value, held between Minimum and Maximum.</summary>
        internal decimal Value
        {
            get { return this.value; }
            set
            {
                this.value = this.Clamp(value);
                this.Invalidate();
            }
        }

        /// <summary>Smallest move (e.g. 0.01 for two decimals); values are kept on this grid from Minimum.</summary>
        internal decimal Step
        {
            get { return this.step; }
            // Zero or negative steps become 1. The current value is not re-snapped.
            set { this.step = value > 0 ? value : 1; }
        }

        private decimal Clamp(decimal v)
        {
            return v < this.minimum ? this.minimum : (v > this.maximum ? this.maximum : v);
        }

        /// <summary>Left and right end of the thumb's centre.</summary>
        private int TrackLeft
        {
            // Half a thumb plus one pixel, so the thumb at Minimum stays inside the control; this
            // gives 6.
            get { return ThumbWidth / 2 + 1; }
        }

        private int TrackRight
        {
            // For width 200 this gives 193. It never falls left of TrackLeft, so the span is never
            // negative.
            get { return Math.Max(this.TrackLeft, this.ClientSize.Width - ThumbWidth / 2 - 2); }
        }

        private int ValueToX(decimal v)
        {
            decimal range = this.maximum - this.minimum;
            if (range <= 0)
            {
                return this.TrackLeft;
            }
            // For example, range 0 to 100 and span 6 to 193: value 25 gives 187 × 25 / 100 =
            // 46.75, rounded to 47, so x is 53. An empty range puts every value at TrackLeft.
            return this.TrackLeft + (int)Math.Round((this.TrackRight - this.TrackLeft) * (v - this.minimum) / range);
        }

        private decimal XToValue(int x)
        {
            int width = this.TrackRight - this.TrackLeft;
            if (width <= 0)
            {
                return this.minimum;
            }
            // Positions outside the track give values outside the range, which Snap clamps; x 53
            // gives 25.13, which snaps to 25 with step 1.
            decimal v = this.minimum + (this.maximum - this.minimum) * (x - this.TrackLeft) / width;
            return this.Snap(v);
        }

        /// <summary>Rounds to the nearest step counted from Minimum and clamps.</summary>
        private decimal Snap(decimal v)
        {
            // For example, Minimum 0.5, step 0.25 and v 1.1 give 2.4 steps, rounded to 2, so 1.0.
            // A Maximum off the grid is reached only through the clamp.
            decimal steps = Math.Round((v - this.minimum) / this.step, MidpointRounding.AwayFromZero);
            return this.Clamp(this.minimum + steps * this.step);
        }

        /// <summary>Sets the value for a user action and raises ValueChanged if it changed.</summary>
        private void MoveTo(decimal v)
        {
            v = this.Snap(v);
            // A value equal after snapping does nothing and raises no event.
            if (v == this.value)
            {
                return;
            }
            this.value = v;
            this.Invalidate();
            // Paints at once, so the thumb is already redrawn when ValueChanged handlers run.
            this.Update();
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        private Rectangle ThumbRectangle
        {
            get
            {
                int x = this.ValueToX(this.value);
                // The thumb is capped at the client height minus 2 and centred vertically.
                int height = Math.Min(ThumbHeight, this.ClientSize.Height - 2);
                return new Rectangle(x - ThumbWidth / 2, (this.ClientSize.Height - height) / 2, ThumbWidth, height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Focus makes the keys work after a click, and Capture keeps move and release events
            // coming while the pointer is outside.
            this.Focus();
            this.dragging = true;
            this.Capture = true;
            // A click jumps straight to the pointer's value, not by a page.
            this.MoveTo(this.XToValue(e.X));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging)
            {
                this.MoveTo(this.XToValue(e.X));
                return;
            }
            bool over = this.ThumbRectangle.Contains(e.Location);
            if (over != this.hot)
            {
                this.hot = over;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragging)
            {
                this.dragging = false;
                this.Capture = false;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.hot = false;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One step per 120 units of Delta, truncated, so a partial notch gives no move and no
            // event; for example, Delta 240 with step 0.1 adds 0.2.
            this.MoveTo(this.value + this.step * (e.Delta / 120));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys are claimed as input keys so OnKeyDown gets them instead of focus
            // navigation.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A page is a tenth of the range, in whole steps.
            decimal page = this.step * Math.Max(1, Math.Round((this.maximum - this.minimum) / this.step / 10));
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    this.MoveTo(this.value - this.step);
                    break;
                case Keys.Right:
                case Keys.Up:
                    this.MoveTo(this.value + this.step);
                    break;
                case Keys.PageDown:
                    this.MoveTo(this.value - page);
                    break;
                case Keys.PageUp:
                    this.MoveTo(this.value + page);
                    break;
                case Keys.Home:
                    this.MoveTo(this.minimum);
                    break;
                case Keys.End:
                    this.MoveTo(this.maximum);
                    break;
                default:
                    // Other keys leave Handled untouched.
                    return;
            }
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The focus rectangle depends on Focused, so focus changes need a repaint.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int cy = this.ClientSize.Height / 2;
            int x = this.ValueToX(this.value);

            // Track: sunken groove, the part left of the thumb in the highlight colour.
            Rectangle track = new Rectangle(this.TrackLeft, cy - 2, this.TrackRight - this.TrackLeft, 4);
            if (track.Width > 0)
            {
                g.FillRectangle(SystemBrushes.ControlLight, track);
                // When enabled, the groove left of the thumb is filled with the highlight colour.
                if (this.Enabled && x > track.Left)
                {
                    g.FillRectangle(SystemBrushes.Highlight, new Rectangle(track.Left, track.Top, x - track.Left, track.Height));
                }
                g.DrawRectangle(SystemPens.ControlDark, track);
            }

            Rectangle thumb = this.ThumbRectangle;
            if (thumb.Height > 0)
            {
                // Colour priority: disabled, then dragging, then hovered, then normal.
                Color fill = !this.Enabled ? SystemColors.Control
                    : this.dragging ? SystemColors.ControlDark
                    : this.hot ? SystemColors.ControlLight
                    : SystemColors.ControlLightLight;
                using (SolidBrush brush = new SolidBrush(fill))
                {
                    g.FillRectangle(brush, thumb);
                }
                // The outline is one pixel smaller because DrawRectangle covers one extra pixel on
                // the right and bottom.
                g.DrawRectangle(this.Enabled ? SystemPens.ControlDarkDark : SystemPens.ControlDark,
                    new Rectangle(thumb.X, thumb.Y, thumb.Width - 1, thumb.Height - 1));
            }

            // The focus rectangle is drawn around the whole control, and only when focus cues are
            // shown.
            if (this.Focused && this.ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, this.ClientRectangle);
            }
        }
    }
}
