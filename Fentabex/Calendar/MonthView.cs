/*
 * Shows months arranged by CalendarLayouter and drawn by CalendarRenderer, and tracks a selected
 * date range and the first month in view. Mouse presses and drags, arrow keys and SelectDays calls
 * change the selection through SelectRange or the SelectionStart and SelectionEnd setters, which
 * check MaxSelectionCount, repaint and raise SelectionChanged. Setting ViewStart re-runs the
 * layout, resets the month-name hover flags, raises MonthChanged, moves the overlay form and saves
 * the month to settings. Pressing on a month name and dragging moves the parent window, and its
 * location is saved on release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Common.Util;
using Fentabex.Controls;
using Fentabex.Calendar;
using Microsoft.VisualBasic;
using Fentabex.Controls.Popup;
using Fentabex.Util;

namespace Fentabex.Calendar
{
    [DefaultEvent("SelectionChanged")]
    public class MonthView : ContainerControl
    {
        /// <summary>
        /// Must be assigned before the user clicks a day, because mouse selection in
        /// SelectDays(MouseEventArgs) and OnMouseMove calls it directly.
        /// </summary>
        public Func<CalendarSelection> GetSelectionMode;
        /// <summary>
        /// True between a press of a button other than right and the release; it enables drag
        /// selection in OnMouseMove.
        /// </summary>
        bool mouseDown = false;
        /// <summary>
        /// The day last handled by a drag, so moving within the same cell does not reselect it.
        /// </summary>
        CalendarDay lastHitted = null;

        DateTime selectionStart;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SelectionStart
        {
            get { return this.selectionStart; }
            set
            {
                // Setting an equal value does nothing. A nonzero limit silently rejects a start
                // whose distance to SelectionEnd reaches it. With a limit of 7 and the end at the
                // 10th 23:59, a start of the 4th 00:00 (6.99 days) is accepted and the 3rd (7.99
                // days) is rejected.
                if (this.selectionStart == value)
                    return;
                if (0 < this.MaxSelectionCount)
                {
                    if (Math.Abs(value.Subtract(this.SelectionEnd).TotalDays) >= this.MaxSelectionCount)
                        return;
                }
                this.selectionStart = value;
                this.Invalidate();
                this.OnSelectionChanged(EventArgs.Empty);
            }
        }

        DateTime selectionEnd;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SelectionEnd
        {
            get { return selectionEnd; }
            set
            {
                // The comparison uses the end-of-day form, so any time on the same day as the
                // current end changes nothing.
                if (this.selectionEnd == EndOfDay(value))
                    return;
                if (0 < this.MaxSelectionCount)
                {
                    // The distance is measured from the raw value before it is moved to 23:59.
                    // With a limit of 1 and a start at the 5th 00:00, setting the 5th gives 0 days
                    // and is accepted.
                    if (Math.Abs(value.Subtract(this.SelectionStart).TotalDays) >= this.MaxSelectionCount)
                        return;
                }
                this.selectionEnd = EndOfDay(value);
                this.Invalidate();
                this.OnSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>23:59 of the day, as a selection's end is kept.</summary>
        static DateTime EndOfDay(DateTime day)
        {
            // The end is stored as 23:59:00, not 23:59:59, so a time within the day's last minute
            // falls after it.
            return day.Date.Add(new TimeSpan(23, 59, 0));
        }

        /// <summary>
        /// The view begins at the first of the current month; the setter below always truncates to
        /// the first day of a month.
        /// </summary>
        DateTime viewStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime ViewStart
        {
            get { return viewStart; }
            set
            {
                DateTime vs = new DateTime(value.Year, value.Month, 1);
                if (vs == viewStart)
                    return;
                viewStart = vs;
                // The display is repainted only when Layout reports a change, but the new month is
                // saved to settings on every change.
                if (this.ResetLayout())
                    this.Invalidate();
                Properties.Settings.Default.CalendarLastViewStart = vs;
            }
        }

        public DateTime ViewEnd
        {
            get
            {
                // Midnight after the last day of the last month shown. If that month has 28 days,
                // this is the first of the following month. Months must not be empty.
                DateTime viewEnd = this.Months[this.Months.Length - 1].FirstDay;
                return viewEnd.Date.AddDays(DateTime.DaysInMonth(viewEnd.Year, viewEnd.Month));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UISetting UISetting
        {
            get { return this.ui; }
            set { this.ui = value; }
        }

        /// <summary>
        /// Taken from the layouter, so it is valid only after CalcSize has run.
        /// </summary>
        public Size CalendarSize
        {
            get { return this.layouter.CalendarSize; }
        }

        public DateTime Today { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CalendarMonth[] Months { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool[] MonthNameSelected { get; private set; }

        bool highlightMonthBound = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HighlightMonthBound
        {
            get { return this.highlightMonthBound; }
            set
            {
                this.highlightMonthBound = value;
                this.Invalidate();
            }
        }

        UISetting ui;

        /// <summary>
        /// Settings load first, falling back to defaults on any exception. The layouter must exist
        /// before the renderer that uses it. Both must exist before ResetLayout, which repositions
        /// the overlay through the renderer.
        /// </summary>
        public MonthView()
        {
            if (Program.IsDesginMode)
            {
                this.ui = new UISetting();
            }
            else
            {
                try
                {
                    this.ui = UISetting.Load();
                }
                catch
                {
                    this.ui = new UISetting();
                }
            }

            this.layouter = new CalendarLayouter(this);
            this.renderer = new CalendarRenderer(this, this.layouter);

            this.renderer.InitItemCountColor();

            ImageManager.LoadBackImage(this.ui.BackImageFileName);
            ImageManager.LoadBackImages(ui.BackImageSet);
            ImageManager.LoadMonthArrow(this.ui.MonthArrow);

            // With Opaque set, WinForms does not erase the background; OnPaint clears it itself.
            this.SetStyle(ControlStyles.Opaque, true);
            this.DoubleBuffered = true;
            // A limit of 1 rejects any range spanning a day or more. Week, work-week and month
            // selections, which span 4 days or more, are ignored until the owner raises it.
            this.MaxSelectionCount = 1;
            this.Today = DateTime.Now;

            this.CalcSize();
            this.ResetLayout();


            renderer.SetLayredForm();
        }

        /// <summary>
        /// Returns the first month whose span, from FirstDay to one day short of a month later,
        /// holds the date, or null when none does or day is null. A grayed cell matches the month
        /// its date belongs to, not the grid it is drawn in.
        /// </summary>
        internal CalendarMonth GetMonth(CalendarDay day)
        {
            if (day == null)
                return null;

            foreach (CalendarMonth month in this.Months)
            {
                if (month.FirstDay.Date <= day.Date && day.Date <= month.FirstDay.AddMonths(1).AddDays(-1).Date)
                    return month;
            }

            return null;
        }

        /// <summary>
        /// Checks month bounds first and then the days inside. Returns null on a miss, and also
        /// when the loop throws, because the exception is swallowed.
        /// </summary>
        internal CalendarDay HitTest(Point p)
        {
            try{
                foreach (CalendarMonth calendar in this.Months)
                {
                    if (calendar.Bounds.Contains(p))
                    {
                        foreach (CalendarDay day in calendar.Days)
                        {
                            if (day.Bounds.Contains(p))
                                return day;

                        }
                    }
                }
            }catch{}

            return null;
        }

        /// <summary>
        /// Writes both fields directly, so the limit is checked once against end minus start and
        /// SelectionChanged fires once. The end is stored as given; callers pass an end-of-day
        /// value.
        /// </summary>
        internal void SelectRange(DateTime start, DateTime end)
        {
            if (selectionStart == start && selectionEnd == end)
                return;
            if (0 < this.MaxSelectionCount)
            {
                if (Math.Abs(end.Subtract(start).TotalDays) >= this.MaxSelectionCount)
                    return;
            }
            selectionStart = start;
            selectionEnd = end;
            this.Invalidate();
            this.OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 週選択
        /// </summary>
        /// <param name="hit"></param>
        private void SelectWeek(DateTime hit)
        {
            // The map is the identity, so offset is the number of days back from hit to the
            // configured first weekday. If FirstDayOfWeek converts to 1 and hit is a Wednesday
            // (3), offset is 2. If hit is a Sunday (0), offset is -1 + 7 = 6.
            int[] map = new int[] { 0, 1, 2, 3, 4, 5, 6 };
            int offset = map[(int)hit.DayOfWeek] - (int)UISetting.FirstDayOfWeek;
            if (offset < 0)
                offset += 7;
            // The start and end are set together, so the limit is checked against the whole
            // range and the change is announced once.
            this.SelectRange(hit.AddDays(-offset), EndOfDay(hit.AddDays(6 - offset)));
        }

        /// <summary>
        /// カレンダー選択変更
        /// </summary>
        /// <param name="hit"></param>
        private void SelectWorkWeek(DateTime hit)
        {
            int[] map = new int[] { 0, 1, 2, 3, 4, 5, 6 };
            // The offset is counted from DayOfWeek 1, and the range covers 4 days after the start.
            // A Thursday (4) gives offset 3, a range from 3 days back to 1 day ahead. A Sunday
            // gives offset -1, a range from the next day to 5 days ahead.
            int offset = map[(int)hit.DayOfWeek] - 1;
            this.SelectRange(hit.AddDays(-offset), EndOfDay(hit.AddDays(Math.Abs(1-5) - offset)));
        }

        private void SelectMonth(DateTime hit)
        {
            this.SelectRange(new DateTime(hit.Year, hit.Month, 1), EndOfDay(new DateTime(hit.Year, hit.Month, DateTime.DaysInMonth(hit.Year, hit.Month))));
        }

        private void SelectDays(MouseEventArgs e)
        {
            // A click that misses every day cell leaves the selection unchanged.
            CalendarDay day = this.HitTest(e.Location);
            if (day != null)
                this.SelectDays(this.GetSelectionMode(), day.Date, day.Date);
        }

        /// <summary>
        /// These overloads take the mode from saved settings rather than from GetSelectionMode.
        /// </summary>
        internal void SelectDays(DateTime day)
        {
            this.SelectDays(Properties.Settings.Default.SelectionMode, day, day);
        }

        internal void SelectDays(DateTime start, DateTime end)
        {
            this.SelectDays(Properties.Settings.Default.SelectionMode, start, end);
        }

        /// <summary>
        /// Manual and Day select start through the end of end. The range modes look only at start.
        /// Test and any other value do nothing.
        /// </summary>
        void SelectDays(CalendarSelection selectMode, DateTime start, DateTime end)
        {
            switch (selectMode)
            {
                case CalendarSelection.Manual:
                case CalendarSelection.Day:
                    this.SelectRange(start.Date, EndOfDay(end));
                    break;
                case CalendarSelection.Test:
                    break;
                case CalendarSelection.WorkWeek:
                    this.SelectWorkWeek(start.Date);
                    break;
                case CalendarSelection.Week:
                    this.SelectWeek(start.Date);
                    break;
                case CalendarSelection.Month:
                    this.SelectMonth(start.Date);
                    break;
            }
        }

        public void MoveDay(int count, bool shiftPressed, MouseEventArgs e)
        {
            // A selection still at DateTime.MinValue counts as empty, so it first collapses to the
            // first month's FirstDay.
            if (SelectionStart == DateTime.MinValue)
                SelectRange(Months[0].FirstDay, Months[0].FirstDay);

            if (!shiftPressed)
            {
                // Without Shift, the selection becomes the single day count days after the current
                // start.
                DateTime d1 = SelectionStart.AddDays(count);
                DateTime d2 = d1.Add(new TimeSpan(23, 59, 0));
                SelectRange(d1, d2);
            }
            else
            {
                // With Shift, a negative count pulls the start back and a positive count pushes
                // the end forward; the other end stays put.
                if (count < 0) //戻るのをshiftを押している
                {
                    DateTime d = SelectionStart.AddDays(count);
                    SelectRange(d, SelectionEnd);
                }
                else //進む
                {
                    DateTime d = SelectionEnd.AddDays(count);
                    SelectRange(SelectionStart, d);
                }
            }

            // The view scrolls one month at most per call, when the selection passes the first
            // cell of the first grid or the last cell of the last grid.
            if (SelectionStart < Months[0].Days[0].Date)
            {
                this.MoveMonth(-1);
            }
            else
            {
                int m = Months.Length;
                int d = Months[m - 1].Days.Length;
                if (Months[m - 1].Days[d - 1].Date < SelectionEnd)
                    this.MoveMonth(1);
            }
        }

        public void MoveMonth(int count)
        {
            // A negative count goes back; the ViewStart setter truncates to the first of the month
            // and re-lays out.
            ViewStart = ViewStart.AddMonths(count);
        }

        public void SetForwardButtonSelected(bool selected)
        {
            this.ForwardButtonSelected = selected;
            // Only the button's rectangle is repainted.
            this.Invalidate(this.layouter.ForwardButtonBounds);
        }

        public void SetBackwardButtonSelected(bool selected)
        {
            this.BackwardButtonSelected = selected;
            this.Invalidate(this.layouter.BackwardButtonBounds);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BackwardButtonSelected { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ForwardButtonSelected { get; private set; }

        [DefaultValue(1)]
        public int MaxSelectionCount { get; set; }

        internal void CalcSize()
        {
            this.layouter.CalcSize(this.ViewStart);
        }

        /// <summary>
        /// Returns Layout's result, and callers repaint only when it is true. The hover flags are
        /// rebuilt all false, sized to the current Months. MonthChanged is raised with null
        /// arguments, and the overlay is then repositioned.
        /// </summary>
        internal bool ResetLayout()
        {
            bool result = this.layouter.Layout(viewStart);
            MonthNameSelected = new bool[Months.Length];
            if (MonthChanged != null)
                MonthChanged(this, null);

            this.renderer.SetLayredFormPosition();
            return result;
        }

        YearMonthSelector yearMonthSelector;

        /// <summary>
        /// A new selector is built on each call, centered on the mouse pointer; choosing a month
        /// sets ViewStart.
        /// </summary>
        public void ShowJumpList()
        {
            this.yearMonthSelector = new YearMonthSelector(ViewStart, ViewEnd);
            yearMonthSelector.YearMonthSelected += new EventHandler(YearMonthSelected);
            yearMonthSelector.Location = new Point(Control.MousePosition.X - this.yearMonthSelector.Width / 2, Control.MousePosition.Y - this.yearMonthSelector.Height / 2);
            FormUtil.Relocate(yearMonthSelector);
            yearMonthSelector.Show();
        }


        private void YearMonthSelected(object sender, EventArgs e)
        {
            this.ViewStart = yearMonthSelector.SelectedYearMonth;
        }

        /// <summary>
        /// Set while a press on a month name drags the parent window; gripedX and gripedY hold the
        /// grab point in control coordinates.
        /// </summary>
        bool mouseGriped = false;
        int gripedX;
        int gripedY;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Focus is taken first so that the key handlers below receive arrow and page keys.
            this.Focus();

            if (e.Button == MouseButtons.Right)
                return;

            if (e.Button == MouseButtons.Middle && Properties.Settings.Default.CreateItemIfWheelClick)
                return;

            mouseDown = true;

            // The day under the pointer is selected before any button or month-name check, so a
            // press on a day both selects it and starts a drag.
            SelectDays(e);

            // The arrow buttons act only while the cursor is the default, not the hand shown
            // during a window drag.
            if (Cursor.Current == Cursors.Default)
            {
                if (this.ForwardButtonSelected)
                {
                    this.MoveMonth(1);
                    return;
                }

                if (this.BackwardButtonSelected)
                {
                    this.MoveMonth(-1);
                    return;
                }
            }

            for (int i = 0; i < this.Months.Length; i++)
            {
                if (this.MonthNameSelected[i])
                {
                    // A press on a hovered month name at slot i starts the view i months before
                    // the current month. For example, slot 2 starts the view two months back.
                    this.ViewStart = DateTime.Now.AddMonths(-i);
                    return;
                }
            }

            Point point = new Point(e.X, e.Y);
            foreach (CalendarMonth month in this.Months)
            {
                if (month.MonthNameBounds.Contains(point))
                {
                    // On the first month and the month at LastCalendarX - 1, a press with x under
                    // 10 in control coordinates, or within 10 pixels of the name's right edge,
                    // does not start a drag.
                    if (month == this.Months[0])
                    {
                        if (e.X < 10)
                            break;
                        if (month.MonthNameBounds.Right - 10 < e.X)
                            break;
                    }
                    if (month == this.Months[this.layouter.LastCalendarX - 1])
                    {
                        if (e.X < 10)
                            break;
                        if (month.MonthNameBounds.Right - 10 < e.X)
                            break;
                    }

                    mouseGriped = true;
                    Cursor.Current = Cursors.Hand;
                    gripedX = e.X;
                    gripedY = e.Y;
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While WeatherPopup.IsDisplayed is true, moves are ignored entirely, including drag
            // selection and hover updates.
            if (WeatherPopup.IsDisplayed)
                return;

            base.OnMouseMove(e);

            if (mouseGriped)
            {
                // The parent moves by the pointer's offset from the grab point. Because the
                // control moves with it, the grab point stays valid for the next move.
                this.Parent.Left += e.X - gripedX;
                this.Parent.Top += e.Y - gripedY;

                renderer.SetLayredFormPosition();
                return;
            }

            for (int i = 0; i < this.Months.Length; i++)
            {
                // Only month names whose hover state changed are repainted.
                bool s = this.layouter.MonthNameBounds[i].Contains(e.Location);
                if (s != this.MonthNameSelected[i])
                {
                    this.MonthNameSelected[i] = s;
                    this.Invalidate(this.layouter.MonthNameBounds[i]);
                }
            }

            CalendarDay hit;
            hit = this.HitTest(e.Location);

            if (mouseDown && hit != null && hit != lastHitted)
            {
                CalendarSelection selectionMode = GetSelectionMode();
                switch (selectionMode)
                {
                    case CalendarSelection.Manual:
                        // Manual mode extends the end when the hit is after the start and moves
                        // the start otherwise.
                        if (hit.Date > this.SelectionStart)
                            this.SelectionEnd = hit.Date;
                        else
                            this.SelectionStart = hit.Date;
                        break;
                    case CalendarSelection.Day:
                        // The start field is written directly, so only the SelectionEnd setter's
                        // check and event run; start and end on the same date give a distance of
                        // 0.
                        this.SelectionEnd = this.selectionStart = hit.Date;
                        break;
                    case CalendarSelection.Test:
                        break;
                    case CalendarSelection.WorkWeek:
                        this.SelectWorkWeek(hit.Date);
                        break;
                    case CalendarSelection.Week:
                        this.SelectWeek(hit.Date);
                        break;
                    case CalendarSelection.Month:
                        this.SelectMonth(hit.Date);
                        break;
                }
                lastHitted = hit;
            }

            if (Cursor.Current == Cursors.Default)
            {
                // Arrow-button hover is tracked only while no drag has changed the cursor.
                this.SetForwardButtonSelected(this.layouter.ForwardButtonBounds.Contains(e.Location));
                this.SetBackwardButtonSelected(this.layouter.BackwardButtonBounds.Contains(e.Location));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDown = false;
            mouseGriped = false;
            // Every release also saves the parent form's location, whether or not a drag took
            // place.
            Cursor.Current = Cursors.Default;

            //カレンダーを動かしたときに位置を保存する。
            LocationManager.SetLocation(this.ParentForm);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Properties.Settings.Default.EnableMouseWheelOnCalendar)
                return;
            // A negative delta (wheel down) moves forward a month; any other delta moves back.
            if (e.Delta < 0)
            {
                this.MoveMonth(1);
                return;
            }

            this.MoveMonth(-1);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            bool ctrl = ((ModifierKeys & Keys.Control) == Keys.Control);
            bool shift = ((ModifierKeys & Keys.Shift) == Keys.Shift);
            // PageUp and PageDown move a month, or a year with Ctrl. Up and Down move 7 days, Left
            // and Right move 1 day, and Shift extends the range. Home shows the current month.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    {
                        this.MoveMonth(ctrl ? -12 : -1);
                    }
                    break;
                case Keys.PageDown:
                    {
                        this.MoveMonth(ctrl ? 12 : 1);
                    }
                    break;
                case Keys.Up:
                    {
                        this.MoveDay(-7, shift, null);
                    }
                    break;
                case Keys.Down:
                    {
                        this.MoveDay(7, shift, null);
                    }
                    break;
                case Keys.Left:
                    {
                        this.MoveDay(-1, shift, null);
                    }
                    break;
                case Keys.Right:
                    {
                        this.MoveDay(1, shift, null);
                    }
                    break;
                case Keys.Home:
                    {
                        this.ViewStart = DateTime.Now;
                    }
                    break;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In transparent mode the control is cleared to the renderer's transparency color
            // instead of the background color.
            Color back = this.UISetting.EnableTransparent ? CalendarRenderer.ImageTransColor : this.UISetting.ColorBackground;
            e.Graphics.Clear(back);
            this.renderer.CelarLayeredForm();

            //リトライ機能（３回）
            for (int i = 1; 3 >= i; i++)
            {
                try
                {
                    // In transparent mode every month is painted whatever the clip rectangle;
                    // otherwise months outside the clip are skipped.
                    for (int j = 0; j < this.Months.Length; j++) //コレクションなので、これをforeachで回してると、処理の途中で停止する Month追加がおこるとだめ
                    {
                        if (!this.UISetting.EnableTransparent)
                        {
                            if (!this.Months[j].Bounds.IntersectsWith(e.ClipRectangle))
                                continue;
                        }
                        this.renderer.PaintCalendar(e.Graphics, this.Months[j]);
                    }
                }
                catch (Exception ex)
                {
                    Common.Log.Debug("MonthViewのOnPaintでエラーが発生しました。" + ex.Message);
                    // Up to three attempts are made with 20 ms between them. Each retry starts
                    // again from the first month. After the third failure the loop gives up, but
                    // the overlay is still updated.
                    if (i < 3)
                    {
                        Common.Log.Debug("MonthViewのOnPaintをリトライします。リトライ回数:" + i);
                        System.Threading.Thread.Sleep(20);
                    }
                    else
                    {
                        Common.Log.Debug("MonthViewのOnPaintのリトライを断念します。");
                    }
                    continue;
                }
                break;
            }

            this.renderer.UpdateLayeredForm();
            base.OnPaint(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The whole control is repainted on both focus gain and focus loss.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            // The layout runs on every resize, and the control repaints only when Layout reports a
            // change.
            if (this.ResetLayout())
                this.Invalidate();
        }

        public event EventHandler SelectionChanged;
        protected void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        public event EventHandler MonthChanged;


        internal void OnFormMoved()
        {
            // Keeps the overlay lined up with the control when the host form moves.
            renderer.SetLayredFormPosition();
        }

        internal string GetDayName(DateTime date)
        {
            // The day name is formatted in English or Japanese by setting, cut to DayNamesLength
            // characters, and cased only when alphabetic. For example, "ddd" in en-US gives "Wed";
            // a length of 2 gives "We", and Upper makes it "WE".
            string culture = UISetting.IsDayNamesAsAlpha ? "en-US" : "ja-JP";
            string dayName = date.ToString(UISetting.DayNamesFormat, new System.Globalization.CultureInfo(culture));
            if (UISetting.DayNamesLength < dayName.Length)
                dayName = dayName.Substring(0, UISetting.DayNamesLength);

            if (UISetting.IsDayNamesAsAlpha)
            {
                switch (UISetting.DayNameCapitalMode)
                {
                    case Common.CapitalMode.Lower: dayName = dayName.ToLower(); break;
                    case Common.CapitalMode.Upper: dayName = dayName.ToUpper(); break;
                    default: break;
                }
            }
            return dayName;
        }

        internal bool IsInTopMonthBounds(Point point)
        {
            // Only the first month's name area is tested.
            return this.layouter.MonthNameBounds[0].Contains(point);
        }

        CalendarRenderer renderer;
        internal void SetMinMode(bool isMinMode)
        {
            this.renderer.SetMinMode(isMinMode);
        }

        internal void DrawImageBridge(Graphics g, int count, Rectangle rect, bool settingMode)
        {
            renderer.DrawImage(g, count, rect, settingMode);
        }

        internal void InitItemCountColorBridge()
        {
            renderer.InitItemCountColor();
        }
        CalendarLayouter layouter;
        /// <summary>
        /// Only the settings object is replaced; no layout or repaint happens here.
        /// </summary>
        internal void Reload(UISetting backup)
        {
            this.ui = backup;
        }

        internal void SetTransparentMode()
        {
            // Re-runs the same overlay setup that the constructor performs.
            renderer.SetLayredForm();
        }
    }
}
