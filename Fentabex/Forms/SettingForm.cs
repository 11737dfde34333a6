/*
 * Runs the settings window as one lazily created form whose tabs are filled from Settings.Default
 * only when each tab is first selected, tracked by tab text in the initialized set. Some handlers
 * write straight into Settings.Default and the calendar or minimize window as a control changes,
 * so the effect shows at once. Apply copies the remaining control values, tab by tab, only for
 * tabs that were filled, and OK and Apply then persist everything with Settings.Default.Save. Undo
 * and Cancel reload the stored settings and restore the calendar's size and display. Closing the
 * window closes the companion minimize form and clears the static instance, so the next Instance
 * access builds a fresh form.
 */
namespace Fentabex.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Diagnostics;
    using System.Net.Mail;
    using System.Windows.Forms;
    using System.Linq;


    using Fentabex.Alarm;
    using Fentabex.Sync.Google;
    using Fentabex.Sync.Outlook;
    using Fentabex.Properties;
    using Common;
    using Common.Controls;
    using Common.Util;
    using Common.WebService.Weather;
    using static Common.WebService.YahooTV;
    using Common.WebService;
    using Fentabex.Util;
    using Fentabex.Calendar.Menu;
    using Google.Apis.Calendar.v3.Data;

    /// <summary>
    /// 設定フォーム
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// カレンダーフォーム
        /// </summary>
        private CalendarForm calendarForm;

        /// <summary>
        /// 折りたたみ時に使うフォーム
        /// </summary>
        private MinimizeForm minForm;

        /// <summary>
        /// メイン画面の最初のサイズ
        /// </summary>
        private System.Drawing.Size mainSize;

        /// <summary>
        /// インスタンス
        /// </summary>
        private static SettingForm instance;

        /// <summary>
        /// initializeGoogle
        /// </summary>
        private bool initializeGoogle;

        /// <summary>
        /// initializeOutlook
        /// </summary>
        private bool initializeOutlook;

        /// <summary>
        /// Controls created by InitializeComponent; this class reads and writes only part of them,
        /// through the Initialize methods, Apply and the event handlers below.
        /// </summary>
        private IContainer components;
        private SideTabControl tabControl;
        private ImageList imageList;
        private TabPage tabPageEtc;
        private TabPage tabPageBasicSetting;
        private SliderLabel opacityAsDecimalSliderLabel;
        private Panel panel3;
        private Button buttonCancel;
        private Button buttonUndo;
        private Button buttonApply;
        private Button buttonOK;
        private CheckBox checkBoxVisibleOnHover;
        private Button buttonVersion;
        private CheckBox cbSimpleEditMode;
        private CheckBox cbStartup;
        private Button buttonCategorySetting;
        private CheckBox cbShowInTaskTray;
        private CheckBox cbPopupSpecialDay;
        private CheckBox cbPopupSchedule;
        private GroupBox groupBox11;
        private GroupBox groupBox10;
        private GroupBox groupBox9;
        private GroupBox groupBox7;
        private SliderLabel minimizedSizeSliderLabel;
        private SliderLabel minimizedOpacitySliderLabel;
        private CheckBox cbMinimizeMouseLeave;
        private NumericUpDown nupMouseLeaveInterval;
        private TabPage tabPageAlarm;
        private TextBox textBoxMailServer;
        private TextBox textBoxFrom;
        private TextBox textBoxTo;
        private TextBox textBoxPass;
        private TextBox textBoxUser;
        private CheckBox checkBoxUseSSL;
        private ComboBox comboBoxAlarmDefaultTime;
        private ComboBox comboBoxAlarmDefaultType;
        private NumericUpDown numericUpDownPort;
        private Label label43;
        private Button buttonTestAlarmPopup;
        private Button buttonTestAlarmMail;
        private Button buttonTestAlarmFullScreen;
        private Button buttonTestAlarmDialog;
        private CheckBox checkBoxIsTopPopupAlarm;
        private CheckBox cbIsTopDialogAlarm;
        private CheckBox cbCreateItemIfRangeSelect;
        private CheckBox cbRemoveEmptyTitleItem;
        private TabPage tabPageSchedule;
        private GroupBox groupBox16;
        private CheckBox cbCreateItemIfWheelClick;
        private GroupBox groupBox15;
        private RadioButton rbDispManual;
        private RadioButton rbDisp1Month;
        private RadioButton rbDisp1Week;
        private RadioButton rbDisp1Day;
        private ToolTip toolTip1;
        private LinkLabel linkLabelCreateNewItemHelp;
        private CheckBox cbNormalizeOnHover;
        private Button buttonDateManagement;
        private Button buttonSettingSpecialDay;
        private Button buttonResetSetting;
        private Button buttonScheduleColor;
        private CheckBox cbPopupLocation;
        private CheckBox cbPopupLocationOnSchedule;
        private CheckBox cbFinishEditOnEnter;
        private GroupBox groupBox17;
        private CheckBox cbForecast;
        private Label label48;
        private ComboBox ddlForecast;
        private TabPage tabGoogle;
        private CheckBox cbUseGoogle;
        private Button btnGetColorInfo;
        private GroupBox groupBoxGoogle;
        private Button btnClearDontAskAgain;
        private Button btnClearDontReSyncRecord;
        private LinkLabel linkLabelRestrictReason;
        private CheckBox cbGoogleAutoUpdate;
        private CheckBox cbSchedulerShowInTaskbar;
        private CheckBox cbDebugMode;
        private Label labelCheerLevelText;
        private Label labelRestrictVersion;
        private LinkLabel linkRestrictVersion;
        private Label labelCheerLevel;
        private Button buttonCalendarColorSetting;
        private Button buttonGetCalendarList;
        private CheckedListBox clbCalendarList;
        private CheckBox cbUseCalendarSpecificColor;
        private Button buttonSettingTitlebar;
        private Panel panelDropFile;
        private Button btnClearSelectedGoogleCalendar;
        private CheckBox cbDontShowAltTab;
        private CheckBox cbFixedShowTimeInSchedule;
        private Label label5;
        private Label label4;
        private NumericUpDown nudShowTimeInSchedule;
        private GroupBox groupBox1;
        private SliderLabel calendarGripMarginSliderLabel;
        private CheckBox cbScroll1MonthInShortMode;
        private CheckBox cbRokuyou;
        private CheckBox cbRokuyouAtSchedule;
        private GroupBox groupBox3;
        private NumericUpDown nudProxyPort;
        private TextBox tbProxyPassword;
        private TextBox tbProxyUserName;
        private TextBox tbProxyServer;
        private CheckBox cbUseProxyServer;
        private Button buttonProxyTest;
        private CheckBox cbDisplayChart;
        private Button buttonFurikomi;
        private CheckBox cbPopupElapsedDayToday;
        private CheckBox cbPopupElapsedDayYear;
        private LinkLabel linkLabelHowToSetting;
        private TextBox textBoxAlarmHomepageUrl;
        private Button buttonTestAlarmHomepage;
        private TextBox textBoxAlarmCommand;
        private Button buttonTestAlarmCommand;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private NumericUpDown nudCalendarPopupMaxWidth;
        private NumericUpDown nudCalendarPopupBodyMaxLine;
        private RadioButton rbDispWorkWeek;
        private CheckBox cbDisplaySchedulerAtStartUp;
        private GroupBox groupBox18;
        private CheckBox cbDisplayTodayItemAtStartUp;
        private CheckBox cbSaveDisplayMonthOnCalendar;
        private GroupBox groupBox19;
        private Button buttonDataImport;
        private Button buttonDataExport;
        private CheckBox cbCalendarPopupTopMost;
        private Label labelTrialLmit;
        private LinkLabel linkTrialKeyDownload;
        private CheckBox cbEnableAutoComplete;
        private ComboBox cbTVGuideTime;
        private ComboBox cbTVGuideArea;
        private Label label15;
        private Label label14;
        private GroupBox groupBox21;
        private CheckBox checkBox1;
        private TabPage tabOutlook;
        private GroupBox groupBox22;
        private Button btnOutlookCategoreyMapping;
        private CheckBox cbEnableOutlook;
        private CheckBox cbOutlookAlarm;
        private TabPage tabSpecialThanks;
        private Label label23;
        private Label label22;
        private Label label29;
        private Label label27;
        private Label label28;
        private Label label24;
        private Label label31;
        private Label label30;
        private Label labelRealTimeSyncFentabexToOutlook;
        private Label labelSyncFentabexToOutlook;
        private Label labelSyncOutlook;
        private Label labelUpdateSpanManual;
        private Label labelUpdateSpanAuto;
        private Label labelRealTimeSyncFentabexToGoogle;
        private Label labelSyncGoogle;
        private Label labelSyncFentabexToGoogle;
        private Label label36;
        private Label labelSyncSpan;
        private CheckBox cbOutlookAutoUpdate;
        private Label labelUpdateSpanAutoOutlook;
        private Label label37;
        private CheckBox cbEnableFentabexToOutlookSync;
        private CheckBox cbShowSyncProgressCircle;
        private CheckBox checkEra;

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static SettingForm Instance
        {
            // Reading this property has side effects: the first read constructs the form, and
            // later reads give the existing form focus. Because the constructor checks for the GUI
            // thread, the first read has to come from that thread.
            get
            {
                // The field is null before the first access and again after SettingForm_FormClosed
                // clears it, so a closed window is never reused.
                if (instance == null)
                {
                    instance = new SettingForm();
                }
                else
                {
                    instance.Focus();
                }

                return instance;
            }
        }

        /// <summary>
        /// Whether form is show
        /// </summary>
        public static bool IsActive
        {
            // True from the first Instance access until the form closes; it reports only that an
            // instance exists, not whether the window is visible or focused.
            get
            {
                return instance != null;
            }
        }

        /// <summary>
        /// 初期化済みのタブテキスト
        /// </summary>
        private Set<string> initialized = new Set<string>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private SettingForm()
        {
            // The GUI-thread check is skipped when the form is hosted by the designer.
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }

            // InitializeComponent has to run before the Mono block below, because that block looks
            // up data bindings by name and they only exist after the controls are created.
            InitializeComponent();

            // Mono's ShowDialog disables its owner window through Enabled, which these group boxes,
            // bound both ways, would write into their settings; under Mono they only follow them.
            if (CommonUtil.IsMono)
            {
                this.groupBox22.DataBindings["Enabled"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
                this.groupBoxGoogle.DataBindings["Enabled"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }

            // The calendar form is fetched before the minimize form and Initialize, both of which
            // use it.
            this.calendarForm = CalendarForm.Instance;

            // Double buffering with user painting and all painting in WM_PAINT reduces flicker
            // when the form redraws.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // The minimize form stays shown for as long as this window is open, so the minimized
            // size and opacity sliders can resize and repaint it as a live preview;
            // SettingForm_FormClosed closes it.
            this.minForm = new MinimizeForm(this.calendarForm);
            this.minForm.Show();

            // Initialize runs last because it records the calendar form's client size and fills
            // the first selected tab through the tab-change handler.
            this.Initialize();
        }

        /// <summary>
        /// ResetSettingのクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonResetSetting_Click(object sender, EventArgs e)
        {
            // The confirmation is shown on the GUI thread; only the first choice carries the
            // ResetSetting callback, so answering no leaves every setting as it is.
            FormUtil.InvokeAsGuiThread(this, () =>
                {
                    AdvancedDialogParam adp = new AdvancedDialogParam(AdvancedDialogType.YesNo, "設定ファイルを初期化する");
                    adp.MainText = "設定を初期値に戻しますか？";
                    adp.SubText = "すべてのタブの設定が初期化されます。";
                    adp.Choices = new Choice[]
                        {
                            new Choice(Fentabex.Properties.Resources.Sync, "(&Y)はい", "すべての設定をもとに戻します。", this.ResetSetting),
                            new Choice(Fentabex.Properties.Resources.Delete, "(&N)いいえ", null),
                        };

                    AdvancedDialog.ShowModal(adp);
                });
        }

        /// <summary>
        /// 設定を初期化する。
        /// </summary>
        /// <param name="o">dummy</param>
        private void ResetSetting(object o)
        {
            // The calendar's location is saved before the reset and put back afterwards, so
            // resetting the settings does not move the calendar window.
            Point p = this.calendarForm.Location;
            Settings.Default.Reset();

            // Only the scheduler, alarm and other tabs are refilled from the reset values; the
            // calendar, Google, Outlook and cheer-level tabs keep whatever their controls showed
            // before.
            this.InitializeSchedule();
            this.InitializeAlarm();
            this.InitializeEtc();

            //画面位置が変わるようならリロケートする
            this.calendarForm.Location = p;
            // After the reset, the calendar recomputes its layout before the month view is
            // redrawn.
            this.calendarForm.ReCalc();
            // Moving back one month and then forward one month leaves the same month displayed
            // while making the month view rebuild under the reset settings; for example, a view
            // showing May goes to April and returns to May.
            this.calendarForm.MonthView.MoveMonth(-1);
            this.calendarForm.MonthView.MoveMonth(1);
            // The mouse hook is set up again and the title bar repainted so they follow the reset
            // values.
            this.calendarForm.SetMouseHook();
            this.calendarForm.TitleBar.Invalidate();

            // The restored location is passed through FormUtil.Relocate after the layout has been
            // recomputed.
            FormUtil.Relocate(this.calendarForm);
        }

        /// <summary>
        /// タブが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Under the designer no tab is initialized, so the designer never touches settings or
            // remote services.
            if (this.DesignMode)
            {
                return;
            }

            // Initialize calls this handler directly with the tab control as sender and null event
            // args, which is enough because only the sender is read here.
            TabControl tabControl = sender as TabControl;
            // The selected page is looked up by index, and its visible Text is used as the key for
            // both this switch and the initialized set.
            TabPage selectedTab = tabControl.TabPages[tabControl.SelectedIndex];

            //毎回初期化
            if (selectedTab.Text == "応援レベル")
            {
                this.InitializeSpecialThanks();
            }

            //一度も開いてない場合のみ
            if (this.initialized.Contains(selectedTab.Text))
            {
                // Every tab except the cheer-level tab is filled only on its first visit, so
                // switching tabs does not discard edits already made in the controls.
                return;
            }

            // Tabs are matched by their displayed text. Apply checks the same strings, so renaming
            // a tab in the designer would stop it from being filled here and make Apply skip its
            // values.
            switch (selectedTab.Text)
            {
                case "カレンダー":
                    this.InitializeCalendar();
                    break;
                case "スケジューラー":
                    this.InitializeSchedule();
                    break;
                case "アラーム":
                    this.InitializeAlarm();
                    break;
                case "Google連携":
                    this.InitializeGoogle();
                    break;
                case "Outlook連携":          
                    this.InitializeOutlook();
                    break;
                case "その他":
                    this.InitializeEtc();
                    break;
                case "応援レベル":
                    this.InitializeSpecialThanks();
                    break;                    
                // Tabs without a case here, such as the basic settings tab, are still recorded as
                // initialized below.
                default:
                    break;
            }

            // The tab text is recorded whichever branch ran; Apply uses this set to decide which
            // tabs' control values to copy back.
            this.initialized.Add(selectedTab.Text);
        }

        /// <summary>
        /// カレンダーの初期化
        /// </summary>
        private void InitializeCalendar()
        {
            // The minimize and opacity settings are numeric values that are cast to decimal for
            // the slider and numeric controls; the grip margin is assigned without a cast.
            this.minimizedOpacitySliderLabel.Value = (decimal)Settings.Default.MinimizedOpacity;
            this.minimizedSizeSliderLabel.Value = (decimal)Settings.Default.MinimizedSize;
            this.cbMinimizeMouseLeave.Checked = Settings.Default.MinimizeMouseLeave;
            this.nupMouseLeaveInterval.Value = (decimal)Settings.Default.MinimizeMouseLeaveInterval;
            this.opacityAsDecimalSliderLabel.Value = (decimal)Settings.Default.Opacity;
            this.calendarGripMarginSliderLabel.Value = Settings.Default.CalendarGripMargin;

            // The forecast list and the TV guide lists are both filled when the calendar tab is
            // first shown.
            this.InitializeWeatherLocation();
            this.InitializeTVGuideArea();
        }

        /// <summary>
        /// スケジュールの初期化
        /// </summary>
        private void InitializeSchedule()
        {
            // 表示方法
            switch (Settings.Default.SelectionMode)
            {
                // Each selection mode turns on exactly one radio button. Any value not listed
                // falls back to manual, which matches Apply, where manual is the else branch taken
                // when no other button is checked.
                case CalendarSelection.Day:
                    this.rbDisp1Day.Checked = true;
                    break;
                case CalendarSelection.WorkWeek:
                    this.rbDispWorkWeek.Checked = true;
                    break;
                case CalendarSelection.Week:
                    this.rbDisp1Week.Checked = true;
                    break;
                case CalendarSelection.Month:
                    this.rbDisp1Month.Checked = true;
                    break;
                case CalendarSelection.Manual:
                    this.rbDispManual.Checked = true;
                    break;
                default:
                    this.rbDispManual.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// アラームの初期化
        /// </summary>
        private void InitializeAlarm()
        {
            // アラーム
            this.comboBoxAlarmDefaultType.Items.Clear();
            // The item list is cleared and rebuilt on each call, so calling this again from
            // ResetSetting does not duplicate the alarm types.
            this.comboBoxAlarmDefaultType.Items.AddRange(AlarmManager.GetAlarmTypes().ToArray());
            // The stored type is assigned after the items are loaded. If it is empty, the check
            // further down replaces it with the manager's default.
            this.comboBoxAlarmDefaultType.Text = Settings.Default.AlarmDefaultType;

            // The mail password is stored encrypted and is decrypted only for display; Apply
            // encrypts it again before storing it.
            this.textBoxPass.Text = Encrypter.Decrypt(Settings.Default.MailPass);

            // A stored port of 0 counts as unset, and the box shows 25 instead. For example, a
            // fresh setting of 0 displays 25, and Apply then stores 25.
            if (Settings.Default.MailPort != 0)
            {
                this.numericUpDownPort.Value = Settings.Default.MailPort;
            }
            else
            {
                this.numericUpDownPort.Value = 25;
            }

            // When a default time is stored, this method leaves the combo box text unchanged; only
            // an empty or null setting is replaced with the manager's default.
            if (string.IsNullOrEmpty(Settings.Default.AlarmDefaultTime))
            {
                this.comboBoxAlarmDefaultTime.Text = AlarmManager.DefaultTime;
            }

            if (string.IsNullOrEmpty(Settings.Default.AlarmDefaultType))
            {
                this.comboBoxAlarmDefaultType.Text = AlarmManager.DefaultType;
            }
        }

        /// <summary>
        /// Googleの初期化
        /// </summary>
        private void InitializeGoogle()
        {
            // The calendar list is fetched from Google only when Google sync is checked, so
            // opening the tab with sync off makes no remote call.
            if (!this.DesignMode && this.cbUseGoogle.Checked)
            {
                // Googleから情報を取得して表示
                this.DisplayGoogleCalendarList();
            }

            // フラグを立てる
            this.initializeGoogle = true;
        }

        /// <summary>
        /// Outlookの初期化
        /// </summary>
        private void InitializeOutlook()
        {
            // The Outlook checkbox can be used only when the Outlook assembly check succeeds;
            // otherwise it is shown disabled.
            this.cbEnableOutlook.Enabled = OutlookSyncronizerShim.CheckOutlookAssemblyExist();

            // フラグを立てる
            this.initializeOutlook = true;
        }

        /// <summary>
        /// その他の初期化
        /// </summary>
        private void InitializeEtc()
        {
            // Fentabexの起動
            this.cbStartup.Checked = ShortcutUtil.IsRegistStartup("Fentabex.lnk");

            // Startup registration is read from the presence of the shortcut rather than from a
            // setting, and the Alt+Tab option is copied from settings.
            this.cbDontShowAltTab.Checked = Settings.Default.DontShowAltTab;

            // Proxy
            this.nudProxyPort.Value = Settings.Default.ProxyPort;
            // The proxy password is decrypted only when one is stored. If decryption throws, the
            // error is swallowed and the text box keeps its earlier contents.
            if (!string.IsNullOrEmpty(Settings.Default.ProxyPassword))
            {
                try
                {
                    this.tbProxyPassword.Text = Encrypter.Decrypt(Settings.Default.ProxyPassword);
                }
                catch
                {
                    // 復号化に失敗した場合は何もしない。
                }
            }
        }

        /// <summary>
        /// 応援レベルの初期化
        /// </summary>
        private void InitializeSpecialThanks()
        {
            // 応援レベル等
            int level = (int)SpecialThanks.Level;
            // The cheer level enum is shown as its integer value, with a trial marker and the
            // trial end date added while in trial.
            this.labelCheerLevel.Text = level.ToString();

            if (SpecialThanks.IsTrial)
            {
                this.labelCheerLevel.Text += "(試用中)";
                this.labelTrialLmit.Visible = true;
                this.labelTrialLmit.Text = "試用期限:" + SpecialThanks.TrialLimitDate.ToShortDateString();
            }
            else
            {
                this.labelTrialLmit.Visible = false;
            }

            // Levels 0 and 1 show the restricted-version notice, and only level 0 also shows the
            // trial key link. For example, level 1 shows the notice without the link, and level 2
            // hides both.
            if (level < 2)
            {
                // アプリバージョンの文言を表示
                this.labelRestrictVersion.Visible = true;
                this.linkRestrictVersion.Visible = true;
            }
            else
            {
                this.labelRestrictVersion.Visible = false;
                this.linkRestrictVersion.Visible = false;
            }

            if (level == 0)
            {
                this.linkTrialKeyDownload.Visible = true;
            }
            else
            {
                this.linkTrialKeyDownload.Visible = false;
            }

            // The remaining labels on this tab are refreshed by UpdateSpecialThanksLabel after the
            // level-dependent parts are set.
            this.UpdateSpecialThanksLabel();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // The calendar size captured here is what Undo restores. Because the Undo button calls
            // Initialize again after restoring it, the size is captured anew each time.
            this.mainSize = this.calendarForm.ClientSize;

            // ダミーで呼ぶ
            this.TabControl_SelectedIndexChanged(this.tabControl, null);
        }

        /// <summary>
        /// ウィンドウが閉じた時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void SettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // インスタンスを破棄
            instance = null;
            // The companion minimize form is closed along with this window, and the calendar then
            // re-applies its minimize-or-opacity state from the current settings.
            this.minForm.Close();

            CalendarForm.Instance.MinimizeOrSetOpacity();
        }

        /// <summary>
        /// スケジューラーの再描画
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void InvalidateScheduler(object sender, EventArgs e)
        {
            // Repaints the scheduler window reached through ScheduleForm.Instance so display
            // changes show up at once.
            ScheduleForm.Instance.Refresh();
        }

        /// <summary>
        /// Opacityの値が変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void OpacityAsDecimalSliderLabel_SliderValueChanged(object sender, EventArgs e)
        {
            // The calendar's opacity follows the slider live; the value persists only through a
            // later Save, and Undo reverts the calendar through Settings.Default.Reload.
            this.calendarForm.OpacityAsDecimal = this.opacityAsDecimalSliderLabel.Value;
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Apply copies the control values into Settings.Default before Save persists them;
            // Close then raises FormClosed, which clears the instance.
            this.Apply();
            Settings.Default.Save();
            this.Close();
        }

        /// <summary>
        /// 適用ボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // Same as OK but leaves the window open, so further edits can build on the saved
            // state.
            this.Apply();
            Settings.Default.Save();
        }

        /// <summary>
        /// 適用する
        /// </summary>
        private void Apply()
        {
            // Each block below runs only for tabs that were filled. A tab never opened keeps its
            // stored settings, because its controls still hold designer defaults rather than
            // loaded values.
            if (this.initialized.Contains("カレンダー"))
            {
                // With no forecast location selected, the stored location and the weather API
                // location are left as they are.
                if (this.ddlForecast.SelectedItem != null)
                {
                    // 予報地点
                    Settings.Default.ForecastLocation = ((Location)this.ddlForecast.SelectedItem).ID;
                    // The selected location is both stored by ID and handed to WeatherAPI at once,
                    // so forecasts use it without a restart.
                    WeatherAPI.Location = (Location)this.ddlForecast.SelectedItem;
                }
            }

            if (this.initialized.Contains("スケジューラー"))
            {
                // 表示方法
                if (this.rbDisp1Day.Checked)
                {
                    // The radio buttons are checked in a fixed order, and manual is stored when
                    // none of the first four is checked.
                    Settings.Default.SelectionMode = CalendarSelection.Day;
                }
                else if (this.rbDispWorkWeek.Checked)
                {
                    Settings.Default.SelectionMode = CalendarSelection.WorkWeek;
                }
                else if (this.rbDisp1Week.Checked)
                {
                    Settings.Default.SelectionMode = CalendarSelection.Week;
                }
                else if (this.rbDisp1Month.Checked)
                {
                    Settings.Default.SelectionMode = CalendarSelection.Month;
                }
                else
                {
                    Settings.Default.SelectionMode = CalendarSelection.Manual;
                }
            }

            if (this.initialized.Contains("アラーム"))
            {
                // アラーム
                Settings.Default.AlarmDefaultTime = this.comboBoxAlarmDefaultTime.Text;
                Settings.Default.AlarmDefaultType = this.comboBoxAlarmDefaultType.Text;
                Settings.Default.MailPort = (int)this.numericUpDownPort.Value;
                Settings.Default.MailPass = Encrypter.Encrypt(this.textBoxPass.Text);
            }

            if (this.initialized.Contains("Google連携"))
            {
                // Calendar choices are written only when the Google tab was filled and its group
                // box is enabled.
                if (this.initializeGoogle && this.groupBoxGoogle.Enabled)
                {
                    // All calendars are first deselected, and then each checked index selects the
                    // calendar at the same position, so the list must be in the same order as the
                    // checked list box. For example, with three calendars and indices 0 and 4
                    // checked, only calendar 0 ends up selected.
                    var calList = GoogleCalendarList.Calendars;

                    foreach (var cal in calList)
                    {
                        cal.Selected = false;
                    }

                    //Google連携対象カレンダー
                    foreach (int checkedIndex in this.clbCalendarList.CheckedIndices)
                    {
                        if (checkedIndex < calList.Count)
                        {
                            calList[checkedIndex].Selected = true;
                        }
                    }

                    // The updated selection is saved by GoogleCalendarList itself, separately from
                    // Settings.Default.Save.
                    GoogleCalendarList.SaveCalendars();
                }
            }

            if (this.initialized.Contains("Outlook連携"))
            {
                if (this.initializeOutlook)
                {
                    // The Outlook sync command is enabled or disabled to match the SyncOutlook
                    // setting; if it is missing from the menu's selected commands, it is inserted
                    // first and the menu setting re-applied.
                    CalendarMenu cm = CalendarForm.Instance.CalendarMenu;

                    cm.SetEnable(Command.同期SEPOutlook同期, Settings.Default.SyncOutlook);

                    if (!cm.SelectedCommands.Contains(Command.同期SEPOutlook同期))
                    {
                        cm.SelectedCommands.Insert(0, Command.同期SEPOutlook同期);
                        cm.ApplySetting();
                    }

                    // The title bar is repainted so a changed command state shows at once.
                    this.calendarForm.TitleBar.Invalidate();
                }

                // A real-time Outlook synchronizer is created only when Outlook sync is on and the
                // cheer level allows real-time sync.
                if (Settings.Default.SyncOutlook && SpecialThanks.AllowRealTimeSyncOutlook)
                {        
                    OutlookSyncronizerShim.CreateRealTimeInstance();
                }
            }

            if (this.initialized.Contains("その他"))
            {
                // Log
                Log.Instance.Level = Settings.Default.DebugMode ? LogLevel.Debug : LogLevel.Warn;

                // Proxy
                this.SetProxyServer();

                // The TV guide area and time are read from the combo boxes' selected items and
                // stored as the area code and the time value.
                TVArea area = (TVArea)this.cbTVGuideArea.SelectedItem;
                TVTime time = (TVTime)this.cbTVGuideTime.SelectedItem;

                Settings.Default.TVGuideArea = area.Code;
                Settings.Default.TVGuideTime = time.Time;
            }
            // The minimize form's location is handed to LocationManager on every Apply, whichever
            // tabs were filled.
            LocationManager.SetLocation(this.minForm);
        }

        /// <summary>
        /// 変更を戻す
        /// </summary>
        private void Undo()
        {
            // The calendar's client size is restored before the reload, because resizing during
            // the session does not go through Settings.Default.
            this.calendarForm.ClientSize = this.mainSize;
            // Reload drops every unsaved change in Settings.Default, including values the live
            // handlers wrote while the form was open.
            Settings.Default.Reload();

            // The tray icon, title bar, window styles and transparency are re-applied from the
            // reloaded values, because those handlers changed them live.
            MainDummyForm.Instance.NotifyIcon.Visible = Settings.Default.ShowInTaskTray;
            CalendarForm.Instance.ShowTitleBar(Settings.Default.TitleBarShowType);
            CalendarForm.Instance.UpdateStylesBridge();
            CalendarForm.Instance.MonthView.SetTransparentMode();
        }

        /// <summary>
        /// 元に戻すボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonUndo_Click(object sender, EventArgs e)
        {
            // After the reload, the initialized set is cleared so every tab is refilled from the
            // restored settings on its next visit, and Initialize refills the current tab and
            // records the calendar size again.
            this.Undo();
            this.initialized.Clear();
            this.Initialize();
            this.calendarForm.ReCalc();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards unsaved changes the same way as Undo before closing.
            this.Undo();
            this.Close();
        }

        /// <summary>
        /// 折りたたみの透明度の値が変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void MinimizedOpacitySliderLabel_SliderValueChanged(object sender, EventArgs e)
        {
            // The minimized opacity is written to Settings.Default immediately, and the minimize
            // form is repainted as a preview.
            Settings.Default.MinimizedOpacity = (double)this.minimizedOpacitySliderLabel.Value;
            this.minForm.Invalidate();
        }

        /// <summary>
        /// 折りたたみ部分のサイズが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void MinimizedSizeSliderLabel_SliderValueChanged(object sender, EventArgs e)
        {
            // The minimize form is kept square: a slider value of 40 gives a 40 by 40 form.
            Settings.Default.MinimizedSize = (int)this.minimizedSizeSliderLabel.Value;
            int minSize = (int)this.minimizedSizeSliderLabel.Value;
            this.minForm.Size = new System.Drawing.Size(minSize, minSize);
            this.minForm.Invalidate();
        }

        /// <summary>
        /// メインフォームからマウスが離れたら折りたたむのチェックが押された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void CbMinimizeMouseLeave_CheckedChanged(object sender, EventArgs e)
        {
            // Written to Settings.Default as soon as the box is toggled; it is persisted by the
            // next Save and reverted by Undo.
            Settings.Default.MinimizeMouseLeave = this.cbMinimizeMouseLeave.Checked;
        }

        /// <summary>
        /// マウスが離れてから閉じるまでの猶予時間のボックスの値が変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void NupMouseLeaveInterval_ValueChanged(object sender, EventArgs e)
        {
            // The decimal box value is truncated to int and stored immediately.
            Settings.Default.MinimizeMouseLeaveInterval = (int)this.nupMouseLeaveInterval.Value;
        }

        /// <summary>
        /// スケジューラーの色設定ボタンが押された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonScheduleColor_Click(object sender, EventArgs e)
        {
            // Opened modelessly, so it can stay open alongside this window.
            ScheduleDisplaySettingForm form = new ScheduleDisplaySettingForm();
            form.Show();
        }

        /// <summary>
        /// バージョン情報ボタンがクリックされた
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonVersion_Click(object sender, EventArgs e)
        {
            // Opened modally; this window waits until the about box is closed.
            AboutBox form = new AboutBox();
            form.ShowDialog();
        }

        /// <summary>
        /// スタートアップのチェックが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void CbStartup_CheckedChanged(object sender, EventArgs e)
        {
            // The startup shortcut is added or removed as soon as the box changes, not on Apply,
            // and Undo does not reverse it. InitializeEtc reads the box back from the presence of
            // the shortcut.
            if (this.cbStartup.Checked)
            {
                ShortcutUtil.RegistStartup("Fentabex.lnk", string.Empty);
            }
            else
            {
                ShortcutUtil.RemoveStartup("Fentabex.lnk");
            }
        }

        /// <summary>
        /// Dontshowaltのチェックが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void CbDontShowAltTab_CheckedChanged(object sender, EventArgs e)
        {
            // The window styles are refreshed at once so the Alt+Tab change takes effect without
            // Apply.
            Settings.Default.DontShowAltTab = this.cbDontShowAltTab.Checked;
            this.calendarForm.UpdateStylesBridge();
        }

        /// <summary>
        /// タスクトレイに置くのチェックが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void CbShowInTaskTray_CheckedChanged(object sender, EventArgs e)
        {
            // The tray icon is shown or hidden live; Undo resets it from the reloaded
            // ShowInTaskTray setting.
            MainDummyForm.Instance.NotifyIcon.Visible = this.cbShowInTaskTray.Checked;
        }

        /// <summary>
        /// 試しにダイアログを表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmDialog_Click(object sender, EventArgs e)
        {
            // Each test button passes an alarm type name to DisplaySample so the chosen kind of
            // alarm is shown once.
            AlarmManager.DisplaySample("ダイアログ");
        }

        /// <summary>
        /// 試しにポップアップを表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmPopup_Click(object sender, EventArgs e)
        {
            AlarmManager.DisplaySample("ポップアップ");
        }

        /// <summary>
        /// 試しにフルスクリーンを表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmFullScreen_Click(object sender, EventArgs e)
        {
            AlarmManager.DisplaySample("フルスクリーン");
        }

        /// <summary>
        /// メールが送信する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmMail_Click(object sender, EventArgs e)
        {
            // The test reads the current text boxes rather than stored settings, so untested edits
            // are tried as typed.
            string mailServer = this.textBoxMailServer.Text;
            string user = this.textBoxUser.Text;
            string pass = this.textBoxPass.Text;
            string from = this.textBoxFrom.Text;
            string to = this.textBoxTo.Text;
            bool useSSL = this.checkBoxUseSSL.Checked;

            // 空文字じゃないかのチェック
            if (string.IsNullOrEmpty(mailServer)
                || string.IsNullOrEmpty(user)
                || string.IsNullOrEmpty(pass)
                || string.IsNullOrEmpty(from)
                || string.IsNullOrEmpty(to))
            {
                // If any mail field is empty, the dialog asks for all of them to be filled and no
                // mail is sent.
                AdvancedDialog.ShowModal(AdvancedDialogType.OK, null, "メールの設定を完了させてください", "「メール通知」の欄をすべて入力し、テスト送信してください。", "テストメールが受信できることを確認し、適用ボタンを押してください。\nそれから再度お試しください。");
                return;
            }

            // The mail fields are written to Settings.Default in memory before the sample is sent.
            // They are saved only by a later OK or Apply and are lost on Undo or Cancel.
            Settings.Default.MailServer = mailServer;
            Settings.Default.MailUser = user;
            Settings.Default.MailPass = Encrypter.Encrypt(pass);
            Settings.Default.MailFrom = from;
            Settings.Default.MailTo = to;
            Settings.Default.MailUseSSL = useSSL;
            // The port too, or the test mail goes to the port last applied.
            Settings.Default.MailPort = (int)this.numericUpDownPort.Value;

            // The confirmation below appears after DisplaySample returns; it does not show whether
            // the mail arrived.
            AlarmManager.DisplaySample("メール");

            AdvancedDialog.ShowModal(AdvancedDialogType.OK, null, "テストメールを送信しました。", "メールが届いているか確認してください。");
        }

        /// <summary>
        /// ホームページ確認
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmHomepage_Click(object sender, EventArgs e)
        {
            // アラーム・ホムページ表示
            string url = this.textBoxAlarmHomepageUrl.Text;

            // An empty URL stops the test before anything is stored.
            if (string.IsNullOrEmpty(url))
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.OK, null, "URLを入力してください。");
                return;
            }

            // The URL is stored in memory first, so the sample homepage alarm uses it; it is
            // persisted only by a later Save.
            Settings.Default.AlarmHomepageUrl = url;
            AlarmManager.DisplaySample("ホームページ表示");
        }

        /// <summary>
        /// コマンド確認
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonTestAlarmCommand_Click(object sender, EventArgs e)
        {
            // アラーム・コマンド
            string command = this.textBoxAlarmCommand.Text;

            // An empty command stops the test before anything is stored.
            if (string.IsNullOrEmpty(command))
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.OK, null, "コマンドを入力してください。");
                return;
            }

            // The command is stored in memory before the sample runs; it is persisted only by a
            // later Save.
            Settings.Default.AlarmCommand = command;
            AlarmManager.DisplaySample("コマンド実行");
        }

        /// <summary>
        /// 新規作成ヘルプのリンクをクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void LinkLabelCreateNewItemHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A plain message box lists the ways to create a new item from the calendar and
            // schedule screens.
            MessageBox.Show("・カレンダー画面のタイトルバーのアイコンをクリック\n・カレンダー画面で右クリックメニューで予定の新規登録を選択\n・カレンダー画面でキーボードのInsertキーを押す\n" +
                "\n・スケジュール画面で登録する場所をダブルクリック\n・スケジュール画面で右クリックメニューで予定の新規登録を選択\n・スケジュール画面でキーボードのInsertキーを押す\n・スケジュール画面でCtrlキーを押しながら予定をドラッグする\n");
        }

        /// <summary>
        /// カテゴリー設定ボタン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonCategorySetting_Click(object sender, EventArgs e)
        {
            // Like the data management form below, this opens a new modeless instance on each
            // click.
            CategorySettingForm form = new CategorySettingForm();
            form.Show();
        }

        /// <summary>
        /// データ管理ボタン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonDateManagement_Click(object sender, EventArgs e)
        {
            DataManagementForm form = new DataManagementForm();
            form.Show();
        }

        /// <summary>
        /// 祝日設定ボタン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ButtonSettingSpecialDay_Click(object sender, EventArgs e)
        {
            // The holiday settings are edited modally.
            HolidaySettingForm form = new HolidaySettingForm();
            form.ShowDialog();
        }

        /// <summary>
        /// 天気の予報地点をセットする
        /// </summary>
        /// <returns>正常終了したかどうか</returns>
        private bool InitializeWeatherLocation()
        {
            // The location list is fetched on each call, and the combo box is cleared first, so
            // calling this again does not duplicate entries.
            var locationList = WeatherAPI.GetLocationList();

            this.ddlForecast.Items.Clear();
            this.ddlForecast.Items.AddRange(locationList.ToArray());

            // The stored location ID is matched against the list. If no ID matches, nothing is
            // selected, and Apply then leaves the forecast setting unchanged.
            foreach (Location location in locationList)
            {
                if (location.ID == Settings.Default.ForecastLocation)
                {
                    this.ddlForecast.SelectedItem = location;
                }
            }

            // The result is true on every path through this method.
            return true;
        }
    }
}
