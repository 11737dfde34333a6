/*
 * Coordinates synchronisation between Fentabex, Outlook and Google Calendar. Edits made in
 * Fentabex are pushed to Outlook directly and queued for Google in GoogleDelaySyncDB; the Caller
 * argument skips the side that produced the change. The CheckSyncInterval event handler decides
 * from the settings and the last Google update time whether an automatic sync is due, and the Sync
 * methods queue that work on the thread pool. Each worker that syncs takes a named mutex in
 * StartSync and releases it in EndSync, so overlapping runs return early. Real-time Google pushes
 * requested during a full sync are recorded and run once it finishes.
 */
using Fentabex.Calendar.Menu;
using Fentabex.Forms;
using Fentabex.Store;
using Fentabex.Util;
using Common;
using Common.Controls;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Fentabex.Sync
{
    public static class SyncManager
    {
        /// <summary>
        /// A named mutex is visible to every process that opens the same name, not just this one.
        /// </summary>
        private const string SyncGoogleMutex = "Fentabex.Sync.Mutex";

        /// <summary>
        /// These spans can change at run time, because SetRestrictTime may shorten both.
        /// </summary>
        public static TimeSpan UpdateSpanAuto = new TimeSpan(1, 0, 0);
        public static TimeSpan UpdateSpanManual = new TimeSpan(0, 30, 0);
        /// <summary>
        /// MinValue lets the first Outlook-only automatic sync run as soon as the Google interval
        /// check passes.
        /// </summary>
        private static DateTime lastOutlookAutoSync = DateTime.MinValue;

        public static TimeSpan UpdateSpan
        {
            get
            {
                return Properties.Settings.Default.GoogleAutoUpdate ? UpdateSpanAuto : UpdateSpanManual;
            }
        }

        public static bool ElapsedTime
        {
            get
            {
                // True once more than UpdateSpan has passed since the last Google update; e.g. in
                // manual mode (30 minutes) with a last update 45 minutes ago it is true.
                return DateTime.Now.Subtract(Properties.Settings.Default.GoogleLastUpdate) > UpdateSpan;
            }
        }

        public static TimeSpan TimeToUpdate
        {
            get
            {
                // Negative once the span has passed, which TimeToUpdateAsString handles in its
                // seconds branches.
                return Properties.Settings.Default.GoogleLastUpdate.Add(UpdateSpan).Subtract(DateTime.Now);
            }
        }

        public static string TimeToUpdateAsString
        {
            get
            {
                // Uses only the Hours, Minutes and Seconds components, so days are dropped; e.g.
                // 1h05m10s gives 1時間5分10秒, -20s gives 数秒, and exactly zero gives 0秒.
                TimeSpan ts = TimeToUpdate;
                if (ts.Hours > 0)
                {
                    return ts.Hours + "時間" + ts.Minutes + "分" + ts.Seconds + "秒";
                }
                else if (ts.Minutes > 0)
                {
                    return ts.Minutes + "分" + ts.Seconds + "秒";
                }
                else if (ts.Seconds < 0)
                {
                    return "数秒";
                }
                else
                {
                    return ts.Seconds + "秒";
                }
            }
        }

        public static string SyncButtonMessage
        {
            get
            {
                if (Properties.Settings.Default.GoogleAutoUpdate)
                {
                    return "Googleカレンダーとの自動同期が有効な場合、手動で同期を開始できません。\n" + UpdateSpanAuto.Hours + "時間ごとに自動的に同期します。";
                }
                return "Googleカレンダーと同期します。\n同期すると、" + UpdateSpanManual.Minutes + "分経過するまで再同期できません。";
            }
        }

        public static string TimeRestrictedMessage
        {
            get
            {
                if (Properties.Settings.Default.GoogleAutoUpdate)
                {
                    return SyncButtonMessage;
                }
                return "前回の同期から" + UpdateSpanManual.Minutes + "分経過していないため同期できません。";
            }
        }

        public static string RemainTimeMessage
        {
            get
            {
                if (Properties.Settings.Default.GoogleAutoUpdate)
                {
                    return "次の同期は" + TimeToUpdateAsString + "後です。";
                }
                return TimeToUpdateAsString + "後に同期できます。";
            }
        }

        public static void SetRestrictTime()
        {
            // 同期スパンの短縮は一時機能、何かあれば無条件で取り消し
            if (SpecialThanks.AllowSyncPeriodShorten)
            {
                UpdateSpanAuto = new TimeSpan(0, 30, 0);
                UpdateSpanManual = new TimeSpan(0, 1, 0);
            }

            if (SpecialThanks.AllowAll)
            {
                UpdateSpanAuto = new TimeSpan(0, 10, 0);
                UpdateSpanManual = new TimeSpan(0, 0, 1);
            }
        }

        public static void Add(Caller caller, List<Schedule.Item> items)
        {
            // Caller marks where the change came from so it is not sent back: a change from
            // Outlook sync skips the Outlook push, and a change from Google sync skips the Google
            // queue.
            if (caller != Caller.OutlookSync)
            {
                foreach (var item in items)
                {
                    Outlook.OutlookSyncronizerShim.Add(item);
                }
            }

            if (caller != Caller.GoogleSync)
            {
                GoogleDelaySyncDB.AddDelaySyncDataIfNeed(items);
            }
        }

        public static void Update(Caller caller, Schedule.Item item)
        {
            if (caller != Caller.OutlookSync)
            {
                Outlook.OutlookSyncronizerShim.Update(item);
            }

            if (caller != Caller.GoogleSync)
            {
                // Only items already linked to a Google event (non-empty GoogleId) are queued as
                // Google updates.
                if(!string.IsNullOrEmpty(item.GoogleId)) GoogleDelaySyncDB.Set(item, DelaySyncType.Update, true);
            }
        }

        public static void UpdateIterationItems(Caller caller, List<Schedule.Item> items)
        {
            // Pushes each item to Outlook only; nothing is queued for Google here.
            if (caller != Caller.OutlookSync)
            {
                foreach (var it in items)
                {
                    Outlook.OutlookSyncronizerShim.Update(it);
                }
            }
        }

        public static void Delete(Caller caller, Schedule.Item item)
        {
            if (caller != Caller.GoogleSync)
            {
                // The Google delete is queued only when IsGoogleEvent is set, while the Outlook
                // delete is attempted unless Outlook sync was the caller.
                if (item.IsGoogleEvent) GoogleDelaySyncDB.Set(item, DelaySyncType.Delete, true);
            }

            if (caller != Caller.OutlookSync)
            {
                Outlook.OutlookSyncronizerShim.Delete(item);
            }
        }

        /// <summary>
        /// Skips a call that arrives while an earlier one is still inside the try below; the Sync
        /// methods only queue work, so this guards the dispatch, and the mutex in StartSync guards
        /// the sync itself.
        /// </summary>
        static volatile bool isCheckSyncIntervalRunning = false;
        internal static void CheckSyncInterval(object sender, EventArgs e)
        {
            var calendarMenu = CalendarForm.Instance.CalendarMenu;
            if (!Properties.Settings.Default.SyncGoogleCalendar && !Properties.Settings.Default.SyncOutlook)
            {
                //Google Calendar,Outlookのいずれも同期しない場合はスルー
                return;
            }
            // Every branch below waits for the Google interval, so even an Outlook-only automatic
            // sync waits for ElapsedTime first.
            if (!ElapsedTime)
            {
                return;
            }
            if (isCheckSyncIntervalRunning)
            {
                Log.Debug("他スレッドが同期中なので、処理を中断します。");
                return;
            }
            try
            {
                isCheckSyncIntervalRunning = true;

                if (!calendarMenu.GetEnable(Command.同期SEPGoogleカレンダー同期))
                {
                    //前回の同期からWaitingTime経過したのでGoogle Calendarメニューを復活させる
                    Log.Debug("前回の同期から一定時間経過したのでGoogle連携アイコンを有効化します。");
                    calendarMenu.SetEnable(Command.同期SEPGoogleカレンダー同期, true);
                    calendarMenu.SetEnable(Command.同期SEPすべて同期, true);
                }

                //自動同期の場合は一番最後に同期が完了した時間から指定時間経過すると自動同期開始
                if (Properties.Settings.Default.GoogleAutoUpdate && Properties.Settings.Default.SyncGoogleCalendar
                    && Properties.Settings.Default.OutlookAutoUpdate && Properties.Settings.Default.SyncOutlook)
                {
                    Log.Debug("GoogleカレンダーとOutlookと同期します。");
                    SyncAll(null);//この中でOutlook→Google→Outlookと3回同期する
                    Log.Debug("GoogleカレンダーとOutlookと同期しました。");
                }
                else if (Properties.Settings.Default.GoogleAutoUpdate && Properties.Settings.Default.SyncGoogleCalendar)
                {
                    Log.Debug("Googleカレンダーと同期します。");
                    SyncGoogle(null);
                    Log.Debug("Googleカレンダーと同期しました。");
                }
                else if (Properties.Settings.Default.OutlookAutoUpdate && Properties.Settings.Default.SyncOutlook)
                {
                    // An Outlook-only automatic sync also needs UpdateSpanAuto to have passed
                    // since its own last run.
                    if (DateTime.Now.Subtract(lastOutlookAutoSync) > UpdateSpanAuto)
                    {
                        Log.Debug("Outlookと同期します。");
                        SyncOutlook(null);
                        Log.Debug("Outlookと同期しました。");
                        lastOutlookAutoSync = DateTime.Now;//手動・Google同期等はOutlook同期を行わないので、個別で管理
                    }
                }
            }
            finally
            {
                isCheckSyncIntervalRunning = false;
            }
        }

        /// <summary>
        /// Returns at once; the work runs on a thread-pool thread.
        /// </summary>
        internal static void SyncAll(object args)
        {
            ThreadPool.QueueUserWorkItem(SyncAllMain, args);
        }

        internal static void SyncGoogle(object args)
        {
            ThreadPool.QueueUserWorkItem(SyncGoogleMain, args);
        }

        public static void SyncOutlook(object args)
        {
            ThreadPool.QueueUserWorkItem(SyncOutlookMain, args);
        }

        /// <summary>
        /// Google CalendarとOutlookをすべて同期します。手動・自動を問いません。
        /// </summary>
        /// <param name="args"></param>
        private static void SyncAllMain(object args)
        {
            //連続して3回同期を行い、お互いの変更を吸収しあう
            //Outlookには重複レコード防止機能がないので慎重に…
            stopRealTimeSync = true;
            try
            {
                // The steps are direct calls, so they run in order on this thread, and each takes
                // and releases the mutex separately, once per step.
                if (Properties.Settings.Default.SyncOutlook)
                {
                    SyncOutlookMain(args);
                }

                if (Properties.Settings.Default.SyncGoogleCalendar)
                {
                    SyncGoogleMain(args);
                }

                if (Properties.Settings.Default.SyncOutlook)
                {
                    SyncOutlookMain(args);//最後にもう一度Outlook同期
                }
            }
            finally { stopRealTimeSync = false; }

            //一連の同期処理が制限されていた間の呼び出しは遅延実行
            if (delayRealTimeSync)
            {
                // Real-time requests that SyncGoogleRealTime recorded while stopRealTimeSync was
                // set are run once here, after the flag has been cleared.
                Log.Debug("Googleカレンダーへの遅延同期を実行します。");
                delayRealTimeSync = false;
                SyncGoogleRealTime();
            }
        }

        private static void SyncOutlookMain(object o)
        {
            // A null args or any other argument type gives null, which keeps the synchronizer's
            // default range and shows the result dialog.
            ThreadArgs args = o as ThreadArgs;
            if (!StartSync())
            {
                return;
            }
            string resultMessage = "";
            try
            {
                resultMessage = Outlook.OutlookSyncronizerShim.Sync(args);
                CalendarForm.ForceRepaintAll();
            }
            catch { }
            finally
            {
                // Sync errors are swallowed above; this still releases the mutex and hides the
                // progress indicator.
                EndSync();
            }

            //Outlook追加ダイアログのキャンセルボタンだとGoogle遅延同期しないので、ここで処理
            if (SpecialThanks.AllowRealTimeSyncGoogle && GoogleDelaySyncDB.LoadDelaySyncData().Count != 0)
            {
                Log.Debug("Outlook同期の中で発生したGoogleカレンダーの遅延同期を処理します。");
                // SyncGoogleRealTimeMain is async void, so this call returns at its first
                // incomplete await and is not waited on. It takes the mutex again, because EndSync
                // has already released it.
                SyncGoogleRealTimeMain(null);
            }

            if (!string.IsNullOrEmpty(resultMessage))
            {
                // A null args, or args without SuppressMessage, shows the dialog; SyncAllMain
                // passes its args through, so a suppressing ThreadArgs silences both Outlook
                // passes.
                if (null == args || !args.SuppressMessage)
                {
                    AdvancedDialog.ShowModal(AdvancedDialogType.NotifyCloseButton, "Outlook同期完了", "Outlook同期完了", "Outlookと同期しました。", resultMessage);
                }
            }
        }

        /// <summary>
        /// Runs synchronously on the calling thread, so SyncAllMain waits for it and its Outlook,
        /// Google, Outlook order holds.
        /// </summary>
        private static void SyncGoogleMain(object o)
        {
            ThreadArgs args = o as ThreadArgs;
            var googleToFentabex = new Google.GoogleToFentabexSynchronizer();
            // CanSync is waited on by blocking, so a Google run that cannot sync returns before
            // the mutex is taken.
            if (!googleToFentabex.CanSync().GetAwaiter().GetResult())
            {
                return;
            }

            if(!StartSync())
            {
                return;
            }
            string resultMessage = "";
            try
            {
                googleToFentabex.Sync(args);
                resultMessage = googleToFentabex.Result;

                // The push to Google runs only after the pull has finished and only if its own
                // CanSync passes; its result is appended after a blank line.
                var fentabexToGoogle = new Google.FentabexToGoogleSynchronizer(false);
                if (fentabexToGoogle.CanSync().GetAwaiter().GetResult())
                {
                    fentabexToGoogle.Sync(args);
                    resultMessage = googleToFentabex.Result + "\n\n" + fentabexToGoogle.Result;
                }
                CalendarForm.ForceRepaintAll();
            }
            catch { }
            finally
            {
                EndSync();
            }

            if (!string.IsNullOrEmpty(resultMessage))
            {
                // Unlike the Outlook path, this dialog does not check SuppressMessage.
                AdvancedDialog.ShowModal(AdvancedDialogType.NotifyCloseButton, "Googleカレンダー同期完了", "Googleカレンダー同期完了", "Googleカレンダーと同期しました。", resultMessage);
            }
        }

        /// <summary>
        /// stopRealTimeSync is set by SyncAllMain for the whole run; while it is set,
        /// SyncGoogleRealTime records a request in delayRealTimeSync instead of queuing it.
        /// </summary>
        private static volatile bool stopRealTimeSync = false;
        private static volatile bool delayRealTimeSync = false;

        /// <summary>
        /// Google CalendarとFentabex間をリアルタイム同期をします。ユーザ操作時の挙動です。
        /// </summary>
        internal static void SyncGoogleRealTime()
        {
            if (stopRealTimeSync)
            {
                Log.Debug("Googleカレンダーのリアルタイム同期が制限されています。遅延同期します。");
                delayRealTimeSync = true;
                return;
            }
            Log.Debug("Googleカレンダーのリアルタイム同期スレッドを起動します。");
            ThreadPool.QueueUserWorkItem(SyncGoogleRealTimeMain);
        }

        public async static void SyncGoogleRealTimeMain(object o)
        {
            ThreadArgs args = o as ThreadArgs;

            var fentabexToGoogle = new Google.FentabexToGoogleSynchronizer(true);
            if (!await fentabexToGoogle.CanSync())
            {
                return;
            }

            // If another sync holds the mutex, this push returns without retrying.
            if (!StartSync())
            {
                return;
            }
            try
            {
                fentabexToGoogle.Sync(args);
            }
            catch { }
            finally
            {
                EndSync();
            }

            // Repaints even when Sync threw, because that exception is swallowed above.
            CalendarForm.ForceRepaintAll();
        }

        private static Mutex mutex;
        private static bool StartSync()
        {
            // A new Mutex object is stored in the shared field on each call, and WaitOne(0) tests
            // it without blocking. Mutex ownership belongs to a thread, so EndSync must run on the
            // thread that called StartSync, with no other StartSync in between.
            mutex = new Mutex(false, SyncGoogleMutex);
            if (!mutex.WaitOne(0, false))
            {
                Log.Debug("他のスレッドが同期中なので中断します。");
                return false;
            }
            if (!Properties.Settings.Default.SuppressSyncProgressCircle)
            {
                // Progress is shown only after the mutex is held, matching HideProgress in
                // EndSync.
                CalendarForm.Instance.ShowProgress();
            }
            return true;
        }

        private static void EndSync()
        {
            mutex.ReleaseMutex();
            if (!Properties.Settings.Default.SuppressSyncProgressCircle)
            {
                CalendarForm.Instance.HideProgress();
            }
        }
    }
}
