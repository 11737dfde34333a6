/*
 * Repeats weekly on a set of weekdays, every Step weeks. ExtraData converts DayOfWeeks to and from
 * a string of short day names, and CalcIterationEnd sets the end from Count. GetEnumerator walks
 * day by day through each active Sunday-to-Saturday week and skips Step - 1 weeks between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Util;

namespace Fentabex.Schedule.Iteration
{
    /// <summary>
    /// 週次繰り返し
    /// </summary>
    public class Weekly : IterationBase
    {
        /// <summary>
        /// 週情報
        /// </summary>
        public List<DayOfWeek> DayOfWeeks { get; private set; }

        /// <summary>
        /// 週次繰り返しタイプを示す値
        /// </summary>
        public override int IterationType { get { return 2; } }

        /// <summary>
        /// 週次繰り返し操作クラス
        /// </summary>
        public Weekly()
        {
            DayOfWeeks = new List<DayOfWeek>();
        }

        /// <summary>
        /// クラスの文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string dayOfWeeksStr = "";
            foreach (DayOfWeek dw in DayOfWeeks)
            {
                // Each name is placed in front of the earlier ones, so the text lists the days in
                // the reverse of DayOfWeeks order. The trailing comma left by the first name is
                // trimmed next.
                dayOfWeeksStr = DateUtil.GetDayOfWeekShortString(dw) + "," + dayOfWeeksStr;
            }
            dayOfWeeksStr = dayOfWeeksStr.TrimEnd(',') + "曜日";

            if (Step == 1)
            {
                return "毎週 " + dayOfWeeksStr;
            }
            return Step.ToString() + "週ごと " + dayOfWeeksStr;
        }

        /// <summary>
        /// 拡張データのシリアライズ
        /// </summary>
        public override string ExtraData
        {
            get
            {
                string t = "";
                foreach (var dw in DayOfWeeks)
                {
                    t += DateUtil.GetDayOfWeekShortString(dw);
                }
                return t;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Matches are appended to whatever DayOfWeeks already holds, in Sunday-to-Saturday
                // order whatever order the string uses. Each call adds each day at most once.
                if (value.Contains("日")) { DayOfWeeks.Add(DayOfWeek.Sunday); }
                if (value.Contains("月")) { DayOfWeeks.Add(DayOfWeek.Monday); }
                if (value.Contains("火")) { DayOfWeeks.Add(DayOfWeek.Tuesday); }
                if (value.Contains("水")) { DayOfWeeks.Add(DayOfWeek.Wednesday); }
                if (value.Contains("木")) { DayOfWeeks.Add(DayOfWeek.Thursday); }
                if (value.Contains("金")) { DayOfWeeks.Add(DayOfWeek.Friday); }
                if (value.Contains("土")) { DayOfWeeks.Add(DayOfWeek.Saturday); }
            }
        }

        /// <summary>
        /// 繰り返し終了日を再計算する
        /// </summary>
        public override void CalcIterationEnd()
        {
            // Each period is seven days, and six days are added for the last week. From a
            // Wednesday with Step 1 and Count 3, the end is 20 days later, on a Tuesday.
            IterationEnd = IterationStart.AddDays(7 * Step * (Count - 1) + 6);
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerator<DateTime> GetEnumerator()
        {
            int cnt = 0;
            // The inner loop leaves dt on the Saturday, so adding 7 * (Step - 1) + 1 lands on a
            // Sunday. Step 1 gives the next day, and Step 2 skips a full week. The cap counts
            // weeks, not dates.
            for (DateTime dt = IterationStart; dt <= IterationEnd; dt = dt.AddDays(7 * (Step - 1) + 1))
            {
                if (++cnt > IterationBase.IterationMaxCount)
                {
                    SetIterationMaxMessage(dt);
                    break;
                }
                // The first week is partial when IterationStart is not a Sunday. Days are checked
                // up to the Saturday or up to IterationEnd, whichever comes first.
                for (; dt <= IterationEnd;)
                {
                    if (DayOfWeeks.Contains(dt.DayOfWeek))
                    {
                        yield return dt;
                    }
                    if (dt.DayOfWeek == DayOfWeek.Saturday)
                    {
                        break;
                    }
                    dt = dt.AddDays(1);
                }
            }
            yield break;
        }

        /// <summary>
        /// 週次繰り返し同士の等価判定
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj)) { return false; }
            if (obj == null) { return false; }
            if (this.GetType() != obj.GetType()) { return false; }

            Weekly t = obj as Weekly;
            // Days are compared by position, so the same days in another order are unequal.
            if (this.DayOfWeeks.Count != t.DayOfWeeks.Count) { return false; }

            for (int i = 0; i < this.DayOfWeeks.Count; i++)
            {
                if (this.DayOfWeeks[i] != t.DayOfWeeks[i]) { return false; }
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
