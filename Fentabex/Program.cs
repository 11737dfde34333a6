/*
 * Starts the scheduler as a single Windows Forms process and prepares all of its settings stores
 * before the message loop runs. Main creates a hidden dummy form to own dialogs and takes a named
 * mutex; under Mono it also takes a file lock. If both succeed, Initialize runs on the GUI thread:
 * it points every settings store at RoamingFolder, opens the database and migrates stored settings
 * once after an upgrade. The network-related setup in InitializeAsync is queued to the thread
 * pool. Application.Run then blocks on the dummy form, and the mutex is released when the loop
 * ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Util;
using Google.Apis.Calendar.v3.Data;
using Microsoft.Win32;
using Fentabex.Alarm;
using Fentabex.Schedule;
using Fentabex.Schedule.Render;
using Fentabex.Store;
using Fentabex.Sync.Outlook;
using Fentabex.Util;
using Fentabex.Calendar;
using Common.Controls;
using Fentabex.Forms;
using Common.WebService;
using Common.WebService.Weather;

namespace Fentabex
{
    public static class Program
    {
        // ---------------------------------------------------------------
        // 多重起動防止処理
        const string SingleInstanceMutex = "Fentabex.Instance.Mutex";
        /// <summary>
        /// Created in Main and held until the finally block after Application.Run returns; the
        /// static field keeps it reachable for the whole run.
        /// </summary>
        private static Mutex mutex;
        /// <summary>
        /// Mono does not share a named mutex between processes, but it does share a lock on a file:
        /// under Mono the running instance also holds a lock on a file in the user's local folder
        /// (not in RoamingFolder, which the backup copies whole).
        /// </summary>
        private static FileStream instanceLock;

        // ---------------------------------------------------------------
        // フィールド

        private static bool isDesginMode = true;

        #region プロパティ

        /// <summary>
        /// Starts as true and becomes false only when Initialize runs, so code that runs without
        /// Main sees true.
        /// </summary>
        public static bool IsDesginMode
        {
            get
            {
                return isDesginMode;
            }
        }

        /// <summary>
        /// Folder that holds the executing assembly file.
        /// </summary>
        public static string ApplicationFolder
        {
            get
            {
                return Path.GetDirectoryName(typeof(Program).Assembly.Location);
            }
        }

        /// <summary>
        /// Per-user roaming AppData subfolder; Initialize creates it if missing, and all settings
        /// stores and caches are pointed here.
        /// </summary>
        public static string RoamingFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fentabex");
            }
        }

        #endregion

        #region 初期化

        /// <summary>
        /// Runs only while the IsUpgrade user setting is false: Upgrade() copies values from the
        /// previous settings, and the flag is set to true so the next start skips the whole block.
        /// The migrations run before Save, so their changes to Settings.Default are written in that
        /// same save. The database schema update comes last.
        /// </summary>
        private static void LoadPreviousVersionSetting()
        {
            if (!Fentabex.Properties.Settings.Default.IsUpgrade)
            {
                // リリース前の暫定
                Fentabex.Properties.Settings.Default.Upgrade();

                // 2.0リリース前のベータテスト用インストーラ用に値をクリア
                Fentabex.Properties.Settings.Default.IsUpgrade = true;

                // Each step checks its own condition and returns early when it has nothing to do,
                // except MigrateV2_40, which always shows its dialog and resets sync.
                MigrateV1_61();     // 1.6.1で追加された設定からの移行
                MigrateV1_76();
                MigrateV1_77();     // 1.7.7で追加された設定からの移行
                MigrateV2_10();     // 2.10で追加された設定からの移行
                MigrateV2_40();     // 2.40で追加された設定からの移行

                Fentabex.Properties.Settings.Default.Save();

                // バージョン切り替え時のDBの更新
                Fentabex.Store.SchemaDB.UpdateSchemaIfNeed();
            }
        }

        /// <summary>
        /// Falls back to default UI settings if loading throws, and also tries to save those
        /// defaults, ignoring any failure. An empty Renderer means the values were never moved
        /// across, so the border colour, time-scale height and renderer name are copied in once; a
        /// non-empty Renderer leaves the file untouched.
        /// </summary>
        private static void MigrateV1_61()
        {
            ScheduleUISetting st = null;
            try
            {
                st = ScheduleUISetting.Load();
            }
            catch (Exception ex)
            {
                Log.Debug("予定表の設定情報を取得できませんでした。" + ex.Message + " デフォルトの設定を使用します。");
                st = new ScheduleUISetting();
                // エラーが発生しても継続
                try
                {
                    st.Save();
                }
                catch { }
            }

            if (string.IsNullOrEmpty(st.Renderer))
            {
                // 設定ファイルから予定表固有の設定値を移行
                st.BorderColorIsAqua = Fentabex.Properties.Settings.Default.BorderColorIsAqua;
                st.TimeScaleUnitHeight = Fentabex.Properties.Settings.Default.TimeScaleUnitHeight;
                st.Renderer = GetCurrentRenderMode();
                st.Save();
            }
        }

        /// <summary>
        /// Rewrites TitlebarItem.txt line by line into a temporary file and then swaps the files.
        /// Both streams are closed by the using blocks before Delete and Move, which would
        /// otherwise fail on the open handles. Any existing temporary file is overwritten. If the
        /// source file is absent, the method does nothing.
        /// </summary>
        private static void MigrateV1_76()
        {
            string src = Path.Combine(Program.RoamingFolder, "TitlebarItem.txt");
            string dest = Path.Combine(Program.RoamingFolder, "_TitlebarItem.txt");
            if (!File.Exists(src))
            {
                return;
            }
            using (StreamReader sr = new StreamReader(src))
            using (StreamWriter sw = new StreamWriter(dest))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    // Only these two exact labels are replaced; every other line is copied
                    // unchanged.
                    line = line.Replace("その他・天気予報", "情報・天気予報")
                        .Replace("その他・この日何の日", "情報・この日何の日");
                    sw.WriteLine(line);
                }
            }
            File.Delete(src);
            File.Move(dest, src);
        }

        private static void MigrateV1_77()
        {
            // refreshTokenの暗号化方式を変えたので、1.7.7より前に設定したユーザはエラーがでます。
            // 暗号化情報をクリアして再認証を促します。
            string tk = Fentabex.Properties.Settings.Default.GoogleRefreshToken;
            // Nothing to clear when the token is empty or already holds the marker; the
            // replacement is persisted by the Save in LoadPreviousVersionSetting.
            if (string.IsNullOrEmpty(tk) || tk == "未使用")
            {
                return;
            }

            Fentabex.Properties.Settings.Default.GoogleRefreshToken = "未使用";
        }

        /// <summary>
        /// Looks up the special days for one fixed date. The master is reinitialized when that date
        /// has no entries or when none of them has this name. It returns as soon as one entry
        /// matches.
        /// </summary>
        private static void MigrateV2_10()
        {
            List<SpecialDay> days = SpecialDayMaster.GetSpecialDay(new DateTime(2016, 8, 11));
            if (days == null || days.Count == 0)
            {
                SpecialDayMaster.ReInitialize();
                return;
            }

            foreach (var d in days)
            {
                if (d.Name == "山の日")
                {
                    return;
                }
            }
            SpecialDayMaster.ReInitialize();
        }

        /// <summary>
        /// Unconditional: because it runs inside the one-time upgrade block, the modal warning
        /// appears once per upgrade. It needs AdvancedDialog.MainForm, which Main sets before
        /// Initialize.
        /// </summary>
        private static void MigrateV2_40()
        {
            AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "Googleカレンダーの認証方式が変更されました",
                "認証方式の変更に伴い、Googleカレンダー連携の再設定が必要です。\n設定画面からGoogleカレンダーと同期するよう設定してください。");

            Fentabex.Properties.Settings.Default.SyncGoogleCalendar = false;
            SpecialDayMaster.ReInitialize();
        }

        /// <summary>
        /// Maps the item render mode to its display name; any value not listed falls back to the
        /// same name as Gradation.
        /// </summary>
        public static string GetCurrentRenderMode()
        {
            switch (Fentabex.Properties.Settings.Default.ItemRenderMode)
            {
                case RenderMode.Gradation:
                    return "グラデーション";
                case RenderMode.Glass:
                    return "グラス";
                case RenderMode.Tile:
                    return "タイル";
                case RenderMode.Frame:
                    return "フレーム";
                case RenderMode.Simple:
                    return "シンプル";
                default:
                    return "グラデーション";
            }
        }

        /// <summary>
        /// There are three cases. With UseProxyServer off, the default proxy is left alone. With it
        /// on but no server name, no proxy is used at all. Otherwise server, port, user and the
        /// decrypted password are applied. A password that fails to decrypt is swallowed and passed
        /// as null, so the proxy is still set.
        /// </summary>
        public static void SetProxyServer()
        {
            if (Fentabex.Properties.Settings.Default.UseProxyServer == false)
            {
                Log.Debug("デフォルトのProxyを使用します。");
                return;
            }

            if (string.IsNullOrEmpty(Fentabex.Properties.Settings.Default.ProxyServer))
            {
                Log.Debug("Proxyを使用しません。");
                HttpUtil.SetNoProxyServer();
                return;
            }

            string password = null;
            if (!string.IsNullOrEmpty(Fentabex.Properties.Settings.Default.ProxyPassword))
            {
                try
                {
                    password = Encrypter.Decrypt(Fentabex.Properties.Settings.Default.ProxyPassword);
                }
                catch { }
            }
            Log.Debug("Proxyを使用します。サーバー:{0}, ポート:{1}, ユーザー:{2}", Fentabex.Properties.Settings.Default.ProxyServer,
                Fentabex.Properties.Settings.Default.ProxyPort, Fentabex.Properties.Settings.Default.ProxyUserName);
            HttpUtil.SetProxyServer(Fentabex.Properties.Settings.Default.ProxyServer, Fentabex.Properties.Settings.Default.ProxyPort,
                Fentabex.Properties.Settings.Default.ProxyUserName, password);
        }

        /// <summary>
        /// Runs on a thread-pool thread queued at the end of Initialize, so it overlaps the running
        /// message loop. SpecialThanks must be loaded before the Outlook check below, which reads
        /// AllowRealTimeSyncOutlook. DontAskAgain.Directory is set before DontAskAgain.Initialize.
        /// </summary>
        private static void InitializeAsync(object o)
        {
            NewVersionChecker.HomepageUrl = "http://updates.example/index.html";
            NewVersionChecker.VersionCheckUrl = "http://updates.example/version";
            NewVersionChecker.VersionDescriptionUrl = "http://updates.example/versionDescription";
            // The handler is attached before AlarmManager.Initialize below, so each CalledEveryDay
            // raise triggers an update check.
            AlarmManager.CalledEveryDay += CheckUpdate;

            // Runs on its own pool thread, in parallel with the rest of this method.
            ThreadPool.QueueUserWorkItem(AutoCompleteManager.Initialize);

            // GcalSynchronizerで各APIを初期化しているので、先に応援情報を取っておく。
            SpecialThanks.Load();
            Log.Debug("現在の応援レベル：" + SpecialThanks.Level);

            // 隠れているオブジェクトにDontAskAgainのディレクトリを教える
            DontAskAgain.Directory = Program.RoamingFolder;
            DontAskAgain.Initialize();
            AlarmManager.Initialize();
            SetProxyServer();

            // Outlookをハンドルできるタイミングはアプリケーション起動後
            if (Fentabex.Properties.Settings.Default.SyncOutlook && SpecialThanks.AllowRealTimeSyncOutlook)
            {
                OutlookSyncronizerShim.CreateRealTimeInstance();
            }

            Log.Setup();
        }

        /// <summary>
        /// Any exception here is logged and shown in a message box, but Main still goes on to start
        /// the message loop.
        /// </summary>
        private static void Initialize()
        {
            try
            {
                // Set first, so every later log call already uses the chosen level.
                Log.Instance.Level = Fentabex.Properties.Settings.Default.DebugMode ? LogLevel.Debug : LogLevel.Warning;

                isDesginMode = false;

                // いろいろ一旦フォームと同じスレッドで初期化しておく
                SpecialDayMaster.IsDesignMode = isDesginMode;
                
                // The handlers are registered before the rest of the setup, so later failures on
                // the UI thread or on other threads are logged.
                Application.ThreadException += Application_ThreadException;
                Thread.GetDomain().UnhandledException += Application_UnhandledException;

                // 設定用のフォルダがなければ作成する
                if (!Directory.Exists(Program.RoamingFolder))
                {
                    Directory.CreateDirectory(Program.RoamingFolder);
                }

                // UI表示上の設定
                UISetting.Folder = Program.RoamingFolder;
                // These folders are assigned before DBAccess.Initialize and the migrations, which
                // load and save these stores.
                ScheduleUISetting.Folder = Program.RoamingFolder;
                CategoryMaster.Folder = Program.RoamingFolder;
                SpecialDayMaster.Folder = Program.RoamingFolder;
                FileUtil.CashPathBase = Program.RoamingFolder;

                // The news cache database sits in a cache subfolder of the roaming folder.
                YahooAPI.DBPath = Path.Combine(Program.RoamingFolder, @"cache\YahooNews.db");

                // Must precede LoadPreviousVersionSetting, whose migrations touch special days and
                // whose last step updates the database schema.
                DBAccess.Initialize();

                // 後方互換のためにレジストリ，DBから設定情報を移行
                LoadPreviousVersionSetting();

                // 天気予報APIに都市情報を設定
                WeatherAPI.Initialize(Fentabex.Properties.Settings.Default.ForecastLocation);

                // Categories and special days are loaded after the migrations may have
                // reinitialized the special-day master.
                CategoryMaster.Load();
                SpecialDayMaster.Initialize();

                // いろいろな外部アクセス系はスレッド作成しなくちゃ会社のPCは耐えられない
                ThreadPool.QueueUserWorkItem(InitializeAsync);
            }
            catch (Exception ex)
            {
                Log.Error("想定外のエラーが発生しました。", ex);
                MessageBox.Show("予想外のエラーが発生しました。" + ex.Message);
            }
        }

        #endregion


        #region main

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            ThreadUtil.SetGuiThread();

            // Both calls must come before any form is created, so they precede the dummy form.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // WithOwnerで使用するためのダミーフォーム
            MainDummyForm dummyMainForm = new MainDummyForm();
            // Set before Initialize, because a migration can show a modal AdvancedDialog during
            // startup.
            AdvancedDialog.MainForm = dummyMainForm;

            // 多重起動防止
            mutex = new Mutex(false, SingleInstanceMutex);
            // WaitOne(0) polls without blocking and fails while another process owns the mutex.
            // Because of the short circuit, the file lock is tried only after the mutex is taken.
            // On either failure the other instance is activated and this process exits before
            // Initialize touches settings or the database.
            if (!mutex.WaitOne(0, false) || !LockInstanceFile())
            {
                FormUtil.ActiveOtherInstance();
                return;
            }

            // 原因不明のためおまじない
            if (NativeMethods.IsGUIThread(false))
            {
                // When the current thread is a GUI thread, an empty delegate is posted through
                // SystemEvents so its event thread is set up before Initialize runs.
                SystemEvents.InvokeOnEventsThread(new MethodInvoker(() => { }));
            }

            // 原因不明のためおまじない2
            SystemEvents.UserPreferenceChanged += (a, b) => { };

            // Runs only in the instance that won the single-instance check.
            Initialize();
            Log.Debug("Fentabexを起動します。Ver=" + typeof(Program).Assembly.GetName().Version);

            ThreadUtil.MarkThread("GUIThread");

            // メインループ開始
            try
            {
                // Blocks until the dummy form's message loop ends. Exceptions escaping the loop
                // are logged, and the finally block releases the mutex on the same thread that
                // acquired it, as Mutex requires.
                Application.Run(dummyMainForm);
            }
            catch (Exception ex)
            {
                Log.Error("致命的なエラーが発生しました。", ex);
            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// False when another process holds the lock; always true outside Mono.
        /// </summary>
        private static bool LockInstanceFile()
        {
            // On .NET the named mutex alone keeps the process single.
            if (!CommonUtil.IsMono)
            {
                return true;
            }
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            // FileShare.ReadWrite lets a second instance open the file, so the conflict surfaces
            // from Lock rather than from the open. The stream stays in a static field and is never
            // closed, so the lock lasts until the process exits.
            instanceLock = new FileStream(Path.Combine(folder, "Fentabex.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locks the first byte; Lock throws IOException when another process already holds
                // that range.
                instanceLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Runs on each CalledEveryDay raise from AlarmManager, subscribed in InitializeAsync.
        /// </summary>
        private static void CheckUpdate(object sender, EventArgs e)
        {
            NewVersionChecker.CheckUpdated(typeof(Program).Assembly, false);
        }

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Log.Error("回復できないエラーが発生しました。", e.Exception);
        }

        /// <summary>
        /// ExceptionObject is not always an Exception; only values of that type are logged.
        /// </summary>
        public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                Log.Error("回復できないエラーが発生しました。", ex);
            }
        }

        #endregion
    }
}
