/*
 * Shows a draggable weather forecast window. Across the top it has a title with the location, the
 * last update time and a reload link. Below that is one column per forecast day with the date,
 * icon, description, temperatures and rain chance, then an optional high/low temperature chart.
 * PrepareContents loads the forecast list into weathers, and CalcSize sizes the window from the
 * number of days and the measured descriptions. DrawContent then draws the title, the rule, the
 * columns and the chart, recording hit rectangles for the mouse handlers. Those rectangles let a
 * click reload the data, start a drag from the title, or call WeatherAPI.BrowseGoo from the body.
 * The window's location is saved through LocationManager on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Properties;
using Fentabex.Util;
using Common;
using Common.Controls;
using Common.Util;
using Common.WebService.Weather;

namespace Fentabex.Controls.Popup
{
    /// <summary>天気予報ポップアップ</summary>
    internal class WeatherPopup : PopupBase
    {
        #region フィールド

        /// <summary>日付描画領域の幅</summary>
        private const int DateWidth = 78;
        /// <summary>天気アイコン描画領域の幅</summary>
        private const int ImageWidth = 47;
        /// <summary>天気アイコン描画領域の高さ</summary>
        private const int ImageHeight = 30;
        /// <summary>日付描画領域の高さ</summary>
        private const int DateTextHeight = 16;

        /// <summary>気温描画領域の高さ</summary>
        private const int TempTextHeight = 16;

        /// <summary>降水確率描画領域の高さ</summary>
        private const int RainTextHeight = 16;

        /// <summary>本体描画領域の高さ</summary>
        private int BodyHeight = ImageHeight;

        /// <summary>グラフの高さ</summary>
        private int ChartHeight = 65;

        /// <summary>説明の高さ</summary>
        private int DescHeight = ImageHeight;


        /// <summary>再読込フォント</summary>
        protected Font ReloadFont = new Font("Meiryo UI", 8.25f);
        /// <summary>再読込ホバー時フォント</summary>
        protected Font ReloadFontUnderline = new Font("Meiryo UI", 8.25f, FontStyle.Underline);

        /// <summary>降水確率NOフォント</summary>
        protected Font RainFont = new Font("Meiryo UI", 8f);
        /// <summary>TEMPフォント</summary>
        protected Font TempFont = new Font("Meiryo UI", 7f);

        /// <summary>天気情報</summary>
        private List<Weather> weathers = new List<Weather>();

        /// <summary>色</summary>
        private Color color = Color.FromArgb(32, 32, 32);
        /// <summary>土曜日の色</summary>
        private Color colorSat = CalendarForm.Instance.MonthView.UISetting.ColorDaySaturday;
        /// <summary>日曜日の色</summary>
        private Color colorSun = CalendarForm.Instance.MonthView.UISetting.ColorDaySunday;
        /// <summary>文字列描画フォーマット</summary>
        private StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Left-aligned, vertically centered format used by DrawDescription.
        /// </summary>
        private StringFormat sfNear = new StringFormat();
        /// <summary>
        /// Right-aligned format used for the temperature labels at the chart's left edge.
        /// </summary>
        private StringFormat sfFar = new StringFormat();

        /// <summary>
        /// Set true only after ShowPopup succeeds, and cleared in OnClosing.
        /// </summary>
        public static bool IsDisplayed;

        /// <summary>一度でも位置を初期化したらtrue</summary>
        private static bool initializedPos = false;
        /// <summary>
        /// Text measured for DescHeight in CalcSize and drawn by DrawDescription.
        /// </summary>
        private string description;
        /// <summary>
        /// The title and last-update areas are recorded by DrawTitle. A press inside either one
        /// starts a window drag in OnMouseDown.
        /// </summary>
        private Rectangle rectTitle;
        /// <summary>
        /// The reload link's area, used for the hover underline and for reload clicks.
        /// </summary>
        private Rectangle rectReload;
        /// <summary>
        /// Stays empty when there is no last-update time, so it then never matches a click.
        /// </summary>
        private Rectangle rectLastUpdate;

        /// <summary>本体描画領域</summary>
        private Rectangle rectBody;
        /// <summary>グラフ領域</summary>
        private Rectangle rectChart;

        /// <summary>説明描画領域</summary>
        private Rectangle rectDesc;
        /// <summary>
        /// Chooses the underlined reload font in DrawTitle. It is toggled only when the cursor
        /// crosses the reload area's edge.
        /// </summary>
        private bool isReloadHover;
        /// <summary>
        /// When true, OnPaint rebuilds the window bitmap before base painting, so the hover font
        /// change shows.
        /// </summary>
        private bool forceRepaint;

        /// <summary>ドラッグ開始位置</summary>
        private Point mousePoint;

        /// <summary>ポップアップ</summary>
        // ReSharper disable once InconsistentNaming
        protected static WeatherPopup popup;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WeatherPopup()
            : base(true)
        {
            // ThreadUtil checks that construction runs on the GUI thread, except in the designer.
            if (!DesignMode) ThreadUtil.CheckIfRunAsGuiThread();
            InitializeComponent();
            HideAction = new Action(HidePopup);
            GradientMode = LinearGradientMode.Vertical;
            // Three formats share vertical centering and differ only in horizontal alignment.
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            sfNear.Alignment = StringAlignment.Near;
            sfNear.LineAlignment = StringAlignment.Center;
            sfFar.Alignment = StringAlignment.Far;
            sfFar.LineAlignment = StringAlignment.Center;

            // A saved location is restored if one is registered, and initializedPos then stays
            // true for later popups. ShowPopup passes true to ShowPopupMain only before that has
            // happened.
            if (Util.LocationManager.IsRegistered(this))
            {
                Util.LocationManager.LoadLocation(this, true);
                initializedPos = true;
            }
        }

        #endregion

        #region メソッド

        /// <summary>初期化</summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(208, 150);
            Name = "WeatherPopup";
            ResumeLayout(false);
        }

        /// <summary>
        /// 天気ポップアップを表示
        /// </summary>
        public static void ShowPopup()
        {
            // Any exception while building or showing the popup is reported in an error dialog,
            // and IsDisplayed stays unchanged.
            try
            {
                // Any previous instance is closed first, so only one weather popup exists.
                HidePopup();
                popup = new WeatherPopup();
                popup.ShowPopupMain(!initializedPos);
                popup.Focus();
                IsDisplayed = true;
            }
            catch
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "表示できません。"
                    , "天気予報を取得できませんでした。");
            }
        }
    
        /// <summary>
        /// 天気ポップアップを消去します。
        /// </summary>
        public static void HidePopup()
        {
            // Closing runs OnClosing, which saves the location and clears IsDisplayed.
            if (popup != null)
            {
                popup.Close();
                popup = null;
            }
        }

        #region 継承
        /// <summary>
        /// Reads the forecast, using forceUpdate as passed. If that yields nothing, the forecast is
        /// fetched once more with a forced update. If it is still empty, an error dialog is shown,
        /// the location is logged, and false is returned.
        /// </summary>
        protected override bool PrepareContents(bool forceUpdate = false)
        {
            // 天気を取得
            weathers = WeatherAPI.GetWeather(forceUpdate);

            if (weathers == null || weathers.Count == 0)
            {
                weathers = WeatherAPI.GetWeather(true);

                if (weathers == null || weathers.Count == 0)
                {
                    AdvancedDialog.ShowModal(AdvancedDialogType.Error, "天気予報の取得に失敗", "天気予報を取得できません。"
                        , "天気予報が取得できませんでした。\n時間をおいて再度試してみてください。");
                    Log.Debug("天気予報データはありません。地点：" + WeatherAPI.Location.Name);
                    return false;
                }
            }

            // タイトル文字列
            title = WeatherAPI.Location.Name + "の天気 ";
            return true;
        }

        /// <summary>
        /// The width is one column per forecast day. The height is the sum of fixed rows, the
        /// tallest wrapped description, and the optional chart and description. For example, 7 days
        /// give 7×(78+LineWidth) plus one LineWidth, two borders and the shadow.
        /// </summary>
        protected override void CalcSize()
        {
            // With the chart off, its height drops to 0. The field is not restored on this
            // instance.
            if (!Settings.Default.DisplayChartAtWeatherPopup)
            {
                ChartHeight = 0;
            }
            using (Graphics g = CreateGraphics())
            {
                BodyHeight = 0;
                // Each description wraps at the column width, and the tallest one sets BodyHeight
                // for every column.
                foreach (Weather weather in weathers)
                {
                    Size sz = MeasureString(g, weather.Description, BodyFont, DateWidth);
                    BodyHeight = Math.Max(BodyHeight, sz.Height);
                }
                // 横幅
                int width = (DateWidth + LineWidth) * weathers.Count + LineWidth + BorderWidth * 2 + ShadowDepth;
                // 説明文の高さ
                if (Settings.Default.DisplayDescAtWeatherPopup)
                {
                    // The description wraps at the full popup width.
                    DescHeight = MeasureString(g, description, BodyFont, width).Height;
                }
                else
                {
                    // A negative value cancels one LineWidth term in the total height when the
                    // description is off.
                    DescHeight = -LineWidth;
                }

                // 全体の高さ
                int height = BorderWidth + TitleHeight + LineWidth + DateTextHeight + ImageHeight + BodyHeight
                    + TempTextHeight + RainTextHeight + LineWidth + ChartHeight + DescHeight + BorderWidth + ShadowDepth;
                Size = new Size(width, height);
            }
        }

        /// <summary>
        /// Draws the title, the two-pixel rule, the day columns, and the chart only when the chart
        /// setting is on.
        /// </summary>
        protected override void DrawContent(Graphics g)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.SmoothingMode = SmoothingMode.HighQuality;

            int y = DrawTitle(g);
            y = DrawUnderLine(g, y);
            y = DrawBody(g, y);
            if (Settings.Default.DisplayChartAtWeatherPopup)
            {
                y = DrawChart(g, y);
            }
        }

        /// <summary>
        /// Draws a dark line and then a light line, inset 3 px from the border, and returns y two
        /// pixels lower.
        /// </summary>
        private int DrawUnderLine(Graphics g, int y)
        {
            int right = Width - ShadowDepth - 2 * BorderWidth - 3;
            int left = BorderWidth + 3;
            using (Pen bluePen = new Pen(DarkLineColor))
            {
                using (Pen whitePen = new Pen(LightLineColor))
                {
                    g.DrawLine(bluePen, left, y, right, y);
                    y++;
                    g.DrawLine(whitePen, left, y, right, y);
                    y++;
                }
            }
            return y;
        }
        #endregion

        #region ローカル

        /// <summary>
        /// タイトル部分を描画します。
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <returns>次の描画開始行</returns>
        private int DrawTitle(Graphics g)
        {
            // The reload link is right-aligned with 4 px to spare, and its width is measured in
            // the current hover font.
            Font font = isReloadHover ? ReloadFontUnderline : ReloadFont;
            int reloadWidth = MeasureString(g, "再読込", font, 100).Width;
            rectReload = new Rectangle(Width - reloadWidth - 4, 0, reloadWidth, TitleHeight);
            g.DrawString("再読込", font, Brushes.RoyalBlue, rectReload, sfCenter);

            int updateWidth = 0;
            DateTime lastUpdate = WeatherAPI.GetLastUpdateDate();
            if (lastUpdate != DateTime.MinValue)
            {
                // The last-update text is placed just left of the reload link, ending 3 px before
                // it.
                string str = "最終更新:" + lastUpdate.ToString("MM/dd hh:mm:ss");
                updateWidth = MeasureString(g, str, ReloadFont, 500).Width;
                rectLastUpdate = new Rectangle(Width - reloadWidth - updateWidth - 7, 0, updateWidth, TitleHeight);
                g.DrawString(str, ReloadFont, Brushes.Black, rectLastUpdate, sfCenter);
            }

            // The title is centered in whatever width remains to the left of the reload and update
            // texts.
            rectTitle = new Rectangle(0, 0, Width - reloadWidth - updateWidth - 7, TitleHeight);
            using (Brush titleBrush = new SolidBrush(color))
            {
                g.DrawString(title, TitleFont, titleBrush, rectTitle, sfCenter);
            }
            return TitleHeight;
        }

        /// <summary>
        /// 天気情報描画領域を描画します。
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="y">y軸</param>
        /// <returns>次の描画開始行</returns>
        private int DrawBody(Graphics g, int y)
        {
            // Row boundaries for each column: date from y1, icon from y2, description from y3,
            // temperature from y4, and rain chance from y5.
            int y1 = y, y2 = y1 + DateTextHeight;
            int y3 = y2 + ImageHeight, y4 = y3 + BodyHeight;
            int y5 = y4 + TempTextHeight;
            // The clickable body spans the full width and covers all five rows plus one LineWidth.
            rectBody = new Rectangle(0, y1, Width, y4 + TempTextHeight + RainTextHeight + LineWidth - y1);

            int x = BorderWidth + LineWidth;
            foreach (Weather weather in weathers)
            {
                // 気象情報の状態
                Image image = WeatherAPI.GetImage(weather.Image);

                // 気象情報
                string temp = weather.HighestTemperature + "/" + weather.LowestTemperature ?? "";

                // The rain value is appended as returned by the weather data.
                string rainPercent = "降水確率" + weather.RainfallProbability;

                var dateRect = new Rectangle(x, y1, DateWidth, DateTextHeight);
                var descRect = new Rectangle(x, y3, DateWidth, BodyHeight);
                var tempRect = new Rectangle(x, y4, DateWidth, TempTextHeight);
                var rainRect = new Rectangle(x, y5, DateWidth, RainTextHeight);

                using (Brush brush = new SolidBrush(color))
                {
                    using (Brush brushSaturday = new SolidBrush(colorSat))
                    {
                        using (Brush brushSunday = new SolidBrush(colorSun))
                        {
                            // Only the date text is colored: Saturday gets the Saturday color, and
                            // Sunday or a holiday from SpecialDayMaster gets the Sunday color. All
                            // other text uses the default color.
                            Brush brashToUse = brush;
                            // 土日かどうかを確認
                            if (weather.Date.DayOfWeek == DayOfWeek.Saturday)
                            {
                                brashToUse = brushSaturday;
                            }
                            else if (weather.Date.DayOfWeek == DayOfWeek.Sunday || SpecialDayMaster.IsHoliday(weather.Date))
                            {
                                brashToUse = brushSunday;
                            }

                            // 日付、天気情報、気象情報、気温を描画
                            g.DrawString(weather.Date.ToString("M/d(ddd)"), BodyFont, brashToUse, dateRect, sfCenter);
                            g.DrawString(weather.Description, BodyFont, brush, descRect, sfCenter);
                            // The icon is drawn at its own size, 12 px in from the column's left
                            // edge.
                            g.DrawImage(image, x + 12, y2);
                            g.DrawString(temp, BodyFont, brush, tempRect, sfCenter);
                            g.DrawString(rainPercent, RainFont, brush, rainRect, sfCenter);

                            // Columns advance by DateWidth plus one LineWidth, matching the width
                            // computed in CalcSize.
                            x += DateWidth + LineWidth;
                        }
                    }
                }
            }
            return y5 + RainTextHeight;
        }

        /// <summary>
        /// Plots daily highs and lows on a shared vertical scale. The chart height is split into 8
        /// px margins and a plot area, with guide lines every 5 degrees from minTemp to maxTemp.
        /// </summary>
        private int DrawChart(Graphics g, int y)
        {
            rectChart = new Rectangle(0, y, Width, ChartHeight);

            // 最低気温
            int[] lowTemps = new int[weathers.Count];
            // 最高気温
            int[] highTemps = new int[weathers.Count];
            for (int i = 0; i < weathers.Count; i++)
			{
			    Weather w = weathers[i];
                // Temperatures are parsed after stripping "℃". A day that fails either parse gets
                // MaxValue and MinValue, so it does not move the min or max and is skipped when
                // plotting.
                string low = w.LowestTemperature.Replace("℃", "");
                string high = w.HighestTemperature.Replace("℃", "");
                
                if (int.TryParse(low, out lowTemps[i]) == false || int.TryParse(high, out highTemps[i]) == false)
                {
                    lowTemps[i] = int.MaxValue;
                    highTemps[i] = int.MinValue;
                }
            }
	        
            // 表示の最低気温（5℃アップダウンを計算）
            int minTemp = ((int)((lowTemps.Min() + 100) / 5f)) * 5 - 100;
            // 表示の最高気温（5℃アップダウンを計算）
            int maxTemp = ((int)((highTemps.Max() + 100) / 5f + 1)) * 5 - 100;

            // グラフの高さ
            int top = y + 8;
            int bottom = y + ChartHeight - 8;

            // This value is negative because top is above bottom, so a higher temperature maps to
            // a smaller y. With ChartHeight 65 and a range from 0 to 15, it is -49/15, about -3.27
            // px per degree.
            float heightPerTemp = (float)(top - bottom) / (maxTemp - minTemp);
            // The offset is chosen so that minTemp lands exactly on bottom; y is then
            // heightPerTemp × temperature + b.
            float b = bottom - heightPerTemp * minTemp;

            int left = 28;
            int right = Width - ShadowDepth - 2 * BorderWidth - 3;

            // 温度参考線
            int lineHeight = MeasureString(g, "-1℃", TempFont, 100).Height;
            for (int curTemp = minTemp; curTemp <= maxTemp; curTemp += 5)
            {
                int curY = (int)(heightPerTemp * curTemp + b);
                // Multiples of 10 get a solid 1.5 px line, and the other 5-degree steps get a thin
                // dashed line.
                if ((curTemp % 10) == 0)
                {
                    using (Pen pen = new Pen(Brushes.Silver, 1.5f))
                    {
                        g.DrawLine(pen, left, curY, right, curY);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Brushes.Silver, 1f))
                    {
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawLine(pen, left, curY, right, curY);
                    }
                }

                int y2 = (int)(heightPerTemp * curTemp + b);
                // The label is right-aligned in a 25 px box to the left of the lines, which start
                // at x = 28, and is centered on the line.
                Rectangle rect = new Rectangle(1, y2 - (lineHeight / 2), 25, lineHeight);
                g.DrawString(curTemp.ToString() + "℃", TempFont, Brushes.DimGray, rect, sfFar);
            }

            // 各日の気温グラフ
            Point prev = Point.Empty;
            Point prev2 = Point.Empty;

            int x = BorderWidth + LineWidth;
            for (int i = 0; i < lowTemps.Length; i++)
            {
                // Days without parsed temperatures are skipped. The lines join each plotted day to
                // the last plotted one, bridging any gaps.
                if (lowTemps[i] != int.MaxValue && highTemps[i] != int.MinValue)
                {
                    int y1 = (int)(heightPerTemp * lowTemps[i] + b);
                    int y2 = (int)(heightPerTemp * highTemps[i] + b);

                    // Each point sits 39 px into its day's column, about the middle of the 78 px
                    // date width.
                    int x1 = x + (DateWidth + LineWidth) * i + 39;

                    Rectangle rect1 = new Rectangle(x1 - 2, y2 - 2, 4, 4);
                    g.FillEllipse(Brushes.Red, rect1);
                    g.DrawEllipse(Pens.DeepPink, rect1);

                    Rectangle rect2 = new Rectangle(x1 - 2, y1 - 2, 4, 4);
                    g.FillEllipse(Brushes.Blue, rect2);
                    g.DrawEllipse(Pens.DeepSkyBlue, rect2);

                    Point curPoint1 = new Point(x1, y2);
                    Point curPoint2 = new Point(x1, y1);

                    // The first plotted day only gets its dots; lines start from the second.
                    if (prev != Point.Empty && prev2 != Point.Empty)
                    {
                        g.DrawLine(Pens.LightCoral, prev, curPoint1);
                        g.DrawLine(Pens.RoyalBlue, prev2, curPoint2);
                    }
                    prev = curPoint1;
                    prev2 = curPoint2;
                }
            }


            return y + ChartHeight;
        }

        /// <summary>
        /// Draws the description text left-aligned across the inner width and returns y below it.
        /// </summary>
        private int DrawDescription(Graphics g, int y)
        {
            // 描画位置
            rectDesc = new Rectangle(
                BorderWidth + 1,
                y,
                Width - BorderWidth * 2 - 2,
                DescHeight);

            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(description, BodyFont, brush, rectDesc, sfNear);
            }
            return y + DescHeight;
        }

        /// <summary>
        /// 天気情報を再読み込みします。
        /// </summary>
        private void Reload()
        {
            Log.Debug("天気予報を再読み込みします。");
            // Forces a new forecast fetch; if the data is empty, the current picture is kept.
            bool prepared = PrepareContents(true);
            if (!prepared)
            {
                Log.Debug("天気予報が取得できないため、再描画しません。");
                return;
            }
            // The window bitmap is rebuilt at the current size from the new data.
            using (Bitmap bmp = new Bitmap(Size.Width, Size.Height))
            {
                CreateBitmap(bmp);
                DrawBitmap(bmp);
            }

            Common.Util.NativeMethods.ShowWindow(Handle, 4);
        }
        #endregion

        #region イベント
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The cursor is checked against the rectangles recorded in the last draw. The reload
            // link also records a drag start, so pressing it can move the window as well.
            Point mp = PointToClient(Cursor.Position);
            if (rectReload.Contains(mp))
            {
                mousePoint = new Point(e.X, e.Y);
                Reload();
            }
            else if (rectTitle.Contains(mp) || rectLastUpdate.Contains(mp))
            {
                mousePoint = new Point(e.X, e.Y);
            }
            else if (rectBody.Contains(mp) || rectChart.Contains(mp) || rectDesc.Contains(mp))
            {
                // A click in the body, chart or description calls WeatherAPI.BrowseGoo.
                WeatherAPI.BrowseGoo();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point mp = PointToClient(Cursor.Position);
            // Repaints only on entering or leaving the reload area, not on every move.
            if (!isReloadHover && rectReload.Contains(mp))
            {
                isReloadHover = true;
                forceRepaint = true;
                Invalidate();
            }
            else if (isReloadHover && !rectReload.Contains(mp))
            {
                isReloadHover = false;
                forceRepaint = true;
                Invalidate();
            }

            // While the left button is held after a press on the title, the window moves by the
            // cursor's offset from the press point. Because the window follows the cursor, that
            // offset stays near zero.
            if (mousePoint != Point.Empty && (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Left = Left + (e.X - mousePoint.X);
                Top = Top + (e.Y - mousePoint.Y);
                return;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends any drag, so later moves do not shift the window.
            mousePoint = Point.Empty;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The bitmap is rebuilt whenever forceRepaint is set, for example after a hover
            // change.
            if (forceRepaint)
            {
                using (Bitmap bmp = new Bitmap(Size.Width, Size.Height))
                {
                    CreateBitmap(bmp);
                    DrawBitmap(bmp);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Saves the current position so the next popup can restore it in its constructor.
            Util.LocationManager.SetLocation(this);
            IsDisplayed = false;
            base.OnClosing(e);
        }
        #endregion
        #endregion
    }
}
