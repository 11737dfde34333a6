/*
 * Shows a ScheduleView (sv) of items for a date range and keeps it in step with the month view of
 * the CalendarForm passed to the constructor. Navigation buttons and keys compute a new start and
 * end and pass them through SetViewRange, which sets the view's range and reshapes the scroll bar
 * for the current DaysMode. The view then raises LoadItems, which pulls items from ItemDBUtil, and
 * ViewRangeChanged, which updates the title and the calendar's selection. Edits made in the view,
 * such as creating, retitling, moving, recoloring or deleting an item, are written back through
 * ItemDBUtil with Caller.Chornus and reflected in the calendar by count changes or a repaint.
 * Toolbar buttons reuse the context-menu handlers, and closing only hides the form unless Windows
 * is shutting down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Common.Controls;
using Common.Util;

using Fentabex.Alarm;
using Fentabex.Controls;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Sync.Google;
using Fentabex.Sync.Outlook;
using Fentabex.Util;
namespace Fentabex.Forms
{
    public partial class ScheduleForm : Form
    {
        /// <summary>
        /// Assigned by every constructor call, so it holds the most recently built form and lets
        /// other code reach it without a reference.
        /// </summary>
        public static ScheduleForm Instance;

        /// <summary>
        /// The calendar form is stored before anything else uses it. The view font is replaced
        /// after InitializeComponent, overriding the designer's fixed font with the UI setting.
        /// SetScrollbarMaxValue and SetDisplayRangeLabel need the controls that InitializeComponent
        /// creates.
        /// </summary>
        public ScheduleForm(CalendarForm calendarForm)
        {
            // The GUI-thread check is skipped when the form is being built in the designer.
            if (!this.DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            this.calendarForm = calendarForm;
            InitializeComponent();
            this.sv.Font = this.sv.Renderer.ScheduleUISetting.Font;
            Instance = this;
            SetScrollbarMaxValue();
            SetDisplayRangeLabel();
        }
        /// <summary>
        /// The owning calendar; its MonthView selection and item counts are updated whenever this
        /// view's range or items change.
        /// </summary>
        CalendarForm calendarForm;
        /// <summary>
        /// The colour selector opened last; ColorSelected reads its SelectedColor, so it must stay
        /// assigned until that event fires.
        /// </summary>
        ColorSelector form;

        // 予定の背景色を変更する時、同時に複数の予定の背景色を変更できるようにするため、
        // 色選択コントロールを出している間に選択されている予定のリストを覚える
        // 色が選択された時に、すべての予定を変更する
        List<Item> changeColorItems;
        /// <summary>
        /// The category selector opened last; CategorySelected reads SelectedCategory from it.
        /// </summary>
        CategorySelector cs;

        /// <summary>
        /// The move panel's visibility comes from the settings binding before Load, so the link
        /// text is set here to match it. The saved window position is then restored.
        /// </summary>
        private void ScheduleForm_Load(object sender, EventArgs e)
        {
            this.tslDispMovePanel.Text = this.toolStripMovePanel.Visible ? "移動パネル非表示" : "移動パネルを表示";
            LocationManager.LoadLocation(this, true);
        }
        /// <summary>
        /// Re-read on every show or hide, so a change to the Google or Outlook sync settings shows
        /// or hides these buttons the next time the form appears.
        /// </summary>
        private void ScheduleForm_VisibleChanged(object sender, EventArgs e)
        {
            this.tsbOpenGoogleCalendar.Visible = Settings.Default.SyncGoogleCalendar;
            this.tsbOpenOutlook.Visible = Settings.Default.SyncOutlook;
        }
        /// <summary>
        /// For any reason other than Windows shutdown, the close is cancelled and the form is only
        /// hidden. The calendar is minimised or made translucent, and the current position is
        /// saved. Escape reaches this path through Close.
        /// </summary>
        private void ScheduleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                this.Visible = false;
                e.Cancel = true;   //フォームを非表示にするだけで閉じない
                CalendarForm.Instance.MinimizeOrSetOpacity();
                LocationManager.SetLocation(this);
            }
        }
        #region メイン処理

        /// <summary>
        /// Only the first selected item is opened. The detail window is modeless and owned by this
        /// form; with no selection nothing happens.
        /// </summary>
        private void EditItems()
        {
            Item item = sv.Items.SelectedFirstItem;
            if (item == null)
            {
                return;
            }
            ItemDetailForm form = new ItemDetailForm(item);
            form.Show(this);
        }

        /// <summary>
        /// The TimeSelector starts from the item's current all-day flag and dates. The item travels
        /// in Tag so that ItemTimeSelected knows what to update. The handler is attached before
        /// Initialize and Show so no selection is missed.
        /// </summary>
        private void ChangeItemTime()
        {
            Item item = sv.Items.SelectedFirstItem;
            if (item == null)
            {
                return;
            }
            TimeSelector form = new TimeSelector(item.IsAllDay, item.StartDate, item.EndDate);
            form.TimeSelected += new EventHandler(ItemTimeSelected);
            form.Initialize();
            form.Tag = item;
            form.Show();
        }

        /// <summary>
        /// Relies on the Tag set by ChangeItemTime. Writes the chosen all-day flag and range to the
        /// item, stores it, and repaints both this view and the calendar, since the item may now
        /// fall on different days.
        /// </summary>
        private void ItemTimeSelected(object sender, EventArgs e)
        {
            TimeSelector form = sender as TimeSelector;
            Item item = form.Tag as Item;
            item.IsAllDay = form.IsAllDay;
            item.StartDate = form.SelectionStart;
            item.EndDate = form.SelectionEnd;
            ItemDBUtil.Update(item, Caller.Chornus);
            ForceRepaint();
            this.calendarForm.ForceRepaint();
        }
        /// <summary>
        /// 選択中の予定をGoogleカレンダーで開く
        /// </summary>
        private void OpenItemByGoogleCalendar(object o)
        {
            // The argument is unused; the object parameter lets this serve as a dialog Choice
            // callback. Nothing opens when no linked Google event is found.
            Item item = sv.Items.SelectedFirstItem;
            if (item == null)
            {
                return;
            }
            GoogleEvent gevent = GoogleDB.GetGoogleEvent(item);
            if (gevent != null)
            {
                HttpUtil.Browse(gevent.HtmlLink);
            }
        }
        /// <summary>
        /// The parameter is unused; it matches the Choice callback signature.
        /// </summary>
        private void OpenItemByFentabex(object o)
        {
            // 設定で単純編集モードになっていれば、その場でタイトルを編集するだけ
            if (Settings.Default.SimpleEditMode)
            {
                this.sv.ActivateEditMode();
                return;
            }
            // 通常編集モードなら詳細画面を開く
            EditItems();
        }
        /// <summary>
        /// Recomputed after each mouse click in the view. Example: two items are selected, one
        /// imported from Google without a URL and one local item with a URL; then open, delete,
        /// open-in-Google and open-URL are all enabled. These buttons change state only here, so a
        /// selection changed by keyboard leaves them as they were.
        /// </summary>
        private void sv_MouseClick(object sender, MouseEventArgs e)
        {
            // anySelected tracks whether any item is selected, anyGoogleEvent whether any selected item came from
            // Google, and anyHasUrl whether any has a URL. Each toolbar button is enabled from its own
            // flag.
            bool anySelected = false, anyGoogleEvent = false, anyHasUrl = false;
            foreach (var item in this.sv.Items)
            {
                if (item.Selected)
                {
                    anySelected = true;
                    anyGoogleEvent |= item.IsGoogleEvent;
                    anyHasUrl |= ItemOpener.ExistUrl(item);
                }
            }
            tsbOpenItemAsFentabex.Enabled = anySelected;
            tsbDeleteItem.Enabled = anySelected;
            tsbOpenItemAsGoogleCalendar.Enabled = anyGoogleEvent;
            tsbOpenUrl.Enabled = anyHasUrl;
        }
        private void schedule_ItemDoubleClick(object sender, ItemEventArgs e)
        {
            // Acts on the first selected item, not on e.Item.
            Item item = this.sv.Items.SelectedFirstItem;
            if (item == null) return;

            // Googleカレンダー由来のイベントなら、どちらで開くのか選択可能にする。
            if (item.IsGoogleEvent) {
                FormUtil.InvokeAsGuiThread(this,
                    delegate{
                        AdvancedDialogParam param = new AdvancedDialogParam(
                        AdvancedDialogType.Normal,
                        "予定をGoogleカレンダーで開く"
                        );
                        param.MainText = "この予定はGoogleカレンダーにも登録されています。\nこの予定をどのように開きますか？";
                        param.Choices = new Choice[] {
                            new ChoiceAsync(
                            Resources.Google16Transparent,
                            "&Googleカレンダーで開く",
                            OpenItemByGoogleCalendar
                            ),
                            new Choice(
                            Resources.CalendarPencil,
                            "&Fentabexで開く",
                            OpenItemByFentabex
                            )};
                        AdvancedDialog.ShowModal(param);
                    }
                );
            }else{
                // Items that did not come from Google skip the dialog and open straight in
                // Fentabex, using the simple or detailed edit per the settings.
                OpenItemByFentabex(null);
            }
        }

        /// <summary>
        /// Start and end are the same date, so one day is shown; ViewRangeChanged then updates the
        /// title and the calendar selection.
        /// </summary>
        private void schedule_DayHeaderClick(object sender, DayEventArgs e)
        {
            // クリックした日だけを表示する
            sv.SetViewRange(e.Day.Date, e.Day.Date);
        }

        private void schedule_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Closing is turned into a hide by ScheduleForm_FormClosing.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void schedule_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl is read from Control.ModifierKeys at the moment of the event; D and T act
            // without checking modifiers, so Ctrl+D and Ctrl+T trigger them too.
            bool controlIsDown = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            switch (e.KeyCode)
            {
                case Keys.F:
                    if (controlIsDown)
                    {
                        FindForm findForm = new FindForm();
                        findForm.Show();
                    }
                    break;
                case Keys.N:
                    if (controlIsDown)
                    {
                        CalendarForm.Instance.CreateNewItem();
                    }
                    break;
                // Insert is the view's own key (ScheduleView.OnKeyDown creates the item on the
                // selected times, as tsbCreateItem does); opening the calendar's item window here
                // as well gave two windows one after the other.
                case Keys.D:
                    this.tslDispMovePanel_Click(null, null);
                    break;
                case Keys.T:
                    this.btnMoveToday(null, null);
                    break;
            }
        }

        #endregion

        #region スケジュールビュー イベント

        /// <summary>
        /// Marshals the repaint onto the GUI thread, so it may be called from other threads. The
        /// NoThrow variant keeps any failure from reaching the caller.
        /// </summary>
        public void ForceRepaint()
        {
            FormUtil.InvokeAsGuiThreadNoThrow(this, delegate()
            {
                this.sv.ForceRepaint();
            });
        }

        /// <summary>
        /// An empty-titled new item is discarded only when both simple edit mode and empty-title
        /// removal are on; the view is told through e.Cancel and the store is never touched.
        /// Otherwise the item is stored. A single item adds one to the calendar's count for its
        /// days. A repeating item spans many days, so both views are fully repainted instead.
        /// </summary>
        private void schedule_ItemCreated(object sender, ItemCancelEventArgs e)
        {
            // タイトルを入力せずに編集を終了した時は予定を削除する
            if (Settings.Default.SimpleEditMode && Settings.Default.RemoveEmptyTitleItem)
            {
                if (string.IsNullOrEmpty(e.Item.Title))
                {
                    this.sv.Items.Remove(e.Item);
                    e.Cancel = true;
                    return;
                }
            }

            ItemDBUtil.Add(e.Item, Caller.Chornus);

            // 再描画
            if (!e.Item.IsIteration)
            {
                this.calendarForm.AddDeleteScheduleItem(e.Item, 1);
            }
            else
            {
                CalendarForm.Instance.ForceRepaint();
                this.ForceRepaint();
            }
        }

        private void schedule_ItemTextEdited(object sender, ItemCancelEventArgs e)
        {
            // Persists a title edited in place; no repaint is needed because the view already
            // shows the new text.
            ItemDBUtil.Update(e.Item, Caller.Chornus);
        }

        /// <summary>
        /// The stored copy gives the dates from before the move. If they match the new ones nothing
        /// is done. Otherwise the calendar count is removed using the old dates, the item is
        /// stored, and the count is added using the new dates. Example: an item moved from the 3rd
        /// to the 5th lowers the 3rd's count and raises the 5th's.
        /// </summary>
        private void schedule_ItemDatesChanged(object sender, ItemEventArgs e)
        {
            Item item = ItemDBUtil.Load(e.Item.ID);
            if (item == null)
            {
                return;
            }
            // 開始日時と終了日時を比較して、差がなければ、処理しない。
            if (item.StartDate == e.Item.StartDate && item.EndDate == e.Item.EndDate)
            {
                return;
            }
            // 一度削除して、更新して、もう一度追加する
            this.calendarForm.AddDeleteScheduleItem(item, -1);
            ItemDBUtil.Update(e.Item, Caller.Chornus);
            this.calendarForm.AddDeleteScheduleItem(e.Item, 1);
        }

        /// <summary>
        /// Deletes alarms tied to the item's ID and lowers the calendar count. It does not delete
        /// the item itself, so callers delete it from ItemDBUtil first.
        /// </summary>
        private void DeleteItem(Item item)
        {
            if (item == null)
            {
                return;
            }
            List<AlarmTaskBase> alarmBaseList = AlarmDB.LoadAssociatedItem(item.ID);
            if (alarmBaseList != null)
            {
                foreach (AlarmTaskBase alarmBase in alarmBaseList)
                {
                    AlarmDB.Delete(alarmBase);
                }
            }
            this.calendarForm.AddDeleteScheduleItem(item, -1);
        }
        /// <summary>
        /// Expects the chosen Choice, whose Tag holds the item; anything else is ignored.
        /// </summary>
        private void AddDontReSyncId(object o)
        {
            Choice c = o as Choice;
            if (c != null)
            {
                GoogleDB.DontReSync(c.Tag as Item);
            }
        }
        private void schedule_ItemDeleting(object sender, ItemCancelEventArgs e)
        {
            // Asked only for Google-imported items when syncing from Fentabex to Google is off.
            // Yes does nothing, so the item comes back at the next import. No marks the item so it
            // is not imported again. Deletion then continues below either way.
            if (e.Item.IsGoogleEvent && ! SpecialThanks.AllowSyncFentabexToGoogle)
            {
                FormUtil.InvokeAsGuiThread(this,
                    delegate
                    {
                        AdvancedDialogParam param
                            = new AdvancedDialogParam(
                            AdvancedDialogType.Normal,
                            "Googleカレンダーから再度同期しない"
                            );
                        param.MainText = "この予定はGoogleカレンダーからインポートしたものです。\n次に同期した時に再度インポートしますか？";
                        param.Choices = new Choice[] {
                            new Choice(
                            Resources.Sync,
                            "(&Y)はい",
                            "次に同期した時に再度インポートします。",
                            (WaitCallback)null
                            ),
                            new Choice(
                            Resources.Delete,
                            "(&N)いいえ",
                            "この予定はもう同期しません。",
                            AddDontReSyncId,
                            e.Item
                            )
                        };
                        AdvancedDialog.ShowModal(param);
                    }
                );
            }

            // 削除対象が繰り返すイベントかどうかで削除の仕方を分ける
            if (e.Item.IterationId == -1)
            {
                // 繰り返していないスケジュールなら単一削除
                ItemDBUtil.Delete(e.Item, Caller.Chornus);
                // An IterationId of -1 means the item does not repeat, so it is deleted together
                // with its alarms without asking.
                DeleteItem(e.Item);
            }
            else
            {
                // 繰り返しているスケジュールは削除方法を選択させる
                FormUtil.InvokeAsGuiThread(this,
                    delegate
                    {
                        // For a repeating item the user chooses how much of the series to delete.
                        // Only the Cancel choice sets e.Cancel, and the view can see that flag
                        // only if the choice callback runs before this handler returns.
                        AdvancedDialogParam param
                            = new AdvancedDialogParam(
                            AdvancedDialogType.Normal,
                            "繰り返し予定の削除方法"
                            );
                        param.MainText = "繰り返し予定の削除方法を指定してください。";
                        param.Choices = new Choice[] {
                            new Choice(
                                Resources.IterateOnly,
                                "(&O)この日の予定だけを削除する",
                                delegate(object o)
                                {
                                    ItemDBUtil.Delete(e.Item, Caller.Chornus);
                                    DeleteItem(e.Item);
                                }
                            ),
                            new Choice(
                                Resources.IterateAfter,
                                "(&I)この日以降を削除する",
                                delegate(object o)
                                {
                                    // Deletes from this occurrence's start onward and then
                                    // repaints the calendar rather than adjusting counts, since
                                    // several days change.
                                    ItemDBUtil.DeleteIterationItem(Caller.Chornus, e.Item, e.Item.StartDate);
                                    calendarForm.ForceRepaint();
                                }
                            ),
                            new Choice(
                                Resources.IterateAll,
                                "(&A)一連の繰り返し予定をすべて削除する",
                                delegate(object o)
                                {
                                    // DateTime.MinValue as the cutoff means no occurrence is
                                    // earlier, so the whole series is deleted.
                                    ItemDBUtil.DeleteIterationItem(Caller.Chornus, e.Item, DateTime.MinValue);
                                    calendarForm.ForceRepaint();
                                }
                            ),
                            new Choice(
                                Resources.Delete,
                                "(&C)キャンセル",
                                delegate(object o)
                                {
                                    e.Cancel = true;
                                }
                            ),
                        };
                        AdvancedDialog.ShowModal(param);
                    }
                );
            }

        }

        private void schedule_ItemDeleted(object sender, ItemEventArgs e)
        {
            // Re-applies the current range on sv directly rather than through this form's
            // SetViewRange, which leaves the scroll bar and time position as they are.
            this.sv.SetViewRange(this.sv.ViewStart, this.sv.ViewEnd);
        }

        /// <summary>
        /// Adds only items that intersect the view's range, in a single AddRange call.
        /// </summary>
        private void PlaceItems(List<Item> items)
        {
            List<Item> viewItems = new List<Item>();
            foreach (Item item in items)
            {
                if (this.sv.ViewIntersects(item))
                {
                    viewItems.Add(item);
                }
            }
            this.sv.Items.AddRange(viewItems);
        }

        /// <summary>
        /// Raised by the view when it needs items for its current range; the store query and the
        /// intersection filter in PlaceItems together decide what appears.
        /// </summary>
        private void schedule_LoadItems(object sender, LoadEventArgs e)
        {
            // 表示期間に含まれる予定をロード
            List<Item> vItems = ItemDBUtil.Load(this.sv.ViewStart, this.sv.ViewEnd);

            // 表示期間に含まれる予定をスケジュールに入れておく。
            // 表示期間と重ならない予定はPlaceItemsで除外する。
            PlaceItems(vItems);
        }

        #endregion
        #region スケジュールビュー処理

        /// <summary>
        /// Ignored while the form is hidden, so a range set then is not kept. In Short mode the
        /// scroll bar becomes a relative control of 0 to 100 parked at 50, so collapsed scrolling
        /// can move either way from the middle. In both branches the Scroll handler is detached
        /// while the bar is changed, so the changes cause no scroll. During a mouse gesture the
        /// time position is left where the gesture put it.
        /// </summary>
        public void SetViewRange(DateTime start, DateTime end, bool fixedTime = false)
        {
            if (!this.Visible)
            {
                return;
            }
            this.sv.SetViewRange(start, end);

            if (this.sv.DaysMode == DaysMode.Short)
            {
                this.scrollBarEx.Scroll -= new ScrollEventHandler(this.scrollBarEx_Scroll);
                this.scrollBarEx.Maximum = 100;
                this.scrollBarEx.Value = this.scrollBarEx.Maximum / 2;
                this.scrollBarEx.Scroll += new ScrollEventHandler(this.scrollBarEx_Scroll);
            }
            else
            {
                this.scrollBarEx.Scroll -= new ScrollEventHandler(this.scrollBarEx_Scroll);
                this.SetScrollbarMaxValue();
                this.scrollBarEx.Scroll += new ScrollEventHandler(this.scrollBarEx_Scroll);

                if (this.sv.MouseGestureMode)
                {
                    // マウスジェスチャー操作中の場合は、スクロール位置の調整を行わない
                    return;
                }
                AdjustScrollbarPostion(start, fixedTime);
            }
        }

        /// <summary>
        /// 表示する日の予定のうち最も早い時刻の予定が見えるように、時間軸のスクロール位置を調整する
        /// </summary>
        private void AdjustScrollbarPostion(DateTime start, bool fixedTime)
        {
            // 23:59 on the start day marks that no timed item has been found yet. With fixedTime
            // the hour comes from the settings. Otherwise the earliest timed item's time of day is
            // taken on the start date; when that date is today, items starting in an earlier hour
            // than now are skipped. Example: at 10:30 with items at 09:00 and 13:00, fixTime
            // becomes 13:00.
            DateTime firstTime = new DateTime(start.Year, start.Month, start.Day, 23, 59, 0);
            DateTime fixTime = firstTime;
            DateTime now = DateTime.Now;

            if (fixedTime)
            {
                fixTime = new DateTime(start.Year, start.Month, start.Day, (int)Settings.Default.FixedTimeInSchedule, 0, 0);
            }
            else
            {
                foreach (Item item in sv.Items)
                {
                    if (item.IsAllDay)
                    {
                        continue;
                    }
                    DateTime thisTime = DateUtil.Combine(start, item.StartDate);
                    if (thisTime < fixTime)
                    {
                        if (fixTime.Date == now.Date && thisTime.Hour < now.Hour)
                        {
                            // 今日の場合は、現在時刻より前の時刻から始まる予定は除外
                            continue;
                        }
                        fixTime = thisTime;
                    }
                }
            }
            TimeScaleUnit unit;
            // If nothing was found, the current hour on the start day is used instead.
            if (fixTime == firstTime)
            {
                unit = sv.GetTimeUnit(new DateTime(start.Year, start.Month, start.Day, DateTime.Now.Hour, 0, 0));
            }
            else
            {
                unit = sv.GetTimeUnit(fixTime);
            }

            // 先頭付近の時刻なら、スクロールせずに先頭から表示する
            if (unit.Index < 4 && !fixedTime)
            {
                this.sv.TimeUnitsOffset = 0;
                return;
            }
            try
            {
                // The offset is minus the number of whole time units before the target, with four
                // units of lead added when the time is not fixed. If more than 48 units would lie
                // between the offset and the end of the visible height, the offset is pulled back
                // so the end of the day sits at the bottom. Example with 30-minute units and 20
                // visible: 13:00 gives -26 + 4 = -22, and 20 - (-22) = 42 stays. 23:00 gives -42,
                // 62 exceeds 48, so the offset becomes -28. Any exception leaves the offset
                // unchanged.
                int offset = -(int)Math.Ceiling(unit.Date.TimeOfDay.TotalMinutes / (int)this.sv.TimeScale);
                if (!fixedTime)
                {
                    offset += 4;
                }
                int maxOffset = unit.Day.BodyBounds.Height / this.sv.Renderer.TimeScaleUnitHeight;
                if (maxOffset - offset > 48)
                {
                    offset = maxOffset - 48;
                }
                this.sv.TimeUnitsOffset = offset;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 表示期間の長さを保ったまま、指定した日数だけ表示期間を移動する
        /// </summary>
        private void MoveDay(int move)
        {
            // Keeps the range length. Example: a Monday-to-Friday view moved by 7 shows the next
            // Monday to Friday. The calendar selection follows the new range.
            TimeSpan span = this.sv.ViewEnd.Subtract(this.sv.ViewStart);
            DateTime start = this.sv.ViewStart.AddDays(move);
            DateTime end = start.Add(span);
            SetViewRange(start, end);
            this.calendarForm.MonthView.SelectRange(start, end);
        }

        /// <summary>
        /// Same as MoveDay but by calendar months; AddMonths clamps the day, so January 31 plus one
        /// month becomes the last day of February, with the span kept. The year buttons pass plus
        /// or minus 12.
        /// </summary>
        private void MoveMonth(int move)
        {
            TimeSpan span = this.sv.ViewEnd.Subtract(this.sv.ViewStart);
            DateTime start = this.sv.ViewStart.AddMonths(move);
            DateTime end = start.Add(span);
            SetViewRange(start, end);
            this.calendarForm.MonthView.SelectRange(start, end);
        }

        private void btnRemoveDay_Click(object sender, EventArgs e)
        {
            // At least one day always stays shown; the end moves back by one day.
            if (this.sv.ViewStart.Date == this.sv.ViewEnd.Date)
            {
                return;
            }
            DateTime end = this.sv.ViewEnd.AddDays(-1);
            SetViewRange(this.sv.ViewStart, end);
            this.calendarForm.MonthView.SelectRange(this.sv.ViewStart, end);
        }

        private void btnAddDay_Click(object sender, EventArgs e)
        {
            // The range grows by one day at the end until it is 35 days long, when the end is 34
            // days after the start.
            if (this.sv.ViewStart.AddDays(34).Date == this.sv.ViewEnd.Date)
            {
                return;
            }
            DateTime end = this.sv.ViewEnd.AddDays(1);
            SetViewRange(this.sv.ViewStart, end);
            this.calendarForm.MonthView.SelectRange(this.sv.ViewStart, end);
        }

        private void btnMoveToday(object sender, EventArgs e)
        {
            // Jumps to today while keeping the current range length.
            TimeSpan span = this.sv.ViewEnd.Subtract(this.sv.ViewStart);
            DateTime start = DateTime.Today.Date;
            DateTime end = start.Add(span);
            SetViewRange(start, end);
            this.calendarForm.MonthView.SelectRange(start, end);
        }

        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            MoveDay(-1);
        }

        private void btnNextDay_Click(object sender, EventArgs e)
        {
            MoveDay(1);
        }

        private void btnPrevWeek_Click(object sender, EventArgs e)
        {
            MoveDay(-7);
        }

        private void btnNextWeek_Click(object sender, EventArgs e)
        {
            MoveDay(7);
        }

        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(-1);
        }

        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(1);
        }

        private void btnPrevYear_Click(object sender, EventArgs e)
        {
            MoveMonth(-12);
        }

        private void btnNextYear_Click(object sender, EventArgs e)
        {
            MoveMonth(12);
        }

        private void tslDispMovePanel_Click(object sender, EventArgs e)
        {
            // Visible is bound to the SchedulerMovePanelVisible setting with OnPropertyChanged, so
            // toggling it also updates that setting. The D key reaches this through
            // schedule_KeyDown.
            this.toolStripMovePanel.Visible = !this.toolStripMovePanel.Visible;
            this.tslDispMovePanel.Text = this.toolStripMovePanel.Visible ? "移動パネル非表示" : "移動パネルを表示";
        }
        public void SetDisplayRangeLabel()
        {
            // Label and border appear or hide together. The label height is measured from "Ag",
            // whose ascender and descender cover the font's full line height. Handle creates the
            // window handle if it does not exist yet.
            ScheduleUISetting ssetting = this.sv.Renderer.ScheduleUISetting;
            this.labelDisplayRange.Visible = ssetting.DisplayDisplayRange;
            this.panelBorder.Visible = ssetting.DisplayDisplayRange;

            this.labelDisplayRange.Font = ssetting.DisplayRangeFont;
            this.labelDisplayRange.BackColor = ssetting.DisplayRangeBackgroundColor;
            this.labelDisplayRange.ForeColor = ssetting.DisplayRangeForeColor;

            Graphics g = Graphics.FromHwnd(this.Handle);
            this.labelDisplayRange.Height = TextRenderer.MeasureText(g, "Ag", ssetting.DisplayRangeFont).Height;
        }

        private void schedule_ViewRangeChanged(object sender, EventArgs e)
        {
            // One day gives a single date in the title, several days a start-to-end range, and the
            // range label repeats the title. The calendar's selection is set only when it differs,
            // which avoids a redundant SelectRange and any change it would trigger.
            FormUtil.InvokeAsGuiThread(this, delegate()
            {
                if (this.sv.ViewStart.Date == this.sv.ViewEnd.Date)
                {
                    this.Text = DateUtil.ToShortDateStringWithDayOfWeek(this.sv.ViewStart);
                }
                else
                {
                    this.Text = DateUtil.ToShortDateStringWithDayOfWeek(this.sv.ViewStart) + " ～ " + DateUtil.ToShortDateStringWithDayOfWeek(this.sv.ViewEnd);
                }
                this.labelDisplayRange.Text = this.Text;

                DateTime start = this.sv.ViewStart;
                DateTime end = this.sv.ViewEnd;
                if (start != this.calendarForm.MonthView.SelectionStart || end != this.calendarForm.MonthView.SelectionEnd)
                {
                    this.calendarForm.MonthView.SelectRange(start, end);
                }
            });
        }
        #endregion

        #region コンテキストメニュー

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // A menu after a right-button gesture that moved is cancelled, so the gesture does not
            // also open the menu.
            if (sv.MouseGestureMoved)
            {
                e.Cancel = true;
                return;
            }
            Item item = sv.Items.SelectedFirstItem;
            // Item entries are shown only when something is selected. The Google entry is shown
            // only for Google-imported items. The register-to-Google entry is hidden unless
            // allowed by the setting; otherwise it is enabled when any selected item is neither
            // Google-imported nor already queued for delayed sync. The early return skips that
            // loop.
            bool itemStatus = item != null;
            tsmiEditItem.Visible = itemStatus;
            tsmiChangeTime.Visible = itemStatus;
            tsmiChangeTitle.Visible = itemStatus;
            tsmiChangeCategory.Visible = itemStatus;
            tsmiChangeColor.Visible = itemStatus;
            tsmiDeleteItem.Visible = itemStatus;
            tsmiOpenURL.Visible = itemStatus;

            if (itemStatus)
            {
                tsmiOpenURL.Enabled = ItemOpener.ExistUrl(item);
            }
            if (itemStatus && item.IsGoogleEvent)
            {
                tsmiGoogle.Visible = true;
            }
            else
            {
                tsmiGoogle.Visible = false;
            }
            if (!SpecialThanks.AllowOldItemSyncToGoogle)
            {
                // 見えなくする場合
                this.tsmiGoogleAdd.Visible= false;
                return;
            }

            tsmiGoogleAdd.Visible = true;
            tsmiGoogleAdd.Enabled = false;
            // Google由来でなく、遅延同期にも登録されていない予定があれば、メニューを有効にする
            foreach (Item i in sv.Items.SelectedItems)
            {
                if (!i.IsGoogleEvent  && !GoogleDelaySyncDB.ExsitData(i) )
                {
                    tsmiGoogleAdd.Enabled = true;
                    break;
                }
            }
        }
        private void tsmiNewItem_Click(object sender, EventArgs e)
        {
            sv.CreateItemOnSelection();
        }

        private void tsmiEditItem_Click(object sender, EventArgs e)
        {
            EditItems();
        }

        private void tsmiChangeTime_Click(object sender, EventArgs e)
        {
            ChangeItemTime();
        }

        private void tsmiGoogleAdd_Click(object sender, EventArgs e)
        {
            // 選択中の予定をGoogleカレンダーへの登録待ちにする
            // すでにGoogleから来たイベントであれば、処理されずに黙って無視される
            foreach (var item in sv.Items.SelectedItems)
            {
                // Only non-Google items are queued for delayed adding. The notice appears only
                // when real-time sync is off, since then the items are sent at the next sync.
                if(! item.IsGoogleEvent) GoogleDelaySyncDB.Set(item,DelaySyncType.Add,true,null);
            }
            // リアルタイム同期でなければ、次回同期時に登録されることを知らせる
            if (!SpecialThanks.AllowRealTimeSyncGoogle)
            {
                AdvancedDialog.ShowModal(
                    AdvancedDialogType.Notice,
                    "Fentabexの予定をGoogleカレンダーへ追加",
                    "Googleカレンダー同期",
                    "次にGoogleカレンダーと同期した時に\n指定した予定をGoogleカレンダーへ登録します。"
                );
            }
        }

        private void tsmiGoogle_Click(object sender, EventArgs e)
        {
            // Same as OpenItemByGoogleCalendar, for the menu and the toolbar button.
            Item item = this.sv.Items.SelectedFirstItem;
            if (item == null)
            {
                return;
            }
            GoogleEvent gevent = GoogleDB.GetGoogleEvent(item);
            if (gevent != null)
            {
                HttpUtil.Browse(gevent.HtmlLink);
            }
        }

        private void tsmiOpenURL_Click(object sender, EventArgs e)
        {
            // The first selected item and this form are passed to ItemOpener, which decides what
            // to offer from the item's URLs.
            ItemOpener.OpenUrlMenu(this.sv.Items.SelectedFirstItem, this);
        }

        private void tsmiChangeTitle_Click(object sender, EventArgs e)
        {
            this.sv.ActivateEditMode();
        }

        private void tsmiChangeColor_Click(object sender, EventArgs e)
        {
            // The selection is copied now because the colour selector stays open without blocking
            // and the selection could change before a colour is picked. The first item's colour is
            // the starting choice, and the selector appears just under the cursor.
            if (this.sv.Items.SelectedItemCount == 0)
            {
                return;
            }
            this.changeColorItems = new List<Item>();
            foreach (Item item in this.sv.Items.SelectedItems)
            {
                this.changeColorItems.Add(item);
            }
            this.form = new ColorSelector(this.changeColorItems[0].BackgroundColor);
            form.ColorSelected += new EventHandler(ColorSelected);
            form.Location = new Point(Cursor.Position.X - 10, Cursor.Position.Y - 10);
            form.Show();
        }

        private void ColorSelected(object sender, EventArgs e)
        {
            // Applies the colour to every remembered item, storing and redrawing each, then drops
            // the list.
            foreach (Item item in this.changeColorItems)
            {
                item.BackgroundColor = form.SelectedColor;
                ItemDBUtil.Update(item, Caller.Chornus);
                this.sv.Invalidate(item);
            }
            this.changeColorItems = null;
        }

        private void tsmiDeleteItem_Click(object sender, EventArgs e)
        {
            // DeleteSelectedItems deletes through schedule_ItemDeleting, which asks how to delete a
            // repeated item; deleting here first as well removed the item even when that was cancelled.
            this.sv.DeleteSelectedItems();
        }

        private void tsmiFind_Click(object sender, EventArgs e)
        {
            FindForm findForm = new FindForm();
            findForm.Show();
        }

        #endregion

        /// <summary>
        /// In Expanded mode the bar's value is the time offset with its sign flipped, so a value of
        /// 10 shows the view 10 units down the day.
        /// </summary>
        private void scrollBarEx_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.sv.DaysMode == DaysMode.Expanded)
            {
                this.sv.TimeUnitsOffset = -e.NewValue;
            }
            else
            {
                switch (e.Type)
                {
                    // In collapsed mode the directions are inverted: a decrement passes +1 to
                    // ScrollSchedule and an increment passes -1. A drag passes OldValue -
                    // NewValue, with the same sign; the end of a move, which changes no value,
                    // passes nothing.
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.LargeDecrement:
                        this.sv.ScrollSchedule(1);
                        break;
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeIncrement:
                        this.sv.ScrollSchedule(-1);
                        break;
                    default:
                        int movePosition = e.OldValue - e.NewValue;
                        if (movePosition != 0)
                        {
                            this.sv.ScrollSchedule(movePosition);
                        }
                        break;
                }
            }
        }

        private void schedule_ScrollTimeUnitsChanged(object sender, EventArgs e)
        {
            // Mirrors the view's offset back into the bar with the sign flipped, the reverse of
            // scrollBarEx_Scroll.
            this.scrollBarEx.Value = -this.sv.TimeUnitsOffset;
        }

        private void SetScrollbarMaxValue()
        {
            // 48 units minus the rows that fit. Example: a 480-pixel body with 20-pixel items fits
            // 24 rows, so the maximum is 24.
            this.scrollBarEx.Maximum = 48 - this.sv.DaysBodyRectangle.Height / this.sv.Renderer.StandardItemHeight;
        }

        private void schedule_Resize(object sender, EventArgs e)
        {
        }

        private void tsmiChangeCategory_Click(object sender, EventArgs e)
        {
            // The selector is centred on the mouse, then passed to FormUtil.Relocate before it is
            // shown.
            this.cs = new CategorySelector();
            cs.CategorySelected += new EventHandler(CategorySelected);
            cs.Location = new Point(Control.MousePosition.X - cs.Width / 2, Control.MousePosition.Y - cs.Height / 2);
            FormUtil.Relocate(cs);
            cs.Show();
        }
        private void CategorySelected(object sender, EventArgs e)
        {
            // Uses the selection at the moment a category is picked, unlike the colour change, and
            // sets both the category ID and that category's colour.
            foreach (Item item in this.sv.Items.SelectedItems)
            {
                item.CategoryID = cs.SelectedCategory.ID;
                item.BackgroundColor = cs.SelectedCategory.Color;
                ItemDBUtil.Update(item, Caller.Chornus);
                this.sv.Invalidate(item);
            }
        }

        /// <summary>
        /// Toolbar buttons reuse the matching context-menu handlers, so both paths behave the same.
        /// </summary>
        private void tsbCreateItem_Click(object sender, EventArgs e)
        {
            this.tsmiNewItem_Click(null, null);
        }

        private void tsbDeleteItem_Click(object sender, EventArgs e)
        {
            this.tsmiDeleteItem_Click(null, null);
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            this.tsmiFind_Click(null, null);
        }

        private void tsbOpenItemAsFentabex_Click(object sender, EventArgs e)
        {
            this.tsmiEditItem_Click(null, null);
        }

        private void tsbOpenUrl_Click(object sender, EventArgs e)
        {
            this.tsmiOpenURL_Click(null, null);
        }

        private void tsbOpenItemAsGoogleCalendar_Click(object sender, EventArgs e)
        {
            this.tsmiGoogle_Click(null, null);
        }

        private void tsbOpenGoogleCalendar_Click(object sender, EventArgs e)
        {
            GoogleCalendarUtil.OpenGoogleCalendar();
        }

        private void tsbOpenOutlook_Click(object sender, EventArgs e)
        {
            // Covers whole days from the view's start date. Example: a view of the 3rd through the
            // 9th gives an end of the 10th and a count of 7.
            DateTime start = this.sv.ViewStart.Date;
            DateTime end = this.sv.ViewEnd.AddDays(1);
            int count = end.Subtract(start).Days;
            OutlookSyncronizerShim.Open(Settings.Default.SelectionMode, start, count);
        }

        private void tsbDisplayManual_Click(object sender, EventArgs e)
        {
            this.SetCalendarSelection(CalendarSelection.Manual);
        }

        private void tsbDisplay1Day_Click(object sender, EventArgs e)
        {
            // The range is one day starting at the view's start; the user is then asked whether to
            // keep this mode.
            DateTime start = this.sv.ViewStart;
            DateTime end = start.AddDays(0);
            this.calendarForm.MonthView.SelectRange(start, end);
            this.SetCalendarSelection(CalendarSelection.Day);
        }

        private void tsbDisplaySelectSpan_Click(object sender, EventArgs e)
        {
            // DayOfWeek counts Sunday as 0, so this goes back to Sunday, steps to Monday and ends
            // on Friday. Example: a Wednesday start selects that week's Monday to Friday; a Sunday
            // start selects the following Monday to Friday.
            DateTime start = this.sv.ViewStart.AddDays(-(int)this.sv.ViewStart.DayOfWeek);
            start = start.AddDays(1);
            DateTime end = start.AddDays(4);
            this.calendarForm.MonthView.SelectRange(start, end);
            this.SetCalendarSelection(CalendarSelection.WorkWeek);
        }

        private void tsbDisplay1Week_Click(object sender, EventArgs e)
        {
            // Sunday through Saturday of the week holding the view's start.
            DateTime start = this.sv.ViewStart.AddDays(-(int)this.sv.ViewStart.DayOfWeek);
            DateTime end = start.AddDays(6);
            this.calendarForm.MonthView.SelectRange(start, end);
            this.SetCalendarSelection(CalendarSelection.Week);
        }

        private void tsbDisplay1Month_Click(object sender, EventArgs e)
        {
            // The first day of the view start's month.
            DateTime start = new DateTime(this.sv.ViewStart.Year, this.sv.ViewStart.Month, 1);
            // Up to the month's last day, as the calendar selects a month; AddMonths(1) alone
            // took in the next month's first day too.
            DateTime end = start.AddMonths(1).AddDays(-1);
            this.calendarForm.MonthView.SelectRange(start, end);
            this.SetCalendarSelection(CalendarSelection.Month);
        }

        private void SetCalendarSelection(CalendarSelection selection)
        {
            // The range has already been applied before this is called. Saving persists only the
            // mode, and declining leaves the setting unchanged.
            AdvancedDialogParam param = new AdvancedDialogParam(AdvancedDialogType.Normal, "スケジューラ画面での表示範囲指定");
            param.MainText = "この設定を保存しますか？";
            param.Choices = new Choice[] {
                            new Choice(
                                Resources.Check16,
                                "(&Y)保存する",
                                "設定画面→スケジューラー→スケジュール画面の表示範囲でも変更できます",
                                delegate(object o)
                                {
                                    Settings.Default.SelectionMode = selection;
                                    Settings.Default.Save();
                                }
                            ),
                            new Choice(
                                Resources.Delete,
                                "(&N)保存しない",
                                "スケジューラーを閉じたり、カレンダー画面をクリックすると今回の選択内容は解除されます",
                                delegate(object o)
                                {
                                }
                            ),
                        };
            AdvancedDialog.ShowModal(param);
        }

        private void ScheduleForm_DragEnter(object sender, DragEventArgs e)
        {
            // AllowDrop is set in the designer; DataManager handles the drag and the drop.
            DataManager.DragEnter(e);
        }

        private void ScheduleForm_DragDrop(object sender, DragEventArgs e)
        {
            DataManager.DragDrop(e);
        }

        private void tsbPrevItem_Click(object sender, EventArgs e)
        {
            // Selection moves inside the view itself; the toolbar's enabled states are not
            // recomputed here.
            this.sv.SelectPrevItem();
        }

        private void tsbNextItem_Click(object sender, EventArgs e)
        {
            this.sv.SelectNextItem();
        }

        private void ScheduleForm_ResizeEnd(object sender, EventArgs e)
        {
            // Saves the position after a move or resize ends, so it can be restored at the next
            // Load.
            LocationManager.SetLocation(this);
        }
    }
}
