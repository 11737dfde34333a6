/*
 * Hosts the borderless month calendar window. It loads the schedule items of the displayed months
 * into the MonthView, keeps a separate title bar form just above it, and handles hover opacity,
 * corner-drag resizing, minimizing to a MinimizeForm, and an optional see-through mode driven by a
 * global mouse hook. Items are loaded through ForceRepaint, which clears every displayed month and
 * adds each loaded item back with CountItemNum on the GUI thread. Layout changes from the matrix
 * switch, a drag or a resize end finish by recomputing the size, moving the title bar, and saving
 * the column and row counts and the location. The title bar and the schedule form are set up in
 * the Shown handler, so they are null until then.
 */
using Fentabex.Alarm;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Controls.Popup;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Util;
using Common;
using Common.Controls;
using Common.Util;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Fentabex.Forms {
    public partial class CalendarForm : Form {
        #region プロパティ

        /// <summary>
        /// Context menu shared with the title bar. It is created in the constructor and handed to
        /// the Titlebar when InitializeTitleBar builds it.
        /// </summary>
        public CalendarMenu CalendarMenu { get; private set; }

        /// <summary>
        /// Created in CalendarForm_Shown, so it is null until the first Shown.
        /// </summary>
        private ScheduleForm scheduleForm;

        public ScheduleForm ScheduleForm {
            get { return this.scheduleForm; }
        }

        public MonthView MonthView {
            get { return this.monthView; }
        }

        /// <summary>
        /// Non-null exactly while the calendar is minimized. Minimize sets it, NormalSize closes
        /// and clears it, and ToggleMinMode, ShowTitleBar and MinimizeRequestThread test it to tell
        /// the state.
        /// </summary>
        public MinimizeForm MinForm { get; set; }

        #region TitleBar

        public Titlebar TitleBar {
            get { return this.titleBar; }
        }
        /// <summary>
        /// Separate form drawn directly above the calendar. InitializeTitleBar creates it on the
        /// first Shown; the Move, Resize and ResizeTitleBar code then keeps it placed and sized.
        /// </summary>
        private Titlebar titleBar;

        #endregion

        #region ドラッグによるリサイズ
        /// <summary>
        /// True from a MouseDown on a grip corner until the next MouseUp. While it is set,
        /// CheckGripPoint and SetOpacity() do nothing, and the parameterless ResizeForm moves the
        /// form edges.
        /// </summary>
        public bool isResizing;
        /// <summary>
        /// Screen position of the cursor when the drag began. Each move is measured from this
        /// point, not from the previous move.
        /// </summary>
        private Point resizeStartPoint;
        /// <summary>
        /// Form bounds when the drag began; the drag offsets are applied to these.
        /// </summary>
        private Rectangle resizeStartRect;
        /// <summary>
        /// Corner that CheckGripPoint found under the cursor, or Corner.None. A MouseDown starts a
        /// resize only when this is not None.
        /// </summary>
        private Corner gripPoint;
        #endregion

        #region マウスホバー時の座標ポップアップ

        // スクロールした時に間髪をいれずに座標が表示されないよう、ポップアップを無効にする時間
        private const int DontShowCalendarPopupSpan = 200;
        // マウス押下の最終時刻
        private DateTime lastMouseDownTime;

        #endregion

        /// <summary>
        /// Set by the constructor to the form built most recently; ForceRepaintAll reaches the
        /// calendar through it.
        /// </summary>
        public static CalendarForm Instance { get; private set; }

        /// <summary>
        /// Number of slices the animated resize in ResizeForm(object) is split into.
        /// </summary>
        private readonly int LoopCount = 30;

        /// <summary>
        /// Date of the last day popup shown. DateTime.MinValue means none, so the next hover shows
        /// a popup again.
        /// </summary>
        private DateTime lastDisplayDate = DateTime.MinValue;

        /// <summary>
        /// Null unless SeeThroughFentabex was set when SetMouseHook last ran. The Dispose override
        /// in the designer part releases it.
        /// </summary>
        private GlobalMouseHook mouseHook;

        /// <summary>
        /// Sets the view's Today and, if enabled, the saved start month; makes the transparency
        /// colour the background; and subscribes to the date check and display change events. The
        /// title bar and the schedule form are left to the Shown handler.
        /// </summary>
        public CalendarForm() {
            if (!DesignMode) {
                ThreadUtil.CheckIfRunAsGuiThread();
            }

            this.InitializeComponent();

            // Created before InitializeTitleBar runs, because that method passes it to the
            // Titlebar.
            this.CalendarMenu = new CalendarMenu();

            // viewの初期位置を今日に
            this.monthView.Today = DateTime.Now;

            // 過去の表示月を保持する設定が有効で，過去の表示月の記録がある場合ば
            if (Settings.Default.SaveDisplayMonthOnCalendar
                && Settings.Default.CalendarLastViewStart != new DateTime(2000, 1, 1)
            ) {
                //過去の表示月に合わせる
                this.monthView.ViewStart = Settings.Default.CalendarLastViewStart;
            }

            // Published here, so ForceRepaintAll points at this form once construction reaches
            // this line.
            CalendarForm.Instance = this;

            // With the same colour as both TransparencyKey and BackColor, every background pixel
            // of that colour is fully transparent, and only what the renderer paints stays
            // visible.
            this.TransparencyKey = CalendarRenderer.ImageTransColor;
            this.BackColor = CalendarRenderer.ImageTransColor;

            // Double buffering, user paint and painting only in WM_PAINT are the usual WinForms
            // combination for flicker-free custom drawing.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            //日付あわせ
            AlarmManager.CalledEvery10Seconds += this.CheckDateChanged;

            // SystemEvents is static and keeps a reference to this handler, so FormClosing removes
            // it again.
            SystemEvents.DisplaySettingsChanged += this.DisplaySettingsChanged;

            // マウスフックを設定
            this.SetMouseHook();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// モードマウスオーバー側のモードで多重詳細の不透明度を 0~1で返します
        /// </summary>
        public decimal OpacityAsDecimal {
            get {
                return (decimal)this.Opacity;
            }
            // Applies the value to both the form and the title bar, and stores it as the saved
            // Opacity. SetOpacity() falls back to that saved value when the cursor is away.
            set {
                this.SetOpacity((float)value);
                Settings.Default.Opacity = (float)value;
            }
        }

        /// <summary>
        /// CreateParams
        /// </summary>
        protected override CreateParams CreateParams {
            // WinForms reads this when the window handle is created and again on UpdateStyles. For
            // that reason MouseHooked and UpdateStylesBridge call UpdateStyles after changing
            // SeeThroughMode or a setting.
            get {
                var param = base.CreateParams;

                // The null checks let this getter run before InitializeComponent has created
                // monthView and its UISetting.
                if (this.monthView != null
                    && this.monthView.UISetting != null
                    && this.monthView.UISetting.SeeThroughFentabex
                    && this.SeeThroughMode) {
                        // This extended style bit is added only while both the SeeThroughFentabex
                        // setting and SeeThroughMode are on, so when MouseHooked toggles
                        // SeeThroughMode, the window style follows.
                        param.ExStyle |= 0x20;
                }

                // Controlled by the DontShowAltTab setting. A change takes effect on the next
                // handle creation or UpdateStyles.
                if (Settings.Default.DontShowAltTab) {
                    param.ExStyle |= 0x00000080;
                }

                return param;
            }
        }
        #endregion

        #region 取得/設定系

        /// <summary>
        /// フォーム表示時の初期化
        /// </summary>
        private void CalendarForm_Shown(object sender, EventArgs e) {
            // Shown is handled once: Mono raises it again when Visible turns true inside this handler.
            this.Shown -= this.CalendarForm_Shown;
            // Kept hidden while the location, size and title bar are set up. At the end it becomes
            // visible, unless it starts minimized.
            this.Visible = false;
            this.Opacity = Settings.Default.Opacity;

            // LoadLocation sets the size from the month bounds, so it runs before the title bar is
            // sized to the form width.
            this.LoadLocation();
            this.InitializeTitleBar();

            // Created before the item load and before any selection handler can run, because
            // SelectionChanged, ShowSchedule and the double-click handler expect it to exist.
            this.scheduleForm = new ScheduleForm(this);
            this.scheduleForm.Visible = false;

            // This only posts the load; the load itself runs after this handler returns.
            this.LoadMonthlyScheduleAsync();

            // From here on, the month view asks this form which selection mode applies, and
            // MonthChanged reloads the items for the new months.
            this.monthView.GetSelectionMode = this.GetSelectionMode;
            this.monthView.MonthChanged += this.monthView_MonthChanged;

            // With MinimizeMouseLeave on, the calendar starts as its MinimizeForm instead of
            // becoming visible.
            if (Settings.Default.MinimizeMouseLeave) {
                this.Minimize();
            } else {
                this.Visible = true;
            }

            if (Settings.Default.DisplaySchedulerAtStartUp) {
                // Queued to a worker, so the schedule form opens after a short delay, through the
                // GUI thread, once this handler has finished.
                ThreadPool.QueueUserWorkItem(this.DisplaySchedulerAtStartUp);
            }

            if (Settings.Default.DisplayTodayItemAtStartUp) {
                TodayItemForm.ShowTask();
            }
        }

        /// <summary>
        /// フォームを閉じた時に必要なデータを保存する
        /// </summary>
        private void CalendarForm_FormClosing(object sender, FormClosingEventArgs e) {
            SystemEvents.DisplaySettingsChanged -= this.DisplaySettingsChanged;
            // Saving here keeps the location, opacity and matrix values changed during the
            // session.
            Settings.Default.Save();

            MainDummyForm.Instance.Close();
        }

        /// <summary>
        /// 保存された位置の読み込み
        /// </summary>
        public void LoadLocation() {
            // Restores the saved position, sets Size to the span of the months plus one margin
            // from GetAdjustedSize, and then tells the month view that the form moved.
            LocationManager.LoadLocation(this, true);
            this.Size = this.GetAdjustedSize();
            this.monthView.OnFormMoved();
        }

        /// <summary>
        /// ScheduleFormを開以下とします．（同時にデータ読み込み）
        /// </summary>
        public void ShowSchedule() {
            // With no selection (SelectionStart equal to DateTime.MinValue), today is selected.
            // The range is read back from the view after SelectDays, so the schedule gets whatever
            // range the view settled on.
            DateTime start = this.monthView.SelectionStart;
            DateTime end = this.monthView.SelectionEnd;

            if (start == DateTime.MinValue) {
                start = DateTime.Now.Date;
                end = start;
            }
            this.MonthView.SelectDays(start, end);

            this.scheduleForm.Visible = true;
            this.scheduleForm.SetViewRange(
                this.MonthView.SelectionStart.Date,
                this.MonthView.SelectionEnd.Date,
                Settings.Default.FixedShowTimeInSchedule
            );
            this.scheduleForm.Activate();
        }

        /// <summary>
        /// 予定のカウント
        /// </summary>
        private void CountItemNum(Item item, int count) {
            // An item that ends before the first displayed month, or starts after the span those
            // months cover, is skipped at once.
            CalendarMonth monthTop = this.monthView.Months[0];
            if (( item.EndDate.Date < monthTop.FirstDay
                || monthTop.FirstDay.AddMonths(this.monthView.Months.Length) < item.Date ))
                return;
            // Visits each calendar day the item touches. Taking one minute off the end keeps an
            // item that ends exactly at midnight off the next day. Example: an item from day 3
            // 10:00 to day 5 00:00 gives an end of day 4 23:59, so days 3 and 4 are marked.
            for (DateTime date = item.StartDate.Date; date <= item.EndDate.AddMinutes(-1).Date; date = date.AddDays(1)) {
                foreach (CalendarMonth calMonth in this.monthView.Months) {
                    // A null month stops counting this item altogether, not just for this month.
                    if (calMonth == null)
                        return;
                    // Only a month whose FirstDay has the same year and month as the date receives
                    // the item.
                    if (date.Date.Year != calMonth.FirstDay.Year)
                        continue;
                    if (date.Date.Month != calMonth.FirstDay.Month)
                        continue;
                    // The day number plus FirstDayIndex gives the slot in Days; slots outside the
                    // array are skipped. Example: with FirstDayIndex 2, day 1 goes to Days[3].
                    if ((date.Date.Day + calMonth.FirstDayIndex) < 0)
                        continue;
                    if ((date.Date.Day + calMonth.FirstDayIndex) >= calMonth.Days.Length)
                        continue;

                    CalendarDay day = calMonth.Days[date.Date.Day + calMonth.FirstDayIndex];
                    // A count of exactly 1 adds the item to the day; any other value removes it.
                    if (count == 1)
                        calMonth.AddItem(day, item);
                    else
                        calMonth.RemoveItem(day, item);
                }
            }
        }

        #endregion

        #region 検索

        /// <summary>
        /// 表示処理が終わってから、GUIスレッドで予定を読み込む
        /// </summary>
        private void LoadMonthlyScheduleAsync() {
            // BeginInvoke only posts the call, so ForceRepaint runs on the GUI thread after the
            // current message, the Shown handler, has completed.
            this.BeginInvoke(new Action(this.ForceRepaint));
        }

        #region サブルーチン群
        /// <summary>
        /// GUIスレッドで動作するメインルーチン
        /// </summary>
        private void LoadMonthlyScheduleMain(object o) {
            // Reloads from scratch. The range runs from the first month's first day to the first
            // day after the last month. Every month's items are cleared, then each loaded item is
            // counted in. Example: months April to June load items from April 1 up to July 1.
            ThreadUtil.MarkThread("LoadMonthlyScheduleMain");
            DateTime firstDay = this.monthView.Months[0].FirstDay;
            DateTime lastDay = this.monthView.Months[this.monthView.Months.Length - 1].FirstDay.AddMonths(1);

            foreach (CalendarMonth m in this.monthView.Months) {
                // Clearing first means a repeated reload does not add the same item twice.
                m.ClearAllItems();
            }

            foreach (Item item in ItemDBUtil.Load(firstDay, lastDay)) {
                this.CountItemNum(item, 1);
            }

            this.monthView.Invalidate();
        }
        #endregion
        #endregion

        #region 編集系
        /// <summary>
        /// 予定の読み込み時などにカウントアップを行います
        /// </summary>
        public void AddDeleteScheduleItem(Item item, int count) {
            // Lets other forms add one item (count 1) or remove it (any other count) on the shown
            // days without a full reload, then repaints.
            this.CountItemNum(item, count);
            this.monthView.Invalidate();
        }

        /// <summary>
        /// ItemDetailFormを開く
        /// </summary>
        public void CreateNewItem() {
            // The new item starts with ID -1 and is opened in a detail form in create mode, as a
            // modal dialog owned by the calendar.
            Item item = new Item();
            item.ID = -1;
            // A selection year before 2000 counts as no selection, which covers DateTime.MinValue.
            // The new item then runs today from 10:00 to 12:00.
            if (this.MonthView.SelectionStart.Year < 2000) {
                item.StartDate = DateTime.Today.Date.AddHours(10);
                item.EndDate = item.StartDate.AddHours(2);
            } else {
                // A selection of several days becomes an all-day item: for days 10 to 12 it runs
                // from day 10 00:00 to day 12 23:59. A single selected day gets 10:00 to 12:00.
                if (this.MonthView.SelectionStart.Date != this.MonthView.SelectionEnd.Date) {
                    item.StartDate = this.MonthView.SelectionStart.Date;
                    item.EndDate = this.MonthView.SelectionEnd.Date.AddDays(1).AddMinutes(-1);
                    item.IsAllDay = true;
                } else {
                    item.StartDate = this.MonthView.SelectionStart.Date.AddHours(10);
                    item.EndDate = item.StartDate.AddHours(2);
                }
            }

            ItemDetailForm f = new ItemDetailForm(item);
            f.IsCreateMode = true;
            f.ShowDialog(this);
        }
        #endregion

        #region 不透明度

        /// <summary>
        /// 多重詳細の不透明度を変更
        /// </summary>
        public void SetOpacity() {
            // Hover opacity is skipped during a drag resize. It acts only when VisibleOnHover is
            // set and the saved opacity is below 1. With the cursor over the calendar or the title
            // bar, both forms go to full opacity; elsewhere they return to the saved value.
            if (this.isResizing == true) {
                return;
            }

            // フォームが有効 かつ　完全に不透明には設定されてない
            if (Settings.Default.VisibleOnHover == true
                && Settings.Default.Opacity != 1.00) {
                // Calendarまたはタイトルバーの範囲内
                if (this.IsInCalendarOrTitleBar()) {
                    this.SetOpacity(1);
                } else {
                    this.SetOpacity(Settings.Default.Opacity);
                }
            }
        }

        /// <summary>
        /// 多重詳細の不透明度を変更
        /// </summary>
        private void SetOpacity(double opacity) {
            // Each form is assigned only when its value differs, so the frequent calls from
            // MouseMove do not set an unchanged Opacity again.
            if (this.Opacity != opacity) {
                this.Opacity = opacity;
            }

            if (this.titleBar.Opacity != opacity) {
                this.titleBar.Opacity = opacity;
            }
        }
        #endregion

        #region 描画系

        /// <summary>
        /// 多重詳細の再描画を実行
        /// </summary>
        public void ForceRepaint() {
            // Despite the name, this reloads the items of every displayed month. It runs
            // LoadMonthlyScheduleMain through FormUtil.InvokeAsGuiThreadNoThrow, so the work
            // happens on the GUI thread whichever thread calls it.
            FormUtil.InvokeAsGuiThreadNoThrow(
                this,
                delegate {
                    this.LoadMonthlyScheduleMain(null);
                }
            );
        }
        public static void ForceRepaintAll() {
            // Reloads the calendar, through the instance built last, and the schedule form,
            // through its own Instance.
            Instance.ForceRepaint();
            ScheduleForm.Instance.ForceRepaint();
        }
        #endregion

        #region イベントハンドラ

        #region MonthView

        #region 下部ボタンがクリックされた時

        /// <summary>
        /// 選択された時Scheduleの範囲変更
        /// </summary>
        private void monthView_SelectionChanged(object sender, EventArgs e) {
            // Every change of selection pushes the new range straight to the schedule form,
            // whether it is visible or not.
            DateTime start = this.monthView.SelectionStart;
            DateTime end = this.monthView.SelectionEnd;

            this.scheduleForm.SetViewRange(start, end, Settings.Default.FixedShowTimeInSchedule);
        }

        /// <summary>
        /// 前後月移動
        /// </summary>
        private void monthView_MonthChanged(object sender, EventArgs e) {
            // The displayed months changed, so their items are reloaded.
            this.ForceRepaint();
        }
        #endregion

        #region 多重かどうか
        /// <summary>
        /// 表示行数と列数を変更するグリッドを表示
        /// </summary>
        public void SelectMonthMatrix() {
            // The picker opens with its corner 4 pixels up and to the left of the cursor and is
            // then placed by FormUtil.Relocate. It reports the chosen columns and rows through
            // Selected.
            MatrixSelecter selecter = new MatrixSelecter();
            selecter.Selected += this.MatrixSelected;

            selecter.Top = Cursor.Position.Y - 4;
            selecter.Left = Cursor.Position.X - 4;
            FormUtil.Relocate(selecter);
            selecter.Show();
        }
        /// <summary>
        /// 表示行数と列数の変更（個別表示にする場合は，行見数1，行数1が選択される．
        /// </summary>
        private void MatrixSelected(object sender, EventArgs e) {
            MatrixSelecter selecter = (MatrixSelecter)sender;
            // Col is passed as x (columns) and Row as y (rows).
            ChangeMatrix(selecter.Col, selecter.Row);
        }
        /// <summary>
        /// 全てのカレンダーを畳，もしくは展開する
        /// （詳細表示と，スケジューラで利用する予定）
        /// </summary>
        public void TogleMatrix(object sender, EventArgs e) {
            // 1x1
            if (this.monthView.Months.Length == 1) {
                // A single month expands to the saved multi-month layout; any other layout
                // collapses to 1x1. UpdateMultiColumnSetting never stores 1x1, so this toggle
                // returns to the last multi-month layout.
                this.ChangeMatrix(
                    Settings.Default.MultiDisplayColumn,
                    Settings.Default.MultiDisplayRow
                );
            } else {
                // MxN
                this.ChangeMatrix(1, 1);
            }
        }
        /// <summary>
        /// 表示行数と列数を変更
        /// </summary>
        public void ChangeMatrix(int x, int y) {
            // The form size is one month plus one margin per column and per row, using the first
            // month's size. Example: a 180x160 month with margin 5, in 3 columns and 2 rows, gives
            // 555x330.
            Size oldSize = this.Size;
            Size newSize = this.MonthView.Months[0].Size;
            UISetting uiSetting = this.MonthView.UISetting;

            int width = ((newSize.Width + (int)uiSetting.CalendarMargin) * x);
            int height = ((newSize.Height + (int)uiSetting.CalendarMargin) * y);
            // Width and height go in one call: under Mono each is a request to the window manager,
            // and a reply to the first one coming after the second is taken for a resize by the
            // user, whose end then fits the form to the half-changed size.
            this.Size = new Size(width, height);
            // The title bar takes the new width at once.
            this.titleBar.Width = width;

            Point p = this.Location;

            // Keeps the configured base corner where it was. For BottomRight, with the form at X
            // 100, old width 185 and new width 555, Left becomes 100 + 185 - 555 = -270; Relocate
            // then adjusts the position.
            switch (Settings.Default.MultiDisplayBasePosition) {
                case Corner.BottomLeft:
                    this.Top = p.Y + oldSize.Height - this.Height;
                    break;
                case Corner.BottomRight:
                    this.Left = p.X + oldSize.Width - this.Width;
                    this.Top = p.Y + oldSize.Height - this.Height;
                    break;
                case Corner.TopRight:
                    this.Left = p.X + oldSize.Width - this.Width;
                    break;
                case Corner.TopLeft:
                default:
                    break;
            }
            this.Relocate();

            // Stores the resulting column and row counts, then reloads items, since the number of
            // months may have changed.
            this.UpdateMultiColumnSetting();

            this.ForceRepaint();
        }

        /// <summary>
        /// FormUtil.Relocate adjusts the form position, then the month view is told that the form
        /// moved. Used after each move or resize done by code.
        /// </summary>
        private void Relocate() {
            FormUtil.Relocate(this);
            this.monthView.OnFormMoved();
        }

        /// <summary>
        /// 配置情報を更新する
        /// </summary>
        private void UpdateMultiColumnSetting() {
            // Columns and rows are how many month-plus-margin cells fit in the client area,
            // rounded down and at least 1. Example: client width 555 with month width 180 and
            // margin 5 gives floor(555 / 185) = 3.
            int col = (int)Math.Max(Math.Floor((double)this.ClientSize.Width / (double)(this.monthView.CalendarSize.Width + this.monthView.UISetting.CalendarMargin)), 1);
            int row = (int)Math.Max(Math.Floor((double)this.ClientSize.Height / (double)(this.monthView.CalendarSize.Height + this.monthView.UISetting.CalendarMargin)), 1);

            // 1x1の時は反映しない
            if (col * row != 1) {
                Settings.Default.MultiDisplayColumn = col;
                Settings.Default.MultiDisplayRow = row;
            }
        }
        /// <summary>
        /// カレンダーページサイズを最適化する．
        /// </summary>
        public void ReCalc() {
            // The month size is recomputed first, because the counts below depend on it.
            this.monthView.CalcSize();

            int col = (int)Math.Max(Math.Floor((double)this.ClientSize.Width / (double)(this.monthView.CalendarSize.Width + this.monthView.UISetting.CalendarMargin)), 1);
            int row = (int)Math.Max(Math.Floor((double)this.ClientSize.Height / (double)(this.monthView.CalendarSize.Height + this.monthView.UISetting.CalendarMargin)), 1);

            // The desired width is col months and col - 1 gaps, and the form gets one more margin.
            // For 3 columns of 180 with margin 5 that is 540 + 10 + 5 = 555, the same result
            // ChangeMatrix gives.
            int desiredWidth = (col * this.monthView.CalendarSize.Width) + ((col - 1) * (int)this.monthView.UISetting.CalendarMargin);
            int desiredHeight = (row * this.monthView.CalendarSize.Height) + ((row - 1) * (int)this.monthView.UISetting.CalendarMargin);

            this.Width = desiredWidth + (int)this.monthView.UISetting.CalendarMargin;
            this.Height = desiredHeight + (int)this.monthView.UISetting.CalendarMargin;

            this.UpdateMultiColumnSetting();
        }
        /// <summary>
        /// カレンダーを表示した状態でデータ部分が丁度収まるクライアントサイズを持つサイズを返す．
        /// </summary>
        private Size GetAdjustedSize() {
            // Returns the area the months cover plus one margin. One month uses its own bounds;
            // several months span from the first month's left and top to the last month's right
            // and bottom. Example: first month left at 5, last month right at 555 and margin 5
            // give a width of 555.
            int widthOffset, heightOffset;
            if (this.monthView.Months.Length == 1) {
                widthOffset = this.monthView.Months[0].Bounds.Width + (int)this.monthView.UISetting.CalendarMargin;
                heightOffset = this.monthView.Months[0].Bounds.Height + (int)this.monthView.UISetting.CalendarMargin;
            } else {
                CalendarMonth firstMonth = this.monthView.Months[0];
                CalendarMonth lastMonth = this.monthView.Months[this.monthView.Months.Length - 1];

                widthOffset = lastMonth.Bounds.Right - firstMonth.Bounds.Left + (int)this.monthView.UISetting.CalendarMargin;
                heightOffset = lastMonth.Bounds.Bottom - firstMonth.Bounds.Top + (int)this.monthView.UISetting.CalendarMargin;
            }
            return new Size(widthOffset, heightOffset);
        }
        /// <summary>
        /// カレンダーを表示した状態でデータ部分が丁度収まるクライアントサイズに設定する．
        /// </summary>
        public void FitCalendarSize() {
            // The offset is how much the client area exceeds the fitted size; it is negative when
            // the area is too small. Example: client width 600 against a fitted 555 gives 45. The
            // animated change runs on a thread pool thread.
            Size desired = this.GetAdjustedSize();

            int widthOffset = this.ClientSize.Width - desired.Width;
            int heightOffset = this.ClientSize.Height - desired.Height;

            ThreadPool.QueueUserWorkItem(ResizeForm, new Size(widthOffset, heightOffset));
        }
        #endregion

        #region リサイズ/移動
        /// <summary>
        /// カレンダーリサイズ後
        /// </summary>
        private void CalendarForm_ResizeEnd(object sender, EventArgs e) {
            // Under Mono, the X server's late answer to one of the calendar's own size changes is
            // taken for a resize by the user, and ResizeEnd follows; a second easing would then
            // fight the first. The borderless calendar is resized only by its own corner drag.
            if (CommonUtil.IsMono) {
                return;
            }
            this.FitCalendarSize();
            LocationManager.SetLocation(this);
        }

        /// <summary>
        /// Runs off the GUI thread and touches the form only through FormUtil.InvokeAsGuiThread.
        /// Month view layout stays suspended for the whole animation and is resumed at the end.
        /// </summary>
        private void ResizeForm(object o) {
            ThreadUtil.MarkThread("CalendarForm.ResizeForm");
            Size offset = (Size)o;
            int baseX = 0, baseY = 0;

            FormUtil.InvokeAsGuiThread(this, delegate () {
                baseX = this.ClientSize.Width;
                baseY = this.ClientSize.Height;
                this.monthView.SuspendLayout();
            });

            // Rates come from MotionSlicer(0, 1, LoopCount).Sin(). Each step's size is the base
            // minus offset times rate, so a rate of 1 gives the fitted size. Example: base width
            // 600 with offset 45 at rate 0.5 gives 577.
            MotionSlicer slicer = new MotionSlicer(0, 1, this.LoopCount);

            foreach (double rate in slicer.Sin()) {
                int newWidth = (int)(baseX - (offset.Width * rate));
                int newHegith = (int)(baseY - (offset.Height * rate));

                FormUtil.InvokeAsGuiThread(this,
                    delegate () {
                        this.ClientSize = new Size(newWidth, newHegith);
                    });
            }

            // Afterwards the position, layout, saved column and row counts and saved location are
            // updated in one GUI call.
            FormUtil.InvokeAsGuiThread(this, delegate () {
                this.Relocate();
                this.monthView.ResumeLayout();
                this.UpdateMultiColumnSetting();
                LocationManager.SetLocation(this);
            });
        }
        #endregion

        #region カレンダーのリサイズ

        /// <summary>
        /// リサイズできる端にいるかを調べる
        /// </summary>
        private void CheckGripPoint() {
            // While a drag is running, the grip and the cursor stay as they are.
            if (this.isResizing == true) {
                return;
            }
            int GripMargin = (int)Settings.Default.CalendarGripMargin;
            Point P = this.PointToClient(Cursor.Position);
            // Each corner zone is a triangle cut off by a diagonal GripMargin pixels in from the
            // corner. Example with margin 20 and a 200-wide form: point (5,10) sums to 15, under
            // 20, so top left; point (190,3) gives 187, over 180, so top right.
            if (P.X + P.Y < GripMargin) {
                this.gripPoint = Corner.TopLeft;
                if (Cursor.Current != Cursors.SizeNWSE) {
                    Cursor.Current = Cursors.SizeNWSE;
                }
            } else if (P.X - P.Y > (this.Width - GripMargin)) {
                this.gripPoint = Corner.TopRight;
                if (Cursor.Current != Cursors.SizeNESW) {
                    Cursor.Current = Cursors.SizeNESW;
                }
            } else if (-P.X + P.Y > (this.Height - GripMargin)) {
                // The bottom-left test uses y - x against Height; the bottom-right test uses x + y
                // against Width + Height.
                this.gripPoint = Corner.BottomLeft;
                if (Cursor.Current != Cursors.SizeNESW) {
                    Cursor.Current = Cursors.SizeNESW;
                }
            } else if ((P.X + P.Y) > (this.Width + this.Height - GripMargin)) {
                this.gripPoint = Corner.BottomRight;
                if (Cursor.Current != Cursors.SizeNWSE) {
                    Cursor.Current = Cursors.SizeNWSE;
                }
            } else {
                // Outside every zone the grip is cleared and the cursor reset. The return skips
                // the button reset below.
                this.gripPoint = Corner.None;
                if (Cursor.Current != Cursors.Default) {
                    Cursor.Current = Cursors.Default;
                }
                return;
            }
            //Resize中のみフォーカスを当てる
            monthView.SetForwardButtonSelected(false);
            // Over a corner, the month view's forward and backward buttons are set to not
            // selected.
            monthView.SetBackwardButtonSelected(false);
        }

        /// <summary>
        /// マウスドラッグによるリサイズ
        /// </summary>
        private void ResizeForm() {
            // Acts only during a drag. Each move is applied to the start bounds, so the corner
            // opposite the grip stays put. Example: dragging TopLeft by -30 in x gives Left =
            // start X - 30 and Width = start width + 30.
            if (this.isResizing == false) {
                return;
            }

            int xDiff = Cursor.Position.X - this.resizeStartPoint.X;
            int yDiff = Cursor.Position.Y - this.resizeStartPoint.Y;

            switch (this.gripPoint) {
                case Corner.TopLeft:
                    this.Left = this.resizeStartRect.X + xDiff;
                    this.Width = this.resizeStartRect.Width - xDiff;
                    this.Top = this.resizeStartRect.Y + yDiff;
                    this.Height = this.resizeStartRect.Height - yDiff;
                    break;
                case Corner.TopRight:
                    this.Width = this.resizeStartRect.Width + xDiff;
                    this.Top = this.resizeStartRect.Y + yDiff;
                    this.Height = this.resizeStartRect.Height - yDiff;
                    break;
                case Corner.BottomLeft:
                    this.Left = this.resizeStartRect.X + xDiff;
                    this.Width = this.resizeStartRect.Width - xDiff;
                    this.Height = this.resizeStartRect.Height + yDiff;
                    break;
                case Corner.BottomRight:
                    this.Width = this.resizeStartRect.Width + xDiff;
                    this.Height = this.resizeStartRect.Height + yDiff;
                    break;
                case Corner.None:
                default:
                    break;
            }
            // The month view is told after each step, because the form edges moved.
            this.monthView.OnFormMoved();
        }

        #endregion

        #region タイトルとの位置連動
        /// <summary>
        /// メインフォームのサイズが変更された場合は，タイトルバーのサイズも変更する
        /// </summary>
        private void CalendarForm_Resize(object sender, EventArgs e) {
            if (this.titleBar != null) {
                // The title bar always takes the calendar's full width.
                titleBar.Width = this.Width;
            }
        }
        /// <summary>
        /// メインフォームが移動した場合，タイトルバーも移動する
        /// </summary>
        private void CalendarForm_Move(object sender, EventArgs e) {
            if (titleBar == null) {
                return;
            }
            // The title bar copies the form's opacity and sits directly above the form, its bottom
            // on the form's top edge.
            titleBar.Opacity = this.Opacity;
            titleBar.Left = this.Left;
            titleBar.Top = this.Top - titleBar.Height;
        }
        /// <summary>
        /// タイトルのサイズ変更
        /// </summary>
        private void ResizeTitleBar() {
            if (titleBar == null) {
                return;
            }
            // The height is fixed at 20 and set before Top, because Top is computed from it.
            titleBar.Height = 20;
            titleBar.Top = Top - titleBar.Height;
            titleBar.Left = Left;
            titleBar.Width = Width;
            titleBar.Invalidate();
        }
        /// <summary>
        /// タイトルバーを初期化する
        /// </summary>
        private void InitializeTitleBar() {
            if (titleBar == null) {
                // Built only once; later calls just show and place it.
                titleBar = new Titlebar(this, this.CalendarMenu);
            }
            titleBar.Show();
            this.ResizeTitleBar();
            // The bar is shown and placed first, then hidden again unless the setting is Always.
            if (Settings.Default.TitleBarShowType != TitleBarShowType.Always) {
                titleBar.Visible = false;
            }
        }

        public void ShowTitleBar() {
            // Only OnTime mode reacts to the cursor. Over the calendar or the title bar the bar
            // appears, unless the calendar is minimized; elsewhere it hides.
            if (Settings.Default.TitleBarShowType == TitleBarShowType.OnTime) {
                if (this.IsInCalendarOrTitleBar()) {
                    if (this.MinForm == null) {
                        this.ResizeTitleBar();
                        titleBar.Visible = true;
                    }
                } else {
                    titleBar.Visible = false;
                }
            }
        }

        public void ShowTitleBar(TitleBarShowType type) {
            // Applies a newly chosen mode at once. OnTime starts hidden until the cursor next
            // moves over the calendar.
            switch (type) {
                case TitleBarShowType.Always:
                    this.ResizeTitleBar();
                    titleBar.Visible = true;
                    break;
                case TitleBarShowType.OnTime:
                case TitleBarShowType.Hiden:
                    titleBar.Visible = false;
                    break;
            }
        }

        #endregion

        #region 単体のZIndex制御
        public void BringToFrontCalendarAndTitlebar() {
            // Raises both forms above other windows, the title bar first and then the calendar.
            this.titleBar.BringToFront();
            this.BringToFront();
        }
        #endregion

        #region 座標をポップアップ
        /// <summary>
        /// まだポップアップしてもいい設定か
        /// </summary>
        private void ResetLastMouseDownTime() {
            // Stamped on every MouseDown. CanShowCalendarPopup then blocks popups for
            // DontShowCalendarPopupSpan, 200 ms. Example: a press at t and a move at t + 150 ms
            // show nothing; a move at t + 250 ms may show a popup.
            this.lastMouseDownTime = DateTime.Now;
        }
        private bool CanShowCalendarPopup() {
            return DateTime.Now.Subtract(this.lastMouseDownTime).TotalMilliseconds > DontShowCalendarPopupSpan;
        }
        #endregion

        /// <summary>
        /// MouseMoveでカーソルが乗ったら，要素・透過率変更
        /// </summary>
        public void monthView_MouseMove(object sender, MouseEventArgs e) {
            // Each move updates, in this order, the opacity, the title bar, the grip cursor and,
            // during a drag, the form bounds.
            this.SetOpacity();
            this.ShowTitleBar();
            this.CheckGripPoint();
            this.ResizeForm();

            // 多重詳細上の座標を計算
            if (e.Button != MouseButtons.Left) {
                // With the left button up, the day under the cursor is found. A popup appears only
                // after the post-press block has passed and only when the day differs from
                // lastDisplayDate, so resting on one day does not redraw it.
                CalendarDay day = this.monthView.HitTest(this.PointToClient(Cursor.Position));
                CalendarMonth month = this.monthView.GetMonth(day);

                if (month != null && day != null) {
                    // 座標ポップアップが無効出る時間じゃなかったら
                    if (this.CanShowCalendarPopup()) {
                        // 　同じ日付だった場合は，書き換えない
                        DateTime newDate = new DateTime(month.FirstDay.Year, month.FirstDay.Month, day.Date.Day);
                        if (this.lastDisplayDate != newDate) {
                            CalendarPopup.ShowPopup(month, day);
                            this.lastDisplayDate = newDate;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// MouseDownで押下された場合，位置登録・移動/クリック/ポップアップ
        /// </summary>
        private void monthView_MouseDown(object sender, MouseEventArgs e) {
            // Each press restarts the popup block, hides the popup and forgets the last date, so
            // the next hover shows a popup again.
            this.ResetLastMouseDownTime();

            CalendarPopup.HidePopup();
            this.lastDisplayDate = DateTime.MinValue;

            // 右クリックで出現
            if (e.Button == MouseButtons.Right) {
                // The right button opens the calendar menu and ends the handling.
                this.CalendarMenu.ItemClicked(sender, e);
                return;
            }

            // ホイールクリックで予定を新規作成
            if (e.Button == MouseButtons.Middle
                && Settings.Default.CreateItemIfWheelClick == true) {
                this.CreateNewItem();
                return;
            }

            // 角の近くをクリックされたときはリサイズ開始
            if (this.gripPoint != Corner.None) {
                // リサイズ中はリサイズでしか動かせないように
                isResizing = true;
                // The start bounds and cursor position are stored for ResizeForm(), and the resize
                // cursor is set again for the press.
                resizeStartRect = new Rectangle(Left, Top, Width, Height);
                resizeStartPoint = Cursor.Position;
                if (gripPoint == Corner.TopLeft
                    || gripPoint == Corner.BottomRight) {
                    Cursor.Current = Cursors.SizeNWSE;
                } else if (gripPoint == Corner.TopRight
                    || gripPoint == Corner.BottomLeft) {
                    Cursor.Current = Cursors.SizeNESW;
                }
                return;
            }
        }
        /// <summary>
        /// MouseLeaveでマウスが離れたら，非表示・透過率変更＋座標ポップアップの非表示
        /// </summary>
        private void monthView_MouseLeave(object sender, EventArgs e) {
            // If the cursor is still over a day, the leave is not acted on and the popup stays.
            // Only a real leave hides the popup, resets lastDisplayDate, and then minimizes or
            // updates the opacity and the title bar.
            CalendarDay day = this.monthView.HitTest(this.PointToClient(Cursor.Position));
            CalendarMonth month = this.monthView.GetMonth(day);

            if (month != null && day != null) {
                CalendarPopup.ShowPopup(month, day);
            } else {
                CalendarPopup.HidePopup();
                this.lastDisplayDate = DateTime.MinValue;

                this.MinimizeOrSetOpacity();
                this.ShowTitleBar();
            }
        }
        /// <summary>
        /// MouseClick
        /// </summary>
        private void monthView_MouseClick(object sender, MouseEventArgs e) {
            this.BringToFrontCalendarAndTitlebar();
        }
        /// <summary>
        /// MouseUpで何かしているときに外したら，リサイズを完了する
        /// </summary>
        private void monthView_MouseUp(object sender, MouseEventArgs e) {
            // Ending a drag animates to the fitted size. Relocate runs on every release, whether a
            // drag happened or not.
            if (this.isResizing == true) {
                this.isResizing = false;
                this.FitCalendarSize();
            }
            this.Relocate();
        }
        /// <summary>
        /// MouseDobuleClickで選択日のビューを開く
        /// </summary>
        private void monthView_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Selects the one clicked day and shows it in the schedule form, like ShowSchedule but
            // without the empty-selection fallback.
            CalendarDay day = this.monthView.HitTest(this.PointToClient(Cursor.Position));
            if (day != null) {
                this.MonthView.SelectDays(day.Date);

                this.scheduleForm.Visible = true;
                this.scheduleForm.SetViewRange(this.MonthView.SelectionStart.Date,
                    this.MonthView.SelectionEnd.Date,
                    Settings.Default.FixedShowTimeInSchedule);
                this.scheduleForm.Activate();
            }
        }
        #endregion

        /// <summary>
        /// キー押下されたときの処理
        /// </summary>
        private void monthView_KeyDown(object sender, KeyEventArgs e) {
            // Modifiers are read from Control.ModifierKeys when the key is handled. Escape hides
            // the popup, Ctrl+F opens a FindForm, Ctrl+N or Insert creates an item, and Ctrl+S
            // shows the schedule.
            bool control = (Control.ModifierKeys & Keys.Control) == Keys.Control;

            switch (e.KeyCode) {
                case Keys.Escape:
                    CalendarPopup.HidePopup();
                    break;
                case Keys.F:
                    if (control) {
                        FindForm fForm = new FindForm();
                        fForm.Show();
                    }
                    break;
                case Keys.N:
                    if (control) {
                        this.CreateNewItem();
                    }
                    break;
                case Keys.S:
                    if (control) {
                        this.ShowSchedule();
                    }
                    break;
                case Keys.Insert:
                    this.CreateNewItem();
                    break;
            }
        }

        #endregion

        #region SystemEvents

        /// <summary>
        /// ディスプレイサイズ変更時，再度中央に位置させる
        /// </summary>
        private void DisplaySettingsChanged(object sender, EventArgs e) {
            // After a display change, the minimize form (if any) and the calendar are relocated.
            if (this.MinForm != null) {
                FormUtil.Relocate(this.MinForm);
            }
            this.Relocate();
        }
        #endregion

        #region IsInAtMonthNameOrTitleBar


        /// <summary>
        /// MonthViewまたはTitleBarにカーソルが入っている
        /// </summary>
        private bool IsInCalendarOrTitleBar() {
            // Tests the cursor against both client rectangles. Any exception, such as from a
            // titleBar still null before Shown, counts as outside.
            try {
                //Calendar
                Point point = this.PointToClient(Cursor.Position);
                //Titlebar
                Point tPoint = this.titleBar.PointToClient(Cursor.Position);
                return (this.ClientRectangle.Contains(point)
                    || this.titleBar.ClientRectangle.Contains(tPoint));
            } catch {
                return false;
            }
        }
        /// <summary>
        /// 多重詳細年月名上部にカーソルが居るか？
        /// </summary>
        private bool IsInMonthNameOrTitleBar() {
            Point point = this.PointToClient(Cursor.Position);
            Point tPoint = this.titleBar.PointToClient(Cursor.Position);

            if (tPoint.Y < 0 || tPoint.X < 0 || this.titleBar.Width < tPoint.Y
                || this.monthView.Months[0].MonthNameBounds.Bottom < point.Y) {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 四角の基点を指定するフォームを表示します
        /// </summary>
        public void ShowBasePositionSelector() {
            // The selector gets the calendar's size and, after Show, its location, so it lies over
            // the calendar.
            BasePositionSelectorForm form = new BasePositionSelectorForm();
            form.Width = this.Width;
            form.Height = this.Height;
            form.Show(this);

            form.Location = this.Location;
        }

        public void UpdateStylesBridge() {
            // Exposes the protected UpdateStyles so other classes can have CreateParams applied
            // again after a setting changes.
            this.UpdateStyles();
        }

        private CalendarSelection GetSelectionMode() {
            // The configured selection mode applies only while the schedule form is visible;
            // otherwise the view uses Manual.
            if (this.scheduleForm != null && this.scheduleForm.Visible == true) {
                return Settings.Default.SelectionMode;
            } else {
                return CalendarSelection.Manual;
            }
        }

        #region 表示/最小化制御

        public void ToggleMinMode() {
            // MinForm decides the state: null means the calendar is at normal size.
            if (this.MinForm == null) {
                this.Minimize();
            } else {
                this.NormalSize();
            }
        }
        public void Minimize() {
            // A new MinimizeForm is created on each call. The calendar and title bar are hidden
            // and the view switches to min mode.
            this.MinForm = new MinimizeForm(this);
            this.MinForm.Show();

            this.Visible = false;
            this.titleBar.Visible = false;
            this.monthView.SetMinMode(true);
        }
        public void NormalSize() {
            // The title bar comes back only in Always mode. The MinimizeForm is closed and MinForm
            // cleared, which is the state ToggleMinMode tests.
            this.monthView.SetMinMode(false);

            this.Visible = true;
            if (Settings.Default.TitleBarShowType == TitleBarShowType.Always) {
                this.TitleBar.Visible = true;
            }
            if (this.MinForm != null) {
                this.MinForm.Close();
                this.MinForm = null;
            }
        }

        public void MinimizeOrSetOpacity() {
            // Minimizing on leave applies only when the setting is on and the schedule form exists
            // and is hidden; otherwise only the hover opacity is updated.
            if (Settings.Default.MinimizeMouseLeave
                && this.scheduleForm != null
                && this.scheduleForm.Visible == false) {

                // 一時的に最小化を無効化中（詳細表示の穴）
                if (CalendarMenuCommand.DisableMinimizeMouseLeave == true) {
                    // While CalendarMenuCommand.DisableMinimizeMouseLeave is set, nothing happens,
                    // not even the opacity change.
                    return;
                }

                //線ではなかった場合
                if (this.IsInCalendarOrTitleBar() == false) {
                    // The minimize is requested on a worker after a delay, so the cursor can come
                    // back in time.
                    ThreadPool.QueueUserWorkItem(this.MinimizeRequestThread);
                }
            } else {
                this.SetOpacity();
            }
        }
        private void MinimizeRequestThread(object o) {
            ThreadUtil.MarkThread("CalendarForm.MinimizeRequestThread");
            // Waits MinimizeMouseLeaveInterval, then on the GUI thread minimizes only if the
            // calendar is not minimized already, the cursor has not come back and the settings
            // form is not active.
            Thread.Sleep(Settings.Default.MinimizeMouseLeaveInterval);
            FormUtil.InvokeAsGuiThread(this,
                delegate () {
                    // 移動してしていなかった場合
                    if (this.MinForm == null && !this.IsInCalendarOrTitleBar() && !SettingForm.IsActive) {
                        this.Minimize();
                    }
                }
            );
        }
        #endregion

        /// <summary>
        /// Subscribed to AlarmManager.CalledEvery10Seconds. Acts only when today's date differs
        /// from the view's Today.
        /// </summary>
        private void CheckDateChanged(object sender, EventArgs e) {
            DateTime today = DateTime.Now.Date;
            if (this.monthView.Today.Date != today) {
                monthView.Today = today;

                //1日になったら表示月を移動するかもしれない
                DateTime viewStart = this.monthView.ViewStart;
                // * 月が1日で起動直後の日付と月が違う場合
                // * 年と月が同じだが，前日から1日になった場合
                // * 年が1年ずれて，月が12月で次が1月の場合と，同じ年で12月から次が１月の場合
                if ((today.Day == 1 && (viewStart.Year == today.Year && viewStart.Month == today.Month - 1))
                    || (viewStart.Year == today.Year - 1 && viewStart.Month == 12 && today.Month == 1)) {
                    monthView.ViewStart = today;
                }

                // Items are reloaded on the GUI thread, because the view's days changed.
                FormUtil.InvokeAsGuiThread(this,
                    delegate () {
                        this.ForceRepaint();
                    }
                );
            }
        }

        #region Progress関係

        public void ShowProgress() {
            // Both progress calls go through the GUI thread and write a trace line before and
            // after.
            FormUtil.InvokeAsGuiThread(this,
                delegate () {
                    Common.Log.Trace("進捗表示を開始します。");
                    CircleProgressLayred.Start(this, true);
                    Common.Log.Trace("進捗表示を開始しました。");
                }
            );
        }

        public void HideProgress() {
            FormUtil.InvokeAsGuiThread(this,
                delegate () {
                    Common.Log.Trace("進捗表示を終了します。");
                    CircleProgressLayred.Stop();
                    Common.Log.Trace("進捗表示を終了しました。");
                }
            );
        }

        #endregion

        private void monthView_DragEnter(object sender, DragEventArgs e) {
            // Drag and drop onto the calendar is handled by DataManager.
            DataManager.DragEnter(e);
        }

        private void monthView_DragDrop(object sender, DragEventArgs e) {
            DataManager.DragDrop(e);
        }

        /// <summary>
        /// フォームを透した状態でこのフォームを操作可能とする
        /// </summary>
        public bool SeeThroughMode { get; private set; }

        /// <summary>
        /// マウスフックを再設定
        /// </summary>
        public void SetMouseHook() {
            // Any existing hook is disposed first. A new one is created only when
            // SeeThroughFentabex is set; otherwise the field is cleared. Called from the
            // constructor and from MouseHooked.
            if (null != this.mouseHook) {
                this.mouseHook.Dispose();
            }
            if (this.monthView.UISetting.SeeThroughFentabex) {
                this.mouseHook = new GlobalMouseHook(this.MouseHooked);
            } else {
                this.mouseHook = null;
            }
        }

        /// <summary>
        /// マウスフックを参照したマウス位置による透過処理
        /// </summary>
        public void MouseHooked(object sender, MouseHookedEventArgs e) {
            // 機能無効化されている
            if (!this.monthView.UISetting.EnableTransparent && this.SeeThroughMode) {
                // With transparency disabled the form leaves see-through mode and the hook is
                // rebuilt; SetMouseHook keeps a hook only while SeeThroughFentabex is set.
                this.SeeThroughMode = false;
                this.monthView.HighlightMonthBound = false;

                // UpdateStyles makes CreateParams be read again, now without the see-through bit.
                this.UpdateStyles();
                this.SetMouseHook();
                return;
            }

            // TOP月内
            if (this.SeeThroughMode && this.monthView.IsInTopMonthBounds(this.PointToClient(e.Point))) {
                // Entering the top month's bounds leaves see-through mode and highlights the month
                // border. With EnableFocusOnHover, the title bar and then the calendar are
                // activated, so the calendar ends up active.
                this.SeeThroughMode = false;
                this.monthView.HighlightMonthBound = true;

                this.UpdateStyles();
                if (this.monthView.UISetting.EnableFocusOnHover) {
                    this.titleBar.Activate();
                    this.Activate();
                }
            }
            // 透過していない
            else if (!this.SeeThroughMode) {
                // CalendarFormの外
                if (!this.ClientRectangle.Contains(this.PointToClient(e.Point))) {
                    // TitleBarの外
                    if (!this.TitleBar.ClientRectangle.Contains(this.TitleBar.PointToClient(e.Point))) {
                        // 扱いとしては透過
                        this.SeeThroughMode = true;
                        // Only a cursor outside both the calendar and the title bar puts the form
                        // back into see-through mode.
                        this.monthView.HighlightMonthBound = false;
                        this.UpdateStyles();
                    }
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e) {
            // The region is rebuilt before the base method raises SizeChanged, so the shape
            // matches the new size.
            this.SetRegion();
            base.OnSizeChanged(e);
        }

        public void SetRegion() {
            // The top corners are square while the title bar is visible.
            this.SetRegion(this.titleBar != null && this.titleBar.Visible);
        }

        public void SetRegion(bool shownTitle) {
            // With the title bar shown, the top radii are 0 so the bar meets the calendar edge.
            // The bottom radii always come from UISetting.
            int tl = shownTitle ? 0 : (int)this.monthView.UISetting.RadiusCornerTopLeft;
            int tr = shownTitle ? 0 : (int)this.monthView.UISetting.RadiusCornerTopRight;
            int bl = (int)this.monthView.UISetting.RadiusCornerBottomLeft;
            int br = (int)this.monthView.UISetting.RadiusCornerBottomRight;
            // The path is needed only to build the Region, so it is disposed right after.
            using (GraphicsPath gp = GraphicsUtil.RoundRectBezier(this.ClientRectangle, tl, tr, br, bl)) {
                this.Region = new Region(gp);
            }
        }

        /// <summary>
        /// スケジュールを開始時に表示する設定であれば，表示する。
        /// </summary>
        private void DisplaySchedulerAtStartUp(object o) {
            // Pauses 20 ms on the worker, then opens the schedule on the GUI thread.
            Thread.Sleep(20);
            FormUtil.InvokeAsGuiThread(this, delegate() {
                this.DisplaySchedulerAtStartUp();
            });
        }
        private void DisplaySchedulerAtStartUp() {
            // Shows the schedule form with a range around today chosen by the SelectionMode
            // setting.
            DateTime targetDay = DateTime.Now.Date;

            this.scheduleForm.Visible = true;

            switch (Settings.Default.SelectionMode) {
                case CalendarSelection.Manual:
                    this.scheduleForm.SetViewRange(
                        targetDay,
                        targetDay,
                        Settings.Default.FixedShowTimeInSchedule);
                    break;
                case CalendarSelection.Day:
                    // 未実装なので手動と同じ処理に
                    this.scheduleForm.SetViewRange(
                        targetDay,
                        targetDay,
                        Settings.Default.FixedShowTimeInSchedule);
                    break;
                case CalendarSelection.WorkWeek:
                    int[] workWeek = new int[7] {
                        0, 1, 2, 3, 4, 5, 6
                    };

                    // Example: on a Wednesday (3) the index is 2, so start is Monday and end, four
                    // days later, is Friday.
                    int index = workWeek[(int)targetDay.DayOfWeek] - 1;
                    DateTime start = targetDay.AddDays(-index);
                    DateTime end = start.AddDays(Math.Abs(1 - 5));

                    this.scheduleForm.SetViewRange(
                        start,
                        end,
                        Settings.Default.FixedShowTimeInSchedule);
                    break;
                case CalendarSelection.Week:
                    int[] week = new int[7] {
                        0, 1, 2, 3, 4, 5, 6
                    };

                    // scale is the number of days since the first day of the week. Example: with
                    // FirstDayOfWeek casting to 1 and a Wednesday (3), scale is 2, so the range
                    // runs from Monday to the Sunday six days later.
                    int scale = week[(int)targetDay.DayOfWeek] - (int)this.monthView.UISetting.FirstDayOfWeek;
                    DateTime weekStart = targetDay.AddDays(-scale);
                    DateTime weekEnd = weekStart.AddDays(6);

                    this.scheduleForm.SetViewRange(
                        weekStart,
                        weekEnd,
                        Settings.Default.FixedShowTimeInSchedule);
                    break;
                case CalendarSelection.Month:
                    // Example: any day in April gives April 1 to April 30.
                    DateTime monthStart = new DateTime(targetDay.Year, targetDay.Month, 1);
                    // The end is the month's last day, as the calendar selects a month.
                    DateTime monthEnd = monthStart.AddMonths(1).AddDays(-1);

                    this.scheduleForm.SetViewRange(
                        monthStart,
                        monthEnd,
                        Settings.Default.FixedShowTimeInSchedule);
                    break;
                default:
                    break;
            }
        }
    }
}
