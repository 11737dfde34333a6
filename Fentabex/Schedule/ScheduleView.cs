/*
 * Displays a range of days as a schedule grid and lets the user select time ranges, create, edit,
 * drag, copy, resize, cut and paste items, and scroll by keyboard, wheel or right-button gesture.
 * Changing the view range rebuilds the Days and Weeks arrays, lays out the Renderer, and raises
 * LoadItems so handlers can refill Items; OnPaint then asks the Renderer to draw. Ranges up to
 * MaximumFullDays use Expanded mode, a column of time units per day; longer ranges use Short mode,
 * whole weeks of day cells. Mouse handlers drive the State field from Idle into
 * DraggingTimeSelection, DraggingItem or ResizingItem, and mouse up returns it to Idle. Most item
 * changes are reported through cancelable events, except the drop-outside-the-control path, which
 * writes through ItemDBUtil.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Fentabex.Controls;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule.Render;
using Fentabex.Store;
using Fentabex.Util;
using Common;
using Common.Controls;
using Common.Util;

namespace Fentabex.Schedule
{
    /// <summary>
    /// With LoadItems as the default event, double-clicking the control in the WinForms designer
    /// creates a LoadItems handler.
    /// </summary>
    [DefaultEvent("LoadItems")]
    public class ScheduleView : Control
    {
        public delegate void ScheduleDayEventHandler(object sender, DayEventArgs e);

        /// <summary>
        /// Handlers can set Cancel on the event args, and the creating, editing, deleting and
        /// edited paths below check it and back out.
        /// </summary>
        public delegate void ScheduleItemCancelEventHandler(object sender, ItemCancelEventArgs e);

        /// <summary>
        /// True from in-place creation until FinalizeEditMode. While it is set, ActivateEditMode
        /// skips ItemTextEditing and finalizing raises ItemCreated instead of ItemTextEdited.
        /// </summary>
        private bool creatingItem;
        /// <summary>
        /// Guards against a nested FinalizeEditMode call while one is in progress, for example one
        /// raised by the TextBox's LostFocus handler as the box is removed.
        /// </summary>
        private bool finalizingEdition;
        /// <summary>
        /// The item pressed in Idle state that is now being dragged or resized. Mouse moves write
        /// its new dates into it, and mouse up raises ItemClick for it and clears it.
        /// </summary>
        private Item itemOnState;
        /// <summary>
        /// Set on every drag or resize mouse move. Only the resize branch of OnMouseUp reads it, to
        /// skip ItemDatesChanged when nothing moved.
        /// </summary>
        private bool itemOnStateChanged;
        /// <summary>
        /// True while the move or copy confirmation dialog is open. The CheckMouseLeave worker
        /// stops polling when it sees this flag, so leaving the control during the dialog does not
        /// open a time selector.
        /// </summary>
        private bool isAskingMoveOrCopyItem;
        /// <summary>
        /// Every element that UpdateSelectionElements flagged as Selected, kept so the next update
        /// can clear exactly those flags.
        /// </summary>
        private List<SelectableElement> selectedElements;
        private SelectableElement selectedElementStart;
        private SelectableElement selectedElementEnd;
        /// <summary>
        /// Union of the bounds of the selected elements. It is invalidated when the selection is
        /// cleared and again when it is rebuilt, so only that area repaints.
        /// </summary>
        private Rectangle selectedElementSquare;

        /// <summary>
        /// Client position of the press that started an item drag. OnMouseUp measures the distance
        /// from it to tell a click from a drag.
        /// </summary>
        private Point dragCursorPos;
        /// <summary>
        /// Offset from the cursor to the item's top-left corner at press time. Only Y is used, to
        /// hit-test at the item's top edge while dragging. Example: item top 200 and cursor 230
        /// give -30, so at cursor Y 400 the hit point is 370.
        /// </summary>
        private Point dragPosInItem;
        /// <summary>
        /// Copy of the dragged item taken at press time, so it keeps the original dates. It is used
        /// to restore on cancel and to build a copy, and it is shown in Items as a ghost while Ctrl
        /// is held.
        /// </summary>
        private Item dragingItem;
        /// <summary>
        /// Pixel width of one gesture scroll step when only one day is shown; with more days the
        /// step is one day column's width.
        /// </summary>
        private const int SchedulerMouseGestureThresholdX = 80;
        /// <summary>
        /// Gesture start coordinates plus the number of steps already applied on each axis. Each
        /// move compares the new step count with the applied one and scrolls only by the
        /// difference.
        /// </summary>
        private int mouseGestureStartPosX;
        private int scrolldedCountX;
        private int mouseGestureStartPosY;
        private int scrolldedCountY;
        /// <summary>
        /// Highlight ranges per weekday, pushed into every Day whenever the days are rebuilt or the
        /// ranges are replaced.
        /// </summary>
        private Dictionary<DayOfWeek, List<HighlightRange>> highlightRanges;
        private int maximumViewDays;
        private DateTime viewStart;
        private DateTime viewEnd;
        /// <summary>
        /// Length of one time unit in minutes. The code casts it to int or double and divides times
        /// of day by it.
        /// </summary>
        private TimeScale timeScale;
        /// <summary>
        /// Zero or negative count of time units scrolled past the top of the day body; 0 puts the
        /// first unit at the top.
        /// </summary>
        private int timeUnitsOffset;

        private Fentabex.Controls.AutocompleteMenu autoMenuTitle;
        private Fentabex.Schedule.Render.Renderer renderer;
        /// <summary>
        /// True while the copy cursor is shown and dragingItem sits in Items as a ghost.
        /// SetCursorAsCopy checks it so the ghost is added and removed once each.
        /// </summary>
        private bool isCursorModePlus;

        /// <summary>
        /// Copies made by Ctrl+C or Ctrl+X, kept inside this control. Paste copies them again, so
        /// the same clipboard can be pasted more than once.
        /// </summary>
        private List<Item> clipboardItems;
        /// <summary>
        /// Time of the last automatic scroll during a drag; ScrollIfNeed waits 40 ms after it
        /// before scrolling again.
        /// </summary>
        private DateTime lastScrollTime;
        /// <summary>
        /// Time popup shown during a drag or resize; null while hidden.
        /// </summary>
        private Common.Controls.Popup popup;
        /// <summary>
        /// Whether the copy cursor was active when a drag left the control. ItemTimeSelected reads
        /// it to choose between adding and updating the item in the store.
        /// </summary>
        private bool isCopyModeInTimeChanged;

        /// <summary>
        /// Raised with the view start and end after every range change; handlers are expected to
        /// fill Items for the new days.
        /// </summary>
        public event EventHandler<LoadEventArgs> LoadItems;

        public event ScheduleDayEventHandler DayHeaderClick;

        /// <summary>
        /// Raised before an in-place created item is added; setting Cancel stops the creation.
        /// </summary>
        public event ScheduleItemCancelEventHandler ItemCreating;

        /// <summary>
        /// Raised when a new item's title edit ends, and for each pasted or copy-dropped item. In
        /// the title edit path, Cancel restores the old title.
        /// </summary>
        public event ScheduleItemCancelEventHandler ItemCreated;

        public event ScheduleItemCancelEventHandler ItemDeleting;

        public event EventHandler<ItemEventArgs> ItemDeleted;

        public event ScheduleItemCancelEventHandler ItemTextEditing;

        public event ScheduleItemCancelEventHandler ItemTextEdited;

        /// <summary>
        /// Raised after a confirmed drag move and after a resize that changed the dates; the
        /// control itself does not store the change.
        /// </summary>
        public event EventHandler<ItemEventArgs> ItemDatesChanged;

        public event EventHandler<ItemEventArgs> ItemClick;

        public event EventHandler<ItemEventArgs> ItemDoubleClick;

        public event EventHandler<ItemEventArgs> ItemSelected;

        public event EventHandler ItemsPositioned;

        public event EventHandler<ItemEventArgs> ItemMouseHover;

        public event EventHandler TimeUnitsChanged;

        /// <summary>
        /// Raised with null sender and args by the ViewStart and ViewEnd setters, which includes
        /// every SetViewRange call.
        /// </summary>
        public event EventHandler ViewRangeChanged;

        /// <summary>
        /// True from a right-button press on empty space until the gesture stops. MouseGestureMoved
        /// records whether the gesture scrolled anything.
        /// </summary>
        public bool MouseGestureMode { get; private set; }
        public bool MouseGestureMoved { get; private set; }

        [DefaultValue(true)]
        public bool AllowNew { get; set; }

        [DefaultValue(true)]
        public bool AllowItemEdit { get; set; }

        [DefaultValue(true)]
        public bool AllowItemResize { get; set; }

        /// <summary>
        /// Set only by UpdateDaysAndWeeks: Short when the range has more than MaximumFullDays days,
        /// Expanded otherwise.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DaysMode DaysMode
        {
            get; private set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScheduleState State
        {
            get; private set;
        }

        /// <summary>
        /// Read from the calendar form's month view settings on every access, so
        /// CalendarForm.Instance must exist before days are built in Short mode.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DayOfWeek FirstDayOfWeek => Forms.CalendarForm.Instance.MonthView.UISetting.FirstDayOfWeek;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<DayOfWeek, List<HighlightRange>> HighlightRanges
        {
            get
            {
                return highlightRanges;
            }

            // Replacing the dictionary reapplies highlights to every current day straight away.
            set
            {
                highlightRanges = value;
                UpdateHighlights();
            }
        }

        /// <summary>
        /// Ranges of up to this many days are shown in Expanded mode; longer ranges switch to Short
        /// mode.
        /// </summary>
        [DefaultValue(8)]
        public int MaximumFullDays { get; set; }

        /// <summary>
        /// Upper limit on the shown range, checked when days are built. The setter rejects values
        /// that are not multiples of 7, so 35 is accepted and 30 throws.
        /// </summary>
        [DefaultValue(35)]
        public int MaximumViewDays
        {
            get
            {
                return maximumViewDays;
            }
            set
            {
                if (value % 7 != 0)
                {
                    throw new Exception("最大表示日数は7の倍数である必要があります。");
                }

                maximumViewDays = value;
            }
        }

        /// <summary>
        /// In Short mode, one entry per shown day that falls on FirstDayOfWeek; empty in Expanded
        /// mode.
        /// </summary>
        public Week[] Weeks { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime ViewStart
        {
            get
            {
                return viewStart;
            }

            // Items are cleared before the days are rebuilt and laid out, and ReloadItems runs
            // last, so LoadItems handlers see the new days.
            set
            {
                viewStart = value.Date;
                ClearItems();
                UpdateDaysAndWeeks();
                Renderer.PerformLayout();
                Invalidate();
                ReloadItems();

                if (ViewRangeChanged != null)
                {
                    ViewRangeChanged(null, null);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime ViewEnd
        {
            get
            {
                return viewEnd;
            }

            set
            {
                // The end is moved to 23:59 of its date so the whole last day counts as inside the
                // view. For example, 5 March 14:00 becomes 5 March 23:59.
                viewEnd = value.Date.Add(new TimeSpan(23, 59, 0));
                ClearItems();
                UpdateDaysAndWeeks();
                Renderer.PerformLayout();
                Invalidate();
                ReloadItems();

                if (ViewRangeChanged != null)
                {
                    ViewRangeChanged(null, null);
                }
            }
        }

        [DefaultValue(TimeScale.ThirtyMinutes)]
        public TimeScale TimeScale
        {
            get
            {
                return timeScale;
            }

            // Each day rebuilds its units for the new scale, then the control relayouts and
            // repaints at once through Refresh rather than waiting for a later paint.
            set
            {
                timeScale = value;

                if (Days != null)
                {
                    for (var i = 0; i < Days.Length; i++)
                    {
                        Days[i].UpdateUnits();
                    }
                }

                Renderer.PerformLayout();
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TimeUnitsOffset
        {
            get
            {
                return timeUnitsOffset;
            }

            set
            {
                // Lower bound for the offset. For example, a 600 px body with 20 px items gives 48
                // - 30 + 1 = 19, so the value is clamped to the range -19 through 0; positive
                // values become 0.
                var max = 48 - DaysBodyRectangle.Height / Renderer.StandardItemHeight + 1;

                if (value > 0)
                {
                    timeUnitsOffset = 0;
                }
                else if (value < -max)
                {
                    timeUnitsOffset = -max;
                }
                else
                {
                    timeUnitsOffset = value;
                }

                Renderer.PerformLayout();
                Invalidate();

                // Raised on every assignment, even when the clamped value did not change.
                if (TimeUnitsChanged != null)
                {
                    TimeUnitsChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Item whose title is being edited in the TextBox; null when no edit is open.
        /// </summary>
        public Item EditModeItem { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemCollection Items { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Day[] Days { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle DaysBodyRectangle
        {
            // Spans from the first to the last day's body, so Days must be non-empty.
            get
            {
                var first = Days[0].BodyBounds;
                var last = Days[Days.Length - 1].BodyBounds;
                return Rectangle.Union(first, last);
            }
        }

        /// <summary>
        /// Tied to the TextBox, which exists only between ActivateEditMode and FinalizeEditMode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditMode => TextBox != null;

        internal TextBox TextBox { get; set; }

        [DefaultValue("MM/dd")]
        public string ItemsDateFormat { get; set; }

        [DefaultValue("hh:mm tt")]
        public string ItemsTimeFormat { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelectableElement SelectedElementStart
        {
            get
            {
                return selectedElementStart;
            }

            // Each assignment rebuilds the selection highlights. SetSelectionRange sets both ends
            // with a single rebuild.
            set
            {
                selectedElementStart = value;
                UpdateSelectionElements();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelectableElement SelectedElementEnd
        {
            get
            {
                return selectedElementEnd;
            }

            set
            {
                selectedElementEnd = value;
                UpdateSelectionElements();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SelectionStart { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SelectionEnd { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Renderer Renderer
        {
            get
            {
                return renderer;
            }

            // A renderer assigned after the handle exists is initialized here; one assigned
            // earlier, as in the constructor, is initialized by OnCreateControl.
            set
            {
                renderer = value;

                if (value != null && Created)
                {
                    value.OnInitialize(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Points to the most recently constructed view.
        /// </summary>
        public static ScheduleView Instance { get; private set; }

        public ScheduleView()
        {
            Instance = this;
            // ResizeRedraw repaints the whole control on resize, and Selectable lets it take focus
            // so OnKeyDown receives keys.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            DoubleBuffered = true;
            selectedElements = new List<SelectableElement>();
            Items = new ItemCollection();

            var uiSetting = GetScheduleUISetting();
            // The renderer must exist before SetViewRange, because the ViewEnd setter calls
            // Renderer.PerformLayout.
            Renderer = RenderUtil.CreateRenderer(uiSetting);
            MaximumFullDays = 8;
            // Both day limits are set before SetViewRange, which checks against them when it
            // builds the days.
            MaximumViewDays = 35;
            highlightRanges = HighlightRange.Load();
            // Assigned to the field rather than the property, so the setter's layout and Refresh
            // do not run before any days exist.
            timeScale = TimeScale.ThirtyMinutes;
            // Starts as a one-day Expanded view of today, since 1 day is within MaximumFullDays.
            SetViewRange(DateTime.Today, DateTime.Today);
            ItemsDateFormat = "MM/dd";
            ItemsTimeFormat = "hh:mm tt";
            AllowItemEdit = true;
            AllowNew = true;
            AllowItemResize = true;
        }

        /// <summary>
        /// Compares half-open ranges, so ranges that only touch do not intersect. For example,
        /// 10:00-11:00 and 11:00-12:00 give 11:00 &lt; 11:00, which is false.
        /// </summary>
        public static bool DateIntersects(DateTime startA, DateTime endA, DateTime startB, DateTime endB)
        {
            return startB < endA && startA < endB;
        }

        /// <summary>
        /// In the designer, defaults are returned without touching storage. If loading fails, the
        /// error is logged and new defaults are returned after an attempt to save them; a failed
        /// save is ignored.
        /// </summary>
        private ScheduleUISetting GetScheduleUISetting()
        {
            if (Program.IsDesginMode)
            {
                return new ScheduleUISetting();
            }

            try
            {
                return ScheduleUISetting.Load();
            }
            catch (Exception e)
            {
                Log.Debug("予定表の設定情報を取得できませんでした。" + e.Message + " デフォルトの設定を使用します。");
                var setting = new ScheduleUISetting();

                try
                {
                    setting.Save();
                }
                catch
                {
                }

                return setting;
            }
        }

        /// <summary>
        /// 現在の範囲選択から予定を作成する。
        /// </summary>
        public void CreateItemOnSelection()
        {
            // Both selection ends are needed. An end on a day top makes the item all-day. Short
            // mode always uses the detail form; Expanded mode edits in place when SimpleEditMode
            // is on.
            if (SelectedElementEnd == null || SelectedElementStart == null)
            {
                return;
            }
            var item = new Item();
            if (SelectedElementEnd is DayTop)
            {
                item.IsAllDay = true;
            }
            if (DaysMode == DaysMode.Short)
            {
                CreateItemOnSelectionDetailForm(item);
                return;
            }
            else
            {
                if (Settings.Default.SimpleEditMode)
                {
                    CreateItemOnSelectionOnPlace(item);
                }
                else
                {
                    CreateItemOnSelectionDetailForm(item);
                }
            }
        }

        private void CreateItemOnSelectionOnPlace(Item item)
        {
            // The end unit's duration is added so the item covers the whole last unit. For
            // example, selecting the 9:00 and 9:30 units of a 30-minute scale gives 9:00-10:00. An
            // end that is not a time unit adds 23:59 instead.
            var timeUnit = SelectedElementEnd as TimeScaleUnit;
            TimeSpan diffSpan = timeUnit != null ? timeUnit.Duration : new TimeSpan(23, 59, 0); //時刻表示時間単位を使っていない時のための終日オフセット
            DateTime start = SelectedElementStart.Date;
            DateTime end = SelectedElementEnd.Date;
            // A selection dragged backwards is swapped so start comes before end.
            if (end.CompareTo(start) < 0)
            {
                var tmp = end;
                end = start;
                start = tmp;
            }
            item.StartDate = start;
            item.EndDate = end.Add(diffSpan);
            item.Title = "";
            var ic = new ItemCancelEventArgs(item);
            // ItemCreating can veto the item. Otherwise it is added and opened for title editing,
            // with creatingItem set so the edit ends in ItemCreated.
            OnItemCreating(ic);
            if (!ic.Cancel)
            {
                Items.Add(item);
                creatingItem = true;
                ActivateEditMode(item);
            }
        }

        private void CreateItemOnSelectionDetailForm(Item item)
        {
            DateTime start = SelectedElementStart.Date;
            DateTime end = SelectedElementEnd.Date;
            if (end.CompareTo(start) < 0)
            {
                var tmp = end;
                end = start;
                start = tmp;
            }
            if (DaysMode == DaysMode.Short)
            {
                // Short mode cells carry midnight dates, so 10:00 is added to both ends.
                start = start.AddHours(10);
                end = end.AddHours(10);
            }
            // A start before the year 2000 is replaced by today at 10:00, and an end before 2000
            // gives a two-hour item from that start.
            if (start.Year < 2000)
            {
                item.StartDate = DateTime.Today.AddHours(10);
            }
            else
            {
                item.StartDate = start;
            }

            if (end.Year < 2000)
            {
                item.EndDate = item.StartDate.AddHours(2);
            }
            else if (DaysMode == DaysMode.Short)
            {
                // In Short mode, a selection over several days becomes an all-day item ending on
                // the last date, and a single day becomes 10:00-12:00.
                if (start != end)
                {
                    item.IsAllDay = true;
                    item.EndDate = end.Date;
                }
                else
                {
                    item.EndDate = item.StartDate.AddHours(2);
                }
            }
            else
            {
                // In Expanded mode, the end gains one unit of the first day's scale, for example
                // 30 minutes, so the last selected unit is covered.
                item.EndDate = end.AddMinutes(Days[0].TimeUnits[0].Duration.TotalMinutes);
            }
            // The form is shown modally in create mode; this method does not add the item to Items
            // itself.
            new ItemDetailForm(item) { IsCreateMode = true }.ShowDialog(this);
        }

        /// <summary>
        /// 選択されている予定のテキストエディット状態を開始します。
        /// </summary>
        public void ActivateEditMode()
        {
            // Only the first selected item found in Items is edited.
            foreach (var item in Items)
            {
                if (item.Selected)
                {
                    ActivateEditMode(item);
                    break;
                }
            }
        }

        /// <summary>
        /// テキストエディット状態を開始します。
        /// </summary>
        /// <param name="item">エディット対象のデータアイテム表示物。</param>
        public void ActivateEditMode(Item item)
        {
            var ic = new ItemCancelEventArgs(item);
            // ItemTextEditing is raised only for existing items; new ones were already approved
            // through ItemCreating.
            if (!creatingItem)
            {
                OnItemEditing(ic);
            }

            if (ic.Cancel)
            {
                return;
            }

            EditModeItem = item;

            TextBox = new TextBox();
            TextBox.KeyDown += TextBox_KeyDown;
            TextBox.LostFocus += TextBox_LostFocus;
            Rectangle itemBounds = item.Bounds;
            // Shrinking by 2 px on each side places the edit box just inside the item's drawn
            // bounds.
            itemBounds.Inflate(-2, -2);
            TextBox.Bounds = itemBounds;
            TextBox.BorderStyle = BorderStyle.None;
            TextBox.Text = item.Title;
            TextBox.Multiline = true;
            Controls.Add(TextBox);

            autoMenuTitle = new AutocompleteMenu();
            // The autocomplete menu is tied to the new box and filled with known titles. Its focus
            // is what TextBox_LostFocus checks to keep the edit open.
            autoMenuTitle.SetTextBox(TextBox);
            autoMenuTitle.SetItems(Util.AutoCompleteManager.Title);

            TextBox.Visible = true;
            TextBox.Focus();
            // The caret is placed after the existing title rather than selecting it.
            TextBox.SelectionStart = TextBox.Text.Length;
            State = ScheduleState.EditingItemText;
        }

        /// <summary>
        /// 予定のテキストエディット状態を終了します。
        /// </summary>
        /// <param name="cancel">ture:テキストの変更を破棄、false:テキストの値を反映。</param>
        public void FinalizeEditMode(bool cancel)
        {
            // Returns when there is no open edit. Clearing EditModeItem early below also makes a
            // nested call return here.
            if (!EditMode || EditModeItem == null)
            {
                return;
            }
            if (finalizingEdition)
            {//キャンセルの後には誰かがFinalizeEditModeを呼んでいる。
                return;
            }
            finalizingEdition = true;
            var oldTitle = EditModeItem.Title;
            var item = EditModeItem;
            EditModeItem = null;
            var ic = new ItemCancelEventArgs(item);
            if (!cancel)
            {
                // Only a committed edit copies the trimmed text; a cancelled edit leaves the title
                // as it was.
                item.Title = TextBox.Text.Trim();
            }

            // The box is hidden, removed and disposed before the events run, so EditMode is
            // already false for handlers.
            if (TextBox != null)
            {
                TextBox.Visible = false;
                Controls.Remove(TextBox);
                TextBox.Dispose();
                TextBox = null;
                autoMenuTitle = null;
            }
            // New items end in ItemCreated and existing ones in ItemTextEdited. A handler that
            // sets Cancel gets the previous title restored.
            if (creatingItem)
            {
                OnItemCreated(ic);
            }
            else
            {
                OnItemEdited(ic);
            }
            if (ic.Cancel)
            {
                item.Title = oldTitle;
            }
            creatingItem = false;
            finalizingEdition = false;

            // State is reset only if it still shows text editing, so a state set by another path
            // is left alone.
            if (State == ScheduleState.EditingItemText)
            {
                State = ScheduleState.Idle;
            }
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            // Focus moving into the autocomplete menu keeps the edit open; losing focus anywhere
            // else commits the text.
            if (autoMenuTitle.Focused)
            {
                return;
            }
            FinalizeEditMode(false);
        }

        public SelectableElement HitTest(Point p)
        {
            return HitTest(p, false);
        }

        /// <summary>
        /// Items are tested first, over every bounds segment each one has, and the first hit in
        /// collection order wins. Then days are tested. Expanded mode returns the day top, a
        /// visible time unit, or the day itself; Short mode returns the day. A point outside all of
        /// them gives null.
        /// </summary>
        public SelectableElement HitTest(Point p, bool ignoreItems)
        {
            if (!ignoreItems)
            {
                foreach (var item in Items)
                {
                    if (item != null)
                    {
                        foreach (Rectangle rect in item.GetAllBounds())
                        {
                            if (rect.Contains(p))
                            {
                                return item;
                            }
                        }
                    }
                }
            }

            for (var i = 0; i < Days.Length; i++)
            {
                if (Days[i].Bounds.Contains(p))
                {
                    if (DaysMode == DaysMode.Expanded)
                    {
                        if (Days[i].DayTop.Bounds.Contains(p))
                        {
                            return Days[i].DayTop;
                        }

                        for (var j = 0; j < Days[i].TimeUnits.Length; j++)
                        {
                            if (Days[i].TimeUnits[j].Visible)
                            {
                                if (Days[i].TimeUnits[j].Bounds.Contains(p))
                                {
                                    return Days[i].TimeUnits[j];
                                }
                            }
                        }

                        return Days[i];
                    }
                    else if (DaysMode == DaysMode.Short)
                    {
                        return Days[i];
                    }
                }
            }

            return null;
        }

        public Item ItemAt(Point p)
        {
            return HitTest(p) as Item;
        }

        public void Invalidate(Day day)
        {
            Invalidate(day.Bounds);
        }

        public void Invalidate(TimeScaleUnit unit)
        {
            Invalidate(unit.Bounds);
        }

        /// <summary>
        /// Covers every segment of the item plus the renderer's shadow padding, so the shadow
        /// around the item also repaints.
        /// </summary>
        public void Invalidate(Item item)
        {
            var unionizedBounds = item.Bounds;

            foreach (Rectangle r in item.GetAllBounds())
            {
                 unionizedBounds = Rectangle.Union(unionizedBounds, r);
            }

            int padding = Renderer.ItemShadowPadding;
            unionizedBounds.Inflate(padding, padding);
            Invalidate(unionizedBounds);
        }

        /// <summary>
        /// Reapplies the current range, which clears Items, rebuilds the days and raises LoadItems
        /// again.
        /// </summary>
        public void ForceRepaint()
        {
            SetViewRange(ViewStart, ViewEnd);
        }

        private void UpdateDaysAndWeeks()
        {
            // Counts the days inclusively. For example, start on the 1st and end on the 3rd at
            // 23:59 give the 4th at 00:00 minus the 1st, which is 3 days.
            var range = ViewEnd.Date.AddDays(1).Subtract(ViewStart.Date); // +1 to render the end date
            if (range.Days < 1 || range.Days > MaximumViewDays)
            {
                throw new Exception("表示開始日と表示終了日の間隔は最大表示日数より小さくなければなりません。");
            }

            var padding = 0;
            if (range.Days > MaximumFullDays)
            {
                // Short mode pads back to the first weekday and then rounds up to whole weeks. For
                // example, with Sunday first and a 10-day range starting Wednesday: padding 3
                // makes 13 days, rounded up to 14, and the grid starts on the Sunday before.
                DaysMode = DaysMode.Short;

                padding = (int)ViewStart.DayOfWeek - (int)FirstDayOfWeek;
                if (padding < 0)
                {
                    padding += 7;
                }

                range = range.Add(new TimeSpan(padding, 0, 0, 0));//曜日が最初になるように調整。

                while (range.Days % 7 != 0)
                {
                    range = range.Add(new TimeSpan(1, 0, 0, 0));
                }
            }
            else
            {
                DaysMode = DaysMode.Expanded;
            }

            Days = new Day[range.Days];
            for (var i = 0; i < Days.Length; i++)
            {
                // Each day gets its position as its index; selection and movement code walk Days
                // by that index.
                Days[i] = new Day(ViewStart.AddDays(-padding + i), i);
            }

            switch (DaysMode)
            {
                case DaysMode.Short:
                    var weeks = new List<Week>();
                    for (var i = 0; i < Days.Length; i++)
                    {
                        // Padding makes the first day fall on FirstDayOfWeek, so Short mode gets
                        // one week per seven days.
                        if (Days[i].Date.DayOfWeek == FirstDayOfWeek)
                        {
                            weeks.Add(new Week(Days[i].Date));
                        }
                    }
                    Weeks = weeks.ToArray();
                    break;
                case DaysMode.Expanded:
                    Weeks = new Week[0];
                    break;
            }

            UpdateHighlights();
        }

        public void SetSelectionRange(SelectableElement selectionStart, SelectableElement selectionEnd)
        {
            // The start goes straight to the field so that only the end setter rebuilds the
            // selection, once, with both ends in place.
            selectedElementStart = selectionStart;
            SelectedElementEnd = selectionEnd;
        }

        private void ClearSelectedItems()
        {
            var hiddenBounds = Rectangle.Empty;
            foreach (Item iter in Items)
            {
                if (iter != null)
                {
                    if (iter.Selected)
                    {
                        // The first selected bounds start the union, so that it does not stretch
                        // to the empty rectangle at the origin.
                        if (hiddenBounds.IsEmpty)
                        {
                            hiddenBounds = iter.Bounds;
                        }
                        else
                        {
                            hiddenBounds = Rectangle.Union(hiddenBounds, iter.Bounds);
                        }
                    }

                    // Every item is deselected, but only the area of those that were selected is
                    // invalidated.
                    iter.Selected = false;
                }
            }
            Invalidate(hiddenBounds);
        }

        public void DeleteSelectedItems()
        {
            var deletedItems = new Stack<Item>();
            try
            {
                //checkupDeletable
                foreach (Item iter in Items)
                {
                    if (!iter.Selected)
                    {
                        continue;
                    }
                    var ic = new ItemCancelEventArgs(iter);
                    OnItemDeleting(ic);
                    if (!ic.Cancel)
                    {
                        deletedItems.Push(iter);
                    }
                }
                //item delete
                if (deletedItems.Count > 0)
                {
                    // Popping the stack removes items in the reverse of their order in Items,
                    // raising ItemDeleted for each, and one ForceRepaint follows the whole batch.
                    while (deletedItems.Count > 0)
                    {
                        var item = deletedItems.Pop();
                        Items.Remove(item);
                        OnItemDeleted(new ItemEventArgs(item));
                    }
                    ForceRepaint();
                }
            }
            catch
            { //削除をキャンセルした--と想定している
            }
        }

        private void GrowSquare(Rectangle rect)
        {
            // Starting from the first rectangle keeps the union from stretching to the origin of
            // an empty rectangle.
            if (selectedElementSquare.IsEmpty)
            {
                selectedElementSquare = rect;
            }
            else
            {
                selectedElementSquare = Rectangle.Union(selectedElementSquare, rect);
            }
        }

        private void ClearSelectedComponents()
        {
            foreach (SelectableElement se in selectedElements)
            {
                se.Selected = false;
            }

            selectedElements.Clear();
            Invalidate(selectedElementSquare);
            selectedElementSquare = Rectangle.Empty;
        }

        private void UpdateSelectionElements()
        {
            var startUnit = selectedElementStart as TimeScaleUnit;
            var startDayTop = selectedElementStart as DayTop;
            var startDay = selectedElementStart as Day; // date selection
            var endUnit = selectedElementEnd as TimeScaleUnit;
            var endDayTop = selectedElementEnd as DayTop;
            var endDay = selectedElementEnd as Day; // date selection

            ClearSelectedComponents();
            if (selectedElementEnd == null || selectedElementStart == null)
            {
                return;
            }

            // When the end sorts before the start, the casts are redone with the roles swapped, so
            // the loops below always run forward.
            if (selectedElementEnd.CompareTo(SelectedElementStart) < 0)
            {
                startUnit = selectedElementEnd as TimeScaleUnit;
                startDayTop = selectedElementEnd as DayTop;
                startDay = selectedElementEnd as Day;

                endUnit = SelectedElementStart as TimeScaleUnit;
                endDayTop = SelectedElementStart as DayTop;
                endDay = selectedElementStart as Day;
            }

            // Both ends must be the same kind of element: time units, day tops or day cells. A
            // mixed pair selects nothing, though the old selection is still cleared.
            if (startUnit != null && endUnit != null)
            {
                var found = false;
                // Time units are selected from the start unit onward, carrying over into following
                // days, until the end unit or the last day is reached.
                for (var i = startUnit.Day.Index; !found && i < Days.Length; i++)
                {
                    // Only the first day starts at the start unit's index; following days start at
                    // unit 0. For example, start at unit 20 of day 1 and end at unit 3 of day 2
                    // selects day 1 units 20 to the last and day 2 units 0 to 3.
                    for (var j = i == startUnit.Day.Index ? startUnit.Index : 0;
                        j < Days[i].TimeUnits.Length; j++)
                    {
                        var timeUnit = Days[i].TimeUnits[j];
                        timeUnit.Selected = true;
                        GrowSquare(timeUnit.Bounds);
                        selectedElements.Add(timeUnit);
                        if (timeUnit.Date == endUnit.Date && timeUnit.Index == endUnit.Index)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            else if (startDayTop != null && endDayTop != null)
            {
                // Day tops and day cells are selected as one contiguous run of day indexes, both
                // ends included.
                for (var i = startDayTop.Day.Index; i <= endDayTop.Day.Index && i < Days.Length; i++)
                {
                    var titleToSelect = Days[i].DayTop;
                    titleToSelect.Selected = true;
                    GrowSquare(titleToSelect.Bounds);
                    selectedElements.Add(titleToSelect);
                }
            }
            else if (startDay != null && endDay != null)
            {
                for (var i = startDay.Index; i <= endDay.Index && i < Days.Length; i++)
                {
                    var bodyToSelect = Days[i];
                    bodyToSelect.Selected = true;
                    GrowSquare(bodyToSelect.Bounds);
                    selectedElements.Add(bodyToSelect);
                }
            }

            Invalidate(selectedElementSquare);
        }

        /// <summary>
        /// Starts from the shown day of the selection start's date, which may be a time unit or a
        /// day of an earlier range; nothing moves when that day is not shown. When the target
        /// leaves the grid, the view shifts by one whole week either way. For example, delta -1
        /// gives (-7/7)*7 = -7, and delta 7 gives (13/7)*7 = 7.
        /// </summary>
        private void MoveDayForShort(int delta)
        {
            if (selectedElementStart == null)
            {
                return;
            }

            if (DaysMode != DaysMode.Short)
            {
                return;
            }

            var day = FindDay(selectedElementStart.Date);
            if (day == null)
            {
                return;
            }
            if (day.Index + delta < 0 || day.Index + delta >= Days.Length)
            {
                // Worked rounding: delta -7 gives (-13/7)*7 = -7, and delta 1 gives (7/7)*7 = 7,
                // because integer division truncates toward zero.
                var fixSize = day.Index + delta < 0 ? ((delta - 6) / 7) * 7 : ((delta + 6) / 7) * 7;
                var fix = ViewStart.AddDays(fixSize);
                var length = ViewEnd.Subtract(ViewStart);
                SetViewRange(fix, fix.AddDays(length.Days));

                var newSelection = day.Date.AddDays(delta);
                // The index is worked out again against the rebuilt Days, since SetViewRange
                // replaced the array.
                var newSelectionIndex = newSelection.Subtract(Days[0].Date).Days;
                SetSelectionRange(Days[newSelectionIndex], Days[newSelectionIndex]);
            }
            else
            {
                var move = Days[day.Index + delta];
                SetSelectionRange(move, move);
            }
        }

        /// <summary>
        /// Only a time unit selection moves. It shifts to the same unit index on the day delta
        /// away, and nothing happens when the start is not a time unit.
        /// </summary>
        private void MoveDayForExpand(int delta)
        {
            for (var i = 0; i < Days.Length; i++)
            {
                for (var j = 0; j < Days[i].TimeUnits.Length; j++)
                {
                    if (SelectedElementStart == Days[i].TimeUnits[j])
                    {
                        // When the target day is not shown, the view slides by delta days and the
                        // same unit on the first or last shown day is selected. For example, in a
                        // 3-day view with the unit on day index 2, delta 1 moves the view one day
                        // later and selects Days[2].
                        if (delta + i < 0 || delta + i >= Days.Length)
                        {
                            var fix = ViewStart.AddDays(delta);
                            var length = ViewEnd.Subtract(ViewStart);
                            SetViewRange(fix, fix.AddDays(length.Days));

                            TimeScaleUnit newSelect = null;

                            if (delta + i < 0)
                            {
                                newSelect = Days[0].TimeUnits[j];
                            }
                            else if (delta + i >= Days.Length)
                            {
                                newSelect = Days[Days.Length - 1].TimeUnits[j];
                            }

                            if (newSelect != null)
                            {
                                SetSelectionRange(newSelect, newSelect);
                            }
                        }
                        else
                        {
                            var move = Days[i + delta].TimeUnits[j];
                            SetSelectionRange(move, move);
                        }

                        return;
                    }
                }
            }
        }

        private void SelectItem(Item item)
        {
            if (item == null)
            {
                return;
            }
            // Reframing the view reloads Items, so the item is found again by ID among the
            // reloaded items. This relies on LoadItems handlers filling Items during SetViewRange.
            var id = item.ID;
            SetViewRangeAsPossible(item.StartDate, item.EndDate);

            foreach (var i in Items)
            {
                if (i.ID == id)
                {
                    i.Selected = true;
                    Invalidate(i);
                    return;
                }
            }
        }

        public void SelectPrevItem()
        {
            // With nothing selected, the search starts from ViewStart with int.MaxValue as the ID;
            // otherwise it starts from the selected item's start and ID. A null result leaves the
            // view unchanged.
            var i = Items.SelectedFirstItem;
            Item prev = null;
            if (i == null)
            {
                prev = ItemDBUtil.SelectPrevItem(ViewStart, int.MaxValue);
            }
            else
            {
                prev = ItemDBUtil.SelectPrevItem(i.StartDate, i.ID);
            }

            SelectItem(prev);
        }

        public void SelectNextItem()
        {
            var i = Items.SelectedFirstItem;
            Item next = null;
            if (i == null)
            {
                next = ItemDBUtil.SelectNextItem(ViewStart, int.MaxValue);
            }
            else
            {
                next = ItemDBUtil.SelectNextItem(i.StartDate, i.ID);
            }

            SelectItem(next);
        }

        private void ClearItems()
        {
            Items.Clear();
            // The all-day row shrinks back to its minimum height before the next layout.
            Renderer.DayTopHeight = Renderer.DayTopMinHeight;
        }

        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            // The start goes to the field without running its setter, and the ViewEnd setter then
            // does one rebuild, reload and event with both values. The start has to be written
            // first.
            viewStart = dateStart.Date;
            ViewEnd = dateEnd;
        }

        /// <summary>
        /// End is made visible first and start last, so when both cannot fit, the start wins. Times
        /// outside the shown days fall back to the last or the first unit. A range longer than
        /// MaximumViewDays is shown for that many days from its start.
        /// </summary>
        public void SetViewRangeAsPossible(DateTime start, DateTime end)
        {
            // Ranges longer than MaximumViewDays are cut. For example, with 35 days and a start on
            // 1 January, the end is at most 4 February.
            var lastDay = start.Date.AddDays(MaximumViewDays - 1);
            SetViewRange(start, end > lastDay ? lastDay : end);

            var timeUnits = Days[0].TimeUnits;
            // The unit half an hour after the end is shown first and the unit half an hour before
            // the start last, leaving a margin on each side. For example, an item ending at 17:00
            // brings the 17:30 unit into view.
            var afterEndUnit = GetTimeUnit(end.AddMinutes(30));
            EnsureVisible(afterEndUnit != null ? afterEndUnit : timeUnits[timeUnits.Length - 1]);
            var beforeStartUnit = GetTimeUnit(start.AddMinutes(-30));
            EnsureVisible(beforeStartUnit != null ? beforeStartUnit : timeUnits[0]);
        }

        public bool ViewIntersects(DateTime dateStart, DateTime dateEnd)
        {
            return DateIntersects(ViewStart, ViewEnd, dateStart, dateEnd);
        }

        public bool ViewIntersects(Item item)
        {
            return ViewIntersects(item.StartDate, item.EndDate);
        }

        /// <summary>
        /// Matches by calendar date only; returns null before days exist or when the date is not
        /// shown.
        /// </summary>
        public Day FindDay(DateTime date)
        {
            if (Days == null)
            {
                return null;
            }
            for (var i = 0; i < Days.Length; i++)
            {
                if (Days[i].Date.Date.Equals(date.Date.Date))
                {
                    return Days[i];
                }
            }
            return null;
        }

        private void ReloadItems()
        {
            OnLoadItems(new LoadEventArgs(ViewStart, ViewEnd));
        }

        public void EnsureVisible(TimeScaleUnit unit)
        {
            if (Days == null || Days.Length == 0)
            {
                return;
            }

            if (unit == null)
            {
                return;
            }
            // All days share the same rows, so the first day's body stands in for every day.
            var visibleRectNoTopTimeUnit = Days[0].BodyBounds;
            if (unit.Bounds.Bottom > visibleRectNoTopTimeUnit.Bottom)
            {
                // A unit below the body is brought up to the bottom edge. For example, a 30-minute
                // scale and an 18:00 unit give -36 plus the visible count, such as 20, for -16. A
                // unit above the top becomes the top row at -36. The setter clamps either result.
                TimeUnitsOffset = -(int)Math.Ceiling(unit.Date.TimeOfDay.TotalMinutes / (int)TimeScale) + Renderer.GetVisibleTimeUnits();
            }
            else if (unit.Bounds.Top < visibleRectNoTopTimeUnit.Top)
            {
                TimeUnitsOffset = -(int)Math.Ceiling(unit.Date.TimeOfDay.TotalMinutes / (int)TimeScale);
            }
        }

        public TimeScaleUnit GetTimeUnit(DateTime date)
        {
            if (Days == null)
            {
                return null;
            }
            foreach (var day in Days)
            {
                if (day.Date.Equals(date.Date))
                {
                    var unitMinutes = (double)TimeScale;
                    // The index is the time of day divided by the unit length, rounded down. For
                    // example, 9:45 on a 30-minute scale gives 19.5, so index 19. Dates that are
                    // not shown return null.
                    var index = (int)Math.Floor(date.TimeOfDay.TotalMinutes / unitMinutes);
                    return day.TimeUnits[index];
                }
            }

            return null;
        }

        private void MoveSelectedTimeForExpand(int delta)
        {
            for (var i = 0; i < Days.Length; i++)
            {
                var timeUnits = Days[i].TimeUnits;

                for (var j = 0; j < timeUnits.Length; j++)
                {
                    if (SelectedElementStart == timeUnits[j])
                    {
                        // The move stays within the same day, clamped to its first and last unit,
                        // so Home and End, which pass ±48, land on the ends.
                        var move = j + delta;
                        if (move < 0)
                        {
                            SetSelectionRange(timeUnits[0], timeUnits[0]);
                            EnsureVisible(timeUnits[0]);
                        }
                        else if (move >= timeUnits.Length)
                        {
                            SetSelectionRange(timeUnits[timeUnits.Length - 1], timeUnits[timeUnits.Length - 1]);
                            EnsureVisible(timeUnits[timeUnits.Length - 1]);
                        }
                        else
                        {
                            SetSelectionRange(timeUnits[move], timeUnits[move]);
                            // Moving down keeps one extra unit below the new one in view. For
                            // example, moving from 10 to 18 makes unit 19 visible, except on the
                            // last unit.
                            if (delta < 0 || move == timeUnits.Length - 1)
                            {
                                EnsureVisible(timeUnits[move]);
                            }
                            else
                            {
                                EnsureVisible(timeUnits[move + 1]);
                            }
                        }

                        break;
                    }
                }
            }
        }

        internal void UpdateHighlights()
        {
            if (Days == null)
            {
                return;
            }

            for (var i = 0; i < Days.Length; i++)
            {
                Days[i].UpdateHighlights();
            }
        }

        private void MoveItem()
        {
            // During the drag, mouse moves already wrote the new dates into itemOnState while
            // dragingItem kept the original, so an unchanged start needs no dialog.
            if (dragingItem.StartDate == itemOnState.StartDate)
            {//移動前後で同じ
                return;
            }
            isAskingMoveOrCopyItem = true;
            var canceled = false;
            FormUtil.InvokeAsGuiThread(this, () =>
            {
                var advancedDialogParam = new AdvancedDialogParam(
                    AdvancedDialogType.NoIconDialog,
                    "スケジュール画面で予定をドラッグして移動");
                advancedDialogParam.MainText = "予定を移動しますか？";
                advancedDialogParam.SubText = " 変更前の開始日時:" + dragingItem.StartDate + "\n 変更後の開始日時:" + itemOnState.StartDate;
                advancedDialogParam.Choices = new Choice[] {
                        new Choice(
                            Resources.Check16,
                            "(&Y)はい",
                            "予定を移動します。"
                            ),
                        new Choice(
                            Resources.Forbidden16,
                            "(&N)いいえ",
                            "予定の移動をキャンセルします。",
                            o => {
                                // Only the No choice sets this flag; the Yes choice has no
                                // callback, and the move goes ahead.
                                canceled = true;
                            }
                            )
                    };
                AdvancedDialog.ShowModal(advancedDialogParam);
            });
            isAskingMoveOrCopyItem = false;

            if (canceled)
            {
                CancelMoveOrCopyItem();
                return;
            }

            // 移動するときは日付部分だけを反映。
            if (DaysMode == DaysMode.Short)
            {
                // Short mode cells carry midnight dates, so the new date is combined with the
                // original start time, and the end is rebuilt from the original duration.
                itemOnState.StartDate = DateUtil.Combine(itemOnState.StartDate, dragingItem.StartDate);
                itemOnState.EndDate = itemOnState.StartDate.Add(dragingItem.Duration);
            }

            OnItemDatesChanged(new ItemEventArgs(itemOnState));
        }

        private void CopyItem(DayTop hittedDayTop)
        {
            // An unchanged start means nothing was dropped elsewhere, so no copy is made and no
            // dialog appears.
            if (dragingItem.StartDate == itemOnState.StartDate)
            {//移動前後で同じ
                return;
            }
            isAskingMoveOrCopyItem = true;
            var canceled = false;
            FormUtil.InvokeAsGuiThread(this, () =>
            {
                var advancedDialogParam = new AdvancedDialogParam(
                    AdvancedDialogType.NoIconDialog,
                    "スケジュール画面で予定をドラッグしてコピー");
                advancedDialogParam.MainText = "予定をコピーを変更しますか？";
                advancedDialogParam.SubText = " コピー元の開始日時:" + dragingItem.StartDate + "\n コピー先の開始日時:" + itemOnState.StartDate;
                advancedDialogParam.Choices = new Choice[] {
                        new Choice(
                            Resources.Check16,
                            "(&Y)はい",
                            "予定をコピーします。"
                            ),
                        new Choice(
                            Resources.Forbidden16,
                            "(&N)いいえ",
                            "予定のコピーをキャンセルします。",
                            o => {
                                canceled = true;
                            }
                            )
                    };
                AdvancedDialog.ShowModal(advancedDialogParam);
            });

            isAskingMoveOrCopyItem = false;

            if (canceled)
            {
                CancelMoveOrCopyItem();
                return;
            }

            // After confirmation, the pressed item goes back to its original dates and dragingItem
            // becomes the copy at the drop position. A time unit drop in Expanded mode simply
            // swaps the full start and end of the two.
            if (DaysMode == DaysMode.Expanded && hittedDayTop == null)
            {
                DateTime originalStart = dragingItem.StartDate;
                dragingItem.StartDate = itemOnState.StartDate;
                itemOnState.StartDate = originalStart;
                DateTime originalEnd = dragingItem.EndDate;
                dragingItem.EndDate = itemOnState.EndDate;
                itemOnState.EndDate = originalEnd;
            }
            else
            {
                // 複製するときは日付の時刻を入れ替える
                var droppedStart = itemOnState.StartDate;
                itemOnState.StartDate = dragingItem.StartDate;
                // For day cells or day tops, the copy takes the dropped date with the original
                // start time, and its end follows from the original duration.
                dragingItem.StartDate = DateUtil.Combine(droppedStart, itemOnState.StartDate);

                itemOnState.EndDate = dragingItem.EndDate;
                dragingItem.EndDate = dragingItem.StartDate.Add(itemOnState.Duration);
            }

            // SetCursorAsCopy(false) at mouse up already removed the ghost, so adding the copy
            // here leaves it in Items once.
            Items.Add(dragingItem);
            Invalidate(dragingItem);
            OnItemCreated(new ItemCancelEventArgs(dragingItem));
        }

        private void CancelMoveOrCopyItem()
        {
            // The pressed item returns to the dates saved in dragingItem, then the whole layout
            // and control are redrawn.
            itemOnState.StartDate = dragingItem.StartDate;
            itemOnState.EndDate = dragingItem.EndDate;

            Renderer.PerformItemsLayout();
            Invalidate();
        }

        private void SetCursorAsCopy()
        {
            var keys = ModifierKeys;
            var ctrl = (keys & Keys.Control) == Keys.Control;
            // Copy mode applies only while an item is being dragged with Ctrl held.
            SetCursorAsCopy(State == ScheduleState.DraggingItem && ctrl);
        }

        private void SetCursorAsCopy(bool isCopyMode)
        {
            if (dragingItem == null)
            {
                return;
            }
            if (isCopyMode)
            {
                if (!isCursorModePlus)
                {
                    // The plus cursor file is loaded from a path relative to the process's current
                    // directory.
                    Cursor.Current = FormUtil.LoadCursor(@".\plus.cur");
                    // The unchanged copy is shown at the original place while Ctrl is held and
                    // removed again when Ctrl is released.
                    Items.Add(dragingItem);
                    isCursorModePlus = true;
                }
            }
            else
            {
                if (isCursorModePlus)
                {
                    Cursor.Current = Cursors.Default;
                    Items.Remove(dragingItem);
                    isCursorModePlus = false;
                }
            }
        }

        private void CutItemsToClipboard()
        {
            if (Items.SelectedItemCount == 0)
            {
                return;
            }

            var toDelete = new List<Item>();

            // All selected items are copied first; deletion follows over a separate list. Items
            // whose deletion is cancelled stay in the view but are still on the internal
            // clipboard.
            clipboardItems = new List<Item>();
            foreach (var item in Items.SelectedItems)
            {
                toDelete.Add(item);

                var cp = item.Copy();
                clipboardItems.Add(cp);
            }

            foreach (var item in toDelete)
            {
                var ic = new ItemCancelEventArgs(item);
                OnItemDeleting(ic);
                if (!ic.Cancel)
                {
                    Items.Remove(item);
                    OnItemDeleted(new ItemEventArgs(item));
                }
            }
        }

        private void CopyItemsToClipboard()
        {
            if (Items.SelectedItemCount == 0)
            {
                return;
            }

            // Replaces the previous internal clipboard; an empty selection keeps it.
            clipboardItems = new List<Item>();
            foreach (var item in Items.SelectedItems)
            {
                var cp = item.Copy();
                clipboardItems.Add(cp);
            }
        }

        private void PasteItemsFromClipboard()
        {
            if (clipboardItems == null || clipboardItems.Count == 0)
            {
                return;
            }

            // The paste target is the selection start if there is one, else the first selected
            // item.
            if (SelectedElementStart == null && Items.SelectedFirstItem == null)
            {
                return;
            }

            DateTime pasteDay;
            if (SelectedElementStart != null)
            {
                pasteDay = SelectedElementStart.Date;
            }
            else
            {
                pasteDay = Items.SelectedFirstItem.Date;
            }

            foreach (var item in clipboardItems)
            {
                var cp = item.Copy();

                // A midnight target, such as a day cell or day top, keeps each item's own time of
                // day on the target date. Any other target moves the start to that exact time and
                // keeps the duration, so a 9:00-10:30 item pasted on the 14:00 unit becomes
                // 14:00-15:30.
                if (pasteDay.Hour == 0 && pasteDay.Minute == 0)
                {
                    cp.StartDate = DateUtil.Combine(pasteDay, item.StartDate);
                    cp.EndDate = cp.StartDate.Add(item.Duration);
                }
                else
                {
                    cp.StartDate = pasteDay;
                    var diff = item.EndDate.Subtract(item.StartDate);
                    cp.EndDate = pasteDay.Add(diff);
                }

                // Each paste adds a fresh copy and raises ItemCreated for it.
                Items.Add(cp);

                OnItemCreated(new ItemCancelEventArgs(cp));
            }
        }

        public void ScrollSchedule(int delta)
        {
            // Month paging is used only when both settings ask for it. Otherwise the range moves
            // by one week, forward for a negative wheel delta, keeping its length.
            if (Settings.Default.Scroll1MonthInShortMode && Settings.Default.SelectionMode == CalendarSelection.Month)
            {
                Scroll1Month(delta);
            }
            else
            {
                if (delta < 0)
                {
                    SetViewRange(ViewStart.AddDays(7), ViewEnd.AddDays(7));
                }
                else
                {
                    SetViewRange(ViewStart.AddDays(-7), ViewEnd.AddDays(-7));
                }
            }
        }

        private void Scroll1Month(int delta)
        {
            // Counts from the first of ViewStart's month. For example, a 15 March start gives 1 to
            // 30 April for delta below zero, and 1 February to the last day of February otherwise.
            var firstDay = new DateTime(ViewStart.Year, ViewStart.Month, 1);
            if (delta < 0)
            {
                SetViewRange(firstDay.AddMonths(1), firstDay.AddMonths(2).AddDays(-1));
            }
            else
            {
                SetViewRange(firstDay.AddMonths(-1), firstDay.AddDays(-1));
            }
        }

        private void ScrollTimeUnits(int delta)
        {
            // Moves exactly one unit per call, whatever the size of delta; a negative delta
            // scrolls toward later times.
            var nextOffset = TimeUnitsOffset;
            var visibleTimeUnits = Renderer.GetVisibleTimeUnits();
            if (delta < 0)
            {
                nextOffset--;
            }
            else
            {
                nextOffset++;
            }

            if (nextOffset > 0)
            {
                nextOffset = 0;
            }
            else if (Days != null && Days.Length > 0 && Days[0].TimeUnits != null && -nextOffset >= Days[0].TimeUnits.Length)
            {
                nextOffset = -Days[0].TimeUnits.Length + 1;
            }
            else if (Days != null && Days.Length > 0 && Days[0].TimeUnits != null)
            {
                // The lowest offset still fills the body. For example, 48 units with 20 visible
                // give -28.
                var min = -Days[0].TimeUnits.Length + visibleTimeUnits;
                if (nextOffset < min)
                {
                    nextOffset = min;
                }
            }

            if (nextOffset != TimeUnitsOffset)
            {
                TimeUnitsOffset = nextOffset;
                if (TimeUnitsChanged != null)
                {
                    TimeUnitsChanged(this, null);
                }
            }
        }

        private void ScrollIfNeed()
        {
            // Only timed items in Expanded mode scroll. Calls within 40 ms of the last scroll are
            // ignored, so holding the item near an edge scrolls at a steady pace.
            if (itemOnState.IsOnDayTop)
            {
                return;
            }

            if (DateTime.Now < lastScrollTime.AddMilliseconds(40))
            {
                return;
            }

            if (DaysMode == DaysMode.Expanded)
            {
                var unitHeight = Days[0].TimeUnits[0].Bounds.Height;

                // An item within one unit of the top scrolls toward earlier times, since +1 moves
                // the offset toward 0; one within a unit of the bottom scrolls later.
                if (itemOnState.Bounds.Y <= Days[0].DayTop.Bounds.Bottom + unitHeight)
                {
                    ScrollTimeUnits(1);
                    lastScrollTime = DateTime.Now;
                }
                else if (itemOnState.Bounds.Bottom >= Days[0].BodyBounds.Bottom - unitHeight)
                {
                    ScrollTimeUnits(-1);
                    lastScrollTime = DateTime.Now;
                }
            }
        }

        private void ViewTimePopup(DateTime start, DateTime end)
        {
            string titleText = string.Format("{0}～{1}", start.ToShortTimeString(), end.ToShortTimeString());
            string bodyText;
            if (start.Date == end.Date)
            {
                bodyText = start.Date.ToString("yyyy年MM月dd日(ddd)");
            }
            else
            {
                bodyText = start.Date.ToString("yyyy年MM月dd日(ddd)") + "～" + end.Date.ToString("yyyy年MM月dd日(ddd)");
            }
            var popupTitleText = popup == null ? null : popup.TitleText;
            var popupBodyText = popup == null ? null : popup.BodyText;
            // The popup is rebuilt only when its text changes, not on every mouse move.
            if (popupTitleText != titleText || popupBodyText != bodyText)
            {
                HidePopup();
                ShowPopup(titleText, bodyText);
            }
        }

        public void ShowPopup(string title, string body)
        {
            // Does nothing while a popup is already shown, so callers hide the old one first to
            // replace it.
            if (popup == null)
            {
                popup = new Common.Controls.Popup(title, body);
                popup.CalcSizeAndLocation();
                popup.ShowPopup();
                FormUtil.RelocatePopup(popup);
            }
        }

        public void HidePopup()
        {
            // Marshalled to the GUI thread because CheckMouseLeave also calls this from a worker
            // thread.
            FormUtil.InvokeAsGuiThread(this, () =>
            {
                if (popup != null)
                {
                    popup.Close();
                    popup.Dispose();
                    popup = null;
                }
            });
        }

        private void StartMouseGesture(MouseEventArgs e)
        {
            Cursor.Current = DaysMode == DaysMode.Expanded ? Cursors.NoMove2D : Cursors.NoMoveVert;
            MouseGestureMode = true;
            MouseGestureMoved = false;
            mouseGestureStartPosX = e.Location.X;
            mouseGestureStartPosY = e.Location.Y;
            scrolldedCountX = 0;
            scrolldedCountY = 0;
        }

        private void StopMouseGesture()
        {
            MouseGestureMode = false;
            MouseGestureMoved = false;
            Cursor.Current = Cursors.Default;
        }

        private void DoMouseGesture(MouseEventArgs e)
        {
            // A move without the right button held ends the gesture.
            if (e.Button != MouseButtons.Right)
            {
                StopMouseGesture();
                return;
            }

            if (DaysMode == DaysMode.Expanded)
            {
                DoMouseGestureExpand(e);
            }
            else
            {
                DoMouseGestureShort(e);
            }
        }

        private void DoMouseGestureShort(MouseEventArgs e)
        {
            // One step equals one day cell height, and integer division truncates. For example,
            // dragging up by one cell gives scrollPosY 1, and ScrollSchedule(-1) moves forward.
            var scrollPosY = (mouseGestureStartPosY - e.Location.Y) / Days[0].Bounds.Height;

            if (scrolldedCountY != scrollPosY)
            {
                ScrollSchedule(scrolldedCountY - scrollPosY);
                scrolldedCountY = scrollPosY;
                MouseGestureMoved = true;
            }
        }

        private void DoMouseGestureExpand(MouseEventArgs e)
        {
            // Dragging right by one day width gives scrollPosX 1, so the view starts one day
            // earlier and the content follows the mouse.
            var stepWidth = Days.Length == 1 ? SchedulerMouseGestureThresholdX : Days[0].Bounds.Width;
            var scrollPosX = (e.Location.X - mouseGestureStartPosX) / stepWidth;

            if (scrolldedCountX != scrollPosX)
            {
                var span = ViewEnd.Subtract(ViewStart);
                var start = ViewStart.AddDays(scrolldedCountX - scrollPosX);
                var end = start.Add(span);
                SetViewRange(start, end);
                scrolldedCountX = scrollPosX;
                MouseGestureMoved = true;
            }

            // Dragging down by one unit height gives 1, which raises the offset by 1 and shows
            // earlier times.
            var scrollPosY = (e.Location.Y - mouseGestureStartPosY) / Days[0].TimeUnits[0].Bounds.Height;
            if (scrolldedCountY != scrollPosY)
            {
                TimeUnitsOffset -= scrolldedCountY - scrollPosY;
                scrolldedCountY = scrollPosY;
                MouseGestureMoved = true;
            }
        }

        private void CheckMouseLeave(object o)
        {
            ThreadUtil.MarkThread("ScheduleView.CheckMouseLeave");
            while (true)
            {
                // Runs on a thread-pool worker and polls every 10 ms. It stops once the drag ends,
                // the item is gone, or the confirmation dialog is open.
                if (State != ScheduleState.DraggingItem || dragingItem == null)
                {
                    break;
                }
                if (isAskingMoveOrCopyItem)
                {
                    break;
                }

                // The cursor is mapped into client coordinates by subtracting the parent's
                // location and this control's vertical offset.
                var mp = new Point(Cursor.Position.X - Parent.Location.X, Cursor.Position.Y - Parent.Location.Y - Location.Y);
                if (!ClientRectangle.Contains(mp))
                {
                    // Leaving the control ends the drag, records whether it was a copy, and
                    // restores the selected item's original dates before a time selector opens for
                    // it. ItemTimeSelected handles the chosen time.
                    isCopyModeInTimeChanged = isCursorModePlus;
                    State = ScheduleState.Idle;
                    HidePopup();
                    var item = Items.SelectedFirstItem;
                    if (item == null)
                    {
                        Log.Debug("予定が選択されていません。");
                        break;
                    }
                    FormUtil.InvokeAsGuiThread(this, () =>
                    {
                        item.StartDate = dragingItem.StartDate;
                        item.EndDate = dragingItem.EndDate;
                        Invalidate(item);
                        ForceRepaint();
                        // 予定画面外にドラッグアンドドロップしたときは日時設定ダイアログを開く処理を追加
                        var ts = new TimeSelector(item.IsAllDay, item.StartDate, item.EndDate);
                        ts.TimeSelected += ItemTimeSelected;
                        ts.Initialize();
                        ts.Tag = item;
                        FormUtil.InvokeAsGuiThread(this, () =>
                        {
                            ts.Show(this);
                        });
                    });
                    break;
                }
                Thread.Sleep(10);
            }
        }

        private void ItemTimeSelected(object sender, EventArgs e)
        {
            var timeSelector = sender as TimeSelector;
            var item = timeSelector.Tag as Item;

            // The chosen all-day flag and times are written into the item, which is then added as
            // new when the drag was a copy and updated otherwise; both views repaint afterwards.
            item.IsAllDay = timeSelector.IsAllDay;
            item.StartDate = timeSelector.SelectionStart;
            item.EndDate = timeSelector.SelectionEnd;

            if (isCopyModeInTimeChanged)
            {
                ItemDBUtil.Add(item, Caller.Chornus);
            }
            else
            {
                ItemDBUtil.Update(item, Caller.Chornus);
            }
            ForceRepaint();
            CalendarForm.Instance.ForceRepaint();
        }

        internal void RaiseItemsPositioned()
        {
            OnItemsPositioned(EventArgs.Empty);
        }

        protected virtual void OnDayHeaderClick(DayEventArgs e)
        {
            if (DayHeaderClick != null)
            {
                DayHeaderClick(this, e);
            }
        }

        protected virtual void OnItemClick(ItemEventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        public virtual void OnItemCreating(ItemCancelEventArgs e)
        {
            if (ItemCreating != null)
            {
                ItemCreating(this, e);
            }
        }

        /// <summary>
        /// Besides raising the event, the item is passed to AutoCompleteManager, which also
        /// supplies the edit box's title suggestions.
        /// </summary>
        public virtual void OnItemCreated(ItemCancelEventArgs e)
        {
            if (ItemCreated != null)
            {
                ItemCreated(this, e);
            }

            Util.AutoCompleteManager.Add(e.Item);
        }

        protected virtual void OnItemDeleting(ItemCancelEventArgs e)
        {
            if (ItemDeleting != null)
            {
                ItemDeleting(this, e);
            }
        }

        protected virtual void OnItemDeleted(ItemEventArgs e)
        {
            if (ItemDeleted != null)
            {
                ItemDeleted(this, e);
            }
        }

        protected virtual void OnItemDoubleClick(ItemEventArgs e)
        {
            if (ItemDoubleClick != null)
            {
                ItemDoubleClick(this, e);
            }
        }

        protected virtual void OnItemEditing(ItemCancelEventArgs e)
        {
            if (ItemTextEditing != null)
            {
                ItemTextEditing(this, e);
            }
        }

        protected virtual void OnItemEdited(ItemCancelEventArgs e)
        {
            if (ItemTextEdited != null)
            {
                ItemTextEdited(this, e);
            }

            Fentabex.Util.AutoCompleteManager.Add(e.Item);
        }

        protected virtual void OnItemSelected(ItemEventArgs e)
        {
            if (ItemSelected != null)
            {
                ItemSelected(this, e);
            }
        }

        protected virtual void OnItemsPositioned(EventArgs e)
        {
            if (ItemsPositioned != null)
            {
                ItemsPositioned(this, e);
            }
        }

        protected virtual void OnItemDatesChanged(ItemEventArgs e)
        {
            if (ItemDatesChanged != null)
            {
                ItemDatesChanged(this, e);
            }
        }

        protected virtual void OnItemMouseHover(ItemEventArgs e)
        {
            if (ItemMouseHover != null)
            {
                ItemMouseHover(this, e);
            }
        }

        protected virtual void OnLoadItems(LoadEventArgs e)
        {
            if (LoadItems != null)
            {
                LoadItems(this, e);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Plain arrow keys are claimed as input, so they reach OnKeyDown instead of moving
            // focus away.
            if (keyData == Keys.Down || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Left)
            {
                return true;
            }

            // Mono's ContainerControl takes arrows with Ctrl (and Shift) for focus movement too,
            // where .NET leaves them to the control.
            if (CommonUtil.IsMono && (keyData & (Keys.Control | Keys.Alt)) == Keys.Control)
            {
                return IsInputKey(keyData & ~(Keys.Control | Keys.Shift));
            }

            return base.IsInputKey(keyData);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape discards the text. With FinishEditOnEnter on, Enter commits and Shift+Enter
            // inserts a newline; with it off, only Ctrl+Enter commits.
            if (e.KeyCode == Keys.Escape)
            {
                FinalizeEditMode(true);
            }

            if (e.KeyCode == Keys.Return)
            {
                if (Settings.Default.FinishEditOnEnter)
                {
                    if (!e.Shift)
                    {
                        FinalizeEditMode(false);
                    }
                }
                else
                {
                    if (e.Control)
                    {
                        FinalizeEditMode(false);
                    }
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            SetCursorAsCopy();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Pressing or releasing Ctrl during a drag switches the copy cursor and ghost at once,
            // without waiting for the mouse to move.
            SetCursorAsCopy();
            var shift = (ModifierKeys & Keys.Shift) == Keys.Shift;
            var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;
            switch (e.KeyCode)
            {
                case Keys.F2:
                    ActivateEditMode();
                    break;
                case Keys.Delete:
                    DeleteSelectedItems();
                    break;
                case Keys.Insert:
                    if (AllowNew)
                    {
                        CreateItemOnSelection();
                    }
                    break;
                case Keys.C:
                    if (ctrl)
                    {
                        CopyItemsToClipboard();
                    }
                    break;
                case Keys.X:
                    if (ctrl)
                    {
                        CutItemsToClipboard();
                    }
                    break;
                case Keys.V:
                    if (ctrl)
                    {
                        PasteItemsFromClipboard();
                    }
                    break;
                default:
                    switch (DaysMode)
                    {
                        case DaysMode.Short:
                            switch (e.KeyCode)
                            {
                                // Scroll1Month takes a wheel delta, negative going forward, so
                                // PageUp passes a positive one to reach the previous month.
                                case Keys.PageUp:
                                    Scroll1Month(1);
                                    break;
                                case Keys.PageDown:
                                    Scroll1Month(-1);
                                    break;
                                case Keys.Up:
                                    if (ctrl)
                                    {
                                        SelectPrevItem();
                                    }
                                    else
                                    {
                                        // Up and Down move a whole week; Left and Right move one
                                        // day.
                                        MoveDayForShort(-7);
                                    }

                                    break;
                                case Keys.Down:
                                    if (ctrl)
                                    {
                                        SelectNextItem();
                                    }
                                    else
                                    {
                                        MoveDayForShort(7);
                                    }

                                    break;
                                case Keys.Left:
                                    MoveDayForShort(-1);
                                    break;
                                case Keys.Right:
                                    MoveDayForShort(1);
                                    break;
                            }

                            break;
                        case DaysMode.Expanded:
                            switch (e.KeyCode)
                            {
                                case Keys.Home:
                                    // Home and End pass ±48, which clamps to the day's first and
                                    // last unit; PageUp and PageDown move 8 units.
                                    MoveSelectedTimeForExpand(-48);
                                    break;
                                case Keys.End:
                                    MoveSelectedTimeForExpand(48);
                                    break;
                                case Keys.PageUp:
                                    MoveSelectedTimeForExpand(-8);
                                    break;
                                case Keys.PageDown:
                                    MoveSelectedTimeForExpand(8);
                                    break;
                                case Keys.Up:
                                    if (ctrl)
                                    {
                                        SelectPrevItem();
                                    }
                                    else
                                    {
                                        MoveSelectedTimeForExpand(-1);
                                    }

                                    break;
                                case Keys.Down:
                                    if (ctrl)
                                    {
                                        SelectNextItem();
                                    }
                                    else
                                    {
                                        MoveSelectedTimeForExpand(1);
                                    }
                                    break;
                                case Keys.Left:
                                    // Ctrl+Shift moves 28 days, Ctrl moves 7, and a plain arrow
                                    // moves one day, always to the same unit index.
                                    if (ctrl && shift)
                                    {
                                        MoveDayForExpand(-28);
                                    }
                                    else if (ctrl)
                                    {
                                        MoveDayForExpand(-7);
                                    }
                                    else
                                    {
                                        MoveDayForExpand(-1);
                                    }

                                    break;
                                case Keys.Right:
                                    if (ctrl && shift)
                                    {
                                        MoveDayForExpand(28);
                                    }
                                    else if (ctrl)
                                    {
                                        MoveDayForExpand(7);
                                    }
                                    else
                                    {
                                        MoveDayForExpand(1);
                                    }

                                    break;
                            }

                            break;
                    }

                    break;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Takes focus so keyboard handling works after a click.
            Select();
            // Mono raises Click before it opens the context menu (.NET after it), so the end of a
            // right-button gesture is left to the next press; the menu's Opening still sees it.
            var me = e as MouseEventArgs;
            if (me == null || (me.Button & MouseButtons.Right) == 0)
            {
                StopMouseGesture();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // A double-click on an item does not create a new one, because pressing an item
            // cleared the range selection and CreateItemOnSelection returns without both ends.
            CreateItemOnSelection();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            var item = ItemAt(e.Location);
            if (item != null)
            {
                // Resets the drag state set by the preceding press before raising ItemDoubleClick.
                State = ScheduleState.Idle;
                OnItemDoubleClick(new ItemEventArgs(item));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            StopMouseGesture();
            base.OnMouseDown(e);

            var h = HitTest(e.Location);
            var hittedItem = h as Item;
            var shift = (ModifierKeys & Keys.Shift) == Keys.Shift;
            var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;

            // Pressing an item with Ctrl held shows the copy cursor straight away.
            SetCursorAsCopy(hittedItem != null && ctrl);

            if (!Focused)
            {
                Focus();
            }

            // A right press on empty space starts a gesture and skips selection handling.
            if (hittedItem == null && e.Button == MouseButtons.Right)
            {
                StartMouseGesture(e);
                return;
            }

            switch (State)
            {
                case ScheduleState.Idle:
                    if (hittedItem != null)
                    {
                        // Shift adds the item to the current item selection; without Shift, the
                        // other items are deselected first.
                        if (!shift)
                        {
                            ClearSelectedItems();
                        }
                        hittedItem.Selected = true;
                        Invalidate(hittedItem);

                        OnItemSelected(new ItemEventArgs(hittedItem));

                        itemOnState = hittedItem;
                        itemOnStateChanged = false;
                        if (AllowItemEdit)
                        {
                            // Editing must be allowed before a press can start a drag or resize. A
                            // press in a resize zone resizes when resizing is allowed; anywhere
                            // else starts a drag with a copy of the original and the leave
                            // watcher.
                            if (itemOnState.ResizeStartDateZone(e.Location) && AllowItemResize)
                            {
                                State = ScheduleState.ResizingItem;
                                itemOnState.IsResizingStartDate = true;
                            }
                            else if (itemOnState.ResizeEndDateZone(e.Location) && AllowItemResize)
                            {
                                State = ScheduleState.ResizingItem;
                                itemOnState.IsResizingEndDate = true;
                            }
                            else
                            {
                                State = ScheduleState.DraggingItem;
                                dragCursorPos = PointToClient(Cursor.Position);
                                dragPosInItem = new Point(hittedItem.Bounds.X - dragCursorPos.X, hittedItem.Bounds.Y - dragCursorPos.Y);
                                dragingItem = hittedItem.Copy();
                                ThreadPool.QueueUserWorkItem(CheckMouseLeave);
                            }
                        }
                        // Pressing an item clears the range selection.
                        SetSelectionRange(null, null);
                    }
                    else
                    {
                        ClearSelectedItems();

                        if (shift)
                        {
                            // Shift moves only the end of an existing selection; a plain press
                            // starts a new one-element selection unless it hits the current start
                            // again.
                            if (h != null && SelectedElementEnd != null && !SelectedElementEnd.Equals(h))
                            {
                                SelectedElementEnd = h;
                            }
                        }
                        else
                        {
                            if (SelectedElementStart == null || h != null && !SelectedElementStart.Equals(h))
                            {
                                SetSelectionRange(h, h);
                            }
                        }

                        // A middle click creates an item when that setting is on; otherwise the
                        // press begins a range drag.
                        if (e.Button == MouseButtons.Middle && Settings.Default.CreateItemIfWheelClick)
                        {
                            CreateItemOnSelection();
                        }
                        else
                        {
                            State = ScheduleState.DraggingTimeSelection;
                        }
                    }

                    break;

                case ScheduleState.DraggingTimeSelection:
                    break;
                case ScheduleState.DraggingItem:
                    break;
                case ScheduleState.EditingItemText:
                    break;
                case ScheduleState.ResizingItem:
                    break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseGestureMode)
            {
                DoMouseGesture(e);
                return;
            }
            // Outside Idle, items are ignored in hit testing, so the dragged item does not hide
            // the cell under it.
            var h = HitTest(e.Location, State != ScheduleState.Idle);
            if (h == null)
            {
                return;
            }

            var hittedItem = h as Item;
            var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;

            switch (State)
            {
                case ScheduleState.Idle:
                    var cur = Cursors.Default;
                    if (hittedItem != null && (hittedItem.ResizeEndDateZone(e.Location) || hittedItem.ResizeStartDateZone(e.Location)))
                    {
                        if (AllowItemResize)
                        {
                            // The resize cursor is horizontal for Short mode and all-day items,
                            // vertical for timed items in Expanded mode.
                            if (DaysMode == DaysMode.Short || hittedItem.IsOnDayTop)
                            {
                                cur = Cursors.SizeWE;
                            }
                            else
                            {
                                cur = Cursors.SizeNS;
                            }
                        }
                    }

                    if (hittedItem != null)
                    {
                        OnItemMouseHover(new ItemEventArgs(hittedItem));
                    }

                    if (!Cursor.Equals(cur))
                    {
                        Cursor = cur;
                    }

                    break;

                case ScheduleState.DraggingTimeSelection:
                    if (SelectedElementStart != null && !SelectedElementEnd.Equals(h))
                    {
                        SelectedElementEnd = h;
                    }
                    break;

                case ScheduleState.DraggingItem:
                    SetCursorAsCopy(ctrl);
                    // Hit-testing at the item's top edge rather than the cursor keeps the grab
                    // offset while dragging.
                    var next = new Point(e.Location.X, e.Location.Y + dragPosInItem.Y);
                    var hittedNext = HitTest(next, State != ScheduleState.Idle);
                     if (hittedNext == null)
                     {
                         break;
                     }
                    //同時刻または同じ日は移動しない
                    if (DaysMode == DaysMode.Short)
                    {
                        // In Short mode, staying on the same date does not move the item.
                        if (itemOnState.StartDate.Date == hittedNext.Date)
                        {
                            break;
                        }
                    }
                    var duration = itemOnState.Duration;

                    // The new start comes from the cell under the top edge, and the end keeps the
                    // item's duration.
                    itemOnState.IsDragging = true;
                    itemOnState.StartDate = hittedNext.Date;
                    itemOnState.EndDate = itemOnState.StartDate.Add(duration);

                    ScrollIfNeed();
                    Renderer.PerformItemsLayout();
                    Invalidate();
                    itemOnStateChanged = true;
                    ViewTimePopup(itemOnState.StartDate, itemOnState.EndDate);

                    break;

                case ScheduleState.ResizingItem:
                    if (itemOnState.IsResizingEndDate)
                    {
                        if (DaysMode == DaysMode.Expanded && !itemOnState.IsOnDayTop)
                        {
                            // In Expanded mode, an end resize tests 10 px below the cursor.
                            h = HitTest(new Point(e.Location.X, e.Location.Y + 10), State != ScheduleState.Idle);
                        }

                        if (h != null)
                        {
                            itemOnState.EndDate = h.Date;

                            // Crossing the other edge keeps one unit between start and end; for
                            // example, with a 30-minute scale the start is pulled back to 30
                            // minutes before the end.
                            if (itemOnState.StartDate >= itemOnState.EndDate)
                            {
                                itemOnState.StartDate = itemOnState.EndDate.AddMinutes(-Days[0].TimeUnits[0].Duration.Minutes);
                            }
                        }
                    }
                    else if (itemOnState.IsResizingStartDate)
                    {
                        itemOnState.StartDate = h.Date;

                        if (itemOnState.StartDate >= itemOnState.EndDate)
                        {
                            itemOnState.EndDate = itemOnState.StartDate.AddMinutes(Days[0].TimeUnits[0].Duration.Minutes);
                        }
                    }
                    Renderer.PerformItemsLayout();
                    Invalidate();
                    itemOnStateChanged = true;
                    ViewTimePopup(itemOnState.StartDate, itemOnState.EndDate);
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            HidePopup();
            // When ending a range drag, items are ignored so the cell under the cursor becomes the
            // selection end.
            var h = HitTest(e.Location, State == ScheduleState.DraggingTimeSelection);
            var hittedDay = h as Day;
            var hittedDayTop = h as DayTop;
            var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;

            SetCursorAsCopy(false);

            switch (State)
            {
                case ScheduleState.DraggingTimeSelection:
                    if (SelectedElementStart == null || h != null && !SelectedElementEnd.Equals(h))
                    {
                        SelectedElementEnd = h;
                    }
                    // An item is created whenever the two ends have different Date values when
                    // that setting is on, which includes two different time units on one day.
                    if (Settings.Default.CreateItemIfRangeSelect && SelectedElementStart != null
                        && SelectedElementStart.Date != SelectedElementEnd.Date)
                    { // 複数日格子を選択した
                        CreateItemOnSelection();
                    }
                    // A release inside a day's header also raises DayHeaderClick.
                    if (hittedDay != null && hittedDay.HeaderBounds.Contains(e.Location))
                        OnDayHeaderClick(new DayEventArgs(hittedDay));
                    break;

                case ScheduleState.DraggingItem:
                    // A mouse travel of 25 px or less counts as a click, so no move or copy dialog
                    // is shown and the item goes back to where it was.
                    if (FormUtil.CalcDistance(dragCursorPos, e.Location) > 25)
                    {
                        if (ctrl)
                        {
                            CopyItem(hittedDayTop);
                        }
                        else
                        {
                            MoveItem();
                        }
                    }
                    else
                    {
                        CancelMoveOrCopyItem();
                    }

                    // The copy is released here, and the next press makes a new one.
                    dragingItem = null;
                    break;

                case ScheduleState.ResizingItem:
                    // Only a resize that actually changed the dates raises ItemDatesChanged.
                    if (itemOnStateChanged)
                    {
                        OnItemDatesChanged(new ItemEventArgs(itemOnState));
                    }
                    break;

                case ScheduleState.Idle:
                    break;
            }
            // Every pressed item, dragged, resized or merely clicked, has its drag flags cleared
            // and raises ItemClick.
            if (itemOnState != null)
            {
                itemOnState.IsDragging = false;
                itemOnState.IsResizingEndDate = false;
                itemOnState.IsResizingStartDate = false;

                Invalidate(itemOnState);
                OnItemClick(new ItemEventArgs(itemOnState));
                itemOnState = null;
            }
            // Returning to Idle also stops the CheckMouseLeave worker on its next poll.
            State = ScheduleState.Idle;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (DaysMode == DaysMode.Expanded)
            {
                var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;
                if (ctrl)
                {
                    // In Expanded mode, Ctrl with the wheel moves the selected unit one day,
                    // earlier for a negative delta; the plain wheel scrolls time units.
                    MoveDayForExpand(e.Delta < 0 ? -1 : 1);
                    return;
                }

                ScrollTimeUnits(e.Delta);
            }
            else if (DaysMode == DaysMode.Short)
            {
                ScrollSchedule(e.Delta);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Drawing order is background, then mode headers, days, items and overflows, so later
            // layers paint over earlier ones.
            var args = new RendererEventArgs(e.Graphics, e.ClipRectangle);

            Renderer.OnDrawBackground(args);

            switch (DaysMode)
            {
                case DaysMode.Short:
                    Renderer.OnDrawDayNameHeaders(args);
                    Renderer.OnDrawWeekHeaders(args);
                    break;
                case DaysMode.Expanded:
                    Renderer.OnDrawTimeScale(args);
                    break;
                default:
                    throw new NotImplementedException("不正な表示モードです。");
            }

            Renderer.OnDrawDays(args);
            Renderer.OnDrawItems(args);
            Renderer.OnDrawOverflows(args);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Recomputes layout after the size changes; ResizeRedraw then repaints the whole
            // control.
            Renderer.PerformLayout();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Initializes the renderer created in the constructor once the control has been
            // created.
            Renderer.OnInitialize(new EventArgs());
        }
    }
}
