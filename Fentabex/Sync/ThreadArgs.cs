/*
 * Carries per-run options into the sync workers: whether to suppress the result dialog, and a date
 * range that ISyncronizer.Sync applies only when both ends differ from DateTime.MinValue.
 */
using System;
using Common;
using Common.Util;

namespace Fentabex.Sync
{
    public class ThreadArgs
    {
        public bool SuppressMessage { get; set; }
        public DateRange DateRange { get; set; }

        public static ThreadArgs SuppressMessageArgs
        {
            get
            {
                return new ThreadArgs() { SuppressMessage = true };
            }
        }

        public ThreadArgs()
        {
            this.DateRange = new DateRange(DateTime.MinValue, DateTime.MinValue);
        }
    }
}
