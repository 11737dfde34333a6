/*
 * Provides extension and helper methods for Outlook sync: converting an AppointmentItem into the
 * OutlookItem model, finding an appointment again from a stored OutlookId, mapping importance and
 * sensitivity between the two enums, and stepping a recurrence pattern from one occurrence date to
 * the next. A plain appointment's ID is its EntryID; an occurrence's ID is EntryID + "#" + its
 * start date as yyyyMMdd, and GetOutlookItem splits that form apart again. IncrementDate
 * dispatches on the recurrence type to the weekly and nth-day helpers, which count through the
 * calendar one day at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fentabex.Sync.Outlook;
using OutlookItem = Fentabex.Sync.Outlook.OutlookItem;
using OlRecurrenceState = Microsoft.Office.Interop.Outlook.OlRecurrenceState;
using OlRecurrenceType = Microsoft.Office.Interop.Outlook.OlRecurrenceType;
using RecurrencePattern = Microsoft.Office.Interop.Outlook.RecurrencePattern;
using OlImportance = Microsoft.Office.Interop.Outlook.OlImportance;
using OlSensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity;

namespace OutlookSync
{
    /// <summary>
    /// Outlook連携用の、いくつかの機能の拡張。
    /// </summary>
    internal static class OutlookSyncUtil
    {
        /// <summary>
        /// AppointmentItemからOutlookItemを作成し、設定する。
        /// </summary>
        /// <param name="ai">AppointmentItem。</param>
        public static OutlookItem ToOutlookItem(this Microsoft.Office.Interop.Outlook.AppointmentItem ai)
        {
            // Copies the appointment's fields one for one; importance and sensitivity go through
            // the enum mappings below.
            return new OutlookItem
            {
                ID = ai.EntryID,
                LastUpdate = ai.LastModificationTime,

                Start = ai.Start,
                End = ai.End,
                IsAllDay = ai.AllDayEvent,
                Title = ai.Subject,
                Location = ai.Location,
                Body = ai.Body,
                Category = ai.Categories,
                Importance = ToFentabexImportance(ai.Importance),
                Sensitivity = ToFentabexSensitivity(ai.Sensitivity)
            };
        }

        /// <summary>
        /// AppointmentItemからOutlookItemを作成し、設定する。
        /// </summary>
        /// <param name="ai">AppointmentItem。</param>
        public static OutlookItem ToOutlookItemAsOccurrence(this Microsoft.Office.Interop.Outlook.AppointmentItem ai)
        {
            // OutlookのEntryIDを作成(Occurrenceの場合は、EntryIDは定期の予定と同じ値になるため、辞書に保存するときに重複でエラーになる)
            var result = ai.ToOutlookItem();
            // The suffix is eight digits of year, month and day from Start, so two occurrences of
            // one series on the same day would still share an ID; GetOutlookItems keeps only the
            // first of these.
            result.ID += "#" + result.Start.ToString("yyyyMMdd");
            return result;
        }

        /// <summary>
        /// 予定からOutlookの予定を取得する。
        /// </summary>
        /// <param name="item">Fentabexの予定。</param>
        public static Microsoft.Office.Interop.Outlook.AppointmentItem GetOutlookItem(this Microsoft.Office.Interop.Outlook._NameSpace nameSpace, Fentabex.Schedule.Item item)
        {
            // OutlookIDがフォーマットが異なっている場合は、定期の予定から検索
            if (item.OutlookId.Contains("#") == false)
            {
                // 定期ではない場合
                return nameSpace.GetItemFromID(item.OutlookId) as Microsoft.Office.Interop.Outlook.AppointmentItem;
            }
            else
            {
                // 定期の場合

                // 「{0}#yyyyMMdd」の{0}をEntryID、yyyyMMddを定期予定の開始日とする。
                string id = item.OutlookId;
                // Everything before the first '#' is the series EntryID and everything after it is
                // the yyyyMMdd date. The date is rebuilt as "yyyy/MM/dd" and read with
                // DateTime.Parse under the current culture, which gives midnight of that day.
                string outlookIdFromAppointmentItem = id.Substring(0, id.IndexOf("#"));
                string dateAsString = id.Substring(id.IndexOf("#") + 1);
                var date = DateTime.Parse(dateAsString.Substring(0, 4) + "/" + dateAsString.Substring(4, 2) + "/" + dateAsString.Substring(6, 2));

                // 定期予定のEntryIDから、定期予定を取得する
                Microsoft.Office.Interop.Outlook.AppointmentItem AI = nameSpace.GetItemFromID(outlookIdFromAppointmentItem) as Microsoft.Office.Interop.Outlook.AppointmentItem;

                // 予定の設定を取得
                Microsoft.Office.Interop.Outlook.RecurrencePattern recurrencePattern = null;
                try
                {
                    // This outer try has no catch, so a failure here, such as AI not resolving to
                    // an appointment, reaches the caller after the finally block runs.
                    recurrencePattern = AI.GetRecurrencePattern();
                    try
                    {
                        // Asks for the occurrence at the stored date plus the series start time,
                        // so a date of the 5th with a 09:30 start asks for the 5th at 09:30. If
                        // none is found there, the call throws and the search falls through to the
                        // exception list.
                        return recurrencePattern.GetOccurrence(date.Add(recurrencePattern.StartTime.TimeOfDay));
                    }
                    catch (Exception)
                    {
                        // 開けない場合は、例外の予定から検索する。
                    }
                    string DETAIL = "";
                    try
                    {
                        // Deleted exceptions are skipped. A changed occurrence is matched by its
                        // current start date, not by the date it originally had.
                        foreach (var ex in recurrencePattern.Exceptions)
                        {
                            // 該当する日付の例外の予定の場合は、それを返す。
                            if ((ex as Microsoft.Office.Interop.Outlook.Exception).Deleted)
                            {
                                continue;
                            }
                            Microsoft.Office.Interop.Outlook.AppointmentItem xAI = (ex as Microsoft.Office.Interop.Outlook.Exception).AppointmentItem;
                            if (xAI.Start.Date == date)
                            {
                                return xAI;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Only a failure while walking the exceptions adds detail to the log;
                        // running through the list without a match leaves DETAIL empty.
                        DETAIL = ", 詳細:" + e.Message;
                    }

                    // Both a missing occurrence and a failed search end here. A warning is logged,
                    // a modal dialog is shown, and null is returned after the finally block.
                    Common.Log.Warn("Outlookの定期予定が開けません。ItemID=" + item.ID + DETAIL);
                    Common.Controls.AdvancedDialog.ShowModal(
                        Common.Controls.AdvancedDialogType.Warning,
                        "Outlookの定期予定が開けない",
                        "Outlookの定期予定が開けません。",
                        "Outlookの定期予定を開けませんでした。\nOutlookで作成した定期予定を変更・削除する場合、Outlookで操作してください。\n\nFentabex上の予定は削除されていますが、Outlookの予定は削除されていません。\n次回Outlookと同期すると、Fentabexに予定が登録されます。"
                    );
                }
                finally
                {
                    // COM Interopオブジェクトの参照カウントをデクリメント
                    // (only for COM objects: a managed stand-in for Outlook makes ReleaseComObject throw)
                    if (recurrencePattern != null && System.Runtime.InteropServices.Marshal.IsComObject(recurrencePattern))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(recurrencePattern);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// FentabexのImportanceをOutlookのためにOlImportanceに変換する。
        /// </summary>
        /// <param name="importance">FentabexのImportance。</param>
        public static OlImportance ToOutlookImportance(this Importance importance)
        {
            // High and Normal map directly; any other value, including ones outside the enum,
            // becomes low.
            switch (importance)
            {
                case Importance.High:
                    return OlImportance.olImportanceHigh;
                case Importance.Normal:
                    return OlImportance.olImportanceNormal;
                default:
                    return OlImportance.olImportanceLow;
            }
        }

        /// <summary>
        /// OutlookのOlImportanceをFentabexのImportanceに変換する。
        /// </summary>
        /// <param name="olImportance">OutlookのOlImportance。</param>
        public static Importance ToFentabexImportance(this OlImportance olImportance)
        {
            // The reverse mapping follows the same rule: anything but high or normal becomes Low.
            switch (olImportance)
            {
                case OlImportance.olImportanceHigh:
                    return Importance.High;
                case OlImportance.olImportanceNormal:
                    return Importance.Normal;
                default:
                    return Importance.Low;
            }
        }

        /// <summary>
        /// FentabexのSensitivityをOutlookのためにOLSensitivityに変換する。
        /// </summary>
        /// <param name="sensitivity">FentabexのSensitivity。</param>
        public static OlSensitivity ToOutlookSensitivity(this Sensitivity sensitivity)
        {
            // Confidential, Normal and Personal map directly; anything else becomes private, and
            // the reverse mapping below treats the same three as its explicit cases.
            switch (sensitivity)
            {
                case Sensitivity.Confidential:
                    return OlSensitivity.olConfidential;
                case Sensitivity.Normal:
                    return OlSensitivity.olNormal;
                case Sensitivity.Personal:
                    return OlSensitivity.olPersonal;
                default:
                    return OlSensitivity.olPrivate;
            }
        }

        /// <summary>
        /// OutlookのOLSensitivityをFentabexのSensitivityに変換する。
        /// </summary>
        /// <param name="olSensitivity">OutlookのOLSensitivity。</param>
        public static Sensitivity ToFentabexSensitivity(this OlSensitivity olSensitivity)
        {
            switch (olSensitivity)
            {
                case OlSensitivity.olConfidential:
                    return Sensitivity.Confidential;
                case OlSensitivity.olNormal:
                    return Sensitivity.Normal;
                case OlSensitivity.olPersonal:
                    return Sensitivity.Personal;
                default:
                    return Sensitivity.Private;
            }
        }

        /// <summary>
        /// 定期予定の設定から、次の日を計算する。
        /// </summary>
        /// <param name="currentDate">現在の日。</param>
        /// <param name="pattern">定期予定の情報。</param>
        /// <returns>次の日。</returns>
        public static System.DateTime IncrementDate(DateTime currentDate, RecurrencePattern pattern)
        {
            // 反復間隔 (0の場合は1とする)
            int interval = pattern.Interval;
            if (interval == 0)
            {
                interval = 1;
            }

            switch (pattern.RecurrenceType)
            {
                case OlRecurrenceType.olRecursDaily:
                    // Daily steps keep the time of day of currentDate.
                    return currentDate.AddDays(interval);

                case OlRecurrenceType.olRecursWeekly:
                    // Pattern.Interval is read inside; the result is the next day after
                    // currentDate whose bit is in the mask, skipping the weeks in between.
                    return IncrementDateWeekly(currentDate, pattern);

                case OlRecurrenceType.olRecursMonthly:
                    {
                        // Adds the interval in months, then pins the day to DayOfMonth, capped at
                        // that month's length. For example, DayOfMonth 31 one month after a
                        // January date gives the 29th or the 28th of February. The result is at
                        // midnight.
                        var nextMonth = currentDate.AddMonths(interval);
                        return new DateTime(nextMonth.Year, nextMonth.Month, Math.Min(pattern.DayOfMonth, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month)));
                    }

                case OlRecurrenceType.olRecursYearly:
                    {
                        // Steps interval months from the current date and takes that year, then
                        // sets MonthOfYear and DayOfMonth with the same cap. The result is at
                        // midnight.
                        var nextMonth = currentDate.AddMonths(interval);
                        return new DateTime(nextMonth.Year, pattern.MonthOfYear, Math.Min(pattern.DayOfMonth, DateTime.DaysInMonth(nextMonth.Year, pattern.MonthOfYear)));
                    }

                case OlRecurrenceType.olRecursMonthNth:
                    // IncrementDateNth uses only the year and month of the stepped date.
                    return IncrementDateNth(currentDate.AddMonths(interval), pattern);

                case OlRecurrenceType.olRecursYearNth:
                    // For the yearly nth case, the month is replaced by MonthOfYear, day 1, before
                    // the nth day is chosen.
                    return IncrementDateNth(new DateTime(currentDate.AddMonths(interval).Year, pattern.MonthOfYear, 1), pattern);

                default:
                    Common.Log.Debug("  不明な定期予定の種類=" + pattern.RecurrenceType);
                    // An unknown type moves one day on, so a caller's loop still advances.
                    return currentDate.AddDays(1.0);
            }
        }

        /// <summary>
        /// 曜日のマスク値を計算する。
        /// </summary>
        /// <param name="date">日。</param>
        private static int CalcDayOfWeekMaskValue(DateTime date)
        {
            // Sunday is bit 0 up to Saturday at bit 6, the same flags IncrementDateWeekly tests
            // against DayOfWeekMask.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return 1; // 日
                case DayOfWeek.Monday:
                    return 2; // 月
                case DayOfWeek.Tuesday:
                    return 4; // 火
                case DayOfWeek.Wednesday:
                    return 8; // 水
                case DayOfWeek.Thursday:
                    return 16; // 木
                case DayOfWeek.Friday:
                    return 32; // 金
                case DayOfWeek.Saturday:
                    return 64; // 土
            }
            return 0;
        }

        /// <summary>
        /// 曜日のマスク値から、曜日に変換する。
        /// </summary>
        /// <param name="mask">マスク値。</param>
        private static DayOfWeek DayOfWeekMaskToDayOfWeek(int mask)
        {
            // Only a single-bit mask is converted; any combination, or 0, falls to Sunday.
            switch (mask)
            {
                case 1:
                    return DayOfWeek.Sunday; // 日
                case 2:
                    return DayOfWeek.Monday; // 月
                case 4:
                    return DayOfWeek.Tuesday; // 火
                case 8:
                    return DayOfWeek.Wednesday; // 水
                case 16:
                    return DayOfWeek.Thursday; // 木
                case 32:
                    return DayOfWeek.Friday; // 金
                case 64:
                    return DayOfWeek.Saturday; // 土
                default:
                    return DayOfWeek.Sunday; // ありえない
            }
        }

        /// <summary>
        /// 週単位の定期予定の、次の日を計算する。
        /// </summary>
        /// <param name="currentDate">現在の日。</param>
        /// <param name="pattern">定期予定の情報。</param>
        /// <returns>次の日。</returns>
        private static System.DateTime IncrementDateWeekly(DateTime currentDate, RecurrencePattern pattern)
        {
            // 週に設定されている各曜日をフラグとしたマスク値。
            int dayOfWeekMask = (int)pattern.DayOfWeekMask;
            // Walks forward one day at a time until a day whose bit is set in the mask. On
            // stepping into a Sunday with Interval above 1, the weeks in between are skipped. For
            // example, with Interval 2 and a Monday/Thursday mask, from Thursday the walk reaches
            // Sunday, jumps 7 days to the next Sunday, and returns the Monday after.
            while (true)
            {
                var nextDate = currentDate.AddDays(1);
                if (nextDate.DayOfWeek == DayOfWeek.Sunday && pattern.Interval > 1)
                {
                    nextDate = nextDate.AddDays(7 * (pattern.Interval - 1));
                }
                int mask = CalcDayOfWeekMaskValue(nextDate);
                if ((dayOfWeekMask & mask) != 0)
                {
                    // 曜日フラグとの演算結果が0以外の場合
                    return nextDate;
                }
                // 日を1つ進める
                currentDate = nextDate;
            }
        }

        /// <summary>
        /// N番目の～曜日をOutlookの定期予定の設定を考慮して、開始日時を計算する。
        /// </summary>
        /// <param name="month">N月の日時。日は月初日。時間は定期予定の開始時刻。</param>
        /// <param name="pattern">定期予定の情報。</param>
        /// <returns>指定した月のN番目の～曜日</returns>
        private static DateTime IncrementDateNth(DateTime month, RecurrencePattern pattern)
        {
            // Any mask other than the three combined values is read as a single weekday, so a
            // mixed mask such as Monday plus Wednesday goes through DayOfWeekMaskToDayOfWeek to
            // Sunday.
            switch ((int)pattern.DayOfWeekMask)
            {
                case (2 + 4 + 8 + 16 + 32): // olWeekDays(62)は平日
                    return IncrementDateNthWeekday(month, pattern.Instance, Common.Util.DateUtil.IsWeekday);

                case 1 + 64: // olWeekendDays(65)は休日
                    return IncrementDateNthWeekday(month, pattern.Instance, Common.Util.DateUtil.IsWeekend);

                case (1 + 2 + 4 + 8 + 16 + 32 + 64): // olDayは毎日。
                    return IncrementDateNthDay(month, pattern.Instance);

                default: // 特定の曜日。
                    DayOfWeek dayOfWeek = DayOfWeekMaskToDayOfWeek((int)(pattern.DayOfWeekMask));
                    return IncrementDateNthDayOfWeek(month, pattern.Instance, dayOfWeek);
            }
        }

        /// <summary>
        /// Instance 1 to 4 gives that day of the month; 5, or any other value, gives the last day,
        /// such as the 29th of February in a leap year. Both results are at midnight, so the time
        /// carried in month is not kept.
        /// </summary>
        private static DateTime IncrementDateNthDay(DateTime month, int nth)
        {
            switch (nth)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return new DateTime(month.Year, month.Month, nth);
                case 5: // 最終日
                default:
                    break;
            }

            var nextMonthFirstDay = new DateTime(month.Year, month.Month, 1);
            nextMonthFirstDay = nextMonthFirstDay.AddMonths(1); // 翌月の月1日
            return nextMonthFirstDay.AddDays(-1); // 今月の末日
        }

        /// <summary>
        /// N番目の平日or休日を計算する。
        /// </summary>
        /// <param name="month">N月の日時。日は月初日。時間は定期予定の開始時刻。</param>
        /// <param name="nth">N番目。5は最後。</param>
        /// <param name="predicate">平日or休日の判定。</param>
        /// <returns>指定した月のN番目の平日or休日</returns>
        private static DateTime IncrementDateNthWeekday(DateTime month, int nth, Func<DateTime, bool> predicate)
        {
            // Counts matching days from the 1st. For example, nth 2 with the weekday test in a
            // month that starts on a Saturday skips the 1st and 2nd, counts the 3rd and 4th, and
            // returns the 4th at midnight.
            if (nth <= 4)
            {
                // 4番目までは普通に計算する。
                var date = new DateTime(month.Year, month.Month, 1);
                int wdayOrWendayCount = 0; // 平日or休日が何回目を数える
                while (true)
                {
                    // 平日or休日判定
                    if (predicate(date))
                    {
                        wdayOrWendayCount++;
                    }
                    if (wdayOrWendayCount == nth)
                    {
                        // N番目のn-dayに到達
                        return date;
                    }
                    // 1日進める
                    date = date.AddDays(1);
                }
            }

            // 5番目の場合、翌月１日を計算し、そこからから1日ずつ戻る。
            var nextMonthFirstDay = new DateTime(month.Year, month.Month, 1);
            nextMonthFirstDay = nextMonthFirstDay.AddMonths(1); // 翌月の月1日

            // Any nth above 4 takes the last matching day by walking back from the month's last
            // day. With the weekend test in a month that ends on a Monday, it returns the Sunday
            // before.
            var date2 = nextMonthFirstDay.AddDays(-1); // 今月の末日
            // 曜日判定
            while (true)
            {
                // 平日or休日判定
                if (predicate(date2))
                {
                    return date2;
                }
                // 前日にする
                date2 = date2.AddDays(-1);
            }
        }

        /// <summary>
        /// N番目の～曜日を計算する。
        /// </summary>
        /// <param name="month">N月の日時。日は月初日。時間は定期予定の開始時刻。</param>
        /// <param name="nth">N番目。5は最後。</param>
        /// <param name="dow">曜日。</param>
        /// <returns>指定した月のN番目の～曜日</returns>
        private static DateTime IncrementDateNthDayOfWeek(DateTime month, int nth, DayOfWeek dow)
        {
            // Instances 1 to 4 go to DateUtil.NthWDay. Above 4, the last such weekday is found by
            // walking back from the month's end, at most six days.
            if (nth <= 4)
            {
                // nth番目の木などは、今月何日かは毎月変わるので、独自計算を用意
                return Common.Util.DateUtil.NthWDay(month.Year, month.Month, nth, dow);
            }

            // 5番目の場合、翌月１日を計算し、そこからから1日ずつ戻る。
            var nextMonthFirstDay = new DateTime(month.Year, month.Month, 1);
            nextMonthFirstDay = nextMonthFirstDay.AddMonths(1); // 翌月の月1日

            var date = nextMonthFirstDay.AddDays(-1); // 今月の末日
            // 曜日判定
            while (true)
            {
                if (date.DayOfWeek == dow)
                {
                    return date;
                }

                // 前日にする
                date = date.AddDays(-1);
            }
        }

        /// <summary>
        /// 予定の内容を表示する。
        /// </summary>
        /// <param name="outlookItems">Outlook予定一覧。</param>
        public static void DisplayItems(List<OutlookItem> outlookItems)
        {
            // Writes one debug line per item, using the item's ToString.
            Common.Log.Debug("予定の内容");
            foreach (var item in outlookItems)
            {
                Common.Log.Debug("  " + item.ToString());
            }
        }
    }
}
