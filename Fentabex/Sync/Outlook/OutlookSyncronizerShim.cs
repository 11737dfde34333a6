/*
 * Forwards Outlook operations to a synchronizer loaded at run time by reflection from
 * OutlookSync.dll, so nothing here references Outlook types directly. Sync, Add, Update, Delete,
 * Open and GetCategories first check the SyncOutlook setting and then build a fresh instance
 * through CreateInstance. Sync, Add, Update and Delete call TearDown afterwards. A disabled
 * setting, a missing interop assembly, module or type, or a failed construction gives null or no
 * action rather than an exception. The real-time synchronizer is a separate type, created once and
 * kept in a static field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Fentabex.Schedule;
using Common;

namespace Fentabex.Sync.Outlook {
	/// <summary>
	/// Outlook連携用プロシージャ呼び出しモジュール
	/// </summary>
	public static class OutlookSyncronizerShim {
		/// <summary>Outlook連携のリアルタイム同期用のインスタンス</summary>
		private static ISyncronizer realTimeInstance;

		/// <summary>Outlookとの連携予定入力が有効化を判定</summary>
		public static bool EnableOutlookReminderSet {
			get { return Properties.Settings.Default.EnableOutlookReminderSet; }
		}

		/// <summary>
		/// Outlookと同期する
		/// </summary>
		/// <param name="args">動作パラメータ</param>
		/// <returns>結果文字列</returns>
		public static string Sync(ThreadArgs args) {
			// Sync returns null instead of a result text when Outlook sync is off or no instance
			// can be built.
			if (!Properties.Settings.Default.SyncOutlook) {
				return null;
			}

			// A new instance is built on every call, and Result is read before TearDown is called.
			var instance = CreateInstance();
			if (instance != null) {
				instance.Sync(args);
				var result = instance.Result;
				instance.TearDown();
				return result;
			}
			return null;
		}

		/// <summary>
		/// Outlookの予定に追加する
		/// </summary>
		/// <param name="item">予定</param>
		public static void Add(Item item) {
			if (!Properties.Settings.Default.SyncOutlook) {
				return;
			}

			var instance = CreateInstance();
			if (instance != null) {
				instance.Add(item);
				instance.TearDown();
			}
		}

		/// <summary>
		/// Outlookの予定を更新する
		/// </summary>
		/// <param name="item">予定</param>
		public static void Update(Item item) {
			if (!Properties.Settings.Default.SyncOutlook) {
				return;
			}

			var instance = CreateInstance();
			if (instance != null) {
				instance.Update(item);
				instance.TearDown();
			}
		}

		/// <summary>
		/// Outlookの予定を削除する
		/// </summary>
		/// <param name="item">予定</param>
		public static void Delete(Item item) {
			if (!Properties.Settings.Default.SyncOutlook) {
				return;
			}

			var instance = CreateInstance();
			if (instance != null) {
				instance.Delete(item);
				instance.TearDown();
			}
		}

		/// <summary>
		/// Outlookで予定を開く
		/// </summary>
		/// <param name="selectMode">対象カレンダー</param>
		/// <param name="start">開始日</param>
		/// <param name="days">日数</param>
		public static void Open(CalendarSelection selectMode, DateTime start, int days) {
			if (!Properties.Settings.Default.SyncOutlook) {
				return;
			}

			var instance = CreateInstance();
			if (instance != null) {
				instance.Open(selectMode, start, days);
			}
		}

		/// <summary>
		/// カテゴリの一覧を取得する
		/// </summary>
		/// <returns>カテゴリとそれに対応する色のリスト</returns>
		public static List<Tuple<string, Color>> GetCategories() {
			if (!Properties.Settings.Default.SyncOutlook) {
				return null;
			}

			var instance = CreateInstance();
			if (instance != null) {
				// Null here means sync is disabled or unavailable, so callers must handle a null
				// list.
				return instance.GetCategories();
			}
			return null;
		}

		/// <summary>
		/// Outlook連携に必須となるDLLの存在確認を行う
		/// </summary>
		/// <returns>存在しているかどうか</returns>
		public static bool CheckOutlookAssemblyExist() {
			try {
				// Loading by full display name succeeds only for exactly the named version and
				// public key. Any load exception means Outlook sync is unavailable.
				Assembly.Load("Office, Version=14.0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c");
				Assembly.Load("Microsoft.Office.Interop.Outlook, Version=14.0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c");
			}
			catch (Exception ex) {
				Log.Debug("Outlook同期に必要なDLLを読み込めません。type=" + ex.GetType() + " " + ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Outlook連携用のモジュールを取得する
		/// </summary>
		/// <returns>Outlook連携用のモジュール</returns>
		private static ISyncronizer CreateInstance() {
			// The interop check runs again on every call, before OutlookSync.dll is loaded.
			if (!CheckOutlookAssemblyExist()) {
				return null;
			}

			try {
				var asm = Assembly.LoadFrom("OutlookSync.dll");
				if (asm == null) {
					Log.Debug("Outlook同期モジュールを読み込めません。");
					return null;
				}
				var t = asm.GetType("OutlookSync.OutlookSyncronizer");
				if (t == null) {
					Log.Debug("Outlook同期用のクラスを読み込めません。");
					return null;
				}
				// The as cast yields null when the type does not implement ISyncronizer. A
				// constructor failure throws and is caught below.
				var instance = Activator.CreateInstance(t) as ISyncronizer;
				if (instance == null) {
					Log.Debug("Outlook同期クラスのインスタンスを生成できません。");
					return null;
				}
				// The Fentabex-to-Outlook direction flag is passed through an untyped property
				// before the instance is handed out.
				instance.GeneralProperty1 = Properties.Settings.Default.EnableFentabexToOutlookSync;
				return instance;
			}
			catch (Exception ex) {
				Log.Debug("Outlook同期クラスの読み込みでエラーが発生しました。" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// リアルタイム同期インスタンスを起動する
		/// </summary>
		/// <returns>成功したかどうか</returns>
		public static bool CreateRealTimeInstance() {
			// The real-time instance is created once and cached for the process. Later calls
			// return true without re-reading EnableFentabexToOutlookSync.
			if (realTimeInstance != null) {
				return true;
			}
			// Returning false leaves realTimeInstance null, so the check runs again on the next
			// call.
			if (!CheckOutlookAssemblyExist()) {
				return false;
			}
			try {
				var asm = Assembly.LoadFrom("OutlookSync.dll");
				if (asm == null) {
					Log.Debug("Outlook同期モジュールを読み込めません。");
					return false;
				}
				var t = asm.GetType("OutlookSync.OutlookRealTimeSyncronizer");
				if (t == null) {
					Log.Debug("Outlookリアルタイム同期用のクラスを読み込めません。");
					return false;
				}
				// The static field is assigned before the null check. If the cast fails, the field
				// stays null, so the next call tries again.
				realTimeInstance = Activator.CreateInstance(t) as ISyncronizer;
				if (realTimeInstance == null) {
					Log.Debug("Outlookリアルタイム同期クラスのインスタンスを生成できません。");
					return false;
				}
				// The same direction flag that CreateInstance passes is set once here, when the
				// instance is first created.
				realTimeInstance.GeneralProperty1 = Properties.Settings.Default.EnableFentabexToOutlookSync;
				return true;
			}
			catch (Exception ex) {
				Log.Debug("Outlookリアルタイム同期クラスの読み込みでエラーが発生しました。" + ex.Message);
				return false;
			}
		}
	}
}
