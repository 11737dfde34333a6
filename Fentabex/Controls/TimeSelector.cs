/*
 * Shows a borderless popup grid of seven day columns by 30-minute rows, in which the user drags
 * across cells to pick a date-time range. The constructor stores the initial selection and aims
 * the first column at the Sunday of the end date's week. The caller then runs Initialize, which
 * picks the 12- or 24-hour layout, builds the cell geometry in CreatePanels, and lays out, fills
 * and paints the grid in InitializeControls. All drawing goes into the off-screen bitmap buf,
 * either in bulk through Draw or per cell whenever a cell's State changes, and OnPaint only copies
 * that bitmap to the screen. Mouse down on a cell starts a drag, mouse move highlights the cells
 * in between, and mouse up turns them into SelectionStart and SelectionEnd, raises TimeSelected
 * and closes the form shortly after; dragging anywhere else moves the window.
 */
namespace Fentabex.Controls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using Common.Util;
    using Fentabex.Util;

    /// <summary>
    /// 日時をスライダーでフワーッと動かして
    /// そいでパチっと範囲を選択するする
    /// 
    /// =Picker
    /// == Panel(30分=CellMinute)
    /// == Lavel
    /// </summary>
    public class TimeSelector : Form
    {
        /// <summary>
        /// Cells indexed [column, row], filled by CreatePanels: each column is one day and each row
        /// one CellMinute slot.
        /// </summary>
        private TimePanel[,] panels;

        /// <summary>
        /// Cell where the current drag began. It is non-null only between a mouse down on a cell
        /// and the next mouse up, and it decides whether mouse moves select cells or move the
        /// window.
        /// </summary>
        private TimePanel clickedPanel;

        private Label labelFullDisplay;

        private Label labelNextWeek;

        private Label labelToday;

        private CheckBox checkBoxAllDay;

        private Label labelPrevWeek;

        private Label labelClose;

        private Label labelPrevDay;

        private Label labelNextDay;

        /// <summary>
        /// Client position of a mouse down outside any cell, used as the anchor when dragging the
        /// window.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Off-screen image of the whole form. Cells draw into it whenever their State changes, so
        /// it must exist before any State is set.
        /// </summary>
        private Bitmap buf;

        /// <summary>
        /// Height of the top strip holding the navigation labels and the all-day check box; the
        /// date labels and the grid start below it.
        /// </summary>
        private readonly int ControlPanelHeight = 25;

        /// <summary>
        /// Minutes per cell. Rows per day and hour-label placement derive from it, e.g. 24 * 60 /
        /// 30 = 48 rows in the 24-hour view.
        /// </summary>
        public readonly int CellMinute = 30;
        private readonly int CellWidth = 40; // 固定
        private int CellHeight { get; set; } // 動的

        /// <summary>
        /// Vertical steps added between rows in CreatePanels: -1 makes a half-hour row overlap the
        /// row above by one pixel, and +2 leaves a two-pixel gap before each full hour.
        /// </summary>
        private readonly int SkipMinute = -1;
        private readonly int SkipHour = +2;
        private readonly int BorderWidth = 2;

        private readonly Font DateLabelFont = new Font("メイリオ", 8);
        private readonly int DateLabelHeight = 12;
        private readonly Font TimeLabelFont = new Font("メイリオ", 8);
        private readonly int HourLabelHeight = 18;
        private readonly int HourLabelWidth = 31;

        private readonly int RoundSize = 8;

        private readonly Color textColor = Color.FromArgb(80, 80, 80);
        private readonly SolidBrush textBrush = new SolidBrush(Color.FromArgb(80, 80, 80));

        /// <summary>
        /// NotSet is the default value, so a new cell differs from any state later assigned and
        /// always paints the first time. Selecting marks cells during a drag or from the initial
        /// range; Selected marks the final range after mouse up.
        /// </summary>
        private enum State
        {
            NotSet,
            NotSelect,
            Selecting,
            Selected,
        }

        /// <summary>
        /// One grid cell: its grid position, its time span, its pixel bounds and its selection
        /// state.
        /// </summary>
        private class TimePanel
        {
            private State state;
            private TimeSelector parent;

            /// <summary>
            /// Shared by every cell: white when unselected, light gray while dragging, red once
            /// confirmed.
            /// </summary>
            private static Brush brushNotSelect = new SolidBrush(Color.White);
            private static Brush brushSelecting = new SolidBrush(Color.LightGray);
            private static Brush brushSelected = new SolidBrush(Color.Red);
            private static Pen pen = new Pen(Color.Gray, 1);

            public int X { get; set; }
            public int Y { get; set; }
            /// <summary>
            /// Linear index j + RowCount * i, counted column by column, so IDs grow in time order
            /// across the days shown; drag selection compares these.
            /// </summary>
            public int ID { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
            public int Right { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Bottom { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
            /// <summary>
            /// Setting a different state repaints only this cell into the parent's bitmap and
            /// invalidates the form. Setting the same state does nothing.
            /// </summary>
            public State State
            {
                get
                {
                    return this.state;
                }
                set
                {
                    if (this.state != value)
                    {
                        this.state = value;
                        using (Graphics g = Graphics.FromImage(parent.buf))
                            this.Draw(g);
                        parent.Invalidate();
                    }
                }
            }

            public TimePanel(TimeSelector parent)
            {
                this.parent = parent;
            }

            public void Draw(Graphics g)
            {
                Brush brush;
                switch (state)
                {
                    case State.Selecting:
                        brush = brushSelecting;
                        break;
                    case State.NotSelect:
                        brush = brushNotSelect;
                        break;
                    case State.Selected:
                        brush = brushSelected;
                        break;
                    default:
                        brush = brushNotSelect;
                        break;

                }
                g.FillRectangle(brush, this.Left, this.Top, this.Width, this.Height);
                g.DrawRectangle(pen, this.Left, this.Top, this.Width, this.Height);
            }

            /// <summary>
            /// Bounds are inclusive on all four sides, so a point on a shared edge can hit two
            /// cells; HitTest keeps the first one it finds.
            /// </summary>
            public bool IsHit(Point p)
            {
                bool temp = false;

                if (Left <= p.X && p.X <= Right)
                    if (Top <= p.Y && p.Y <= Bottom)
                        temp = true;
                return temp;
            }
        }

        /// <summary>
        /// True for the 24-hour view starting at midnight, false for the 12-hour view starting at
        /// 8:00.
        /// </summary>
        public bool IsFullMode { get; set; }

        /// <summary>
        /// Read only at mouse up, to choose how the dragged cells become a range; the check box
        /// writes it.
        /// </summary>
        public bool IsAllDay { get; set; }

        /// <summary>
        /// Start time of the first cell in the first column; each further column starts one day
        /// later.
        /// </summary>
        public DateTime DispStart { get; set; }

        /// <summary>
        /// Set by SetFullMode and read by every loop over panels, so it must be set before
        /// CreatePanels runs.
        /// </summary>
        public int RowCount { get; set; }

        public int ColCount { get; set; }

        /// <summary>
        /// SetPanels highlights cells inside this range, and mouse up overwrites it. After
        /// ClearSelection it holds DateTime.MinValue.
        /// </summary>
        public DateTime SelectionStart { get; set; }

        public DateTime SelectionEnd { get; set; }

        /// <summary>
        /// Raised with null event args after mouse up; handlers read SelectionStart, SelectionEnd
        /// and IsAllDay from the sender.
        /// </summary>
        public event EventHandler TimeSelected;

        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style makes this a tool window, which Windows leaves out of the
                // Alt+Tab list.
                CreateParams cp = base.CreateParams;
                // WS_EX_TOOLWINDOW
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        /// <summary>
        /// Only the range and the all-day flag are stored here. Initialize must be called
        /// afterwards, because panels and buf stay null until then and painting needs buf.
        /// </summary>
        public TimeSelector(bool isAllDay, DateTime selStart, DateTime selEnd)
        {
            if (this.DesignMode == false)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            this.DoubleBuffered = true;

            InitializeComponent();

            this.checkBoxAllDay.ForeColor = textColor;

            this.IsAllDay = isAllDay;
            this.SelectionStart = selStart;
            this.SelectionEnd = selEnd;
            // DayOfWeek counts Sunday as 0, so subtracting it lands on that week's Sunday; a
            // Wednesday end (3) moves back three days. This DateTime overload only sets DispStart,
            // and Initialize later replaces the time part.
            this.MoveDay(selEnd.AddDays(-(int)selEnd.DayOfWeek));
        }

        /// <summary>
        /// Designer-style setup of the header controls and the form style. Header labels react on
        /// MouseDown, and the form handles its own mouse, key and Deactivate events.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFullDisplay = new System.Windows.Forms.Label();
            this.labelNextWeek = new System.Windows.Forms.Label();
            this.labelPrevWeek = new System.Windows.Forms.Label();
            this.labelToday = new System.Windows.Forms.Label();
            this.checkBoxAllDay = new System.Windows.Forms.CheckBox();
            this.labelClose = new System.Windows.Forms.Label();
            this.labelPrevDay = new System.Windows.Forms.Label();
            this.labelNextDay = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFullDisplay
            // 
            this.labelFullDisplay.AutoSize = true;
            this.labelFullDisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelFullDisplay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFullDisplay.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFullDisplay.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelFullDisplay.Location = new System.Drawing.Point(2, 2);
            this.labelFullDisplay.Name = "labelFullDisplay";
            this.labelFullDisplay.Size = new System.Drawing.Size(66, 17);
            this.labelFullDisplay.TabIndex = 0;
            this.labelFullDisplay.Text = "24時間表示";
            this.labelFullDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelFullDisplay_MouseDown);
            // 
            // labelNextWeek
            // 
            this.labelNextWeek.AutoSize = true;
            this.labelNextWeek.BackColor = System.Drawing.Color.Transparent;
            this.labelNextWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNextWeek.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNextWeek.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelNextWeek.Location = new System.Drawing.Point(193, 4);
            this.labelNextWeek.Name = "labelNextWeek";
            this.labelNextWeek.Size = new System.Drawing.Size(17, 12);
            this.labelNextWeek.TabIndex = 5;
            this.labelNextWeek.Text = ">>";
            this.labelNextWeek.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNext_MouseDown);
            // 
            // labelPrevWeek
            // 
            this.labelPrevWeek.AutoSize = true;
            this.labelPrevWeek.BackColor = System.Drawing.Color.Transparent;
            this.labelPrevWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPrevWeek.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPrevWeek.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelPrevWeek.Location = new System.Drawing.Point(88, 4);
            this.labelPrevWeek.Name = "labelPrevWeek";
            this.labelPrevWeek.Size = new System.Drawing.Size(17, 12);
            this.labelPrevWeek.TabIndex = 1;
            this.labelPrevWeek.Text = "<<";
            this.labelPrevWeek.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelPrev_MouseDown);
            // 
            // labelToday
            // 
            this.labelToday.AutoSize = true;
            this.labelToday.BackColor = System.Drawing.Color.Transparent;
            this.labelToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelToday.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelToday.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelToday.Location = new System.Drawing.Point(134, 2);
            this.labelToday.Name = "labelToday";
            this.labelToday.Size = new System.Drawing.Size(30, 17);
            this.labelToday.TabIndex = 3;
            this.labelToday.Text = "今日";
            this.labelToday.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelToday_MouseDown);
            // 
            // checkBoxAllDay
            // 
            this.checkBoxAllDay.AutoSize = true;
            this.checkBoxAllDay.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAllDay.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxAllDay.Location = new System.Drawing.Point(231, 1);
            this.checkBoxAllDay.Name = "checkBoxAllDay";
            this.checkBoxAllDay.Size = new System.Drawing.Size(49, 21);
            this.checkBoxAllDay.TabIndex = 6;
            this.checkBoxAllDay.Text = "終日";
            this.checkBoxAllDay.UseVisualStyleBackColor = false;
            this.checkBoxAllDay.CheckedChanged += new System.EventHandler(this.checkBoxAllDay_CheckedChanged);
            // 
            // labelClose
            // 
            this.labelClose.AutoSize = true;
            this.labelClose.BackColor = System.Drawing.Color.Transparent;
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelClose.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelClose.Location = new System.Drawing.Point(286, 2);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(41, 17);
            this.labelClose.TabIndex = 7;
            this.labelClose.Text = "閉じる";
            this.labelClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelClose_MouseDown);
            // 
            // labelPrevDay
            // 
            this.labelPrevDay.AutoSize = true;
            this.labelPrevDay.BackColor = System.Drawing.Color.Transparent;
            this.labelPrevDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPrevDay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPrevDay.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelPrevDay.Location = new System.Drawing.Point(114, 4);
            this.labelPrevDay.Name = "labelPrevDay";
            this.labelPrevDay.Size = new System.Drawing.Size(11, 12);
            this.labelPrevDay.TabIndex = 2;
            this.labelPrevDay.Text = "<";
            this.labelPrevDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelPrevDay_MouseDown);
            // 
            // labelNextDay
            // 
            this.labelNextDay.AutoSize = true;
            this.labelNextDay.BackColor = System.Drawing.Color.Transparent;
            this.labelNextDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNextDay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNextDay.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelNextDay.Location = new System.Drawing.Point(173, 4);
            this.labelNextDay.Name = "labelNextDay";
            this.labelNextDay.Size = new System.Drawing.Size(11, 12);
            this.labelNextDay.TabIndex = 4;
            this.labelNextDay.Text = ">";
            this.labelNextDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNextDay_MouseDown);
            // 
            // TimeSelector
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(329, 166);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxAllDay);
            this.Controls.Add(this.labelPrevDay);
            this.Controls.Add(this.labelPrevWeek);
            this.Controls.Add(this.labelNextDay);
            this.Controls.Add(this.labelNextWeek);
            this.Controls.Add(this.labelToday);
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.labelFullDisplay);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.Name = "TimeSelector";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.RangePicker_Deactivate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimeSelector_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must run after construction and before showing: it picks the view from the selection,
        /// sizes and builds the cells, then lays out the window centred on the mouse. The order
        /// matters because CreatePanels reads the RowCount, ColCount and CellHeight that
        /// SetFullMode sets.
        /// </summary>
        public void Initialize()
        {
            this.IsFullMode = this.RequireFullMode();
            this.SetFullMode(this.IsFullMode, this.DispStart);
            this.CreatePanels();
            this.InitializeControls(Control.MousePosition);
        }

        /// <summary>
        /// 各セルの配置の初期化
        /// </summary>
        private void CreatePanels()
        {
            // Builds geometry only; times and states come later from SetPanels. Rebuilding
            // replaces every cell, so it is needed whenever RowCount or CellHeight change.
            this.panels = new TimePanel[ColCount, RowCount];
            for (int i = 0; i < ColCount; ++i)
            {
                // Starts one CellHeight above the grid because the loop adds the row step before
                // placing each cell: with 25 + 12 + 12 + 2 = 51, row 0, an hour row, gets 51 - h +
                // 2 + h = 53.
                int top = (this.ControlPanelHeight + this.DateLabelHeight + this.DateLabelHeight + this.BorderWidth) - this.CellHeight;
                // Columns begin after the border and hour-label strip at 35 pixels and repeat
                // every CellWidth + BorderWidth = 42 pixels, so column 3 starts at 35 + 126 = 161.
                int left = (this.BorderWidth + this.HourLabelWidth + this.BorderWidth) + (BorderWidth + this.CellWidth) * i;
                for (int j = 0; j < RowCount; ++j)
                {
                    TimePanel p = new TimePanel(this);
                    p.X = i;
                    p.Y = j;
                    p.ID = j + (RowCount * i);
                    this.panels[i, j] = p;

                    // 毎時０にスキップして隙間作る
                    top += (CellMinute * j) % 60 == 0 ? SkipHour + CellHeight : SkipMinute + CellHeight;

                    // With CellHeight 12, row 0 has top 53, row 1 has top 64 (overlapping row 0's
                    // bottom at 65), and row 2 has top 78, leaving a gap after the hour.
                    p.Top = top;
                    p.Bottom = top + CellHeight;
                    p.Height = CellHeight;

                    p.Left = left;
                    p.Right = left + CellWidth;
                    p.Width = CellWidth - 1;
                }
            }
        }

        /// <summary>
        /// 全セルの状態を初期化描画する
        /// ウィンドウの位置を調整
        /// </summary>
        /// <param name="point"></param>
        private void InitializeControls(Point point)
        {
            // 領域を一括で設定
            this.SuspendLayout();

            // The window size follows the last cell. In either view the last column's Right is 35
            // + 42 * 6 + 40 = 327, so Width is 333.
            this.Width = panels[ColCount - 1, 0].Right + BorderWidth + 4; //　最後の列の右端
            this.Height = panels[0, RowCount - 1].Bottom + (2 * BorderWidth) + 3; // 最後の行の下

            // Point.Empty keeps the current window position; only Initialize passes a real point,
            // which centres the form on the mouse.
            if (point != Point.Empty)
            {
                this.Left = point.X - (this.Width / 2);
                this.Top = point.Y - (this.Height / 2);
            }
            // セルをビットマップに置く、描画するたびに毎回作り直す
            this.buf = new Bitmap(this.Width, this.Height);

            // The bitmap is created before SetPanels because every state change there paints into
            // it.
            this.SetPanels();

            // 角丸にしてかっこよく
            using (GraphicsPath path = GraphicsUtil.RoundRect(this.ClientRectangle, RoundSize))
                this.Region = new Region(path);

            // If this changes Checked, CheckedChanged writes the same value back into IsAllDay.
            this.checkBoxAllDay.Checked = this.IsAllDay;

            // A full repaint is needed on the new bitmap, since cells whose state did not change
            // in SetPanels were not drawn into it.
            this.Draw();

            this.ResumeLayout();
        }

        /// <summary>
        /// 各セルの日時と選択状態を設定する
        /// </summary>
        private void SetPanels()
        {
            // Each column starts at DispStart plus its index in days, and each row adds CellMinute
            // to a running time, so one row's End is the next row's Start.
            for (int i = 0; i < ColCount; ++i)
            {
                DateTime column = this.DispStart.AddDays((double)i);
                for (int j = 0; j < RowCount; ++j)
                {
                    TimePanel p = this.panels[i, j];
                    p.Start = column;
                    column = column.AddMinutes(this.CellMinute);
                    p.End = column;

                    // A cell is highlighted when it lies wholly inside the selection. The extra
                    // minute admits all-day ends such as 23:59, so the 23:30 to 0:00 cell is
                    // included (0:00 is not later than 23:59 plus one minute).
                    if (this.SelectionStart <= p.Start)
                    {
                        if (p.End <= SelectionEnd.AddMinutes(1))
                        {
                            p.State = State.Selecting;
                            continue;
                        }
                    }
                    p.State = State.NotSelect;
                }
            }
        }

        /// <summary>
        /// 日時のラベルを描画する
        /// </summary>
        /// <param name="g"></param>
        private void CreateDateTimeLabel(Graphics g)
        {
            // Places the hour labels left of the grid and two label rows above each column, using
            // the cell bounds, so it must run after CreatePanels.
            Rectangle r = Rectangle.Empty;
            String dateTime = "";
            StringFormat strFormPos = new StringFormat();
            strFormPos.Alignment = StringAlignment.Center;
            strFormPos.LineAlignment = StringAlignment.Center;
            StringFormat strFormHour = new StringFormat();
            strFormHour.Alignment = StringAlignment.Far;
            strFormHour.LineAlignment = StringAlignment.Center;

            // 毎時00分の行にだけ時刻ラベルを描く
            for (int row = 0; row < this.RowCount; ++row)
            {
                // With 30-minute cells this is every even row. The text comes from column 0's cell
                // start, e.g. 8時 for row 0 in the 12-hour view.
                if (((this.CellMinute * row ) % 60) == 0)
                {
                    dateTime = this.panels[0, row].Start.ToString("H時");

                    r = new Rectangle(this.BorderWidth, this.panels[0, row].Top, this.HourLabelWidth, this.HourLabelHeight); // HourLabelは毎時00:00の左
                    g.DrawString(dateTime, this.TimeLabelFont, this.textBrush, r, strFormHour); 
                }
            }

            for (int column = 0; column < this.ColCount; ++column)
            {
                DateTime date = this.DispStart.AddDays((double)column);

                dateTime = date.ToString("M/d");
                r = new Rectangle(this.panels[column, 0].Left, this.ControlPanelHeight + this.BorderWidth, this.CellWidth, this.DateLabelHeight);
                g.DrawString(dateTime, this.DateLabelFont, this.textBrush, r, strFormPos);

                // The second row first gets empty brackets in the text colour; the day name is
                // then drawn centred in the same rectangle, so it appears between them.
                dateTime = date.ToString("(　)");
                r = new Rectangle(this.panels[column, 0].Left, this.ControlPanelHeight + this.BorderWidth + this.DateLabelHeight, this.CellWidth, this.DateLabelHeight);
                g.DrawString(dateTime, this.DateLabelFont, this.textBrush, r, strFormPos);


                Brush brush = textBrush;
                // Sundays and holidays from SpecialDayMaster turn orange-red. Saturday is checked
                // last, so it wins over a holiday falling on a Saturday.
                if (date.DayOfWeek == DayOfWeek.Sunday || SpecialDayMaster.IsHoliday(date))
                    brush = Brushes.OrangeRed;
                if (date.DayOfWeek == DayOfWeek.Saturday)
                    brush = Brushes.RoyalBlue;

                // ddd gives the abbreviated day name of the current culture.
                dateTime = date.ToString("ddd");
                r = new Rectangle(this.panels[column, 0].Left, this.ControlPanelHeight + this.BorderWidth + this.DateLabelHeight, this.CellWidth, this.DateLabelHeight);
                g.DrawString(dateTime, this.DateLabelFont, brush, r, strFormPos);
            }

        }

        /// <summary>
        /// 白い背景を描画する
        /// </summary>
        private void DrawBack(Graphics g)
        {
            // Paints a vertical white-to-light-blue gradient over the top 200 pixels and a solid
            // fill of the end colour below it, overlapping the gradient by one pixel. It then
            // draws a rounded gray outline matching the window region.
            int hein;
            Rectangle rect2, rect1;
            int GradationHeight = 200;
            Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            rect1 = new Rectangle(0, 0, this.Width - 1, GradationHeight);
            hein = this.Height - GradationHeight;
            rect2 = new Rectangle(0, GradationHeight - 1, this.Width - 1, hein);

            Color c0 = Color.White;
            Color c1 = Color.FromArgb(200, 215, 240);
            Color b = Color.FromArgb(115, 115, 115);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (LinearGradientBrush brush1 = new LinearGradientBrush(rect1, c0, c1, LinearGradientMode.Vertical))
            using (SolidBrush brush2 = new SolidBrush(c1))
            using (GraphicsPath path = GraphicsUtil.RoundRect(rect, RoundSize))
            using (Pen pen = new Pen(b, 1))
            {
                g.FillRectangle(brush1, rect1);
                g.FillRectangle(brush2, rect2);
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// アイテムを描画する
        /// </summary>
        private void Draw()
        {
            // Order matters: the background covers the whole bitmap, so labels and then cells are
            // drawn on top of it. Invalidate then lets OnPaint copy the finished bitmap.
            using (Graphics g = Graphics.FromImage(buf))
            {
                this.DrawBack(g);

                // 日時ラベルを描いて
                this.CreateDateTimeLabel(g);

                // セルを描画していく
                foreach (TimePanel p in this.panels)
                {
                    p.Draw(g);
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// 選択解除
        /// </summary>
        private void ClearSelection()
        {
            // Each cell repaints only if it was not already NotSelect.
            clickedPanel = null;
            SelectionStart = DateTime.MinValue;
            SelectionEnd = DateTime.MinValue;

            foreach (TimePanel p in panels)
                p.State = State.NotSelect;
        }

        /// <summary>
        /// Scans in ID order and returns the first cell whose inclusive bounds contain the point,
        /// or null over the header, the labels and the gaps between cells.
        /// </summary>
        private TimePanel HitTest(Point p)
        {
            for (int i = 0; i < ColCount; ++i)
                for (int j = 0; j < RowCount; ++j)
                    if(panels[i,j].IsHit(p))
                        return panels[i,j];
            return null;
        }

        private void GetSelectedRangeAllDay()
        {
            // Each column with any highlighted cell becomes a whole day: all its rows turn
            // Selected, the first such column sets SelectionStart to midnight, and each one moves
            // SelectionEnd to 23:59 of its day. A drag from Tuesday 10:00 to Thursday 9:00 gives
            // Tuesday 0:00 to Thursday 23:59. The break skips the rest of a column once it is
            // handled.
            SelectionStart = DateTime.MinValue;
            for (int column = 0; column < ColCount; ++column)
                for (int row = 0; row < RowCount; ++row)
                {
                    if (panels[column, row].State == State.Selecting)
                    {
                        // 選択した日は全行を選択状態にする
                        for (int r = 0; r < RowCount; ++r)
                            panels[column, r].State = State.Selected;

                        if (SelectionStart == DateTime.MinValue)
                            SelectionStart = panels[column, row].Start.Date;
                        SelectionEnd = panels[column, 0].Start.Date.AddDays(1).AddMinutes(-1);
                        break;
                    }
                }
        }

        private void GetSelectedRangeNotAllDay()
        {
            // Cells are visited in time order, so the first highlighted cell gives SelectionStart
            // and the last one's End is left in SelectionEnd; cells 9:00–9:30 and 9:30–10:00 give
            // 9:00 to 10:00. In the 12-hour view, hours between columns that have no cells still
            // fall inside the range.
            SelectionStart = DateTime.MinValue;
            for (int column = 0; column < ColCount; ++column)
                for (int row = 0; row < RowCount; ++row)
                {
                    TimePanel p = panels[column, row];
                    if (p.State == State.Selecting)
                    {
                        if (SelectionStart == DateTime.MinValue)
                            SelectionStart = p.Start;
                        SelectionEnd = p.End;
                        p.State = State.Selected;
                    }
                }
        }

        //マウスイベントオペレータ
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // With no drag in progress, a held left button moves the window by the distance the
            // cursor has travelled from its grab point in client coordinates.
            if (clickedPanel == null)
            {
                // 枠を掴んで移動
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.Left += e.X - mousePoint.X;
                    this.Top += e.Y - mousePoint.Y;
                }
                return;
            }


            // Outside any cell the previous highlight stays as it was.
            TimePanel p = HitTest(this.PointToClient(Cursor.Position));

            if (p == null)
                return;

            //マウスが押下されている間、ドラッグした位置によってセルの色を変える。
            foreach (TimePanel thisPanel in panels)
            {
                // The product is non-negative exactly when this cell's ID lies between the start
                // cell and the current cell, in either drag direction. With start 5 and current 9,
                // cell 7 gives (5-7)*(7-9) = 4 and is highlighted; cell 10 gives (5-10)*(10-9) =
                // -5 and is not.
                if ((clickedPanel.ID - thisPanel.ID) * (thisPanel.ID - p.ID) >= 0)
                    //ドラッグ開始した位置を含むセルと、その前の位置の間にあるセルを Pushedになる。
                    thisPanel.State = State.Selecting;
                else
                    thisPanel.State = State.NotSelect;
            }
        }
        /// <summary>
        /// Right click closes without selecting. A press on a cell drops the old selection and
        /// starts a new drag from it; a press elsewhere records the grab point for moving the
        /// window.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.Close();
                return;
            }

            TimePanel p = HitTest(new Point(e.X, e.Y));
            if (p != null)
            {
                this.ClearSelection();
                p.State = State.Selecting;
                this.clickedPanel = p;
                return;
            }
            // 枠を掴んで移動
            mousePoint = new Point(e.X, e.Y);
        }
        /// <summary>
        /// Ignored unless a drag started on a cell. The range is computed before TimeSelected is
        /// raised, so handlers see the final SelectionStart and SelectionEnd.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (clickedPanel == null)
                return;
            if (IsAllDay)
                this.GetSelectedRangeAllDay();
            else
                this.GetSelectedRangeNotAllDay();

            // 何かしらのプロパティに何かしらのデータを詰めて投げる
            if (TimeSelected != null)
                TimeSelected(this, null);

            // Cleared so that mouse moves during the close delay no longer change the selection.
            this.clickedPanel = null;

            // ダウンロードスレッドが何かしているれたら滑らかにない
            // なのでちょっと閉じを遅くしておく
            ThreadPool.QueueUserWorkItem(DelayClose);
        }

        /// <summary>
        /// Runs on a thread-pool thread so the GUI thread stays free to paint the red selection
        /// during the 100 ms wait; Close is then marshalled back to the GUI thread.
        /// </summary>
        private void DelayClose(object state)
        {
            ThreadUtil.MarkThread("TimeSelector.DelayClose");
            Thread.Sleep(100);
            FormUtil.InvokeAsGuiThreadNoThrow(this, () => this.Close());
        }

        /// <summary>
        /// Only hours are compared. A range of 9:00 to 18:00 keeps the 12-hour view, while a start
        /// at 7:30, an end at 21:00, or a cleared MinValue selection (hour 0) needs the 24-hour
        /// view.
        /// </summary>
        private bool RequireFullMode()
        {
            // 8<= hour <=20で日をまたがなければ縮める
            bool full = false;
            if (!(8 <= this.SelectionStart.Hour && this.SelectionStart.Hour <= 20 && 8 <= this.SelectionEnd.Hour && this.SelectionEnd.Hour <= 20))
            {
                full = true;
            }

            return full;
        }

        /// <summary>
        /// Sets the view fields that CreatePanels reads: the 24-hour view is 48 rows of 8 pixels
        /// from midnight, and the 12-hour view is 24 rows of 12 pixels from 8:00. DispStart keeps
        /// its date and only its time of day is replaced. The label shows the mode a click would
        /// switch to.
        /// </summary>
        private void SetFullMode(bool isFullMode, DateTime startDate)
        {
            this.IsFullMode = isFullMode;

            if (isFullMode)
            {
                this.labelFullDisplay.Text = "12時間表示";
                this.DispStart = this.DispStart.Date;
                this.RowCount = (24 * 60) / this.CellMinute;
                this.ColCount = 7;

                this.CellHeight = 8;
            }
            else
            {
                this.labelFullDisplay.Text = "24時間表示";
                this.DispStart = this.DispStart.Date.AddHours(8);
                this.RowCount = (12 * 60) / this.CellMinute;
                this.ColCount = 7;

                this.CellHeight = 12;
            }
        }

        /// <summary>
        /// Switching views changes the row count and height, so cells are rebuilt before layout;
        /// InitializeControls then reassigns times and states and resizes the window in place.
        /// </summary>
        private void labelFullDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetFullMode(!this.IsFullMode, this.DispStart);

            this.CreatePanels();
            this.Draw();
            this.InitializeControls(Point.Empty);
        }

        /// <summary>
        /// Shifts the shown days while keeping the time of day, so the view mode is unchanged. The
        /// cells keep their geometry, and SetPanels inside InitializeControls gives them new times
        /// and re-highlights the stored selection.
        /// </summary>
        private void MoveDay(int diff)
        {
            this.DispStart = this.DispStart.AddDays(diff);
            this.InitializeControls(Point.Empty);
            this.Draw();
        }

        private void labelPrev_MouseDown(object sender, MouseEventArgs e)
            => this.MoveDay(-7);

        private void labelNext_MouseDown(object sender, MouseEventArgs e)
            => this.MoveDay(+7);

        private void labelPrevDay_MouseDown(object sender, MouseEventArgs e)
            => this.MoveDay(-1);

        private void labelNextDay_MouseDown(object sender, MouseEventArgs e)
            => this.MoveDay(+1);

        /// <summary>
        /// Only sets DispStart and redraws nothing, so Initialize or InitializeControls must
        /// follow.
        /// </summary>
        public void MoveDay(DateTime date)
        {
            if (this.IsFullMode)
            {
                this.DispStart = date.Date;
            }
            else
            {
                this.DispStart = date.Date.AddHours(8);
            }
        }

        /// <summary>
        /// Starting three days earlier puts the date in the fourth of the seven columns, the middle
        /// one.
        /// </summary>
        public void MoveDayToCenter(DateTime date)
        {
            if (this.IsFullMode)
            {
                this.DispStart = date.Date.AddDays(-3);
            }
            else
            {
                this.DispStart = date.Date.AddDays(-3).AddHours(8);
            }
        }

        private void labelToday_MouseDown(object sender, MouseEventArgs e)
        {
            this.MoveDayToCenter(DateTime.Now);
            this.InitializeControls(Point.Empty);
            this.Draw();
        }

        /// <summary>
        /// Painting only copies the bitmap; all content is drawn into buf beforehand.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(this.buf, 0, 0, this.Width, this.Height);
            FormUtil.Relocate(this);
        }

        private void checkBoxAllDay_CheckedChanged(object sender, EventArgs e)
        {
            // Does not recompute an existing selection; the new value only affects the next mouse
            // up.
            this.IsAllDay = this.checkBoxAllDay.Checked;
        }

        /// <summary>
        /// Clicking outside the popup deactivates it, which closes it.
        /// </summary>
        private void RangePicker_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        private void labelClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void TimeSelector_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Escape even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                e.Handled = true;
                this.Close();
            }
        }
    }
}
