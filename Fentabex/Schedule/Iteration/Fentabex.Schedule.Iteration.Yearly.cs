/*
 * Repeats every Step years in one of two modes: the start's month and day, or the Nth given
 * weekday of a month. ExtraData stores only the mode number, and CalcIterationEnd derives
 * IterationEnd from Count. GetEnumerator dispatches to a walk that stops at IterationEnd or at the
 * cap of 100 passes. The Month, Day and weekday fields feed ToString and Equals, while both walks
 * take the month from IterationStart.
 */
using System;
using System.Collections.Generic;
using Common.Util;

namespace Fentabex.Schedule.Iteration
{
    /// <summary>
    /// 年次繰り返し
    /// </summary>
    public class Yearly : IterationBase
    {
        /// <summary>
        /// 日にち選択タイプ
        /// </summary>
        public enum YearlySelectDayType
        {
            SpecificMonthDay, //x月x日
            MonthNthWeekday  //x月第x週の金曜
        }

        /// <summary>
        /// 日にち選択タイプ
        /// </summary>
        public YearlySelectDayType SelectDayType { get; set; }
        /// <summary>
        /// 特定月
        /// </summary>
        public int Month { get; set; }
        /// <summary>
        /// 特定日
        /// </summary>
        public int Day { get; set; }
        /// <summary>
        /// 何週間目か
        /// </summary>
        public int SpecificWeekNo { get; set; }
        /// <summary>
        /// 何曜日か
        /// </summary>
        public DayOfWeek SpecificWeek { get; set; }

        /// <summary>
        /// 年次繰り返しタイプを示す値
        /// </summary>
        public override int IterationType { get { return 4; } }

        /// <summary>
        /// 年次繰り返し操作クラス
        /// </summary>
        public Yearly() { }

        /// <summary>
        /// クラスの文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string dayStr;
            if (SelectDayType == YearlySelectDayType.SpecificMonthDay)
            {
                // The text is built from Month and Day, while the walk takes the month and day
                // from IterationStart. The two agree only when these properties match the start.
                dayStr = Month + "月" + Day + "日";
            }
            else
            {
                dayStr = Month + "月の第" + SpecificWeekNo + "週" + DateUtil.GetDayOfWeekString(SpecificWeek);
            }

            if (Step == 1)
            {
                return "毎年 " + dayStr;
            }
            return Step.ToString() + "年ごと " + dayStr;
        }

        /// <summary>
        /// 拡張データのシリアライズ
        /// </summary>
        public override string ExtraData
        {
            get { return ((int)SelectDayType).ToString(); }
            set
            {
                int t;
                // A null or non-numeric string falls back to SpecificMonthDay. Any integer is cast
                // unchecked, including values beyond the two members.
                if (int.TryParse(value, out t))
                {
                    SelectDayType = (YearlySelectDayType)t;
                }
                else
                {
                    SelectDayType = YearlySelectDayType.SpecificMonthDay;
                }
            }
        }

        /// <summary>
        /// 繰り返し終了日を再計算する
        /// </summary>
        public override void CalcIterationEnd()
        {
            if (SelectDayType == YearlySelectDayType.SpecificMonthDay)
            {
                // AddYears clamps 29 February to 28 February when the final year is not a leap
                // year.
                IterationEnd = IterationStart.AddYears(Step * (Count - 1));
            }
            else
            {
                // The weekday mode ends on 31 December of the final year. A start of 1 March 2024
                // with Step 2 and Count 3 gives 31 December 2028, so the target month in that year
                // lies fully inside the range.
                DateTime startTime = IterationStart.AddYears(Step * (Count - 1));
                DateTime lastPeriodStart = new DateTime(startTime.Year, 1, 1);
                IterationEnd = lastPeriodStart.AddYears(1).AddDays(-1);
            }
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerator<DateTime> GetEnumerator()
        {
            switch (SelectDayType)
            {
                case YearlySelectDayType.SpecificMonthDay:
                    return GetMatchDateSpecificMonthDay();
                case YearlySelectDayType.MonthNthWeekday:
                    return GetMatchDateMonthNthWeekDay();
            }
            // This is reached only for a mode value outside the two members, and callers then
            // receive null.
            return null;
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IEnumerator<DateTime> GetMatchDateSpecificMonthDay()
        {
            int cnt = 0;
            // Dates repeat IterationStart's month and day, counted from IterationStart, so a 29
            // February start gives 28 February in non-leap years and 29 February in leap years.
            for (DateTime dt = IterationStart; dt <= IterationEnd; dt = IterationStart.AddYears(Step * cnt))
            {
                // Each year is one pass, so the 101st pass stores the warning and stops, limiting
                // the walk to 100 dates.
                if (++cnt > IterationBase.IterationMaxCount)
                {
                    SetIterationMaxMessage(dt);
                    break;
                }
                yield return dt;
            }
            yield break;
        }
        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IEnumerator<DateTime> GetMatchDateMonthNthWeekDay()
        {
            int cnt = 0;
            // As in Monthly: dt runs on the 1st of the month, and a day after the end is not
            // yielded.
            for (DateTime dt = new DateTime(IterationStart.Year, IterationStart.Month, 1); dt <= IterationEnd; dt = dt.AddYears(Step))
            {
                if (++cnt > IterationBase.IterationMaxCount)
                {
                    SetIterationMaxMessage(dt);
                    break;
                }
                // ndate stays MinValue when NthWDay throws. That year then yields no date but
                // still counts as a pass.
                DateTime ndate = DateTime.MinValue;
                try
                {
                    // The month here is IterationStart's month, not the Month property.
                    ndate = DateUtil.NthWDay(dt.Year, dt.Month, SpecificWeekNo, SpecificWeek);
                }
                catch { }
                if (ndate != DateTime.MinValue && ndate <= IterationEnd)
                {
                    yield return ndate;
                }
            }
            yield break;
        }

        /// <summary>
        /// 年次繰り返し同士の等価判定
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj)) { return false; }
            if (obj == null) { return false; }
            if (this.GetType() != obj.GetType()) { return false; }

            Yearly t = obj as Yearly;
            // The modes must match first. After that, only the fields of that mode are compared:
            // Day for the month-day mode, and the week number and weekday for the other.
            if (this.SelectDayType != t.SelectDayType) { return false; }
            if (this.Month != t.Month) { return false; }
            if (SelectDayType == YearlySelectDayType.SpecificMonthDay)
            {
                if (this.Day != t.Day) { return false; }
            }
            else
            {
                if (this.SpecificWeekNo != t.SpecificWeekNo) { return false; }
                if (this.SpecificWeek != t.SpecificWeek) { return false; }
            }

            return true;
        }

        /// <summary>
        /// ハッシュコード取得
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
