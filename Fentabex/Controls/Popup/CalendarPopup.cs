/*
 * Shows a non-activating popup for one calendar day: the date with optional rokuyou and holiday
 * names, era and day-count notes, the matching weather forecast, and the day's schedule items with
 * memo lines. The static ShowPopup and HidePopup keep one instance in the static popup field, and
 * the date in popupedDate stops the popup being rebuilt for the same date. The overrides share
 * fields in a fixed order. PrepareContents builds dateText, option, weatherText and itemText.
 * CalcSize measures those strings into the size fields and the form Size. DrawContent lays the
 * sections out top to bottom using those sizes. Moving the mouse outside both the calendar form
 * and its title bar closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Calendar;
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Util;
using Common.Util;
using System.Linq;
using Common.WebService.Weather;

namespace Fentabex.Controls.Popup
{
    /// <summary>カレンダーポップアップ</summary>
    internal class CalendarPopup : PopupBase
    {
        #region 定数

        /// <summary>天気部分の高さ</summary>
        private const int WeatherHeight = 30;

        /// <summary>天気アイコンの幅</summary>
        private const int WeatherImgWidth = 47;

        /// <summary>
        /// Scale applied to the weather icon in DrawContent: 47×30 becomes about 37.6×24, which
        /// matches the fixed 24 used for the weather height in CalcSize.
        /// </summary>
        private const float ImageRage = 0.8f;
        #endregion

        #region フィールド

        /// <summary>フォント</summary>
        private static Font dateFont = new Font("メイリオ", 9.75f, FontStyle.Bold);
        /// <summary>
        /// Font for the weather line, measured against maxPredWidth.
        /// </summary>
        private static Font predFont = new Font("メイリオ", 9f);
        /// <summary>
        /// Font shared by the option line and the schedule body; CalcSize and DrawContent must both
        /// use it so the measured and drawn sizes agree.
        /// </summary>
        private static Font itemFont = new Font("メイリオ", 8.25f);

        /// <summary>直前に表示したポップアップ日付</summary>
        private static DateTime popupedDate;

        /// <summary>カレンダー月情報</summary>
        private CalendarMonth month;

        /// <summary>カレンダー日付</summary>
        private CalendarDay day;

        /// <summary>天気テキスト</summary>
        private string weatherText = "";

        /// <summary>天気アイコン名</summary>
        private string weatherImage = "";

        /// <summary>日付領域の余白</summary>
        private Padding datePad = new Padding(8, 3, 8, 0);

        /// <summary>天気領域の余白</summary>
        private Padding predPad = new Padding(12, 2, 8, 4);

        /// <summary>項目領域の余白</summary>
        private Padding itemPad = new Padding(15, 3, 8, 3);


        /// <summary>日付部分のサイズ</summary>
        private Size dateSize;

        /// <summary>曜日部分のサイズ</summary>
        private Size optionSize;
        /// <summary>天気部分のサイズ</summary>
        private Size predSize;

        /// <summary>項目場部分のサイズ</summary>
        private Size itemSize;


        /// <summary>日付部分のカラー</summary>
        private Color dateColor = Color.FromArgb(32, 32, 32);

        /// <summary>天気部分のカラー</summary>
        private Color predColor = Color.FromArgb(32, 32, 32);

        /// <summary>項目部分のカラー</summary>
        private Color itemColor = Color.FromArgb(32, 32, 32);

        /// <summary>日付</summary>
        private string dateText;

        /// <summary>内容</summary>
        private string itemText;
        /// <summary>補足文章</summary>
        private string option;

        /// <summary>日付領域の幅上限</summary>
        private int maxDateWidth;

        /// <summary>天気部分の幅上限</summary>
        private int maxPredWidth;

        /// <summary>項目部分の幅上限</summary>
        private int maxItemWidth;

        /// <summary>ポップアップ</summary>
        // ReSharper disable once InconsistentNaming
        protected static CalendarPopup popup;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cm">カレンダー月情報</param>
        /// <param name="cd">カレンダー日情報</param>
        public CalendarPopup(CalendarMonth cm, CalendarDay cd)
            : base(Settings.Default.CalendarTopMost)
        {
            // The base constructor takes CalendarTopMost, and TopMost is then overwritten from
            // CalendarPopupTopMost.
            InitializeComponent();
            TopMost = Settings.Default.CalendarPopupTopMost;

            // Each section's wrap width is the popup limit minus that section's horizontal
            // padding. For example, with a limit of 300, the widths are 284 for the date, 280 for
            // the weather and 277 for the items.
            MaxWidth = (int)Settings.Default.CalendarPopupMaxWidth;
            maxDateWidth = MaxWidth - datePad.Left - datePad.Right;
            maxPredWidth = MaxWidth - predPad.Left - predPad.Right;
            maxItemWidth = MaxWidth - itemPad.Left - itemPad.Right;

            // The month and day are kept for PrepareContents, which reads them after construction.
            month = cm;
            day = cd;

            // Lets the base class close the popup through the same static path, so popup and
            // popupedDate are also reset.
            HideAction = new Action(HidePopup);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// A true value shows the window without activating it, so hovering a day does not take
        /// focus away.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoValidate = AutoValidate.EnablePreventFocusChange;
            ClientSize = new Size(208, 150);
            Name = "CalendarPopup";
            MouseLeave += CalendarPopup_MouseLeave;
            ResumeLayout(false);
        }

        /// <summary>
        /// カレンダーポップアップを表示します。
        /// </summary>
        /// <param name="month">カレンダー月情報</param>
        /// <param name="day">カレンダー日情報</param>
        public static void ShowPopup(CalendarMonth month, CalendarDay day)
        {
            // 外部用
            if (month == null || day == null)
            {
                // With no month or day, any open popup is closed instead of shown.
                HidePopup();
                return;
            }
            // If the day has nothing enabled to show, the popup is closed rather than left open
            // for a previous day.
            if (!HasContens(month, day))
            {
                HidePopup();
                return;
            }
            // Hovering the same date again keeps the existing popup, so it does not flicker or
            // reload.
            if (popupedDate == day.Date) return;
            // HidePopup must run before popupedDate is assigned, because it resets popupedDate to
            // MinValue.
            HidePopup();
            popupedDate = day.Date;
            popup = new CalendarPopup(month, day);
            popup.ShowPopupMain(true);
        }
    
        /// <summary>
        /// カレンダーポップアップを消去します。
        /// </summary>
        public static void HidePopup()
        {
            // Resetting the date lets the next ShowPopup for any date, including the same one,
            // build a new popup.
            popupedDate = DateTime.MinValue;
            if (popup != null)
            {
                popup.Close();
                popup = null;
            }
        }

        #region 継承
        /// <summary>
        /// ポップアップに表示する要素を準備します。
        /// </summary>
        /// <param name="forceUpdate">trueなら再取得する</param>
        /// <returns>true:成功、重複なし false：失敗または重複</returns>
        protected override bool PrepareContents(bool forceUpdate = false)
        {
	        // While the calendar menu's context menu is visible, returning false stops the popup
	        // from overlapping it.
	        if (CalendarForm.Instance.CalendarMenu.ContextMenuStrip != null
	            && CalendarForm.Instance.CalendarMenu.ContextMenuStrip.Visible)
	        {
		        // メニュー表示中は重複する可能性あり
		        return false;
	        }

            // 天気を取得
            if (Settings.Default.ForecastEnabled)
            {
                // The first forecast whose date equals the day supplies both the text and the icon
                // name; with no match, both stay empty.
                List<Weather> weathers = WeatherAPI.GetWeather();
                foreach (Weather weather in weathers)
                {
                    if (weather.Date == day.Date)
                    {
                        weatherText = weather.ToString();
                        weatherImage = weather.Image;
                        break;
                    }
                }
            }

            // 内容の文章
            string body = GetBodyString();

            // 祝日名
            string sd = GetSpecialDay();
            // With no schedule, no holiday and no weather, there is nothing to show, so the caller
            // gets false.
            if (string.IsNullOrEmpty(body) && string.IsNullOrEmpty(sd) && string.IsNullOrEmpty(weatherText)) return false;

            string rokuyou = "";
            if (Settings.Default.DisplayRokuyouAtPopup)
            {
                // If the rokuyou lookup throws, the failure is swallowed and the date is shown
                // without it.
                try
                {
                    rokuyou = " " + DateUtil.CalcRokuyou(day.Date).Rokuyou;
                }
                catch
                {
                }
            }
            // The holiday names each start with a newline, so they appear on separate lines under
            // the date text.
            dateText = day.Date.ToString("yyyy年MM月dd日(ddd) ") + rokuyou + sd;
            itemText = body;

            // オプション文章
            option = null;
            // Starting from null, `+=` concatenates as if null were empty. If no option setting is
            // on, option stays null, and CalcSize and DrawContent then skip that line.
            if (Settings.Default.DisplayEra)
            {
                option += DateUtil.GetEra();
            }

            if (Settings.Default.PopupElapsedDayToday)
            {
                // Only whole days count, because both sides are dates. For example, three days ago
                // gives Days = -3, which produces " 3日前 ", and tomorrow produces " 1日後 ".
                TimeSpan ts = day.Date - DateTime.Now.Date;
                option += ts.Days == 0
                            ? " 今日 "
                            : ts.Days < 0
                                ? string.Format(" {0}日前 ", -ts.Days)
                                : string.Format(" {0}日後 ", ts.Days);
            }

            if (Settings.Default.PopupElapsedDayYear)
            {
                // Day numbers start at one: January 1 gives Days 0, which produces "年始から1日目", and
                // February 1 gives 31, which produces day 32.
                TimeSpan ts = day.Date - new DateTime(day.Date.Year, 1, 1);
                option += string.Format(" 年始から{0}日目", ts.Days + 1);
            }

            return true;
        }

        /// <summary>
        /// 各描画領域のサイズを計算し、コントロールサイズに設定します。
        /// </summary>
        protected override void CalcSize()
        {
	        // Only Width and Height are set; the popup's position is not chosen here.
	        Size sz = new Size();
	        using (Graphics g = CreateGraphics())
            {
                // 文字列測定
                dateSize = MeasureString(g, dateText, dateFont, maxDateWidth);
		        
                // Option
                optionSize = MeasureString(g, option, itemFont, maxDateWidth);

                predSize = MeasureString(g, weatherText, predFont, maxPredWidth);

                // Schedule lines are measured without wrapping, matching the NoWrap format used
                // when they are drawn.
                itemSize = MeasureStringNoWrap(g, itemText, itemFont, maxItemWidth);
            }
            // 日付部分の幅
            int dateWidth = Math.Max(dateSize.Width, optionSize.Width) + datePad.Horizontal;

            // 天気部分の幅
            int weatherWidth = predSize.Width + predPad.Horizontal + WeatherImgWidth;

            // 項目部分の幅
            int itemWidth = itemSize.Width + itemPad.Horizontal;

            // 総幅
            int width = Math.Max(Math.Max(dateWidth, itemWidth), weatherWidth);

            // 総幅
            sz.Width = Math.Min(MaxWidth, width) + BorderWidth + ShadowDepth;

            // 日付部分の高さ
            int dateHeight = string.IsNullOrEmpty(dateText) ?
                0 : dateSize.Height + datePad.Vertical + LineWidth;

            // The option line sits inside the date section, so its height adds to the date height
            // instead of forming a section of its own.
            if (!string.IsNullOrEmpty(option)) dateHeight += optionSize.Height;

            // 天気情報部分の高さ
            int predHeight = string.IsNullOrEmpty(weatherText) ?
                0 : 24 + predPad.Vertical;

            // 項目部分の高さ
            int itemHeight = string.IsNullOrEmpty(itemText) ?
                0 : itemSize.Height + itemPad.Vertical;


            // 総高
            sz.Height = dateHeight + predHeight + itemHeight + LineWidth * 2;

            // サイズを設定
            Size = sz;
        }

        /// <summary>
        /// Paints the sections in order and moves y down past each one. The date block is drawn
        /// first. Each later section is preceded by a two-pixel rule, dark then light, and only
        /// when that section has text.
        /// </summary>
        protected override void DrawContent(Graphics g)
        {
            // ClearType grid fitting is set for all the text drawn below.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            using (Pen pen1 = new Pen(DarkLineColor))
            using (Pen pen2 = new Pen(LightLineColor))
            {
                int y = 0;
                int left = BorderWidth + datePad.Left;
                // The rules run from the date padding on the left to the width minus the padding,
                // the shadow and twice the border.
                int right = Width - datePad.Right - ShadowDepth - 2 * BorderWidth;
                // 日付部分
                if (!string.IsNullOrEmpty(dateText))
                {
                    var rect = new Rectangle(BorderWidth + datePad.Left, BorderWidth + datePad.Top,
                        dateSize.Width, dateSize.Height);
                    using (Brush brush = new SolidBrush(dateColor))
                    {
                        g.DrawString(dateText, dateFont, brush, rect);
                    }
                    // The option line and the date padding are added below the date text.
                    y = rect.Bottom;

                    if (!string.IsNullOrEmpty(option))
                    {
                        // The option line is indented like the items and raised 2 px, so it sits
                        // close under the date.
                        var rect2 = new Rectangle(BorderWidth + itemPad.Left, y - 2,
                            optionSize.Width, optionSize.Height);
                        using (Brush brush = new SolidBrush(dateColor))
                        {
                            g.DrawString(option, itemFont, brush, rect2);
                        }
                        y += rect2.Height;
                    }

                    y += datePad.Bottom;
                }

                // 天気部分
                if (!string.IsNullOrEmpty(weatherText))
                {
                    // 日付の下に線
                    g.DrawLine(pen1, left, y, right, y); y++;
                    g.DrawLine(pen2, left, y, right, y); y++;
                    // ここから
                    var pred = new Rectangle(BorderWidth + predPad.Left, y + predPad.Top, predSize.Width, predSize.Height);

                    // If no icon is found for the name, only the text is drawn. The text is offset
                    // 40 px so it clears the scaled icon.
                    Image image = WeatherAPI.GetImage(weatherImage);
                    if (image != null) g.DrawImage(image, predPad.Left, pred.Top - 3, WeatherImgWidth * ImageRage, WeatherHeight * ImageRage);
                    using (Brush brush = new SolidBrush(predColor))
                    {
                        g.DrawString(weatherText, predFont, brush, predPad.Left + 40, pred.Y + 2);
                    }
                    // The next rule starts below the measured weather text plus its bottom
                    // padding.
                    y = pred.Bottom + predPad.Bottom;
                }

                if (!string.IsNullOrEmpty(itemText))
                {
                    // 天気の下に線
                    g.DrawLine(pen1, left, y, right, y); y++;
                    g.DrawLine(pen2, left, y, right, y); y++;

                    // NoWrap keeps each schedule line on one row, clipped to the measured
                    // rectangle.
                    StringFormat sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.NoWrap;

                    // ここから
                    Rectangle item = new Rectangle(BorderWidth + itemPad.Left,
                        y + itemPad.Top, itemSize.Width, itemSize.Height);
                    using (Brush brush = new SolidBrush(itemColor))
                    {
                        g.DrawString(itemText, itemFont, brush, item, sf);
                    }
                }
            }
        }
        #endregion

        #region ローカル
        /// <summary>
        /// 指定日にスケジュール情報があるかどうかを求める。
        /// </summary>
        /// <param name="month">カレンダー月情報</param>
        /// <param name="day">カレンダー日情報</param>
        /// <returns>true：データあり</returns>
        private static bool HasContens(CalendarMonth month, CalendarDay day)
        {
            // Each source counts only if its popup setting is on. Any one of them is enough to
            // show the popup.
            bool specialday = day.SpecialDays != null;
            if (!Settings.Default.PopupSpecialDay) specialday = false;

            bool schedule = month.CountItem(day) != 0;
            if (!Settings.Default.PopupSchedule) schedule = false;

            // 天気
            bool forecast = false;
            if (Settings.Default.ForecastEnabled)
            {
                List<Weather> weathers = WeatherAPI.GetWeather();
                // The forecast list is searched for an exact date match.
                Weather weather = weathers.Find(w => w.Date == day.Date);
                if (weather != null) forecast = true;
            }
            return specialday || schedule || forecast;
        }

        /// <summary>
        /// 当該日付の祝日文を求める。
        /// </summary>
        /// <returns>祝日文</returns>
        private string GetSpecialDay()
        {
            // With the setting off, an empty string is returned, so no holiday names appear and
            // the empty-check in PrepareContents ignores them.
            if (!Settings.Default.PopupSpecialDay) return "";
            string str = "";
            if (day.SpecialDays != null)
            {
                // Each name gets its own leading newline. For example, one holiday gives "\nName",
                // which starts a new line after the date.
                foreach (SpecialDay sd in day.SpecialDays)
                {
                    str += "\n" + sd.Name;
                }
            }
            return str;
        }

        /// <summary>
        /// スケジュール情報からポップアップ本文文字列を求める。
        /// </summary>
        /// <returns>スケジュール情報</returns>
        private string GetBodyString()
        {
            // With the setting off, the body is empty and the schedule section gets no height.
            if (!Settings.Default.PopupSchedule) return "";

            // Orders the day's items by start using Item.SortItemByStart before they are listed.
            month.GetItems(day).Sort(Item.SortItemByStart);
            string str = "";
            foreach (Item info in month.GetItems(day))
            {
                string title = info.TitleLocationInCalendar;
                // Line breaks in a title are flattened to spaces, so each item header stays on one
                // line.
                title = title.Replace("\r\n", " ");
                if (info.IsAllDay)
                {
                    str += "終日 " + title + "\n";
                }
                else
                {
                    str += DateUtil.HourMinute(info.StartDate) + "～" +
                        DateUtil.HourMinute(info.EndDate) + " " + title + "\n";
                }
                // 概要行
                if (!string.IsNullOrEmpty(info.Memo))
                {
                    // Leading and trailing newlines are trimmed. At most CalendarPopupBodyMaxLine
                    // lines are kept, each indented four spaces. For example, with a limit of 2,
                    // "a\nb\nc" becomes "    a\n    b\n".
                    var readData = info.Memo.Trim('\n').Split('\n');
                    int nLine = 0;
                    foreach (string line in readData)
                    {
                        nLine++;
                        if (nLine > Settings.Default.CalendarPopupBodyMaxLine) break;
                        str += "    " + line + "\n";
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// ポップアップからMouseが外れたらポップアップを消す。最高速で。
        /// </summary>
        private void CalendarPopup_MouseLeave(object sender, EventArgs e)
        {
            CalendarForm form = CalendarForm.Instance;
            Titlebar tb = CalendarForm.Instance.TitleBar;
            // The popup closes only when the cursor is outside both the calendar form and its
            // title bar. Moving from the popup back onto the calendar leaves it open.
            if (!form.ClientRectangle.Contains(form.PointToClient(Cursor.Position)))
            {
                if (!tb.ClientRectangle.Contains(tb.PointToClient(Cursor.Position)))
                {
                    popupedDate = DateTime.MinValue;
                    HidePopup();

                    // 遅延表示の場合は、ここで消す
                    if (Settings.Default.TitleBarShowType == TitleBarShowType.OnTime)
                    {
                        // With the OnTime title bar mode, leaving both areas also hides the title
                        // bar.
                        CalendarForm.Instance.TitleBar.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mouse moves over the popup are passed on to the month view's handler, with a null
        /// sender.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CalendarForm.Instance.monthView_MouseMove(null, e);
        }
        #endregion
        #endregion
    }
}
