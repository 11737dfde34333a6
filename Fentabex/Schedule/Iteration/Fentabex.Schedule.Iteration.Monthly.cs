/*
 * Repeats monthly in one of three modes chosen by SelectDayType: the start's day of the month, the
 * Nth given weekday, or the last day of the month. ExtraData stores only the mode, as its integer.
 * CalcIterationEnd turns Count and Step into IterationEnd, and GetEnumerator dispatches to one of
 * three walks. Each walk stops at IterationEnd or at the shared cap of 100 passes. The end date
 * must be set before enumerating, and changing the mode changes both how the end is derived and
 * which walk runs.
 */
using Common.Util;
using System;
using System.Collections.Generic;

namespace Fentabex.Schedule.Iteration
{
    /// <summary>
    /// 月次繰り返し
    /// </summary>
    public class Monthly : IterationBase
    {
        /// <summary>
        /// 日にち選択タイプ
        /// </summary>
        public enum MonthlySelectDayType
        {
            SpecificDay, //x日
            NthWeekday,  //第x週の金曜
            MonthEnd     //月末
        }

        /// <summary>
        /// 日にち選択タイプ
        /// </summary>
        public MonthlySelectDayType SelectDayType { get; set; }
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
        /// 月次繰り返しタイプを示す値
        /// </summary>
        public override int IterationType { get { return 3; } }

        /// <summary>
        /// 月次繰り返し操作クラス
        /// </summary>
        public Monthly() { }

        /// <summary>
        /// クラスの文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string dayStr;
            if (SelectDayType == MonthlySelectDayType.SpecificDay)
            {
                // The day shown comes from IterationStart, not from the Day property; for example
                // "2か月ごと 15日".
                dayStr = IterationStart.Day + "日";
            }
            else if (SelectDayType == MonthlySelectDayType.NthWeekday)
            {
                dayStr = "第" + SpecificWeekNo + "週" + DateUtil.GetDayOfWeekString(SpecificWeek);
            }
            else
            {
                dayStr = "月末";
            }

            if (Step == 1)
            {
                return "毎月 " + dayStr;
            }
            return Step.ToString() + "か月ごと " + dayStr;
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
                // A null or non-numeric string falls back to SpecificDay. Any integer is cast as
                // it is, including values outside the three members.
                if (int.TryParse(value, out t))
                {
                    SelectDayType = (MonthlySelectDayType)t;
                }
                else
                {
                    SelectDayType = MonthlySelectDayType.SpecificDay;
                }
            }
        }

        /// <summary>
        /// 繰り返し終了日を再計算する
        /// </summary>
        public override void CalcIterationEnd()
        {
            if (SelectDayType == MonthlySelectDayType.SpecificDay)
            {
                // A start of 15 January with Step 2 and Count 3 gives 15 May.
                IterationEnd = IterationStart.AddMonths(Step * (Count - 1));
            }
            else if (SelectDayType == MonthlySelectDayType.NthWeekday)
            {
                // The weekday and month-end modes both end on the last day of the final month. A
                // start of 10 January with Step 1 and Count 3 gives 31 March, so the whole final
                // month lies within the range.
                DateTime startTime = IterationStart.AddMonths(Step * (Count - 1));
                DateTime lastPeriodStart = new DateTime(startTime.Year, startTime.Month, 1);
                IterationEnd = lastPeriodStart.AddMonths(1).AddDays(-1);
            }
            else
            {
                DateTime startTime = IterationStart.AddMonths(Step * (Count - 1));
                DateTime lastPeriodStart = new DateTime(startTime.Year, startTime.Month, 1);
                IterationEnd = lastPeriodStart.AddMonths(1).AddDays(-1);
            }
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerator<DateTime> GetEnumerator()
        {
            switch(SelectDayType)
            {
                case MonthlySelectDayType.SpecificDay:
                    return GetMatchDateSpecificDay();
                case MonthlySelectDayType.NthWeekday:
                    return GetMatchDateNthWeekDay();
                case MonthlySelectDayType.MonthEnd:
                    return GetMatchDateMonthEnd();
            }
            // This is reached only for a SelectDayType outside the three members, such as one cast
            // from ExtraData. Callers then receive null rather than an empty walk.
            return null;
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IEnumerator<DateTime> GetMatchDateSpecificDay()
        {
            int cnt = 0;
            // Each date is counted from IterationStart, so a clamp does not carry forward: from 31
            // January the dates go 31 Jan, 28 Feb, 31 Mar.
            for (DateTime dt = IterationStart; dt <= IterationEnd; dt = IterationStart.AddMonths(Step * cnt))
            {
                // Each date is one pass, so the 101st pass stores the warning and stops.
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
        System.Collections.Generic.IEnumerator<DateTime> GetMatchDateNthWeekDay()
        {
            int cnt = 0;
            // dt only picks the year and month, so it runs on the 1st: from the start's own day it
            // passed an end date between the Nth weekday and that day, losing the last month. The
            // day comes from NthWDay, and a day after the end is not yielded.
            for (DateTime dt = new DateTime(IterationStart.Year, IterationStart.Month, 1); dt <= IterationEnd; dt = dt.AddMonths(Step))
            {
                if (++cnt > IterationBase.IterationMaxCount)
                {
                    SetIterationMaxMessage(dt);
                    break;
                }
                // ndate stays MinValue when NthWDay throws. That month is then skipped without a
                // date but still counts toward the cap.
                DateTime ndate = DateTime.MinValue;
                try
                {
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
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IEnumerator<DateTime> GetMatchDateMonthEnd()
        {
            int cnt = 0;
            DateTime sdt = new DateTime(IterationStart.Year, IterationStart.Month, 1);
            // dt starts on the last day of the start month. Each step moves to the next 1st, adds
            // Step months and goes back one day. From 31 January with Step 1, this gives 28 or 29
            // February and then 31 March.
            for (DateTime dt = sdt.AddMonths(1).AddDays(-1); dt <= IterationEnd; dt = dt.AddDays(1).AddMonths(Step).AddDays(-1))
            {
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
        /// 月次繰り返し同士の等価判定
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj)) { return false; }
            if (obj == null) { return false; }
            if (this.GetType() != obj.GetType()) { return false; }

            Monthly t = obj as Monthly;
            // These three fields are compared whatever the mode is.
            if (this.Day != t.Day) { return false; }
            if (this.SpecificWeek != t.SpecificWeek) { return false; }
            if (this.SpecificWeekNo != t.SpecificWeekNo) { return false; }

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
