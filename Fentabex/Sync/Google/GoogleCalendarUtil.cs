/*
 * Asks the user, on the GUI thread of the calendar window, whether to start a manual Google
 * Calendar sync, and can open the Google Calendar page in a browser. The enabled state of the
 * Google sync menu command decides the path. When the command is disabled, a warning explains
 * either that auto sync is on or that the time limit has not passed, using SyncManager's messages.
 * When it is enabled, a question dialog offers to run the supplied callback. The sync runs only if
 * the user picks the first choice, which carries that callback.
 */
using Fentabex.Forms;
using System.Threading;
using Fentabex.Calendar.Menu;
using System.Windows.Forms;
using Common.Controls;

namespace Fentabex.Sync.Google
{
    /// <summary>
    /// GoogleカレンダーUtil
    /// </summary>
    static class GoogleCalendarUtil
    {
        static readonly string GoogleCalendarURL = "https://www.google.com/calendar/render";

        /// <summary>
        /// The callback is not called here; it is handed to a dialog choice. All of the work is
        /// marshalled to the GUI thread because it reads menu state and shows dialogs.
        /// </summary>
        internal static void SyncIfAllow(WaitCallback SyncMethod)
        {
            CalendarMenu contextMenu = CalendarForm.Instance.CalendarMenu;
            Common.Util.FormUtil.InvokeAsGuiThread(CalendarForm.Instance, () =>
            {
                // A disabled command means a sync cannot start now; the auto update setting then
                // decides which warning appears.
                if (contextMenu.GetEnable(Command.同期SEPGoogleカレンダー同期) == false)
                {
                    if (Properties.Settings.Default.GoogleAutoUpdate)
                    {
                        var p = new AdvancedDialogParam(AdvancedDialogType.Warning, "Googleカレンダーで自動同期が有効")
                        {
                            Text = "自動同期時間までお待ちください。",
                            MainText = "自動同期が有効な場合、同期を手動で開始できません。",
                            SubText = SyncManager.RemainTimeMessage,
                        };
                        p.SetLink("Googleカレンダー連携の制限について",
                            "http://calendar-help.example/googlecalendar.html");
                        AdvancedDialog.Show(p);
                    }
                    else
                    {
                        var p = new AdvancedDialogParam(AdvancedDialogType.Warning, "Googleカレンダー同期の制限時間を経過していない")
                        {
                            Text = "制限時間を経過していません。",
                            MainText = SyncManager.TimeRestrictedMessage,
                            SubText = SyncManager.RemainTimeMessage,
                        };
                        p.SetLink("Googleカレンダー連携の制限について",
                            "http://calendar-help.example/googlecalendar.html");
                        AdvancedDialog.Show(p);
                    }
                }
                else
                {
                    // The wait shown to the user is the Minutes component of UpdateSpanManual.
                    var p = new AdvancedDialogParam(AdvancedDialogType.Question,
                        "Googleカレンダーと今すぐ同期する")
                        {
                            MainText = "Googleカレンダーと今すぐ同期しますか？",
                            SubText = "同期すると、" + SyncManager.UpdateSpanManual.Minutes
                                    + "分経過するまで再同期できません。",
                        };

                    // The second choice has a null callback, so picking it only closes the dialog.
                    p.Choices = new Choice[] {
                                new Choice(global::Fentabex.Properties.Resources.Sync, "(&Y)今すぐ同期する", SyncMethod),
                                new Choice(global::Fentabex.Properties.Resources.Delete, "(&N)今は同期しない", null),
                            };


                    p.SetLink("Googleカレンダー連携の制限について",
                        "http://calendar-help.example/googlecalendar.html");
                    AdvancedDialog.Show(p);
                }
            });
        }

        public static void OpenGoogleCalendar()
        {
            Common.Util.HttpUtil.Browse(GoogleCalendarURL);
        }
    }
}
