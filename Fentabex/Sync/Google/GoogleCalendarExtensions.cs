using Common.Util;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Requests;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fentabex.Sync.Google {
	public static class GoogleCalendarExtensions {
		/// <summary>
		/// Googleカレンダーから予定を取得
		/// </summary>
		/// <param name="req">Googleカレンダーリクエスト</param>
		/// <param name="range">同期対象範囲</param>
		/// <returns>予定一覧</returns>
		internal static Events Fetch(this EventsResource.ListRequest req, DateRange range) {
			// SingleEvents expands recurring events into separate instances. It is also required
			// by Google for StartTime ordering.
			req.SingleEvents = true;
			req.OrderBy = EventsResource.ListRequest.OrderByEnum.StartTime;
			req.TimeMin = range.Start;
			req.TimeMax = range.End;
			// At most 10000 events per page. Later pages are requested through NextPageToken in
			// GetEvents.
			req.MaxResults = 10000;

			return req.Execute();
		}

		/// <summary>
		/// 指定したカレンダーにあるイベントを取得する
		/// </summary>
		/// <param name="service">接続情報オブジェクト</param>
		/// <param name="calendar">カレンダー</param>
		/// <param name="range">範囲</param>
		/// <returns>イベント一覧</returns>
		internal static List<Event> GetEvents(this CalendarService service
			, CalendarListEntry calendar, DateRange range) {

			Common.Log.Debug("Googleカレンダーに登録されているイベントを取得します。該当カレンダー:" + calendar.Summary);
			var googleEvents = new List<Event>();

			try {
				var req = service.Events.List(calendar.Id);
				var items = req.Fetch(range);

				while (true) {
					if (items.Items == null || items.Items.Count == 0) {
						Common.Log.Debug("登録済みのイベントはありません");
						break;
					}
					else {
						foreach (var p in items.Items) {
							// 色付け用途
							if (Properties.Settings.Default.GoogleUseCalendarSpecificColor) {
								// With calendar-specific colors, ColorId carries the calendar's
								// hex background color instead of a Google color number.
								// ToFentabexItem reads it back as hex under the same setting.
								p.ColorId = calendar.BackgroundColor;
							}

							// 読み込み先を突っ込んでおく。データベースには登録されないはず。
							p.Transparency = calendar.Id;
							googleEvents.Add(p);
						}
						if (string.IsNullOrEmpty(items.NextPageToken)) {
							break;
						}
						Common.Log.Trace("次のトークンを処理");
						req.PageToken = items.NextPageToken;
						items = req.Execute();
						continue;
					}
				}
			}
			catch (Common.Exceptions.CancelException ex) {
				// キャンセルされた場合は、指定継続とはならない。
				Common.Log.Warn("接続がキャンセルされました。" + ex.Message);
				// Cancellation and protocol (token) errors propagate unchanged. Every other error
				// is converted to CancelException, so callers see only these two kinds.
				throw;
			}
			catch (DotNetOpenAuth.Messaging.ProtocolException) {
				// トークンの有効期限切れ等。
				throw;
			}
			catch (Exception ex) {
				Common.Log.Error("Googleカレンダーからイベントを取得できませんでした。", ex);
				throw new Common.Exceptions.CancelException("Googleカレンダーからイベントを取得できませんでした。" + ex.Message);
			}
			Common.Log.Debug("Googleカレンダーから取得した件数：" + googleEvents.Count);
			return googleEvents;
		}

		/// <summary>
		/// Googleに登録されたイベントを取得する
		/// </summary>
		/// <param name="service">Googleサービス</param>
		/// <param name="googleId">Google ID</param>
		/// <returns>イベント</returns>
		internal static Event GetEvent(this CalendarService service, string googleId) {
			Common.Log.Debug("Googleカレンダーのイベントを取得します。googleId=" + googleId);

			try {
				// 取得対象はユーザIDの基本系スケジュールのみ
				var result = service.Events.Get("primary", googleId).Execute();
				if (result == null) {
					Common.Log.Debug("登録済みのイベントはありません");
					return null;
				}
				return result;
			}
			catch (Common.Exceptions.CancelException ex) {
				Common.Log.Warn("認証をキャンセルしました。" + ex.Message);
			}
			catch (Exception ex) {
				Common.Log.Error("Googleカレンダーからイベントを取得できませんでした。", ex);
			}
			return null;
		}

		/// <summary>
		/// FentabexのDateTimeからGoogleカレンダーへ渡すDateTime文字列を作成する
		/// </summary>
		/// <param name="dt">Fentabexの日時型</param>
		/// <returns>Googleカレンダーの日時文字列</returns>
		internal static string ToInternetTimeFormat(this DateTime dt) {
			// The offset is fixed at +09:00 whatever the machine's zone. Fields are zero-padded,
			// so year 7, month 3, second 5 become 0007-03-..:..:05.
			return string.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}+09:00",
				dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
		}

		/// <summary>
		/// FentabexのDateTimeからGoogleカレンダーへ渡す日付文字列を作成する
		/// </summary>
		/// <param name="dt">Fentabexの日時型</param>
		/// <returns>Googleカレンダーの日付文字列</returns>
		internal static string ToInternetDateFormat(this DateTime dt) {
			return string.Format("{0:D4}-{1:D2}-{2:D2}",
				dt.Year, dt.Month, dt.Day);
		}

		/// <summary>
		/// Googleカレンダーの日時型をFentabexで扱う時間に変換する
		/// </summary>
		/// <param name="edt">Googleカレンダーの日時型</param>
		/// <returns>Fentabexの時間</returns>
		internal static DateTime ToDateTime(this EventDateTime edt) {
			// All-day events carry Date and have no DateTime. Timed events use DateTime, and
			// .Value throws if both are null.
			return edt.Date != null ? DateTime.Parse(edt.Date) : edt.DateTime.Value;
		}

		/// <summary>
		/// FentabexのDateTimeからGoogleカレンダーのタイムゾーン付きの日時情報形式に変換する
		/// </summary>
		/// <param name="dt">Fentabexの日時型</param>
		/// <returns>Googleカレンダーの日時形式</returns>
		internal static EventDateTime ToEventDateTime(this DateTime dt) {
			var edt = new EventDateTime();
			// The offset is attached but only dto.DateTime is kept, so the result is the same
			// wall-clock value as dt.
			var dto = new DateTimeOffset(dt, TimeZone.CurrentTimeZone.GetUtcOffset(dt));
			edt.DateTime = dto.DateTime;
			return edt;
		}

		/// <summary>
		/// FentabexでいうGoogle連携情報(GoogleCalendar)を作成する
		/// </summary>
		/// <param name="ev">Googleカレンダー情報</param>
		/// <param name="id">項目ID</param>
		/// <returns>Google連携情報</returns>
		internal static Fentabex.Schedule.Item ToFentabexItem(this Event ev, long id) {
			ColorMap colorMap;
			// No color uses map entry 0. Otherwise a Google color number n maps to index n - 1, so
			// "3" gives entry 2.
			if (ev.ColorId == null) {
				// デフォルトカラーに設定する
				colorMap = GoogleColorMapping.GetColorMap(0);
			}
			else if (Properties.Settings.Default.GoogleUseCalendarSpecificColor) {
				// カラー項目が渡ってくるとき、カレンダーの色で登録する
				colorMap = new ColorMap(0, 0, ev.ColorId.FromHex());
			}
			else {
				colorMap = GoogleColorMapping.GetColorMap(int.Parse(ev.ColorId) - 1);
			}

			try {
				var item = new Fentabex.Schedule.Item();
				item.ID = id;
				item.Title = ev.Summary;
				item.Memo = ev.Description.AdjustLinefeedCode();
				item.Location = ev.Location;
				item.CategoryID = colorMap.Category;
				item.BackgroundColor = colorMap.Color;
				item.StartDate = ev.Start.ToDateTime();
				item.EndDate = ev.End.ToDateTime();
				item.GoogleId = ev.Id;
				var td = item.EndDate.Subtract(item.StartDate);
				// TimeSpan.Hours is the 0–23 part, so this means a midnight start lasting whole
				// days. Seconds are ignored. A 00:00 to next 00:00 event counts as all-day, but a
				// zero-length midnight event does not.
				if (ev.Start.Date != null || (item.StartDate.Hour == 0 && item.StartDate.Minute == 0 && td.Ticks > 0 && td.Minutes == 0 && td.Hours % 24 == 0)) {
					item.IsAllDay = true;
					// Google's end date is exclusive, while Fentabex keeps an inclusive end. A
					// next-day 00:00 end becomes 23:59 of the last day. ToGoogleItem reverses
					// this.
					item.EndDate = item.EndDate.AddMinutes(-1);
				}

				return item;
			}
			catch(Exception ex) {
				Common.Log.Error("GoogleカレンダーのイベントをFentabexの予定に変換できません。", ex);
				return null;
			}
		}

		/// <summary>
		/// FentabexのItemをGoogleカレンダーのイベントに変換する
		/// </summary>
		/// <param name="item">Fentabexの予定</param>
		/// <returns>Googleカレンダー情報</returns>
		internal static Event ToGoogleItem(this Fentabex.Schedule.Item item) {
			var ev = new Event();
			ev.Summary = item.Title;
			ev.Location = item.Location;
			ev.Description = item.Memo;
			if (item.IsAllDay) {
				ev.Start = new EventDateTime();
				ev.Start.Date = item.StartDate.ToInternetDateFormat();
				ev.End = new EventDateTime();
                // 終了日時が開始日時と同じ場合は登録できないので、1日加算する（Item終了日時の保持内容は別の項目にて吸収する）
				ev.End.Date = item.EndDate.AddDays(1).ToInternetDateFormat();
			}
			else {
				ev.Start = item.StartDate.ToEventDateTime();
				ev.End = item.EndDate.ToEventDateTime();
			}
			ev.ColorId = GoogleColorMapping.GetColorIdFromColor(item.BackgroundColor).ToString();
			return ev;
		}

		/// <summary>
		/// CalendarListEntryを同等の値を持っている
		/// Calendarに変換する
		/// </summary>
		/// <param name="entry">変換するエントリ</param>
		/// <returns>変換したエントリ</returns>
		internal static global::Google.Apis.Calendar.v3.Data.Calendar ToCalendar(this CalendarListEntry entry) {
			return new global::Google.Apis.Calendar.v3.Data.Calendar {
				Description = entry.Description,
				ETag = entry.ETag,
				Id = entry.Id,
				Kind = entry.Kind,
				Location = entry.Location,
				Summary = entry.Summary,
				TimeZone = entry.TimeZone
			};
		}

		/// <summary>
		/// FentabexのItemが終日指定されているか判定する
		/// </summary>
		/// <param name="ev">Googleカレンダー情報</param>
		/// <returns>終日の場合はtrue</returns>
		internal static bool IsAllday(this Event ev) {
			if (ev.Start.Date != null) {
				// こっちはセットされていたら終日
				return true;
			}

			var st = ev.Start.ToDateTime();
			var ed = ev.End.ToDateTime();
			var td = ed.Subtract(st);
			// Uses the same whole-day rule as ToFentabexItem, so the two must change together.
			if (st.Hour == 0 && st.Minute == 0 && td.Ticks > 0 && td.Minutes == 0 && td.Hours % 24 == 0) {
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// 指定したエントリが選択状態にあるかどうか判定する
		/// </summary>
		/// <param name="entry">カレンダーのエントリ</param>
		/// <returns>選択されている場合はtrue</returns>
		internal static bool IsSelected(this CalendarListEntry entry) {
			if (entry == null) {
				return false;
			}
			// An unset Selected counts as not selected.
			if(!entry.Selected.HasValue) {
				return false;
			}
			return entry.Selected.Value;
		}
	}
}
