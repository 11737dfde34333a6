/*
 * Runs a one-way sync into Fentabex through a fixed sequence: Sync may narrow the shared date
 * range from ThreadArgs, then runs Setup, PrepareData, CheckDifference and Commit in that order.
 * Any exception is logged through HandleException and turned into a false result. Range is static,
 * so each construction or Sync call replaces the range seen by every synchronizer. Providers may
 * override Add, Update, Delete and GetCategories for per-item pushes; CanSync and Setup succeed by
 * default, and Open and TearDown do nothing.
 */
using Common;
using Common.Util;
using Fentabex.Properties;
using Fentabex.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

namespace Fentabex.Sync
{
    public abstract class ISyncronizer
    {
        /// <summary>
        /// Static, so it is shared by every subclass and instance; the constructor resets it to the
        /// default span and Sync may replace it, so the last writer wins.
        /// </summary>
        protected static DateRange Range { get; set; }

        protected abstract string SyncType { get; }

        public virtual string Result
        {
            get
            {
                return "";
            }
        }

        public bool GeneralProperty1 { get; set; }

        public ISyncronizer()
        {
            // The default window is today's midnight shifted by SyncSpanStart and SyncSpanEnd
            // days; e.g. values -30 and 60 give a range from 30 days ago to 60 days ahead.
            Range = new DateRange(DateTime.Now.Date.AddDays(SpecialThanks.SyncSpanStart), DateTime.Now.Date.AddDays(SpecialThanks.SyncSpanEnd));
        }

        internal virtual bool Sync(ThreadArgs args)
        {
            // 引数で指定があれば同期範囲を上書き
            if (args != null && DateTime.MinValue != args.DateRange.Start && DateTime.MinValue != args.DateRange.End)
            {
                // ThreadArgs starts both ends at DateTime.MinValue, so only a caller that set both
                // ends replaces the range; a range with one end set is ignored.
                Range = args.DateRange;
            }

            try
            {
                // A false Setup ends the run before any later step, without calling
                // HandleException.
                if (!Setup())
                {
                    return false;
                }

                Log.Debug(SyncType + "からFentabexへ同期します。");
                // The order matters: data is gathered, then compared, then written; an exception
                // in any step skips the rest and goes to HandleException.
                PrepareData();
                CheckDifference();
                Commit();
                Log.Debug(SyncType + "からFentabexへ同期が完了しました。");
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Declared async with no await, so it completes synchronously; SyncManager checks it
        /// before taking the sync mutex, so an override can veto a run.
        /// </summary>
        public async virtual Task<bool> CanSync()
        {
            return true;
        }

        protected virtual bool Setup()
        {
            return true;
        }

        protected abstract void PrepareData();

        protected abstract void CheckDifference();

        protected virtual void HandleException(Exception e)
        {
            Log.Error("エラーが発生しました。", e);
        }

        protected abstract void Commit();

        public virtual void TearDown()
        {
        }

        // どのプロバイダも実装しない可能性のある関数なので非abstractにしておく。
        public virtual void Open(CalendarSelection selectMode, DateTime start, int days)
        {
        }

        /// <summary>
        /// These base versions throw, so only a provider that overrides them can be handed per-item
        /// changes.
        /// </summary>
        public virtual void Add(Schedule.Item item)
        {
            throw new NotImplementedException();
        }

        public virtual void Update(Schedule.Item item)
        {
            throw new NotImplementedException();
        }

        public virtual void Delete(Schedule.Item item)
        {
            throw new NotImplementedException();
        }

        public virtual List<Tuple<string, Color>> GetCategories()
        {
            throw new NotImplementedException();
        }
    }
}
