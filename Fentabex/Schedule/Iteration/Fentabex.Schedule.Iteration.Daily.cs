/*
 * Generates a daily series at a fixed interval. CalcIterationEnd derives IterationEnd from
 * IterationStart, Step and Count, and GetEnumerator walks from IterationStart to that end in jumps
 * of Step days. The loop stops on IterationEnd rather than on Count, so the end must be computed
 * or set before enumerating.
 */
using Common.Util;
using System;
using System.Collections.Generic;

namespace Fentabex.Schedule.Iteration
{
    /// <summary>
    /// 日次繰り返し
    /// </summary>
    public class Daily : IterationBase
    {
        /// <summary>
        /// 日次繰り返しタイプを示す値
        /// </summary>
        public override int IterationType { get { return 1; } }

        /// <summary>
        /// 日次繰り返し操作クラス
        /// </summary>
        public Daily() { }

        /// <summary>
        /// クラスの文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (Step == 1)
            {
                return "毎日 ";
            }
            return Step.ToString() + "日ごと ";
        }

        /// <summary>
        /// 拡張データのシリアライズ(未使用)
        /// </summary>
        public override string ExtraData
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// 繰り返し終了日を再計算する
        /// </summary>
        public override void CalcIterationEnd()
        {
            // Step 2 and Count 4 from day 1 give day 7, so the dates are days 1, 3, 5 and 7. Count
            // 0 puts the end before the start, and enumeration then yields nothing.
            IterationEnd = IterationStart.AddDays(Step * (Count - 1));
        }

        /// <summary>
        /// 繰り返し日付取得クラス
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerator<DateTime> GetEnumerator()
        {
            int cnt = 0;
            for (DateTime dt = IterationStart; dt <= IterationEnd; dt = dt.AddDays(Step))
            {
                // The 101st pass stores the warning at that date and stops, so at most 100 dates
                // come out.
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
        /// 日次繰り返し同士の等価判定
        /// </summary>
        public override bool Equals(object obj)
        {
            // Daily has no fields of its own, so equality rests entirely on the shared fields
            // checked in the base.
            if (!base.Equals(obj)) { return false; }
            if (obj == null) { return false; }
            if (this.GetType() != obj.GetType()) { return false; }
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
