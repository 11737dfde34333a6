/*
 * Pushes queued add, update and delete operations from Fentabex to Google Calendar. Sync loops
 * over PrepareData, which loads the queue from GoogleDelaySyncDB into delaySyncData, and Commit,
 * which hands each entry to CommitItem. CommitItem dispatches to an insert, patch or delete call
 * and then updates GoogleDB and the item store. Entries that fail are taken out of delaySyncData
 * before the queue is cleared, so they stay for a later run. The service field is set only in
 * CanSync, so CanSync has to run before Sync for any Google call to work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Fentabex.Util;
using Common;
using Common.Controls;
using Common.Exceptions;
using Common.Util;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

namespace Fentabex.Sync.Google {
	/// <summary>
	/// Google連携モジュール
	/// </summary>
	public class FentabexToGoogleSynchronizer : ISyncronizer {

		/// <summary>Googleサービス</summary>
		protected CalendarService service;

		/// <summary>リアルタイム同期かどうか</summary>
		private bool isRealTime;

		/// <summary>遅延同期用データ</summary>
		protected Dictionary<string, GoogleDelaySyncData> delaySyncData;

		/// <summary>直前のコミットで失敗した項目があったかどうか</summary>
		private bool hasCommitFailure = false;

		/// <summary>FentabexからGoogleカレンダーに新規登録した件数</summary>
		private int countInsertFentabexToGoogle = 0;

		/// <summary>FentabexからGoogleカレンダーで更新した件数</summary>
		private int countUpdateFentabexToGoogle = 0;

		/// <summary>FentabexからGoogleカレンダーで削除した件数</summary>
		private int countDeleteFentabexToGoogle = 0;

		/// <summary>同期種別</summary>
		protected override string SyncType {
			get {
				return "Googleカレンダー(遅延同期)";
			}
		}

		
		/// <summary>
		/// 同期結果
		/// </summary>
		public override string Result {
			get {
				// The counters are never reset, so this text totals every pass of the Sync loop
				// and every earlier Sync call on this instance.
				return string.Concat("FentabexからGoogleカレンダーへ同期した件数",
					"\n　登録：", this.countInsertFentabexToGoogle, "件",
					"\n　更新：", this.countUpdateFentabexToGoogle, "件",
					"\n　削除：", this.countDeleteFentabexToGoogle, "件");
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal FentabexToGoogleSynchronizer(bool isRealTime) {
			// Only CanSync reads this flag, to require the extra real-time permission.
			this.isRealTime = isRealTime;
		}

		/// <summary>
		/// 同期処理を行う
		/// </summary>
		/// <param name="args">引数</param>
		/// <returns>正常終了したかどうか</returns>
		internal override bool Sync(ThreadArgs args) {
			// A DateTime.MinValue at either end means no range was given. Range then keeps the
			// value it already had.
			if (args != null && !args.DateRange.Start.Equals(DateTime.MinValue) && !args.DateRange.End.Equals(DateTime.MinValue)) {
				// 同期範囲が指定されたとき
				Range = args.DateRange;
			}

			// Any exception from loading, committing or reloading ends the loop and is logged, and
			// it does not change the return value.
			try {
				// Commit clears only the entries loaded in this pass. Entries queued during Commit
				// remain in the store, so the loop runs until a reload finds none or an entry fails.
				while (true) {
					PrepareData();
					Commit();
					// Stopping on failure matters: a failed entry stays in the store, so the
					// reload would never be empty and the loop would repeat forever.
					if (this.hasCommitFailure || GoogleDelaySyncDB.LoadDelaySyncData().Count == 0) {
						break;
					} else {
						Log.Debug("Googleカレンダー同期中に更新された予定を更新します。");
					}
				}
			}
			catch (Exception ex) {
				Log.Error(this.SyncType + "でエラーが発生しました。", ex);
			}
			// The result is true on every path, including after a logged exception. Failures show
			// only in the log and in the queue.
			return true;
		}

		/// <summary>
		/// 同期できるかどうか
		/// </summary>
		/// <returns>可能かどうか</returns>
		public async override System.Threading.Tasks.Task<bool> CanSync() {
			// 認証を目的としているため事前にインスタンス取得
			this.service = await GoogleOAuth.GetCalendarService();
			if (!SpecialThanks.AllowSyncFentabexToGoogle) {
				return false;
			}
			if (this.isRealTime && !SpecialThanks.AllowRealTimeSyncGoogle) {
				return false;
			}
			if (this.service == null) {
				Log.Debug("Googleカレンダーへの接続に失敗しています。同期せずに終了します。");
				return false;
			}
			else if (GoogleCalendarList.SelectedCalendars.Count == 0) {
				// Reached only when no calendar is selected. Because the Calendars fallback marks
				// primary as selected, this needs a saved or fetched list with no selected entry.
				AdvancedDialog.ShowModal(AdvancedDialogType.Information, "選択されているGoogleカレンダーがない状態で同期開始", "Googleカレンダーと同期しません",
					"同期するGoogleカレンダーが選択されていません。\n設定画面→Google連携から、同期するGoogleカレンダーを選択してください。");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 必要な前情報の取得を行う
		/// </summary>
		/// <returns>成功したかどうか</returns>
		protected override bool Setup() {
			return true;
		}

		/// <summary>
		/// 同期用データを取得
		/// </summary>
		protected override void PrepareData() {
			// 遅延編集された情報を取得する
			this.delaySyncData = GoogleDelaySyncDB.LoadDelaySyncData();
		}

		/// <summary>
		/// 差分の確認を行う
		/// </summary>
		protected override void CheckDifference() {
			// 特に何も実施しない
		}

		/// <summary>
		/// 処理を反映
		/// </summary>
		protected override void Commit() {
			Log.Debug("FentabexからGoogleカレンダーへ同期します。");
			// The counts come from the entries loaded by PrepareData, before any of them is
			// committed.
			Log.Debug("  Fentabex→Google 登録:{0} 更新:{1} 削除:{2}", this.CountDelaySyncOperation(DelaySyncType.Add), this.CountDelaySyncOperation(DelaySyncType.Update), this.CountDelaySyncOperation(DelaySyncType.Delete));
			// Failed keys are collected and removed after the loop, because removing from a
			// Dictionary while enumerating it throws InvalidOperationException.
			var failedKeys = new List<string>();
			foreach (var p in this.delaySyncData) {
				if (!this.CommitItem(p.Value)) {
					failedKeys.Add(p.Key);
				}
			}
			foreach (var key in failedKeys) {
				this.delaySyncData.Remove(key);
			}
			this.hasCommitFailure = failedKeys.Count > 0;

			// Only entries whose Google call succeeded are cleared, so a failed
			// operation stays queued for the next sync.
			GoogleDelaySyncDB.Clear(this.delaySyncData);
			Log.Debug("FentabexからGoogleカレンダーへの同期が完了しました。");
		}

		/// <summary>
		/// 1件分のデータをコミットを行う
		/// </summary>
		/// <param name="data">遅延同期データ</param>
		/// <returns>失敗しなかったかどうか（対象がなく処理しなかった場合も true）</returns>
		private bool CommitItem(GoogleDelaySyncData data) {
			// Cases that find nothing to do break out to the final return true, so their queue
			// entry is cleared and not retried. Only the three Google operations can return false.
			switch (data.Operation) {
				case DelaySyncType.Add:
					var addItem = ItemDBUtil.Load(data.ItemId);
					if (addItem == null) {
						Log.Debug("追加対象となっていた予定が削除されています。ItemId=" + data.ItemId);
						break;
					}
					// An entry without a calendar goes to the account's primary calendar.
					string calendar = string.IsNullOrEmpty(data.Calendar) ? "primary" : data.Calendar;
					return this.AddTargetItem(addItem, calendar);
				case DelaySyncType.Update:
					var updItem = ItemDBUtil.Load(data.ItemId);
					if (updItem == null) {
						Log.Debug("更新対象となっていた予定が削除されています。ItemId=" + data.ItemId);
						break;
					}
					// The GoogleDB record supplies the ETag and calendar needed for the patch.
					// Without one, the update is dropped.
					var ge = GoogleDB.GetGoogleEvent(updItem);
					if (ge == null) {
						Log.Debug("更新対象となっていますが、Googleイベントが登録されていません。ItemId= " + updItem.ID);
						break;
					}
					return this.UpdateTargetItem(updItem, ge);
				case DelaySyncType.Delete:
					// Delete uses only the Google id and calendar kept in the queue entry and does
					// not load the item.
					var gg = new GoogleEvent(data.GoogleId, data.Calendar);
					return this.DeleteTargetItem(gg);
				case DelaySyncType.None:
					Log.Debug("操作区分がNopです。GoogleId=" + data.GoogleId);
					break;
			}
			return true;
		}

		/// <summary>
		/// 新規に登録する
		/// </summary>
		/// <param name="item">対象項目</param>
		/// <param name="calendar"></param>
		/// <returns>成功したかどうか</returns>
		private bool AddTargetItem(Fentabex.Schedule.Item item, string calendar) {
			try {
				Log.Debug("Googleカレンダーへ登録します。ItemId=" + item.ID);
				var je = item.ToGoogleItem();
				var result = this.service.Events.Insert(je, calendar).Execute();

				Log.Debug(1, "FentabexのDBを更新します。GoogleId=" + result.Id);
				var ge = new GoogleEvent(item, result, calendar);
				ge.Updated = DateTime.Now;
				Store.GoogleDB.Add(ge);

				// The item's GoogleId is saved because the patch in UpdateTargetItem addresses the
				// Google event by item.GoogleId.
				item.GoogleId = ge.GoogleId;
				Store.ItemDBUtil.UpdateGoogleIdForGoogleSync(item);
				// Counted only after the Google call and both store writes have succeeded. Any
				// exception on the way returns false and keeps the entry queued.
				this.countInsertFentabexToGoogle++;
				return true;
			}
			catch (Exception ex) {
				Log.Error("Googleカレンダーへの登録に失敗しました。ItemId=" + item.ID, ex);
			}
			return false;
		}

		/// <summary>
		/// 予定を上書きする
		/// </summary>
		/// <param name="item">対象項目</param>
		/// <param name="ge">Googleイベント</param>
		/// <returns>成功したかどうか</returns>
		private bool UpdateTargetItem(Fentabex.Schedule.Item item, GoogleEvent ge) {
			try {
				Log.Debug("Googleカレンダーのイベントを更新します。GoogleId=" + item.GoogleId);
				var je = item.ToGoogleItem();
				// ETagをなくすと強制的に書き込まれるようになる（とりあえずはETagをつけて実施する）
				je.ETag = ge.ETag;
				// The calendar comes from the GoogleDB record and the event id from the item. Any
				// exception, for example a rejected ETag, returns false and leaves the entry
				// queued.
				var result = this.service.Events.Patch(je, ge.Calendar, item.GoogleId).Execute();

				Log.Debug(1, "FentabexのDBを更新します。GoogleId=" + result.Id);
				// Keeping the server's new ETag lets the next patch of this event match its
				// current version.
				ge.ETag = result.ETag;
				ge.Updated = DateTime.Now;
				Store.GoogleDB.Update(ge);
			    this.countUpdateFentabexToGoogle++;
				return true;
			}
			catch (Exception ex) {
				Log.Error("Googleカレンダーの更新に失敗しました。GoogleId=" + item.GoogleId, ex);
			    return false;
			}
		}

		/// <summary>
	    /// 予定を改定する
	    /// </summary>
	    /// <param name="item">対象項目</param>
	    /// <param name="ge">Googleイベント</param>
	    /// <returns>成功したかどうか</returns>
	    private bool UpdateTargetItemRetry(Fentabex.Schedule.Item item, GoogleEvent ge) {
	        try {
	            // Takes the ETag from a fresh read of the event instead of the stored record.
	            // GetEvent returns null on any error, which ends here with false.
	            var original = this.service.GetEvent(item.GoogleId);
	            if (original == null) {
	                Log.Error("Googleカレンダーの更新に失敗しました。GoogleId=" + item.GoogleId);
	                return false;
	            }
	            else {
	                Log.Debug("Googleカレンダーのイベントを更新します。GoogleId=" + item.GoogleId);
	                var je = item.ToGoogleItem();
	                // ETagをなくすと強制的に書き込まれるようになる（とりあえずはETagをつけて実施する）
	                je.ETag = original.ETag;
	                var result = this.service.Events.Patch(je, ge.Calendar, item.GoogleId).Execute();

	                Log.Debug(1, "FentabexのDBを更新します。GoogleId=" + result.Id);
	                ge.ETag = result.ETag;
	                ge.Updated = DateTime.Now;
	                Store.GoogleDB.Update(ge);
	                this.countUpdateFentabexToGoogle++;
	                return true;
	            }
	        }
	        catch (Exception ex) {
	            Log.Error("Googleカレンダーの更新に失敗しました。GoogleId=" + item.GoogleId, ex);
	            return false;
	        }
	    }

        /// <summary>
        /// 予定を削除する
        /// </summary>
        /// <param name="ge">Googleイベント</param>
        /// <returns>成功したかどうか</returns>
        private bool DeleteTargetItem(GoogleEvent ge) {
			try {
				Log.Debug("Googleカレンダーから削除します。GoogleId=" + ge.GoogleId);
				// On success the local GoogleDB record is removed too, so the event is no longer
				// tracked.
				this.service.Events.Delete(ge.Calendar, ge.GoogleId).Execute();

			    Log.Debug(1, "FentabexのDBのGoogleカレンダー情報を削除します。GoogleId=" + ge.GoogleId);
                Store.GoogleDB.Delete(ge);
			    this.countDeleteFentabexToGoogle++;
				return true;
			}
			catch (Exception ex) {
				// Recognized only by this message text. An event already gone from Google counts
				// as deleted: its local record is removed if possible, and returning true clears
				// the entry.
				if (ex.Message.Contains("Resource has been deleted")) {
					// 削除済みの場合は登録されていたものとする
					Log.Debug("Googleカレンダーの予定はすでに削除されています。GoogleId=" + ge.GoogleId, ex);
					try {
						// エラーで止まらないように
						Log.Debug(1, "FentabexのDBのGoogleカレンダー情報を削除します。GoogleId=" + ge.GoogleId);
						Store.GoogleDB.Delete(ge);
					}
					catch {
						;
					}
					return true;
				}
				Log.Error("Googleカレンダーからの削除に失敗しました。GoogleId=" + ge.GoogleId, ex);
			    return false;
			}
		}


		/// <summary>
		/// 指定の操作の件数を取得する
		/// </summary>
		/// <param name="operation">操作</param>
		/// <returns>件数</returns>
		private int CountDelaySyncOperation(DelaySyncType operation) {
			var i = 0;
			foreach (var p in this.delaySyncData.Values) {
				if (p.Operation == operation) {
					i++;
				}
			}
			return i;
		}
	}
}
