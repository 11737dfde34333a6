/*
 * Keeps the Google calendars available for syncing in a static cache, saved as JSON in the roaming
 * folder. Calendars loads the file on first use; when that yields null, it falls back to a single
 * selected entry with id primary. GetCalendars replaces the cache from the account's calendar list
 * and saves it. SelectedCalendars filters the cache on each read, and GetCalendarNameToAdd picks
 * where new events go, either from a remembered choice file or from a dropdown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Properties;
using Common.Controls;
using Common.Util;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

namespace Fentabex.Sync.Google
{
	static class GoogleCalendarList
	{
		/// <summary>保存先のファイル名</summary>
		private const string FileName = "Calendars.json";

		/// <summary>登録可能なカレンダー一覧</summary>
		private static List<CalendarListEntry> calendars;

		/// <summary>
		/// 登録可能なカレンダー一覧
		/// </summary>
		public static List<CalendarListEntry> Calendars {
			get {
				// Once set, the cache is not reread from disk; only GetCalendars replaces it.
				if(calendars != null) {
					return calendars;
				}
				// 初回取得時に読み込む
				calendars = JsonUtil.Desialize<List<CalendarListEntry>>(Path.Combine(Program.RoamingFolder, FileName), "Googleカレンダー情報");
				if (calendars != null) {
					return calendars;
				}

				Common.Log.Debug("Googleカレンダー一覧を初期化します。");
				var primaryEntry = new CalendarListEntry();
				primaryEntry.Summary = "primary";
				primaryEntry.Id = "primary";
				primaryEntry.BackgroundColor = "#9fc6e7";
				primaryEntry.Selected = true;
				calendars = new List<CalendarListEntry>();
				calendars.Add(primaryEntry);
				return calendars;
			}
		}

		/// <summary>
		/// Googleカレンダー取得
		/// </summary>
		public static async Task<List<CalendarListEntry>> GetCalendars() {
		    CalendarService service = await GoogleOAuth.GetCalendarService();

			// The cache is replaced only after the fetch succeeds.
			var fetched = new List<CalendarListEntry>();

			Common.Log.Debug("カレンダーの一覧を取得します。");
			var items = service.CalendarList.List().Execute();
			foreach(var p in items.Items) {
				// Calendars are skipped only by exact display name, so just these two summaries
				// are left out.
				if(p.Summary == "連絡先の誕生日と予定") {
					// 誕生日の場合は飛ばす
					continue;
				}
				if (p.Summary == "日本の祝日") {
					// 日本の祝日も飛ばす
					continue;
				}

				Common.Log.Debug("  " + p.Summary);
				fetched.Add(p);
			}
			// Selection flags now come from the fetched entries, replacing any selection held in
			// the old cache.
			calendars = fetched;
			SaveCalendars();
			return calendars;
		}

		/// <summary>
		/// 選択情報を保存する
		/// </summary>
		public static void SaveCalendars() {
			JsonUtil.Serialize(Path.Combine(Program.RoamingFolder, FileName), Calendars, "Googleカレンダー情報");
		}

		/// <summary>
		/// 選択状態にある連携先のカレンダー一覧
		/// </summary>
		public static List<CalendarListEntry> SelectedCalendars {
			get {
				var entries = new List<CalendarListEntry>();
				foreach(var p in Calendars) {
					if (p.IsSelected()) {
						entries.Add(p);
					}
				}
				return entries;
			}
		}


        /// <summary>
        /// 登録先のカレンダー選択情報をクリアする
        /// </summary>
        public static void ClearSelectedGoogleCalendar() {
            // Clearing both the don't-ask-again record and the remembered file makes the next
            // GetCalendarNameToAdd show the dialog again. File.Delete does not throw when the file
            // is missing.
            DontAskAgain.Clear("Googleカレンダーの登録先");
            File.Delete(Path.Combine(Program.RoamingFolder, "SelectedGoogleCalendar.txt"));
            AdvancedDialog.ShowModal(AdvancedDialogType.Information, null, "クリアしました。");
        }

		/// <summary>
		/// 新規登録可能なカレンダーの名前を取得する
		/// </summary>
		/// <returns>新規登録対象のカレンダー名</returns>
		public static string GetCalendarNameToAdd() {
			var fn = Path.Combine(Program.RoamingFolder, "SelectedGoogleCalendar.txt");
			if (File.Exists(fn)) {
				using (var sr = new StreamReader(fn)) {
					return sr.ReadLine();
				}
			}

			// 選択肢を作成する
			var choices = new Choice[SelectedCalendars.Count + 1];
			var ix = 0;
			string calendarName = null;
			foreach(var p in SelectedCalendars) {
				var calendarId = p.Id;
				// Each choice stores the calendar Id, not its Summary, into the captured
				// calendarName that is returned below.
				choices[ix] = new Choice(p.Summary, new System.Threading.WaitCallback((o) => {
					// 選択されたカレンダーを記憶する
					calendarName = calendarId;
				}));
				ix++;
			}
			choices[ix] = new Choice(
				Properties.Resources.Delete,
				"Googleカレンダーに登録しない",
				new System.Threading.WaitCallback((o) => {
					calendarName = null;
				}));
			
			FormUtil.InvokeAsGuiThread(CalendarForm.Instance, () => {
				var param = new AdvancedDialogParam(AdvancedDialogType.Dropdown, "Googleカレンダーの登録先");
				param.Text = "予定をGoogleカレンダーに登録します";
				param.MainText = "登録先のカレンダーを選択してください。";
				param.Choices = choices;
				var result = AdvancedDialog.ShowModal(param);
				// The choice is written to the file only when the don't-ask-again button was used,
				// so later calls return it without asking.
				if(result.DontAskAgainButton != null) {
					using (var sw = new StreamWriter(fn)) {
						sw.WriteLine(calendarName);
					}
				}
			});
			return calendarName;
		}
	}
}
