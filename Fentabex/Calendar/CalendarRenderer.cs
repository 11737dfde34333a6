/*
 * Paints one month of the calendar view: an optional background image, the month title, the
 * weekday headers, the day cells with their item-count marks, the grid and border lines, and the
 * navigation arrows above the first month. Each primitive checks UISetting.EnableTransparent; when
 * it is off, it paints straight onto the given Graphics, and when it is on, it queues a FillInfo
 * on a separate layered form through AddFillInfo. SetLayredForm must run before painting in
 * transparent mode, because the queueing paths use the layredForm field. InitItemCountColor must
 * run before any item-count mark is drawn, because it fills the pen and brush tables the marks
 * read.
 */
namespace Fentabex.Calendar
{
    using Common;
    using Common.Util;
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Globalization;
    using System.Windows.Forms;
    using Fentabex;
    using Fentabex.Util;

    internal class CalendarRenderer
    {
        private MonthView view;
        private CalendarLayouter layouter;
        private LayredForm layredForm;
        /// <summary>
        /// Pens, Brushs and BrushsLighter are indexed directly by item count from 1 to MaxNum. They
        /// are allocated with MaxNum + 1 slots, and slot 0 is left null.
        /// </summary>
        private Pen[] Pens;
        private Brush[] Brushs;
        private Brush[] BrushsLighter;

        /// <summary>
        /// This key colour is static, so it is shared by every renderer. The scaled DrawImage turns
        /// pixels of this colour transparent.
        /// </summary>
        public static Color ImageTransColor
        { 
            get { return imageTransColor; }
            set { imageTransColor = value; }
        }
        private static Color imageTransColor = Color.Orchid;
        /// <summary>
        /// This font is shared by all instances and is used only by the Number item-count mark.
        /// </summary>
        private static Font NumberFont = new Font("Verdana", 7, FontStyle.Bold);

        private readonly CultureInfo cultureInfo = new CultureInfo("en-us", true);
        /// <summary>
        /// Setting JapaneseCalendar on this culture makes the "gg" and "yy" format specifiers
        /// produce the Japanese era name and the era year when the title is formatted.
        /// </summary>
        private readonly CultureInfo cultureJp = new CultureInfo("ja-JP", false)
        {
            DateTimeFormat =
            {
                Calendar = new JapaneseCalendar()
            }
        };

        /// <summary>
        /// This is the highest item count that gets its own colour. Larger counts are clamped to
        /// this slot by GetPen, GetBrush and GetBrushLighter.
        /// </summary>
        private readonly int MaxNum = 10;

        private UISetting UISetting { get { return view.UISetting; } }

        public CalendarRenderer(MonthView view, CalendarLayouter layouter)
        {
            this.view = view;
            this.layouter = layouter;
        }

        /// <summary>
        /// The order of the calls sets the layering. The background image goes down first, the
        /// boxes cover it, the lines sit over the day cells, and the arrows are painted last.
        /// </summary>
        public void PaintCalendar(Graphics g, CalendarMonth month)
        {
            PaintBackImage(g, month);
            PaintMonthName(g, month);
            PaintDayNames(g, month);
            PaintDays(g, month);
            PaintLine(g, month);

            // 最初の月の上に矢印ボタンを描画する（他の月には描画しない）
            if (month.FirstDay == view.Months[0].FirstDay)
            {
                PaintArrowImage(g, ImageManager.PrevMonth, layouter.BackwardButtonBounds, view.BackwardButtonSelected);
                PaintArrowImage(g, ImageManager.NextMonth, layouter.ForwardButtonBounds, view.ForwardButtonSelected);
            }
        }

