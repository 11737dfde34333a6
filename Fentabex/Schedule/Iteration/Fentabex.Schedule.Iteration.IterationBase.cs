/*
 * Holds what every repeat pattern shares: start and end dates, interval, count, exclusion dates
 * and a warning for the cap. Subclasses supply the type number, the ExtraData string and the walk
 * over dates. Subclass enumerators call SetIterationMaxMessage when they pass IterationMaxCount.
 * Equals here compares the shared fields, and the subclasses extend it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fentabex.Schedule.Iteration
{
    /// <summary>
    /// 予定繰り返しパターン基底クラス
    /// </summary>
    public abstract class IterationBase
    {
        /// <summary>
        /// 繰り返し回数の制限
        /// </summary>
        protected const int IterationMaxCount = 100;

        /// <summary>
        /// 繰り返しタイプを示す値
        /// </summary>
        public abstract int IterationType { get; }

        /// <summary>
        /// 繰り返し回数超過時のメッセージ
        /// </summary>
        public string IterationMaxCountWarning { get; private set; }

        /// <summary>
        /// 繰り返し回数超過時のメッセージ
        /// </summary>
        protected void SetIterationMaxMessage(DateTime dt)
        {
            // Only this method writes the property, so the text remains after later enumerations.
            // dt is the loop position where the walk stopped.
            IterationMaxCountWarning = "繰り返し数が" + IterationMaxCount.ToString() + "を超えました。" + dt.ToString("yyyy/MM/dd") + "で打ち切ります";
        }

        /// <summary>
        /// 繰り返しID
        /// </summary>
        public long IterationId { get; set; }

        /// <summary>
        /// 繰り返し回数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 繰り返し間隔
        /// </summary>
        public int Step { get; set; }

        /// <summary>
        /// 繰り返し情報拡張データ(繰り返しタイプで使用方法が異なる)
        /// </summary>
        public abstract string ExtraData { get; set; }

        /// <summary>
        /// 繰り返し開始日
        /// </summary>
        public DateTime IterationStart { get; set; }

        /// <summary>
        /// 繰り返し終了日
        /// </summary>
        public DateTime IterationEnd { get; set; }

        /// <summary>
        /// 繰り返し終了日を再計算する
        /// </summary>
        public abstract void CalcIterationEnd();

        /// <summary>
        /// 繰り返し日付を列挙する
        /// </summary>
        public abstract IEnumerator<DateTime> GetEnumerator();

        /// <summary>
        /// 除外日リスト
        /// </summary>
        public List<DateTime> ExcludeDate { get { return excludeDate; } }

        /// <summary>
        /// 除外日リスト
        /// </summary>
        List<DateTime> excludeDate = new List<DateTime>();

        /// <summary>
        /// 等価判定
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The runtime types must match exactly, so a Daily never equals a Weekly even with the
            // same shared fields.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            IterationBase t = obj as IterationBase;
            // When both counts are zero, the end dates must also match. Otherwise IterationEnd is
            // not compared, and IterationStart is not compared anywhere here.
            if (this.Count == 0 && t.Count == 0)
            {
                if (IterationEnd.Date != t.IterationEnd.Date)
                {
                    return false;
                }
            }
            if (this.Count != t.Count)
            {
                return false;
            }
            if (this.Step != t.Step)
            {
                return false;
            }
            if (ExcludeDate.Count != t.ExcludeDate.Count)
            {
                return false;
            }
            // Exclusion dates are compared by position, so the same dates in another order count
            // as different.
            for (int i = 0; i < ExcludeDate.Count; i++)
            {
                if (ExcludeDate[i] != t.ExcludeDate[i])
                {
                    return false;
                }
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