        /// <summary>
        /// Draws the image scaled to the fraction rate of bounds, keeps its aspect ratio, centres
        /// it, and applies alpha 1 - transparency. Example: bounds 40x30, image 20x20 and rate 0.8
        /// give dRate = min(1.6, 1.2) = 1.2, so the image is drawn at 24x24 at offset (8, 3). This
        /// overload always calls g.DrawImage directly and never queues to the layered form.
        /// </summary>
        private void DrawImage(Image image, Graphics g, Rectangle bounds, float transparency, float rate)
        {
            // A rate of 0 would give a zero-sized destination, so it returns early.
            if (image == null || rate == 0) return;
            // Works on a new Bitmap copy, so the caller's image is not altered. Transparent pixels
            // are first mapped to the key colour, which MakeTransparent then clears.
            var newImage = ColorUtil.ReplaceColor(new Bitmap(image), Color.Transparent, ImageTransColor);
            newImage.MakeTransparent(ImageTransColor);

            ColorMatrix cm = new ColorMatrix();
            cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = cm.Matrix44 = 1.0f;
            // Matrix33 scales the alpha channel. For example, a transparency of 0.2 multiplies
            // each pixel's alpha by 0.8, while the other diagonal entries leave the colour
            // unchanged.
            cm.Matrix33 = 1 - transparency;

            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(cm);

            //描画先とする四角を作成
            int bw = bounds.Width; //描画先の幅
            int bh = bounds.Height; //描画先の高さ
            // 画像の大きさ
            int width = newImage.Width;
            int height = newImage.Height;

            float dRate = Math.Min(bw * rate / width, bh * rate / height);
            // 既定の画像大きさに倍率分足した値を取得
            int w = (int)(width * dRate);
            int h = (int)(height * dRate);

            int dx = bounds.Left + (int)((bw - w) * 0.5f);
            int dy = bounds.Top + (int)((bh - h) * 0.5f);

            Rectangle destRect = new Rectangle(dx, dy, w, h);
            g.DrawImage(newImage, destRect, 0, 0, width, height, GraphicsUnit.Pixel, ia);
        }

        /// <summary>
        /// Centres the image at its natural size without scaling. An image larger than the bounds
        /// gets a negative offset, so it spreads evenly past both edges: a width of 120 in bounds
        /// 100 wide starts 10 px left of bounds.Left.
        /// </summary>
        private void DrawBackImage(Image image, Graphics g, Rectangle bounds, float transparency)
        {
            if (image == null) return;
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = cm.Matrix44 = 1.0f;
            cm.Matrix33 = 1 - transparency;

            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(cm);

            //描画先とする四角を作成
            int bw = bounds.Width; //描画先の幅
            int bh = bounds.Height; //描画先の高さ
                                    // 画像の大きさ
            int width = image.Width;
            int height = image.Height;

            int dx = bounds.Left + (int)((bw - width) * 0.5f);
            int dy = bounds.Top + (int)((bh - height) * 0.5f);

            Rectangle destRect = new Rectangle(dx, dy, width, height);
            // Goes through the layered-aware overload, so in transparent mode the background image
            // is queued rather than painted.
            DrawImage(g, image, destRect, 0, 0, width, height, GraphicsUnit.Pixel, ia);
        }

        private void PaintBackImage(Graphics g, CalendarMonth month)
        {
            if (!ImageManager.IsPaintBackImage) return;

            // The image is requested by month number and sized for this month's bounds, using the
            // configured layout and rate.
            var image = ImageManager.GetBackImage(month.FirstDay.Month, month.Bounds, UISetting.BackImageLayout, (float)UISetting.BackImageRate);
            if (image == null) return;

            DrawBackImage(image, g, month.Bounds, (float)UISetting.BackImageTransparency);
        }

        /// <summary>
        /// Paints one box in a fixed order: background fill, icon, item-count mark, text and
        /// border. Each layer is skipped when its colour is empty, its image is null, its count is
        /// zero or its text is empty, so the same method serves headers, empty cells and full day
        /// cells.
        /// </summary>
        private void DrawBox(CalendarBoxEventArgs e)
        {
            if (!e.BackgroundColor.IsEmpty)
            {
                var backColor = e.BackgroundColor;
                // When a background image is shown on a normal window, the fill alpha becomes 255
                // times BackImageTransparency so the image shows through. For example, 0.4 gives
                // alpha 102.
                if (ImageManager.IsPaintBackImage && !UISetting.EnableTransparent)
                    backColor = Color.FromArgb((int)(255 * UISetting.BackImageTransparency), e.BackgroundColor);

                FillRectangle(e.Graphics, backColor, e.Bounds);
            }

            if (e.Image != null)
            {
                // Draws the icon at 80% of the box with 20% transparency, centred by the scaled
                // DrawImage.
                DrawImage(e.Image, e.Graphics, e.Bounds, 0.2f, 0.8f);
            }

            if (e.ItemCount != 0)
            {
                // These Graphics modes are not restored afterwards, so they stay in effect for
                // every later draw on the same Graphics.
                if (UISetting.EnableTransparent)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.None;
                    e.Graphics.InterpolationMode = InterpolationMode.Low;
                }
                else
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                }
                // Passes settingMode false, so in transparent mode the mark is queued on the
                // layered form instead of painted here.
                DrawImage(e.Graphics, e.ItemCount, e.Bounds, false);
            }

            // 日付テキストの描画
            if (!e.TextColor.IsEmpty && !string.IsNullOrEmpty(e.Text))
            {
                if (UISetting.EnableTransparent)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                }
                // Text always goes through TextRenderer onto e.Graphics, even in transparent mode.
                // When no font is set, the view's font is used.
                TextRenderer.DrawText(e.Graphics, e.Text, e.Font ?? view.Font, e.TextBounds, e.TextColor, e.TextFlags);
            }

            if (!e.BorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(e.BorderColor))
                {
                    Rectangle rect = e.Bounds;
                    // Shrinking the rectangle by one keeps the right and bottom edges inside
                    // Bounds, because DrawRectangle covers Width + 1 by Height + 1 pixels.
                    rect.Width--;
                    rect.Height--;
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// Formats the month title with either the en-us culture or the Japanese-era culture,
        /// depending on CalendarYearEra. An empty MonthTitleFormat is replaced by a default and
        /// saved before use.
        /// </summary>
        private void PaintMonthName(Graphics g, CalendarMonth month)
        {
            string text;
            try
            {
                if (!Properties.Settings.Default.CalendarYearEra)
                {
                    if (string.IsNullOrEmpty(UISetting.MonthTitleFormat))
                    {
                        UISetting.MonthTitleFormat = "yyyy/MM";
                        UISetting.Save();
                    }
                    text = month.FirstDay.ToString(UISetting.MonthTitleFormat, cultureInfo);
                }
                else
                {
                    if (string.IsNullOrEmpty(UISetting.MonthTitleFormat))
                    {
                        UISetting.MonthTitleFormat = "ggyy/MM";
                        UISetting.Save();
                    }
                    text = month.FirstDay.ToString(UISetting.MonthTitleFormat, cultureJp);
                }
            }
            catch (Exception)
            {
                // If formatting throws, the format is reset to "ggyy/MM", saved, and applied with
                // the en-us culture.
                UISetting.MonthTitleFormat = "ggyy/MM";
                UISetting.Save();
                text = month.FirstDay.ToString(UISetting.MonthTitleFormat, cultureInfo);
            }

            Color color = view.Focused ? UISetting.ColorMonthName : UISetting.ColorMonthNameInactive;

            // The active background colour is kept while the view is unfocused if
            // HighlightMonthBound is set. The text colour depends on focus alone.
            Color backColor = view.Focused || view.HighlightMonthBound ? UISetting.ColorMonthNameBackground : UISetting.ColorMonthNameBackgroundInactive;

            CalendarBoxEventArgs e = new CalendarBoxEventArgs(g, month.MonthNameBounds, text, color, backColor);
            e.Font = UISetting.FontMonthName;

            // Finds this month's position in view.Months with ==, so that the parallel
            // MonthNameSelected array can be checked at the same index.
            for (int i = 0; i < view.Months.Length; ++i)
            {
                if (month == view.Months[i] && view.MonthNameSelected[i])
                {
                    e.TextColor = UISetting.ColorMonthNameSelected;
                }
            }

            DrawBox(e);
        }

        private void PaintDayNames(Graphics g, CalendarMonth month)
        {
            // One args object is reused for every header. Only the bounds and the text change per
            // iteration, and the colours and font are set once.
            CalendarBoxEventArgs e = new CalendarBoxEventArgs(g, Rectangle.Empty, null, StringAlignment.Center, Color.Empty, Color.Empty);
            e.Font = UISetting.FontDayName;
            e.TextColor = UISetting.ColorDayName;
            e.BackgroundColor = UISetting.ColorDayNameBackGround;

            for (int i = 0; i < month.DayNamesBounds.Length; i++)
            {
                e.TextBounds = month.DayNamesBounds[i];
                e.Bounds = month.DayNamesBounds[i];
                // DayHeaders is read at the same index as DayNamesBounds, so it must have at least
                // as many entries.
                e.Text = month.DayHeaders[i];

                DrawBox(e);
            }
        }

        private void PaintDays(Graphics g, CalendarMonth month)
        {
            // Used for cells outside the displayed month. Its text stays null and its text colour
            // stays empty, so only a background is drawn.
            CalendarBoxEventArgs e = new CalendarBoxEventArgs(g, Rectangle.Empty, null, Color.Empty, Color.Empty);
            // This object is reused for every visible day. Each field DrawBox reads is reassigned
            // per day, so no value leaks from the previous cell.
            CalendarBoxEventArgs dayArgs = new CalendarBoxEventArgs(g, Rectangle.Empty, null, StringAlignment.Center, Color.Empty, Color.Empty, Color.Empty, null);

            dayArgs.Font = UISetting.FontDay;

            foreach (CalendarDay day in month.Days)
            {
                // 当月の日ではないなら単に描画して次の日へ
                if (!day.IsVisible(month))
                {
                    e.Bounds = day.Bounds;
                    e.BackgroundColor = UISetting.GetDayBackgroundColor(month.FirstDay, day.Date);

                    DrawBox(e);
                    continue;
                }

                // 当月の日なら、「選択済み」フラグ等を見て色を取得して描画する
                Color foreColor = Color.Empty;
                Color backColor = Color.Empty;

                SetForeAndBackColor(ref foreColor, ref backColor, month, day);

                string dayText = day.Date.Day.ToString();

                // 枠線とか入れる分の間隔調整
                var padding = UISetting.ItemPadding;

                // 罫線周りに余白があけば余白込みでレクトを計算
                Rectangle rect = day.Bounds;

                // 20 / 10M is 2.0. When either line width is at least 2, the cell fill is inset by
                // half of each line width on each side so it does not sit under thick lines.
                // Example: vertical 3 and horizontal 1 give pWidth 1 and pHeight 0, which narrows
                // the rect by 2 px and leaves its height unchanged.
                if (UISetting.LineVerticalWidth >= 20 / 10M || UISetting.LineHolizonalWidth >= 20 / 10M)
                {
                    Rectangle rect2 = day.Bounds;

                    int pWidth = (int)(UISetting.LineVerticalWidth / 2);
                    int pHeight = (int)(UISetting.LineHolizonalWidth / 2);
                    rect = new Rectangle(rect2.Left + pWidth, rect2.Top + pHeight, rect2.Width - 2 * pWidth, rect2.Height - 2 * pHeight);
                }
                else
                {
                    rect = day.Bounds;
                }

                dayArgs.Bounds = rect;
                dayArgs.Text = dayText;
                dayArgs.TextColor = foreColor;
                dayArgs.BackgroundColor = backColor;
                dayArgs.ItemCount = month.CountItem(day);
                dayArgs.Day = day;

                // The text rectangle comes from the full day.Bounds minus ItemPadding, not from
                // the inset rect, so text placement does not change with line width.
                dayArgs.TextBounds = new Rectangle(
                    day.Bounds.X + padding.Left,
                    day.Bounds.Y + padding.Top,
                    day.Bounds.Width - padding.Horizontal,
                    day.Bounds.Height - padding.Vertical);

                DrawBox(dayArgs);
            }
        }

        /// <summary>
        /// Chooses the base colours by priority: holiday, then Saturday, then Sunday, then other
        /// days. Selection then overrides the base colours; otherwise today's colours do. In the
        /// override steps, Color.Transparent means "keep the earlier colour".
        /// </summary>
        private void SetForeAndBackColor(ref Color color, ref Color backColor, CalendarMonth month, CalendarDay day)
        {
            // 当月以外を薄く表示するかどうか
            bool grayed = day.IsGrayed(month);
            bool isHoliDay = day.IsHoliday;

            // 祝日・土・日は日付テキストの色を変える
            if (isHoliDay)
            {
                color = grayed ? UISetting.ColorDayHolidayGrayed : UISetting.ColorDayHoliday;
                backColor = UISetting.ColorDayHolidayBackground;
            }
            else if (day.Date.DayOfWeek == DayOfWeek.Saturday)
            {
                color = grayed ? UISetting.ColorDaySaturdayGrayed : UISetting.ColorDaySaturday;
                backColor = UISetting.ColorDaySaturdayBackground;
            }
            else if (day.Date.DayOfWeek == DayOfWeek.Sunday)
            {
                color = grayed ? UISetting.ColorDaySundayGrayed : UISetting.ColorDaySunday;
                backColor = UISetting.ColorDaySundayBackground;
            }
            else
            {
                color = grayed ? UISetting.ColorDayGrayed : UISetting.ColorDay;
                backColor = UISetting.ColorDayBackground;
            }

            // 選択されたアイテムは選択色で表示する
            if (day.IsSelected(month))
            {
                // The selected background is always applied, but the selected text colour is
                // applied only when it is not Transparent.
                if (UISetting.ColorDaySelected != Color.Transparent)
                {
                    color = UISetting.ColorDaySelected;
                }
                backColor = UISetting.ColorDaySelectedBackground;
            }
            else if (day.Date == view.Today.Date)
            {
                if (UISetting.ColorDayToday != Color.Transparent)
                {
                    color = UISetting.ColorDayToday;
                }

                if (UISetting.ColorDayTodayBackground != Color.Transparent)
                {
                    backColor = UISetting.ColorDayTodayBackground;
                }
            }

            // A background still equal to the plain day colour is replaced with the per-date
            // colour from GetDayBackgroundColor. This also happens when a holiday, selection or
            // today colour has that same value.
            if (backColor == UISetting.ColorDayBackground)
            {
                backColor = UISetting.GetDayBackgroundColor(month.FirstDay, day.Date);
            }
        }

        /// <summary>
        /// Builds each enabled line group as an action and passes it to Draw, which runs it now or
        /// queues it. The lambdas capture month and read UISetting when they run. lineTrans and
        /// lineColor are computed here, so their values are fixed at build time.
        /// </summary>
        private void PaintLine(Graphics g2, CalendarMonth month)
        {
            // 線の透明度
            int lineTrans = (int)(255 * (1 - (double)UISetting.LineTransparency));

            Action<Graphics> action = (g) => { };

            // 縦線
            if (UISetting.NeedLineVertical)
            {
                action = (g) =>
                {
                    int top = month.DayNamesBounds[0].Top;
                    // Assumes a grid of six week rows under the day-name row. The lines run from
                    // the day-name row to the bottom of the sixth row.
                    int height = layouter.DayNameHeight + month.Days[0].Bounds.Height * 6;
                    using (Brush brush = new SolidBrush(Color.FromArgb(lineTrans, UISetting.LineVerticalColor)))
                    {
                        int vw = (int)UISetting.LineVerticalWidth;
                        // Six lines sit on the right edges of the first six cells in the first
                        // row, which are the boundaries between seven columns. Subtracting vw / 2
                        // centres each line on its boundary.
                        for (int i = 0; i < 6; i++)
                        {
                            int left = month.Days[i].Bounds.Right - vw / 2;
                            g.FillRectangle(brush, new Rectangle(left, top, vw, height));
                        }
                    }
                };
                Draw(g2, action);
            }

            // 横線
            if (UISetting.NeedLineHolizonal)
            {
                action = (g) =>
                {
                    using (Brush brush = new SolidBrush(Color.FromArgb(lineTrans, UISetting.LineHolizonalColor)))
                    {
                        int hw = (int)UISetting.LineHolizonalWidth;
                        // Five lines sit under rows 0 to 4, found through Days[0], Days[7] and so
                        // on up to Days[28]. Each spans the full month width.
                        for (int i = 0; i < 5; i++)
                        {
                            int top = month.Days[i * 7].Bounds.Bottom - hw / 2;
                            g.FillRectangle(brush, new Rectangle(month.Bounds.Left, top, month.Bounds.Width, hw));
                        }
                    }
                };
                Draw(g2, action);
            }

            // 月名の下線
            if (UISetting.NeedMonthNameUnderLine)
            {
                Color lineColor = Color.FromArgb(lineTrans, UISetting.UnderLineMonthNameColor);
                action = (g) =>
                {
                    using (Brush brush = new SolidBrush(lineColor))
                    {
                        int w = (int)UISetting.UnderLineMonthNameWidth;
                        int top = month.MonthNameBounds.Bottom - w / 2;
                        g.FillRectangle(brush, new Rectangle(month.Bounds.X, top, month.Bounds.Width, w));
                    }
                };
                Draw(g2, action);
            }

            // 曜日の下線
            if (UISetting.NeedDayNameUnderLine && month.DayNamesBounds != null && month.DayNamesBounds.Length > 0)
            {
                action = (g) =>
                {
                    using (Brush brush = new SolidBrush(Color.FromArgb(lineTrans, UISetting.UnderLineDayNameColor)))
                    {
                        int w = (int)UISetting.UnderLineDayNameWidth;
                        int top = month.DayNamesBounds[0].Bottom - w / 2;
                        g.FillRectangle(brush, new Rectangle(month.Bounds.X, top, month.Bounds.Width, w));
                    }
                };
                Draw(g2, action);
            }

            // 周囲の線
            if (UISetting.NeedArroundLine)
            {
                action = (g) =>
                {
                    using (Pen pen = new Pen(Color.FromArgb(lineTrans, UISetting.LineArroundColor), (float)UISetting.LineArroundWidth))
                    {
                        int w = (int)UISetting.LineArroundWidth;
                        Rectangle rect = month.Bounds;
                        // The pen is centred on its path, so insetting by w / 2 and shrinking by w
                        // keeps the whole stroke inside month.Bounds.
                        Rectangle rect2 = new Rectangle(rect.Left + w / 2, rect.Top + w / 2, rect.Width - w, rect.Height - w);
                        g.DrawRectangle(pen, rect2);
                    }
                };
                Draw(g2, action);
            }
        }

        /// <summary>
        /// A selected arrow gets its whole rectangle filled with ColorArrowsSelected behind the
        /// image. An unselected arrow is drawn 1 px smaller on each side with no fill.
        /// </summary>
        private void PaintArrowImage(Graphics g, Image image, Rectangle rec, bool selected)
        {
            if (selected)
            {
                DrawImage(g, image, rec, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, UISetting.ColorArrowsSelected);
            }
            else
            {
                Rectangle newRec = new Rectangle(rec.X + 1, rec.Y + 1, rec.Width - 2, rec.Height - 2);
                DrawImage(g, image, newRec, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }

        // 新しい描画メソッド
        private void DrawImage(Graphics g, Image image, Rectangle rect, int x, int y, int w, int h, GraphicsUnit gu, ImageAttributes ia)
        {
            if (!UISetting.EnableTransparent)
            {
                // Paints at once onto g. In transparent mode the same image, rectangle and
                // attributes are queued on the layered form instead.
                g.DrawImage(image, rect, 0, 0, w, h, gu, ia);
            }
            else
            {
                layredForm.AddFillInfo(new FillInfo(rect, image, ia));
            }
        }

        private void DrawImage(Graphics g, Image image, Rectangle rect, int x, int y, int w, int h, GraphicsUnit gu)
        {
            if (!UISetting.EnableTransparent)
            {
                g.DrawImage(image, rect, 0, 0, w, h, gu);
            }
            else
            {
                layredForm.AddFillInfo(new FillInfo(rect, image));
            }
        }

        private void DrawImage(Graphics g, Image image, Rectangle rect, int x, int y, int w, int h, GraphicsUnit gu, Color c)
        {
            if (!UISetting.EnableTransparent)
            {
                // Fills the rectangle with the selection colour, then paints the image over it.
                // The transparent branch passes both to a single FillInfo.
                using (Brush brush = new SolidBrush(c))
                {
                    g.FillRectangle(brush, rect);
                }
                g.DrawImage(image, rect, 0, 0, w, h, gu);
            }
            else
            {
                layredForm.AddFillInfo(new FillInfo(rect, c, image));
            }
        }

        /// <summary>
        /// Fills the rectangle with a solid colour, either directly or as a queued FillInfo.
        /// DrawBox uses it for box backgrounds.
        /// </summary>
        private void FillRectangle(Graphics g, Color c, Rectangle rect)
        {
            if (!UISetting.EnableTransparent)
            {
                using (SolidBrush brush = new SolidBrush(c))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else
            {
                layredForm.AddFillInfo(new FillInfo(rect, c));
            }
        }

        // 新しい描画メソッド ここまで

        private void Draw(Graphics g, Action<Graphics> action, bool settingMode = false)
        {
            // 透明化時はbitmapに送るため　※透明化フォーム上でチェック用の描画もするため引数：settingModeを追加し条件を変更
            if (UISetting.EnableTransparent && !settingMode)
            {
                // The action is stored in the FillInfo and is not run now.
                FillInfo fillInfo = new FillInfo(action);
                layredForm.AddFillInfo(fillInfo);
            }
            else
            {
                // Runs the action at once on g. This happens on a normal window, or in setting
                // mode even when transparency is on.
                action(g);
            }
        }


        /// <summary>
        /// 当日ミニメモの件数を表すマーク
        /// </summary>
        /// <param name="g"></param>
        /// <param name="count"></param>
        /// <param name="settingMode"></param>
        public void DrawImage(Graphics g, int count, Rectangle rect, bool settingMode = false)
        {
            // No items or a None display type means no mark and no queued action.
            if (count == 0)
            {
                return;
            }


            if (Properties.Settings.Default.ItemCountDisplayType == ItemCountDisplayType.None)
            {
                return;
            }

            // Starts as an empty action, so a display type not handled by the switch draws
            // nothing.
            Action<Graphics> action = (g2) => { };
            try
            {

                switch (Properties.Settings.Default.ItemCountDisplayType)
                {
                    case ItemCountDisplayType.Default:
                        {
                            // The Default mark draws up to three horizontal bars. Example: a 40x26
                            // rect gives dx 5 and dy 2, so bars 30 px wide and 6 px tall sit at
                            // top+2, top+10 and top+18. Each step is 4 dy and each bar is 3 dy
                            // tall, which leaves a 1 dy gap.
                            float dx = rect.Width / 8f;
                            float dy = rect.Height / 13f;
                            int left = (int)dx;
                            int width = (int)(rect.Width - 2 * dx);
                            int height = (int)(3 * dy);
                            int num = Math.Min(count, 3);
                            action = (g2) =>
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    Rectangle rectR = new Rectangle(rect.Left + left, (int)(rect.Top + dy + (4 * dy) * i), width, height);
                                    g2.FillRectangle(GetBrushLighter(count), rectR);
                                    g2.DrawRectangle(GetPen(count), rectR);
                                }
                            };
                        }
                        break;
                    case ItemCountDisplayType.Triangle:
                        {
                            const int size = 8;
                            // A right triangle with 8 px legs fills the bottom-right corner of the
                            // cell.
                            Point[] p2 = { new Point(rect.Right, rect.Bottom), new Point(rect.Right - size, rect.Bottom), new Point(rect.Right, rect.Bottom - size) };
                            action = (g2) =>
                            {
                                g2.FillPolygon(GetBrushLighter(count), p2, FillMode.Winding);
                                g2.DrawPolygon(GetPen(count), p2);
                            };
                        }
                        break;
                    case ItemCountDisplayType.Dot:
                        {
                            const int size = 7;
                            // A 7 px dot sits in the top-right corner of the cell.
                            Rectangle r2 = new Rectangle(rect.Right - size, rect.Top, size, size);
                            action = (g2) =>
                            {
                                g2.FillEllipse(GetBrushLighter(count), r2);
                                g2.DrawEllipse(GetPen(count), r2);
                            };
                        }
                        break;
                    case ItemCountDisplayType.Circle:
                        {
                            // Draws a circle with a diameter of Height - 5, centred horizontally
                            // and 2 px below the top. Example: a 40x26 rect gives a diameter of 21
                            // at left + 8, top + 2.
                            Rectangle r2 = new Rectangle(rect.Left + (rect.Width - rect.Height) / 2 + 1, rect.Top + 2, rect.Height - 5, rect.Height - 5);
                            action = (g2) =>
                            {
                                g2.DrawEllipse(new Pen(GetBrush(count), 1), r2);
                            };
                        }
                        break;
                    case ItemCountDisplayType.Number:
                        {
                            const int size = 10;
                            // A 10x10 box in the bottom-right corner holds the count text in
                            // DimGray.
                            var r = new Rectangle(rect.Right - size - 0, rect.Bottom - size - 0, size, size);
                            action = (g2) =>
                            {
                                g2.DrawString(count.ToString(), NumberFont, Brushes.DimGray, r);
                            };
                        }
                        break;
                }

                // Setting mode makes the mark paint immediately even when transparency is on.
                Draw(g, action, settingMode);
            }
            catch (Exception ex)
            {
                Log.Debug("予定の数を表すマークを描画できません。" + ex.Message);
            }
        }

        // ミニメモの色を覚えておく
        public void InitItemCountColor()
        {
            // Fills the colour slots 1 to 10 from UISetting. Slot 0 stays unused, so a count
            // indexes its own colour directly.
            UISetting.InitializeItemCountColor();
            Color[] colors = new Color[MaxNum + 1];
            colors[1] = UISetting.ItemCount1Color;
            colors[2] = UISetting.ItemCount2Color;
            colors[3] = UISetting.ItemCount3Color;
            colors[4] = UISetting.ItemCount4Color;
            colors[5] = UISetting.ItemCount5Color;
            colors[6] = UISetting.ItemCount6Color;
            colors[7] = UISetting.ItemCount7Color;
            colors[8] = UISetting.ItemCount8Color;
            colors[9] = UISetting.ItemCount9Color;
            colors[10] = UISetting.ItemCount10Color;
            // Counts 4 to 10 with no colour set fall back to the colour for 3.
            for (int i = 4; i <= MaxNum; i++)
            {
                if (colors[i] == Color.Empty) colors[i] = colors[3];
            }
            if (UISetting.EnableTransparent)
            {
                // Converts the setting into alpha. For example, an ItemCountTransparency of 0.3
                // gives (int)(0.7 * 255) = 178, which is applied to every slot. It applies only in
                // transparent mode.
                int tran = (int)((decimal.One - UISetting.ItemCountTransparency) * 255);
                for (int i = 1; i <= MaxNum; i++)
                {
                    colors[i] = Color.FromArgb(tran, colors[i]);
                }
            }
            // All three tables are rebuilt on every call, so new colours take effect at the next
            // mark drawn.
            Pens = new Pen[MaxNum + 1];
            Brushs = new Brush[MaxNum + 1];
            BrushsLighter = new Brush[MaxNum + 1];
            for (int i = 1; i <= MaxNum; i++)
            {
                Pens[i] = new Pen(colors[i]);
                Brushs[i] = new SolidBrush(colors[i]);
                // The fill brush uses colors[i].GetLightColor(0.6f), while the outline pen keeps
                // the base colour.
                BrushsLighter[i] = new SolidBrush(colors[i].GetLightColor(0.6f));
            }
        }

        private Pen GetPen(int num)
        {
            // Returns null for zero. Larger counts are clamped to MaxNum, so a count of 14 uses
            // Pens[10].
            if (num == 0) return null;
            return Pens[Math.Min(num, MaxNum)];
        }

        private Brush GetBrush(int num)
        {
            if (num == 0) return null;
            return Brushs[Math.Min(num, MaxNum)];
        }

        private Brush GetBrushLighter(int num)
        {
            if (num == 0) return null;
            return BrushsLighter[Math.Min(num, MaxNum)];
        }

        /// <summary>
        /// レイヤードフォームを作成する
        /// </summary>
        public void SetLayredForm()
        {
            // The previous form's queue is cleared and its contents updated before it is closed,
            // so nothing it drew remains on screen.
            if (layredForm != null)
            {
                layredForm.ClearFillInfo();
                layredForm.UpdateContents(); // 以前のレイヤードフォームの必要要素を消す
                layredForm.Close();
            }

            // A new form is created only in transparent mode. Otherwise the field becomes null,
            // and every drawing helper paints directly.
            if (UISetting.EnableTransparent)
            {
                // レイヤードフォーム生成
                layredForm = new LayredForm();
                layredForm.Show();

                // レイヤードフォーム位置調整
                SetLayredFormPosition();
            }
            else layredForm = null;
        }

        /// <summary>
        /// レイヤードフォームが存在した場合、クリアする
        /// </summary>
        public void CelarLayeredForm()
        {
            if (layredForm != null)
            {
                layredForm.ClearFillInfo();
            }
        }

        public void UpdateLayeredForm()
        {
            if (layredForm != null)
            {
                layredForm.UpdateContents();
            }
        }

        /// <summary>
        /// レイヤードフォームの位置・大きさを調整する
        /// </summary>
        public void SetLayredFormPosition()
        {
            if (layredForm == null) return;
            // Runs on the GUI thread and lays the form exactly over the view's client area in
            // screen coordinates, so queued drawing lines up with the view.
            view.InvokeAsGuiThread(() =>
            {
                layredForm.Width = view.ClientRectangle.Width;
                layredForm.Height = view.ClientRectangle.Height;
                layredForm.Top = view.PointToScreen(view.ClientRectangle.Location).Y;
                layredForm.Left = view.PointToScreen(view.ClientRectangle.Location).X;
            });
        }

        /// <summary>
        /// ミニモードのときはレイヤードフォームを表示しない
        /// </summary>
        public void SetMinMode(bool isMinMode)
        {
            if (layredForm == null) return;
            // Does nothing when no layered form exists. Otherwise the form is hidden while mini
            // mode is on and shown again when it is off.
            layredForm.Visible = !isMinMode;
        }
    }
}
