using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using Fentabex.Properties;
using Fentabex.Controls;
using System.Net.Http;
using Ionic.Zip;
using Fentabex.Forms;
using Microsoft.VisualBasic.FileIO;
using Common.Controls;

namespace Fentabex.Forms
{
    /// <summary>
    /// 設定値を変更するフォーム
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Designer-generated layout; controls bound to Settings.Default with OnPropertyChanged
        /// write each edit straight into the settings object, so Undo and Cancel must restore it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label6;
            System.Windows.Forms.GroupBox groupBox5;
            System.Windows.Forms.Label label32;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label26;
            System.Windows.Forms.Label label25;
            System.Windows.Forms.GroupBox groupBox2;
            System.Windows.Forms.Label labelOpacity;
            System.Windows.Forms.GroupBox groupBox20;
            System.Windows.Forms.Label label47;
            System.Windows.Forms.Label label50;
            System.Windows.Forms.GroupBox groupBox14;
            System.Windows.Forms.GroupBox groupBox13;
            System.Windows.Forms.Label label42;
            System.Windows.Forms.Label label41;
            System.Windows.Forms.GroupBox groupBox8;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.GroupBox groupBox6;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.GroupBox groupBox12;
            System.Windows.Forms.Label label33;
            System.Windows.Forms.Label label34;
            System.Windows.Forms.Label label35;
            System.Windows.Forms.Label label38;
            System.Windows.Forms.Label label39;
            System.Windows.Forms.Label label40;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label55;
            System.Windows.Forms.GroupBox groupBox4;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label labelDropFile;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.cbNormalizeOnHover = new System.Windows.Forms.CheckBox();
            this.nupMouseLeaveInterval = new System.Windows.Forms.NumericUpDown();
            this.cbMinimizeMouseLeave = new System.Windows.Forms.CheckBox();
            this.minimizedSizeSliderLabel = new Common.Controls.SliderLabel();
            this.minimizedOpacitySliderLabel = new Common.Controls.SliderLabel();
            this.opacityAsDecimalSliderLabel = new Common.Controls.SliderLabel();
            this.checkBoxVisibleOnHover = new System.Windows.Forms.CheckBox();
            this.cbEnableAutoComplete = new System.Windows.Forms.CheckBox();
            this.cbRokuyouAtSchedule = new System.Windows.Forms.CheckBox();
            this.cbSchedulerShowInTaskbar = new System.Windows.Forms.CheckBox();
            this.cbPopupLocationOnSchedule = new System.Windows.Forms.CheckBox();
            this.buttonTestAlarmPopup = new System.Windows.Forms.Button();
            this.buttonTestAlarmCommand = new System.Windows.Forms.Button();
            this.buttonTestAlarmHomepage = new System.Windows.Forms.Button();
            this.buttonTestAlarmMail = new System.Windows.Forms.Button();
            this.buttonTestAlarmFullScreen = new System.Windows.Forms.Button();
            this.buttonTestAlarmDialog = new System.Windows.Forms.Button();
            this.checkBoxIsTopPopupAlarm = new System.Windows.Forms.CheckBox();
            this.cbIsTopDialogAlarm = new System.Windows.Forms.CheckBox();
            this.comboBoxAlarmDefaultTime = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmDefaultType = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxAlarmCommand = new System.Windows.Forms.TextBox();
            this.textBoxAlarmHomepageUrl = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseSSL = new System.Windows.Forms.CheckBox();
            this.textBoxFrom = new System.Windows.Forms.TextBox();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxMailServer = new System.Windows.Forms.TextBox();
            this.cbTVGuideTime = new System.Windows.Forms.ComboBox();
            this.cbTVGuideArea = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonResetSetting = new System.Windows.Forms.Button();
            this.buttonVersion = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonSettingTitlebar = new System.Windows.Forms.Button();
            this.buttonCalendarColorSetting = new System.Windows.Forms.Button();
            this.calendarGripMarginSliderLabel = new Common.Controls.SliderLabel();
            this.ddlForecast = new System.Windows.Forms.ComboBox();
            this.cbDisplayChart = new System.Windows.Forms.CheckBox();
            this.cbForecast = new System.Windows.Forms.CheckBox();
            this.nudCalendarPopupMaxWidth = new System.Windows.Forms.NumericUpDown();
            this.nudCalendarPopupBodyMaxLine = new System.Windows.Forms.NumericUpDown();
            this.cbPopupElapsedDayToday = new System.Windows.Forms.CheckBox();
            this.cbPopupElapsedDayYear = new System.Windows.Forms.CheckBox();
            this.cbRokuyou = new System.Windows.Forms.CheckBox();
            this.cbPopupLocation = new System.Windows.Forms.CheckBox();
            this.cbPopupSpecialDay = new System.Windows.Forms.CheckBox();
            this.cbPopupSchedule = new System.Windows.Forms.CheckBox();
            this.cbScroll1MonthInShortMode = new System.Windows.Forms.CheckBox();
            this.cbFixedShowTimeInSchedule = new System.Windows.Forms.CheckBox();
            this.rbDispManual = new System.Windows.Forms.RadioButton();
            this.rbDisp1Month = new System.Windows.Forms.RadioButton();
            this.rbDispWorkWeek = new System.Windows.Forms.RadioButton();
            this.rbDisp1Week = new System.Windows.Forms.RadioButton();
            this.rbDisp1Day = new System.Windows.Forms.RadioButton();
            this.cbFinishEditOnEnter = new System.Windows.Forms.CheckBox();
            this.cbRemoveEmptyTitleItem = new System.Windows.Forms.CheckBox();
            this.cbSimpleEditMode = new System.Windows.Forms.CheckBox();
            this.cbCreateItemIfWheelClick = new System.Windows.Forms.CheckBox();
            this.cbCreateItemIfRangeSelect = new System.Windows.Forms.CheckBox();
            this.linkLabelHowToSetting = new System.Windows.Forms.LinkLabel();
            this.btnClearDontReSyncRecord = new System.Windows.Forms.Button();
            this.cbUseCalendarSpecificColor = new System.Windows.Forms.CheckBox();
            this.clbCalendarList = new System.Windows.Forms.CheckedListBox();
            this.cbGoogleAutoUpdate = new System.Windows.Forms.CheckBox();
            this.btnGetColorInfo = new System.Windows.Forms.Button();
            this.cbUseGoogle = new System.Windows.Forms.CheckBox();
            this.cbEnableFentabexToOutlookSync = new System.Windows.Forms.CheckBox();
            this.cbOutlookAutoUpdate = new System.Windows.Forms.CheckBox();
            this.cbOutlookAlarm = new System.Windows.Forms.CheckBox();
            this.cbEnableOutlook = new System.Windows.Forms.CheckBox();
            this.buttonProxyTest = new System.Windows.Forms.Button();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.tbProxyUserName = new System.Windows.Forms.TextBox();
            this.cbUseProxyServer = new System.Windows.Forms.CheckBox();
            this.cbSaveDisplayMonthOnCalendar = new System.Windows.Forms.CheckBox();
            this.cbDisplayTodayItemAtStartUp = new System.Windows.Forms.CheckBox();
            this.cbDisplaySchedulerAtStartUp = new System.Windows.Forms.CheckBox();
            this.cbStartup = new System.Windows.Forms.CheckBox();
            this.buttonDataImport = new System.Windows.Forms.Button();
            this.buttonDataExport = new System.Windows.Forms.Button();
            this.cbDontShowAltTab = new System.Windows.Forms.CheckBox();
            this.btnClearDontAskAgain = new System.Windows.Forms.Button();
            this.cbShowInTaskTray = new System.Windows.Forms.CheckBox();
            this.panelDropFile = new System.Windows.Forms.Panel();
            this.buttonFurikomi = new System.Windows.Forms.Button();
            this.tabControl = new Common.Controls.SideTabControl();
            this.tabPageBasicSetting = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbCalendarPopupTopMost = new System.Windows.Forms.CheckBox();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.buttonScheduleColor = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudShowTimeInSchedule = new System.Windows.Forms.NumericUpDown();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.linkLabelCreateNewItemHelp = new System.Windows.Forms.LinkLabel();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.tabGoogle = new System.Windows.Forms.TabPage();
            this.cbShowSyncProgressCircle = new System.Windows.Forms.CheckBox();
            this.btnClearSelectedGoogleCalendar = new System.Windows.Forms.Button();
            this.groupBoxGoogle = new System.Windows.Forms.GroupBox();
            this.buttonGetCalendarList = new System.Windows.Forms.Button();
            this.linkLabelRestrictReason = new System.Windows.Forms.LinkLabel();
            this.tabOutlook = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.btnOutlookCategoreyMapping = new System.Windows.Forms.Button();
            this.tabPageEtc = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudProxyPort = new System.Windows.Forms.NumericUpDown();
            this.tbProxyServer = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.buttonSettingSpecialDay = new System.Windows.Forms.Button();
            this.buttonDateManagement = new System.Windows.Forms.Button();
            this.buttonCategorySetting = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cbDebugMode = new System.Windows.Forms.CheckBox();
            this.tabSpecialThanks = new System.Windows.Forms.TabPage();
            this.labelUpdateSpanAutoOutlook = new System.Windows.Forms.Label();
            this.labelSyncSpan = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labelRealTimeSyncFentabexToOutlook = new System.Windows.Forms.Label();
            this.labelSyncFentabexToOutlook = new System.Windows.Forms.Label();
            this.labelSyncOutlook = new System.Windows.Forms.Label();
            this.labelUpdateSpanManual = new System.Windows.Forms.Label();
            this.labelUpdateSpanAuto = new System.Windows.Forms.Label();
            this.labelCheerLevel = new System.Windows.Forms.Label();
            this.labelRealTimeSyncFentabexToGoogle = new System.Windows.Forms.Label();
            this.labelSyncGoogle = new System.Windows.Forms.Label();
            this.labelSyncFentabexToGoogle = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.linkTrialKeyDownload = new System.Windows.Forms.LinkLabel();
            this.labelTrialLmit = new System.Windows.Forms.Label();
            this.labelRestrictVersion = new System.Windows.Forms.Label();
            this.labelCheerLevelText = new System.Windows.Forms.Label();
            this.linkRestrictVersion = new System.Windows.Forms.LinkLabel();
            this.checkEra = new System.Windows.Forms.CheckBox();
            label6 = new System.Windows.Forms.Label();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label32 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            labelOpacity = new System.Windows.Forms.Label();
            groupBox20 = new System.Windows.Forms.GroupBox();
            label47 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            groupBox14 = new System.Windows.Forms.GroupBox();
            groupBox13 = new System.Windows.Forms.GroupBox();
            label42 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            groupBox8 = new System.Windows.Forms.GroupBox();
            label16 = new System.Windows.Forms.Label();
            groupBox6 = new System.Windows.Forms.GroupBox();
            label17 = new System.Windows.Forms.Label();
            groupBox12 = new System.Windows.Forms.GroupBox();
            label33 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            labelDropFile = new System.Windows.Forms.Label();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupMouseLeaveInterval)).BeginInit();
            groupBox2.SuspendLayout();
            groupBox20.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalendarPopupMaxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalendarPopupBodyMaxLine)).BeginInit();
            this.panelDropFile.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageBasicSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageSchedule.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowTimeInSchedule)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.tabGoogle.SuspendLayout();
            this.groupBoxGoogle.SuspendLayout();
            this.tabOutlook.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tabPageEtc.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabSpecialThanks.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(24, 25);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(272, 18);
            label6.TabIndex = 3;
            label6.Text = "カレンダーを掴んでドラッグできる領域の大きさ";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(this.cbNormalizeOnHover);
            groupBox5.Controls.Add(label32);
            groupBox5.Controls.Add(this.nupMouseLeaveInterval);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(this.cbMinimizeMouseLeave);
            groupBox5.Controls.Add(label26);
            groupBox5.Controls.Add(this.minimizedSizeSliderLabel);
            groupBox5.Controls.Add(this.minimizedOpacitySliderLabel);
            groupBox5.Controls.Add(label25);
            groupBox5.Location = new System.Drawing.Point(16, 195);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(395, 236);
            groupBox5.TabIndex = 3;
            groupBox5.TabStop = false;
            groupBox5.Text = "最小化";
            // 
            // cbNormalizeOnHover
            // 
            this.cbNormalizeOnHover.AutoSize = true;
            this.cbNormalizeOnHover.Checked = global::Fentabex.Properties.Settings.Default.NormalizeOnHover;
            this.cbNormalizeOnHover.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "NormalizeOnHover", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbNormalizeOnHover.Location = new System.Drawing.Point(23, 124);
            this.cbNormalizeOnHover.Name = "cbNormalizeOnHover";
            this.cbNormalizeOnHover.Size = new System.Drawing.Size(279, 22);
            this.cbNormalizeOnHover.TabIndex = 2;
            this.cbNormalizeOnHover.Text = "マウスを近づけたらカレンダー画面を表示する";
            this.toolTip1.SetToolTip(this.cbNormalizeOnHover, "Fentabexの最小化アイコンにマウスを近づけたら\r\n最小化モードから抜け、カレンダーを表示します。");
            this.cbNormalizeOnHover.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(20, 84);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(294, 18);
            label32.TabIndex = 1;
            label32.Text = "マウスが外に出てから最小化するまでの時間(ミリ秒)";
            // 
            // nupMouseLeaveInterval
            // 
            this.nupMouseLeaveInterval.Location = new System.Drawing.Point(315, 82);
            this.nupMouseLeaveInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nupMouseLeaveInterval.Name = "nupMouseLeaveInterval";
            this.nupMouseLeaveInterval.Size = new System.Drawing.Size(61, 25);
            this.nupMouseLeaveInterval.TabIndex = 1;
            this.nupMouseLeaveInterval.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nupMouseLeaveInterval.ValueChanged += new System.EventHandler(this.NupMouseLeaveInterval_ValueChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label7.Location = new System.Drawing.Point(43, 53);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(316, 17);
            label7.TabIndex = 1;
            label7.Text = "（ただし、スケジューラを表示している場合は最小化しない）";
            // 
            // cbMinimizeMouseLeave
            // 
            this.cbMinimizeMouseLeave.AutoSize = true;
            this.cbMinimizeMouseLeave.Location = new System.Drawing.Point(23, 33);
            this.cbMinimizeMouseLeave.Name = "cbMinimizeMouseLeave";
            this.cbMinimizeMouseLeave.Size = new System.Drawing.Size(291, 22);
            this.cbMinimizeMouseLeave.TabIndex = 0;
            this.cbMinimizeMouseLeave.Text = "マウスがカレンダーの外に移動したら最小化する";
            this.toolTip1.SetToolTip(this.cbMinimizeMouseLeave, "マウスがカレンダーの領域外に移動した場合、\r\n自動的にFentabexを最小化します。");
            this.cbMinimizeMouseLeave.UseVisualStyleBackColor = true;
            this.cbMinimizeMouseLeave.CheckedChanged += new System.EventHandler(this.CbMinimizeMouseLeave_CheckedChanged);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(21, 196);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(80, 18);
            label26.TabIndex = 3;
            label26.Text = "最小化サイズ";
            // 
            // minimizedSizeSliderLabel
            // 
            this.minimizedSizeSliderLabel.DecimalPoint = 0;
            this.minimizedSizeSliderLabel.Location = new System.Drawing.Point(105, 189);
            this.minimizedSizeSliderLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.minimizedSizeSliderLabel.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.minimizedSizeSliderLabel.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.minimizedSizeSliderLabel.Name = "minimizedSizeSliderLabel";
            this.minimizedSizeSliderLabel.Size = new System.Drawing.Size(272, 33);
            this.minimizedSizeSliderLabel.TabIndex = 4;
            this.toolTip1.SetToolTip(this.minimizedSizeSliderLabel, "最小化アイコンの大きさを指定します。");
            this.minimizedSizeSliderLabel.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.minimizedSizeSliderLabel.SliderValueChanged += new System.EventHandler(this.MinimizedSizeSliderLabel_SliderValueChanged);
            // 
            // minimizedOpacitySliderLabel
            // 
            this.minimizedOpacitySliderLabel.DecimalPoint = 2;
            this.minimizedOpacitySliderLabel.Location = new System.Drawing.Point(104, 154);
            this.minimizedOpacitySliderLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.minimizedOpacitySliderLabel.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.minimizedOpacitySliderLabel.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.minimizedOpacitySliderLabel.Name = "minimizedOpacitySliderLabel";
            this.minimizedOpacitySliderLabel.Size = new System.Drawing.Size(272, 33);
            this.minimizedOpacitySliderLabel.TabIndex = 3;
            this.toolTip1.SetToolTip(this.minimizedOpacitySliderLabel, "最小化アイコンの透明度を指定します。");
            this.minimizedOpacitySliderLabel.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.minimizedOpacitySliderLabel.SliderValueChanged += new System.EventHandler(this.MinimizedOpacitySliderLabel_SliderValueChanged);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(20, 160);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(44, 18);
            label25.TabIndex = 1;
            label25.Text = "透明度";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(labelOpacity);
            groupBox2.Controls.Add(this.opacityAsDecimalSliderLabel);
            groupBox2.Controls.Add(this.checkBoxVisibleOnHover);
            groupBox2.Location = new System.Drawing.Point(16, 103);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(395, 84);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "透明度";
            // 
            // labelOpacity
            // 
            labelOpacity.AutoSize = true;
            labelOpacity.Location = new System.Drawing.Point(21, 21);
            labelOpacity.Name = "opacityAsDecimalLabel";
            labelOpacity.Size = new System.Drawing.Size(116, 18);
            labelOpacity.TabIndex = 0;
            labelOpacity.Text = "カレンダーの透明度";
            // 
            // opacityAsDecimalSliderLabel
            // 
            this.opacityAsDecimalSliderLabel.DecimalPoint = 2;
            this.opacityAsDecimalSliderLabel.Location = new System.Drawing.Point(136, 13);
            this.opacityAsDecimalSliderLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.opacityAsDecimalSliderLabel.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.opacityAsDecimalSliderLabel.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.opacityAsDecimalSliderLabel.Name = "opacityAsDecimalSliderLabel";
            this.opacityAsDecimalSliderLabel.Size = new System.Drawing.Size(240, 33);
            this.opacityAsDecimalSliderLabel.TabIndex = 0;
            this.toolTip1.SetToolTip(this.opacityAsDecimalSliderLabel, "カレンダー全体の透明度を指定します。\r\n1に近いほど背景のウインドウなどが見やすくなります。");
            this.opacityAsDecimalSliderLabel.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.opacityAsDecimalSliderLabel.SliderValueChanged += new System.EventHandler(this.OpacityAsDecimalSliderLabel_SliderValueChanged);
            // 
            // checkBoxVisibleOnHover
            // 
            this.checkBoxVisibleOnHover.AutoSize = true;
            this.checkBoxVisibleOnHover.Checked = global::Fentabex.Properties.Settings.Default.VisibleOnHover;
            this.checkBoxVisibleOnHover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisibleOnHover.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "VisibleOnHover", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxVisibleOnHover.Location = new System.Drawing.Point(23, 50);
            this.checkBoxVisibleOnHover.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxVisibleOnHover.Name = "checkBoxVisibleOnHover";
            this.checkBoxVisibleOnHover.Size = new System.Drawing.Size(291, 22);
            this.checkBoxVisibleOnHover.TabIndex = 1;
            this.checkBoxVisibleOnHover.Text = "マウスをホバーしたら一時的に透明化を解除する";
            this.toolTip1.SetToolTip(this.checkBoxVisibleOnHover, "カレンダーにマウスをホバーした場合、\r\nカレンダーを見やすくするよう一時的に透明モードを解除します。");
            this.checkBoxVisibleOnHover.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(this.cbEnableAutoComplete);
            groupBox20.Controls.Add(this.cbRokuyouAtSchedule);
            groupBox20.Controls.Add(this.cbSchedulerShowInTaskbar);
            groupBox20.Controls.Add(this.cbPopupLocationOnSchedule);
            groupBox20.Location = new System.Drawing.Point(427, 238);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new System.Drawing.Size(395, 152);
            groupBox20.TabIndex = 4;
            groupBox20.TabStop = false;
            groupBox20.Text = "その他";
            // 
            // cbEnableAutoComplete
            // 
            this.cbEnableAutoComplete.AutoSize = true;
            this.cbEnableAutoComplete.Checked = global::Fentabex.Properties.Settings.Default.EnableAutoComplete;
            this.cbEnableAutoComplete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableAutoComplete.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "EnableAutoComplete", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbEnableAutoComplete.Location = new System.Drawing.Point(23, 116);
            this.cbEnableAutoComplete.Name = "cbEnableAutoComplete";
            this.cbEnableAutoComplete.Size = new System.Drawing.Size(159, 22);
            this.cbEnableAutoComplete.TabIndex = 3;
            this.cbEnableAutoComplete.Text = "入力補完機能を使用する";
            this.toolTip1.SetToolTip(this.cbEnableAutoComplete, "予定の詳細画面の件名、場所、メモ欄で2文字以降入力すると、\r\n過去の入力履歴から一致するものを表示し、選択できるようにします。\r\nチェックを外した場合、本機能を無効にします。");
            this.cbEnableAutoComplete.UseVisualStyleBackColor = true;
            // 
            // cbRokuyouAtSchedule
            // 
            this.cbRokuyouAtSchedule.AutoSize = true;
            this.cbRokuyouAtSchedule.Checked = global::Fentabex.Properties.Settings.Default.DisplayRokuyouAtSchedule;
            this.cbRokuyouAtSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRokuyouAtSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplayRokuyouAtSchedule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbRokuyouAtSchedule.Location = new System.Drawing.Point(23, 87);
            this.cbRokuyouAtSchedule.Name = "cbRokuyouAtSchedule";
            this.cbRokuyouAtSchedule.Size = new System.Drawing.Size(219, 22);
            this.cbRokuyouAtSchedule.TabIndex = 2;
            this.cbRokuyouAtSchedule.Text = "六曜（大安、先勝など）を表示する";
            this.toolTip1.SetToolTip(this.cbRokuyouAtSchedule, "スケジューラー画面の日欄に六曜を表示します。");
            this.cbRokuyouAtSchedule.UseVisualStyleBackColor = true;
            this.cbRokuyouAtSchedule.CheckStateChanged += new System.EventHandler(this.InvalidateScheduler);
            // 
            // cbSchedulerShowInTaskbar
            // 
            this.cbSchedulerShowInTaskbar.AutoSize = true;
            this.cbSchedulerShowInTaskbar.Checked = global::Fentabex.Properties.Settings.Default.SchedulerShowInTaskbar;
            this.cbSchedulerShowInTaskbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSchedulerShowInTaskbar.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SchedulerShowInTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbSchedulerShowInTaskbar.Location = new System.Drawing.Point(23, 29);
            this.cbSchedulerShowInTaskbar.Name = "cbSchedulerShowInTaskbar";
            this.cbSchedulerShowInTaskbar.Size = new System.Drawing.Size(267, 22);
            this.cbSchedulerShowInTaskbar.TabIndex = 0;
            this.cbSchedulerShowInTaskbar.Text = "スケジューラー画面をタスクバーに表示する";
            this.toolTip1.SetToolTip(this.cbSchedulerShowInTaskbar, "スケジューラー画面をタスクバーに表示するか設定します。\r\nタスクバーに表示しない場合、裏にあるスケジューラー画面を表示するには\r\nカレンダー画面で表示する日をダブルクリックするか、\r\nスケジューラー表示アイコンをクリックしてください。");
            this.cbSchedulerShowInTaskbar.UseVisualStyleBackColor = true;
            this.cbSchedulerShowInTaskbar.CheckStateChanged += new System.EventHandler(this.InvalidateScheduler);
            // 
            // cbPopupLocationOnSchedule
            // 
            this.cbPopupLocationOnSchedule.AutoSize = true;
            this.cbPopupLocationOnSchedule.Checked = global::Fentabex.Properties.Settings.Default.PopupLocationOnSchedule;
            this.cbPopupLocationOnSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPopupLocationOnSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupLocationOnSchedule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupLocationOnSchedule.Location = new System.Drawing.Point(23, 58);
            this.cbPopupLocationOnSchedule.Name = "cbPopupLocationOnSchedule";
            this.cbPopupLocationOnSchedule.Size = new System.Drawing.Size(327, 22);
            this.cbPopupLocationOnSchedule.TabIndex = 1;
            this.cbPopupLocationOnSchedule.Text = "場所が登録されている場合、予定バーに場所を表示する";
            this.toolTip1.SetToolTip(this.cbPopupLocationOnSchedule, "場所が設定されている予定を画面に表示する場合、タイトルに続いて (場所)と表示します");
            this.cbPopupLocationOnSchedule.UseVisualStyleBackColor = true;
            this.cbPopupLocationOnSchedule.CheckStateChanged += new System.EventHandler(this.InvalidateScheduler);
            // 
            // label47
            // 
            label47.Location = new System.Drawing.Point(38, 104);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(348, 42);
            label47.TabIndex = 3;
            label47.Text = "チェックありの場合：Enterで入力完了、Shift+Enterで改行\r\nチェックなしの場合：Ctrl+Enterで入力完了、Enterで改行";
            // 
            // label50
            // 
            label50.Location = new System.Drawing.Point(22, 53);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(365, 16);
            label50.TabIndex = 1;
            label50.Text = "オプションの予定の作成方法\r\n";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(this.buttonTestAlarmPopup);
            groupBox14.Controls.Add(this.buttonTestAlarmCommand);
            groupBox14.Controls.Add(this.buttonTestAlarmHomepage);
            groupBox14.Controls.Add(this.buttonTestAlarmMail);
            groupBox14.Controls.Add(this.buttonTestAlarmFullScreen);
            groupBox14.Controls.Add(this.buttonTestAlarmDialog);
            groupBox14.Location = new System.Drawing.Point(16, 210);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(395, 148);
            groupBox14.TabIndex = 1;
            groupBox14.TabStop = false;
            groupBox14.Text = "アラームのテスト";
            this.toolTip1.SetToolTip(groupBox14, "アラームがどのように表示されるのか確認できます。\r\nメールボタンをクリックすると、サンプルメールを送信します。");
            // 
            // buttonTestAlarmPopup
            // 
            this.buttonTestAlarmPopup.Location = new System.Drawing.Point(77, 60);
            this.buttonTestAlarmPopup.Name = "buttonTestAlarmPopup";
            this.buttonTestAlarmPopup.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmPopup.TabIndex = 2;
            this.buttonTestAlarmPopup.Text = "ポップアップ";
            this.buttonTestAlarmPopup.UseVisualStyleBackColor = true;
            this.buttonTestAlarmPopup.Click += new System.EventHandler(this.ButtonTestAlarmPopup_Click);
            // 
            // buttonTestAlarmCommand
            // 
            this.buttonTestAlarmCommand.Location = new System.Drawing.Point(212, 98);
            this.buttonTestAlarmCommand.Name = "buttonTestAlarmCommand";
            this.buttonTestAlarmCommand.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmCommand.TabIndex = 3;
            this.buttonTestAlarmCommand.Text = "コマンド実行";
            this.buttonTestAlarmCommand.UseVisualStyleBackColor = true;
            this.buttonTestAlarmCommand.Click += new System.EventHandler(this.ButtonTestAlarmCommand_Click);
            // 
            // buttonTestAlarmHomepage
            // 
            this.buttonTestAlarmHomepage.Location = new System.Drawing.Point(212, 60);
            this.buttonTestAlarmHomepage.Name = "buttonTestAlarmHomepage";
            this.buttonTestAlarmHomepage.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmHomepage.TabIndex = 3;
            this.buttonTestAlarmHomepage.Text = "ホームページ表示";
            this.buttonTestAlarmHomepage.UseVisualStyleBackColor = true;
            this.buttonTestAlarmHomepage.Click += new System.EventHandler(this.ButtonTestAlarmHomepage_Click);
            // 
            // buttonTestAlarmMail
            // 
            this.buttonTestAlarmMail.Location = new System.Drawing.Point(212, 24);
            this.buttonTestAlarmMail.Name = "buttonTestAlarmMail";
            this.buttonTestAlarmMail.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmMail.TabIndex = 3;
            this.buttonTestAlarmMail.Text = "メール";
            this.buttonTestAlarmMail.UseVisualStyleBackColor = true;
            this.buttonTestAlarmMail.Click += new System.EventHandler(this.ButtonTestAlarmMail_Click);
            // 
            // buttonTestAlarmFullScreen
            // 
            this.buttonTestAlarmFullScreen.Location = new System.Drawing.Point(77, 98);
            this.buttonTestAlarmFullScreen.Name = "buttonTestAlarmFullScreen";
            this.buttonTestAlarmFullScreen.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmFullScreen.TabIndex = 1;
            this.buttonTestAlarmFullScreen.Text = "フルスクリーン";
            this.buttonTestAlarmFullScreen.UseVisualStyleBackColor = true;
            this.buttonTestAlarmFullScreen.Click += new System.EventHandler(this.ButtonTestAlarmFullScreen_Click);
            // 
            // buttonTestAlarmDialog
            // 
            this.buttonTestAlarmDialog.Location = new System.Drawing.Point(77, 23);
            this.buttonTestAlarmDialog.Name = "buttonTestAlarmDialog";
            this.buttonTestAlarmDialog.Size = new System.Drawing.Size(119, 30);
            this.buttonTestAlarmDialog.TabIndex = 0;
            this.buttonTestAlarmDialog.Text = "ダイアログ";
            this.buttonTestAlarmDialog.UseVisualStyleBackColor = true;
            this.buttonTestAlarmDialog.Click += new System.EventHandler(this.ButtonTestAlarmDialog_Click);
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(this.checkBoxIsTopPopupAlarm);
            groupBox13.Controls.Add(this.cbIsTopDialogAlarm);
            groupBox13.Controls.Add(this.comboBoxAlarmDefaultTime);
            groupBox13.Controls.Add(this.comboBoxAlarmDefaultType);
            groupBox13.Controls.Add(label42);
            groupBox13.Controls.Add(label41);
            groupBox13.Location = new System.Drawing.Point(16, 22);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new System.Drawing.Size(395, 182);
            groupBox13.TabIndex = 0;
            groupBox13.TabStop = false;
            groupBox13.Text = "アラーム全般";
            // 
            // checkBoxIsTopPopupAlarm
            // 
            this.checkBoxIsTopPopupAlarm.AutoSize = true;
            this.checkBoxIsTopPopupAlarm.Checked = global::Fentabex.Properties.Settings.Default.IsTopPopupAlarm;
            this.checkBoxIsTopPopupAlarm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "IsTopPopupAlarm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxIsTopPopupAlarm.Location = new System.Drawing.Point(28, 144);
            this.checkBoxIsTopPopupAlarm.Name = "checkBoxIsTopPopupAlarm";
            this.checkBoxIsTopPopupAlarm.Size = new System.Drawing.Size(303, 22);
            this.checkBoxIsTopPopupAlarm.TabIndex = 3;
            this.checkBoxIsTopPopupAlarm.Text = "通知方法がポップアップの場合、最前面に表示する";
            this.toolTip1.SetToolTip(this.checkBoxIsTopPopupAlarm, "アラームの通知方法としてポップアップを選択した場合、\r\nアラーム通知ポップアップを他のウインドウより最前面に表示します。\r\n");
            this.checkBoxIsTopPopupAlarm.UseVisualStyleBackColor = true;
            // 
            // cbIsTopDialogAlarm
            // 
            this.cbIsTopDialogAlarm.AutoSize = true;
            this.cbIsTopDialogAlarm.Checked = global::Fentabex.Properties.Settings.Default.IsTopDialogAlarm;
            this.cbIsTopDialogAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsTopDialogAlarm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "IsTopDialogAlarm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbIsTopDialogAlarm.Location = new System.Drawing.Point(28, 115);
            this.cbIsTopDialogAlarm.Name = "cbIsTopDialogAlarm";
            this.cbIsTopDialogAlarm.Size = new System.Drawing.Size(291, 22);
            this.cbIsTopDialogAlarm.TabIndex = 2;
            this.cbIsTopDialogAlarm.Text = "通知方法がダイアログの場合、最前面に表示する";
            this.toolTip1.SetToolTip(this.cbIsTopDialogAlarm, "アラームの通知方法としてダイアログを選択した場合、\r\nアラーム通知ダイアログを他のウインドウより最前面に表示します。");
            this.cbIsTopDialogAlarm.UseVisualStyleBackColor = true;
            // 
            // comboBoxAlarmDefaultTime
            // 
            this.comboBoxAlarmDefaultTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "AlarmDefaultTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxAlarmDefaultTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmDefaultTime.FormattingEnabled = true;
            this.comboBoxAlarmDefaultTime.Items.AddRange(new object[] {
            "1分前",
            "3分前",
            "5分前",
            "10分前",
            "15分前",
            "30分前",
            "1時間前",
            "2時間前",
            "3時間前",
            "6時間前",
            "12時間前",
            "24時間前"});
            this.comboBoxAlarmDefaultTime.Location = new System.Drawing.Point(172, 27);
            this.comboBoxAlarmDefaultTime.Name = "comboBoxAlarmDefaultTime";
            this.comboBoxAlarmDefaultTime.Size = new System.Drawing.Size(121, 26);
            this.comboBoxAlarmDefaultTime.TabIndex = 0;
            this.comboBoxAlarmDefaultTime.Text = global::Fentabex.Properties.Settings.Default.AlarmDefaultTime;
            this.toolTip1.SetToolTip(this.comboBoxAlarmDefaultTime, "デフォルトのアラーム通知時刻を指定します。\r\n予定作成画面でアラームを追加した場合、初期値としてこの値が使用されます。");
            // 
            // comboBoxAlarmDefaultType
            // 
            this.comboBoxAlarmDefaultType.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "AlarmDefaultType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxAlarmDefaultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmDefaultType.FormattingEnabled = true;
            this.comboBoxAlarmDefaultType.Location = new System.Drawing.Point(172, 64);
            this.comboBoxAlarmDefaultType.Name = "comboBoxAlarmDefaultType";
            this.comboBoxAlarmDefaultType.Size = new System.Drawing.Size(121, 26);
            this.comboBoxAlarmDefaultType.TabIndex = 1;
            this.comboBoxAlarmDefaultType.Text = global::Fentabex.Properties.Settings.Default.AlarmDefaultType;
            this.toolTip1.SetToolTip(this.comboBoxAlarmDefaultType, "デフォルトのアラーム通知方法を指定します。\r\n予定作成画面でアラームを追加した場合、初期値としてこの値が使用されます。\r\n");
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(25, 30);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(128, 18);
            label42.TabIndex = 0;
            label42.Text = "デフォルトの通知時刻";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(25, 67);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(128, 18);
            label41.TabIndex = 0;
            label41.Text = "デフォルトの通知方法";
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(this.label19);
            groupBox8.Controls.Add(this.label18);
            groupBox8.Controls.Add(label16);
            groupBox8.Controls.Add(this.textBoxAlarmCommand);
            groupBox8.Location = new System.Drawing.Point(427, 346);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(395, 170);
            groupBox8.TabIndex = 2;
            groupBox8.TabStop = false;
            groupBox8.Text = "コマンド実行";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(19, 86);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(308, 72);
            this.label19.TabIndex = 1;
            this.label19.Text = "以下のキーワードは予定の各項目に置き換えられます。\r\n\u3000\u3000[StartDate]→開始日、[StartTime]→開始時刻\r\n\u3000\u3000[EndDate]→終了日、[EndTime]→終了時刻\r\n\u3000\u3000[Title]→件名、[Memo]→本文、[Location]→場所";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(82, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(221, 18);
            this.label18.TabIndex = 1;
            this.label18.Text = "例：c:\\Alarm.vbs [StartDate] [Title]";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(19, 26);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(56, 18);
            label16.TabIndex = 0;
            label16.Text = "コマンド";
            // 
            // textBoxAlarmCommand
            // 
            this.textBoxAlarmCommand.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "AlarmCommand", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxAlarmCommand.Location = new System.Drawing.Point(81, 23);
            this.textBoxAlarmCommand.Name = "textBoxAlarmCommand";
            this.textBoxAlarmCommand.Size = new System.Drawing.Size(295, 25);
            this.textBoxAlarmCommand.TabIndex = 0;
            this.textBoxAlarmCommand.Text = global::Fentabex.Properties.Settings.Default.AlarmCommand;
            this.toolTip1.SetToolTip(this.textBoxAlarmCommand, "アラーム時刻に実行するコマンドを指定します。\r\nコマンドプロンプトで実行できる形式で、一行で記載してください。");
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(label17);
            groupBox6.Controls.Add(this.textBoxAlarmHomepageUrl);
            groupBox6.Location = new System.Drawing.Point(427, 271);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(395, 65);
            groupBox6.TabIndex = 2;
            groupBox6.TabStop = false;
            groupBox6.Text = "ホームページ表示";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(19, 26);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(32, 18);
            label17.TabIndex = 0;
            label17.Text = "URL";
            // 
            // textBoxAlarmHomepageUrl
            // 
            this.textBoxAlarmHomepageUrl.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "AlarmHomepageUrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxAlarmHomepageUrl.Location = new System.Drawing.Point(81, 23);
            this.textBoxAlarmHomepageUrl.Name = "textBoxAlarmHomepageUrl";
            this.textBoxAlarmHomepageUrl.Size = new System.Drawing.Size(295, 25);
            this.textBoxAlarmHomepageUrl.TabIndex = 0;
            this.textBoxAlarmHomepageUrl.Text = global::Fentabex.Properties.Settings.Default.AlarmHomepageUrl;
            this.toolTip1.SetToolTip(this.textBoxAlarmHomepageUrl, "アラーム時刻に表示するホームページのURLを指定します。");
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(this.label43);
            groupBox12.Controls.Add(this.numericUpDownPort);
            groupBox12.Controls.Add(label33);
            groupBox12.Controls.Add(this.checkBoxUseSSL);
            groupBox12.Controls.Add(label34);
            groupBox12.Controls.Add(this.textBoxFrom);
            groupBox12.Controls.Add(label35);
            groupBox12.Controls.Add(this.textBoxTo);
            groupBox12.Controls.Add(label38);
            groupBox12.Controls.Add(this.textBoxPass);
            groupBox12.Controls.Add(label39);
            groupBox12.Controls.Add(this.textBoxUser);
            groupBox12.Controls.Add(this.textBoxMailServer);
            groupBox12.Controls.Add(label40);
            groupBox12.Location = new System.Drawing.Point(427, 22);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(395, 241);
            groupBox12.TabIndex = 2;
            groupBox12.TabStop = false;
            groupBox12.Text = "メール通知";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(26, 36);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(99, 18);
            this.label43.TabIndex = 5;
            this.label43.Text = "(SMTPサーバー)";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(141, 65);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(64, 25);
            this.numericUpDownPort.TabIndex = 1;
            this.toolTip1.SetToolTip(this.numericUpDownPort, "メール送信サーバーに接続する際のポート番号を指定します。\r\nSSLを使用しない場合は25や587、使用する場合は465を指定することが多いようです。");
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(19, 21);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(116, 18);
            label33.TabIndex = 0;
            label33.Text = "メール送信サーバー";
            // 
            // checkBoxUseSSL
            // 
            this.checkBoxUseSSL.AutoSize = true;
            this.checkBoxUseSSL.Checked = global::Fentabex.Properties.Settings.Default.MailUseSSL;
            this.checkBoxUseSSL.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "MailUseSSL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUseSSL.Location = new System.Drawing.Point(227, 66);
            this.checkBoxUseSSL.Name = "checkBoxUseSSL";
            this.checkBoxUseSSL.Size = new System.Drawing.Size(110, 22);
            this.checkBoxUseSSL.TabIndex = 2;
            this.checkBoxUseSSL.Text = "SSLを使用する";
            this.checkBoxUseSSL.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(19, 68);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(44, 18);
            label34.TabIndex = 0;
            label34.Text = "ポート";
            // 
            // textBoxFrom
            // 
            this.textBoxFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "MailFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxFrom.Location = new System.Drawing.Point(141, 202);
            this.textBoxFrom.Name = "textBoxFrom";
            this.textBoxFrom.Size = new System.Drawing.Size(196, 25);
            this.textBoxFrom.TabIndex = 6;
            this.textBoxFrom.Text = global::Fentabex.Properties.Settings.Default.MailFrom;
            this.toolTip1.SetToolTip(this.textBoxFrom, "アラームメールの送信元アドレスを指定します。\r\n送信先アドレスと同じアドレスを指定してもOKです。");
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(19, 105);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(68, 18);
            label35.TabIndex = 0;
            label35.Text = "ユーザー名";
            // 
            // textBoxTo
            // 
            this.textBoxTo.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "MailTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxTo.Location = new System.Drawing.Point(141, 170);
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.Size = new System.Drawing.Size(196, 25);
            this.textBoxTo.TabIndex = 5;
            this.textBoxTo.Text = global::Fentabex.Properties.Settings.Default.MailTo;
            this.toolTip1.SetToolTip(this.textBoxTo, "アラームメールの送信先アドレスを指定します。");
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(19, 139);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(68, 18);
            label38.TabIndex = 0;
            label38.Text = "パスワード";
            // 
            // textBoxPass
            // 
            this.textBoxPass.Location = new System.Drawing.Point(141, 136);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '●';
            this.textBoxPass.Size = new System.Drawing.Size(196, 25);
            this.textBoxPass.TabIndex = 4;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(19, 173);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(92, 18);
            label39.TabIndex = 0;
            label39.Text = "送信先アドレス";
            // 
            // textBoxUser
            // 
            this.textBoxUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "MailUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxUser.Location = new System.Drawing.Point(141, 102);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(196, 25);
            this.textBoxUser.TabIndex = 3;
            this.textBoxUser.Text = global::Fentabex.Properties.Settings.Default.MailUser;
            // 
            // textBoxMailServer
            // 
            this.textBoxMailServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "MailServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxMailServer.Location = new System.Drawing.Point(141, 22);
            this.textBoxMailServer.Name = "textBoxMailServer";
            this.textBoxMailServer.Size = new System.Drawing.Size(196, 25);
            this.textBoxMailServer.TabIndex = 0;
            this.textBoxMailServer.Text = global::Fentabex.Properties.Settings.Default.MailServer;
            this.toolTip1.SetToolTip(this.textBoxMailServer, "メールを送信する際に指定するメール送信サーバーを指定します。\r\n「smtp.」で始まるサーバーを指定するプロパイダが多いようです。\r\nIMAPサーバーには対応していません。");
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(19, 205);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(92, 18);
            label40.TabIndex = 0;
            label40.Text = "送信元アドレス";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(450, 195);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(348, 54);
            label3.TabIndex = 14;
            label3.Text = "【応援レベル0の場合のみ有効】\r\n\u3000Googleカレンダーから同期した予定を削除する際に選択した\r\n\u3000「Googleカレンダーと再度同期しない」情報をクリアする";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(450, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(336, 54);
            label2.TabIndex = 14;
            label2.Text = "【応援レベル１以上の場合のみ有効】\r\n\u3000予定を登録するGoogleカレンダーを選択するダイアログの\r\n\u3000「今後このダイアログを表示しない」設定をクリアする";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(236, 18);
            label1.TabIndex = 15;
            label1.Text = "同期するカレンダーを選択してください。";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(33, 288);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(322, 36);
            label55.TabIndex = 11;
            label55.Text = "1時間ごとにGoogleカレンダーと自動で同期します。\r\nこの設定が無効な場合、30分ごとに手動で同期できます。";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(this.cbTVGuideTime);
            groupBox4.Controls.Add(this.cbTVGuideArea);
            groupBox4.Controls.Add(this.label15);
            groupBox4.Controls.Add(this.label14);
            groupBox4.Location = new System.Drawing.Point(427, 211);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(395, 68);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            groupBox4.Text = "テレビ番組欄";
            // 
            // cbTVGuideTime
            // 
            this.cbTVGuideTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTVGuideTime.FormattingEnabled = true;
            this.cbTVGuideTime.Location = new System.Drawing.Point(261, 27);
            this.cbTVGuideTime.Name = "cbTVGuideTime";
            this.cbTVGuideTime.Size = new System.Drawing.Size(128, 26);
            this.cbTVGuideTime.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cbTVGuideTime, "テレビ番組欄を表示する際の時刻を指定します。\r\n現在の時刻・各時間帯・24時間表示を選択できます。");
            // 
            // cbTVGuideArea
            // 
            this.cbTVGuideArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTVGuideArea.FormattingEnabled = true;
            this.cbTVGuideArea.Location = new System.Drawing.Point(67, 27);
            this.cbTVGuideArea.Name = "cbTVGuideArea";
            this.cbTVGuideArea.Size = new System.Drawing.Size(128, 26);
            this.cbTVGuideArea.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cbTVGuideArea, "テレビ欄を表示する地域を指定します。");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(215, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 18);
            this.label15.TabIndex = 2;
            this.label15.Text = "時間帯";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(29, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 18);
            this.label14.TabIndex = 2;
            this.label14.Text = "地域";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(318, 176);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(61, 18);
            label13.TabIndex = 4;
            label13.Text = "空でもOK";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(318, 146);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(61, 18);
            label12.TabIndex = 4;
            label12.Text = "空でもOK";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(18, 176);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(68, 18);
            label11.TabIndex = 0;
            label11.Text = "パスワード";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(18, 145);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(68, 18);
            label10.TabIndex = 0;
            label10.Text = "ユーザー名";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(18, 113);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(44, 18);
            label9.TabIndex = 0;
            label9.Text = "ポート";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(18, 83);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(104, 18);
            label8.TabIndex = 0;
            label8.Text = "プロキシサーバー";
            // 
            // labelDropFile
            // 
            labelDropFile.Location = new System.Drawing.Point(23, 17);
            labelDropFile.Name = "labelDropFile";
            labelDropFile.Size = new System.Drawing.Size(287, 18);
            labelDropFile.TabIndex = 0;
            labelDropFile.Text = "ここに制限解除ファイルをドロップしてください。";
            labelDropFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelDropFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDroped);
            labelDropFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEntered);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "border.png");
            this.imageList.Images.SetKeyName(1, "color_management.png");
            this.imageList.Images.SetKeyName(2, "font.png");
            this.imageList.Images.SetKeyName(3, "picture.png");
            this.imageList.Images.SetKeyName(4, "setting.png");
            this.imageList.Images.SetKeyName(5, "monthView.png");
            this.imageList.Images.SetKeyName(6, "flag.png");
            this.imageList.Images.SetKeyName(7, "import.png");
            this.imageList.Images.SetKeyName(8, "table_select_row.png");
            this.imageList.Images.SetKeyName(9, "alarm-clock.png");
            this.imageList.Images.SetKeyName(10, "calendar-select-days-span.png");
            this.imageList.Images.SetKeyName(11, "color.png");
            this.imageList.Images.SetKeyName(12, "google.png");
            this.imageList.Images.SetKeyName(13, "Google16Blue.png");
            this.imageList.Images.SetKeyName(14, "Outlook.png");
            this.imageList.Images.SetKeyName(15, "Star.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonResetSetting);
            this.panel3.Controls.Add(this.buttonVersion);
            this.panel3.Controls.Add(this.buttonCancel);
            this.panel3.Controls.Add(this.buttonUndo);
            this.panel3.Controls.Add(this.buttonApply);
            this.panel3.Controls.Add(this.buttonOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 539);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(944, 53);
            this.panel3.TabIndex = 0;
            // 
            // buttonResetSetting
            // 
            this.buttonResetSetting.Location = new System.Drawing.Point(12, 11);
            this.buttonResetSetting.Name = "buttonResetSetting";
            this.buttonResetSetting.Size = new System.Drawing.Size(190, 33);
            this.buttonResetSetting.TabIndex = 40;
            this.buttonResetSetting.Text = "すべての設定を初期値に戻す";
            this.toolTip1.SetToolTip(this.buttonResetSetting, "各種設定を破棄し、Fentabexのインストール直後の設定に戻します。");
            this.buttonResetSetting.UseVisualStyleBackColor = true;
            this.buttonResetSetting.Click += new System.EventHandler(this.ButtonResetSetting_Click);
            // 
            // buttonVersion
            // 
            this.buttonVersion.Location = new System.Drawing.Point(733, 9);
            this.buttonVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonVersion.Name = "buttonVersion";
            this.buttonVersion.Size = new System.Drawing.Size(122, 35);
            this.buttonVersion.TabIndex = 4;
            this.buttonVersion.Text = "バージョン情報";
            this.buttonVersion.UseVisualStyleBackColor = true;
            this.buttonVersion.Click += new System.EventHandler(this.ButtonVersion_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(545, 11);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(98, 33);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(451, 11);
            this.buttonUndo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(87, 33);
            this.buttonUndo.TabIndex = 2;
            this.buttonUndo.Text = "元に戻す";
            this.toolTip1.SetToolTip(this.buttonUndo, "設定画面表示後に設定した内容を破棄します。");
            this.buttonUndo.UseVisualStyleBackColor = true;
            this.buttonUndo.Click += new System.EventHandler(this.ButtonUndo_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(358, 11);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(87, 33);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "適用";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(262, 11);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 33);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonSettingTitlebar
            // 
            this.buttonSettingTitlebar.Image = global::Fentabex.Properties.Resources.TitlebarButton;
            this.buttonSettingTitlebar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSettingTitlebar.Location = new System.Drawing.Point(16, 59);
            this.buttonSettingTitlebar.Name = "buttonSettingTitlebar";
            this.buttonSettingTitlebar.Size = new System.Drawing.Size(244, 33);
            this.buttonSettingTitlebar.TabIndex = 1;
            this.buttonSettingTitlebar.Text = "タイトルバーのボタン設定";
            this.toolTip1.SetToolTip(this.buttonSettingTitlebar, "タイトルバーに表示するボタンを追加・削除します。");
            this.buttonSettingTitlebar.UseVisualStyleBackColor = true;
            this.buttonSettingTitlebar.Click += new System.EventHandler(this.ButtonSettingTitlebar_Click);
            // 
            // buttonCalendarColorSetting
            // 
            this.buttonCalendarColorSetting.Image = global::Fentabex.Properties.Resources.Color;
            this.buttonCalendarColorSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCalendarColorSetting.Location = new System.Drawing.Point(16, 16);
            this.buttonCalendarColorSetting.Name = "buttonCalendarColorSetting";
            this.buttonCalendarColorSetting.Size = new System.Drawing.Size(244, 36);
            this.buttonCalendarColorSetting.TabIndex = 0;
            this.buttonCalendarColorSetting.Text = "カレンダー画面の表示設定";
            this.toolTip1.SetToolTip(this.buttonCalendarColorSetting, "カレンダー画面の表示方法を設定します。");
            this.buttonCalendarColorSetting.UseVisualStyleBackColor = true;
            this.buttonCalendarColorSetting.Click += new System.EventHandler(this.ButtonCalendarColorSetting_Click);
            // 
            // calendarGripMarginSliderLabel
            // 
            this.calendarGripMarginSliderLabel.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Fentabex.Properties.Settings.Default, "CalendarGripMargin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.calendarGripMarginSliderLabel.DecimalPoint = 0;
            this.calendarGripMarginSliderLabel.Location = new System.Drawing.Point(67, 49);
            this.calendarGripMarginSliderLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.calendarGripMarginSliderLabel.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.calendarGripMarginSliderLabel.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.calendarGripMarginSliderLabel.Name = "calendarGripMarginSliderLabel";
            this.calendarGripMarginSliderLabel.Size = new System.Drawing.Size(221, 33);
            this.calendarGripMarginSliderLabel.TabIndex = 4;
            this.toolTip1.SetToolTip(this.calendarGripMarginSliderLabel, "ドラッグできる領域の大きさを指定します。\r\nカレンダーの四隅をドラッグすると、\r\n表示する月数をマウスで直観的に変更できます。");
            this.calendarGripMarginSliderLabel.Value = global::Fentabex.Properties.Settings.Default.CalendarGripMargin;
            this.calendarGripMarginSliderLabel.SliderValueChanged += new System.EventHandler(this.MinimizedSizeSliderLabel_SliderValueChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(29, 86);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(32, 18);
            this.label48.TabIndex = 2;
            this.label48.Text = "地域";
            // 
            // ddlForecast
            // 
            this.ddlForecast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlForecast.FormattingEnabled = true;
            this.ddlForecast.Location = new System.Drawing.Point(67, 83);
            this.ddlForecast.Name = "ddlForecast";
            this.ddlForecast.Size = new System.Drawing.Size(222, 26);
            this.ddlForecast.TabIndex = 3;
            this.toolTip1.SetToolTip(this.ddlForecast, "天気予報を取得する地域名を指定します。");
            // 
            // cbDisplayChart
            // 
            this.cbDisplayChart.AutoSize = true;
            this.cbDisplayChart.Checked = global::Fentabex.Properties.Settings.Default.DisplayChartAtWeatherPopup;
            this.cbDisplayChart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayChart.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplayChartAtWeatherPopup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbDisplayChart.Location = new System.Drawing.Point(24, 52);
            this.cbDisplayChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDisplayChart.Name = "cbDisplayChart";
            this.cbDisplayChart.Size = new System.Drawing.Size(351, 22);
            this.cbDisplayChart.TabIndex = 1;
            this.cbDisplayChart.Text = "天気予報ポップアップで最低・最高気温のグラフを表示する";
            this.toolTip1.SetToolTip(this.cbDisplayChart, "天気予報ポップアップで最低・最高気温の線グラフを表示します。\r\n天気予報ポップアップは右クリックメニュー、またはタイトルバーのボタンから表示できます。\r\n天気予報ポップアップの各部をクリックすると、tenki.jpの関連するWebページを表示します。");
            this.cbDisplayChart.UseVisualStyleBackColor = true;
            // 
            // cbForecast
            // 
            this.cbForecast.AutoSize = true;
            this.cbForecast.Checked = global::Fentabex.Properties.Settings.Default.ForecastEnabled;
            this.cbForecast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbForecast.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "ForecastEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbForecast.Location = new System.Drawing.Point(24, 25);
            this.cbForecast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbForecast.Name = "cbForecast";
            this.cbForecast.Size = new System.Drawing.Size(351, 22);
            this.cbForecast.TabIndex = 0;
            this.cbForecast.Text = "カレンダーで日付をポイントしたときに天気予報を表示する";
            this.toolTip1.SetToolTip(this.cbForecast, "天気、最高・最低気温の予想をポップアップで表示します。\r\n表示できるのは今日時点から1週間程度です。");
            this.cbForecast.UseVisualStyleBackColor = true;
            // 
            // nudCalendarPopupMaxWidth
            // 
            this.nudCalendarPopupMaxWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Fentabex.Properties.Settings.Default, "CalendarPopupMaxWidth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudCalendarPopupMaxWidth.Location = new System.Drawing.Point(206, 253);
            this.nudCalendarPopupMaxWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalendarPopupMaxWidth.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCalendarPopupMaxWidth.Name = "nudCalendarPopupMaxWidth";
            this.nudCalendarPopupMaxWidth.Size = new System.Drawing.Size(61, 25);
            this.nudCalendarPopupMaxWidth.TabIndex = 8;
            this.toolTip1.SetToolTip(this.nudCalendarPopupMaxWidth, "ポップアップ画面の横幅の最大値を指定します。\r\n件名やメモ欄が指定した幅より長い場合、超えた部分は表示されません。\r\n最小は200、最大は1000です。");
            this.nudCalendarPopupMaxWidth.Value = global::Fentabex.Properties.Settings.Default.CalendarPopupMaxWidth;
            // 
            // nudCalendarPopupBodyMaxLine
            // 
            this.nudCalendarPopupBodyMaxLine.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Fentabex.Properties.Settings.Default, "CalendarPopupBodyMaxLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudCalendarPopupBodyMaxLine.Location = new System.Drawing.Point(206, 284);
            this.nudCalendarPopupBodyMaxLine.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudCalendarPopupBodyMaxLine.Name = "nudCalendarPopupBodyMaxLine";
            this.nudCalendarPopupBodyMaxLine.Size = new System.Drawing.Size(61, 25);
            this.nudCalendarPopupBodyMaxLine.TabIndex = 7;
            this.toolTip1.SetToolTip(this.nudCalendarPopupBodyMaxLine, "予定のメモ欄が登録されている場合、指定された行数分ポップアップに表示します。\r\n0を指定した場合はメモ欄の内容をポップアップに表示しません。\r\n最大値は20です。");
            this.nudCalendarPopupBodyMaxLine.Value = global::Fentabex.Properties.Settings.Default.CalendarPopupBodyMaxLine;
            // 
            // cbPopupElapsedDayToday
            // 
            this.cbPopupElapsedDayToday.AutoSize = true;
            this.cbPopupElapsedDayToday.Checked = global::Fentabex.Properties.Settings.Default.PopupElapsedDayToday;
            this.cbPopupElapsedDayToday.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupElapsedDayToday", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupElapsedDayToday.Location = new System.Drawing.Point(22, 197);
            this.cbPopupElapsedDayToday.Name = "cbPopupElapsedDayToday";
            this.cbPopupElapsedDayToday.Size = new System.Drawing.Size(291, 22);
            this.cbPopupElapsedDayToday.TabIndex = 5;
            this.cbPopupElapsedDayToday.Text = "今日から何日前・後かをポップアップに表示する";
            this.toolTip1.SetToolTip(this.cbPopupElapsedDayToday, "マウスでポイントしている日が、今日時点より何日前・後かを表示します。");
            this.cbPopupElapsedDayToday.UseVisualStyleBackColor = true;
            // 
            // cbPopupElapsedDayYear
            // 
            this.cbPopupElapsedDayYear.AutoSize = true;
            this.cbPopupElapsedDayYear.Checked = global::Fentabex.Properties.Settings.Default.PopupElapsedDayYear;
            this.cbPopupElapsedDayYear.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupElapsedDayYear", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupElapsedDayYear.Location = new System.Drawing.Point(22, 225);
            this.cbPopupElapsedDayYear.Name = "cbPopupElapsedDayYear";
            this.cbPopupElapsedDayYear.Size = new System.Drawing.Size(293, 22);
            this.cbPopupElapsedDayYear.TabIndex = 4;
            this.cbPopupElapsedDayYear.Text = "1月1日からの経過日数をポップアップに表示する";
            this.toolTip1.SetToolTip(this.cbPopupElapsedDayYear, "マウスでポイントしている日の1月1日からの経過日を表示します。");
            this.cbPopupElapsedDayYear.UseVisualStyleBackColor = true;
            // 
            // cbRokuyou
            // 
            this.cbRokuyou.AutoSize = true;
            this.cbRokuyou.Checked = global::Fentabex.Properties.Settings.Default.DisplayRokuyouAtPopup;
            this.cbRokuyou.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRokuyou.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplayRokuyouAtPopup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbRokuyou.Location = new System.Drawing.Point(22, 139);
            this.cbRokuyou.Name = "cbRokuyou";
            this.cbRokuyou.Size = new System.Drawing.Size(219, 22);
            this.cbRokuyou.TabIndex = 3;
            this.cbRokuyou.Text = "六曜（大安、先勝など）を表示する";
            this.toolTip1.SetToolTip(this.cbRokuyou, "ポップアップの日付欄にその日の六曜を表示します。");
            this.cbRokuyou.UseVisualStyleBackColor = true;
            // 
            // cbPopupLocation
            // 
            this.cbPopupLocation.AutoSize = true;
            this.cbPopupLocation.Checked = global::Fentabex.Properties.Settings.Default.PopupLocationOnCalender;
            this.cbPopupLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPopupLocation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupLocationOnCalender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupLocation.Location = new System.Drawing.Point(22, 111);
            this.cbPopupLocation.Name = "cbPopupLocation";
            this.cbPopupLocation.Size = new System.Drawing.Size(267, 22);
            this.cbPopupLocation.TabIndex = 2;
            this.cbPopupLocation.Text = "場所が登録されている場合、場所も表示する";
            this.toolTip1.SetToolTip(this.cbPopupLocation, "場所が設定されている予定をポップアップ表示する場合、\r\nタイトルに続いて (場所)と表示します。");
            this.cbPopupLocation.UseVisualStyleBackColor = true;
            // 
            // cbPopupSpecialDay
            // 
            this.cbPopupSpecialDay.AutoSize = true;
            this.cbPopupSpecialDay.Checked = global::Fentabex.Properties.Settings.Default.PopupSpecialDay;
            this.cbPopupSpecialDay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPopupSpecialDay.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupSpecialDay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupSpecialDay.Location = new System.Drawing.Point(22, 83);
            this.cbPopupSpecialDay.Name = "cbPopupSpecialDay";
            this.cbPopupSpecialDay.Size = new System.Drawing.Size(195, 22);
            this.cbPopupSpecialDay.TabIndex = 1;
            this.cbPopupSpecialDay.Text = "休日名をポップアップ表示する";
            this.toolTip1.SetToolTip(this.cbPopupSpecialDay, "国民の休日の日にマウスをポイントした場合、\r\nポップアップに休日名を表示します。");
            this.cbPopupSpecialDay.UseVisualStyleBackColor = true;
            // 
            // cbPopupSchedule
            // 
            this.cbPopupSchedule.AutoSize = true;
            this.cbPopupSchedule.Checked = global::Fentabex.Properties.Settings.Default.PopupSchedule;
            this.cbPopupSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPopupSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "PopupSchedule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPopupSchedule.Location = new System.Drawing.Point(22, 25);
            this.cbPopupSchedule.Name = "cbPopupSchedule";
            this.cbPopupSchedule.Size = new System.Drawing.Size(231, 22);
            this.cbPopupSchedule.TabIndex = 0;
            this.cbPopupSchedule.Text = "その日の予定をポップアップ表示する";
            this.toolTip1.SetToolTip(this.cbPopupSchedule, "予定が登録されている日にマウスをポイントすると、\r\n予定の件名・時刻をポップアップで表示します。");
            this.cbPopupSchedule.UseVisualStyleBackColor = true;
            // 
            // cbScroll1MonthInShortMode
            // 
            this.cbScroll1MonthInShortMode.AutoSize = true;
            this.cbScroll1MonthInShortMode.Checked = global::Fentabex.Properties.Settings.Default.Scroll1MonthInShortMode;
            this.cbScroll1MonthInShortMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "Scroll1MonthInShortMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbScroll1MonthInShortMode.Location = new System.Drawing.Point(23, 106);
            this.cbScroll1MonthInShortMode.Name = "cbScroll1MonthInShortMode";
            this.cbScroll1MonthInShortMode.Size = new System.Drawing.Size(329, 22);
            this.cbScroll1MonthInShortMode.TabIndex = 4;
            this.cbScroll1MonthInShortMode.Text = "「常に1か月表示」のとき、1か月単位でスクロールする";
            this.toolTip1.SetToolTip(this.cbScroll1MonthInShortMode, "チェックした場合、1か月単位でスクロールします。\r\nチェックしない場合、1週間単位でスクロールします。");
            this.cbScroll1MonthInShortMode.UseVisualStyleBackColor = true;
            // 
            // cbFixedShowTimeInSchedule
            // 
            this.cbFixedShowTimeInSchedule.AutoSize = true;
            this.cbFixedShowTimeInSchedule.Checked = global::Fentabex.Properties.Settings.Default.FixedShowTimeInSchedule;
            this.cbFixedShowTimeInSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "FixedShowTimeInSchedule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbFixedShowTimeInSchedule.Location = new System.Drawing.Point(23, 134);
            this.cbFixedShowTimeInSchedule.Name = "cbFixedShowTimeInSchedule";
            this.cbFixedShowTimeInSchedule.Size = new System.Drawing.Size(291, 40);
            this.cbFixedShowTimeInSchedule.TabIndex = 5;
            this.cbFixedShowTimeInSchedule.Text = "カレンダーからスケジューラーを表示するとき、\r\nいつも同じ時間から表示する";
            this.toolTip1.SetToolTip(this.cbFixedShowTimeInSchedule, "カレンダーからスケジューラーを起動した場合、いつも同じ時間を表示します。\r\nチェックしない場合、登録されている予定・現在時刻をもとに表示する時間が変わります。");
            this.cbFixedShowTimeInSchedule.UseVisualStyleBackColor = true;
            // 
            // rbDispManual
            // 
            this.rbDispManual.Location = new System.Drawing.Point(23, 66);
            this.rbDispManual.Name = "rbDispManual";
            this.rbDispManual.Size = new System.Drawing.Size(366, 28);
            this.rbDispManual.TabIndex = 3;
            this.rbDispManual.TabStop = true;
            this.rbDispManual.Text = "カレンダー画面で選択している日数に従い自動的に切り替える";
            this.toolTip1.SetToolTip(this.rbDispManual, "カレンダー画面で選択している日数に従い、\r\nスケジューラーの表示範囲を自動的に切り替えます。\r\n");
            this.rbDispManual.UseVisualStyleBackColor = true;
            // 
            // rbDisp1Month
            // 
            this.rbDisp1Month.AutoSize = true;
            this.rbDisp1Month.Location = new System.Drawing.Point(113, 46);
            this.rbDisp1Month.Name = "rbDisp1Month";
            this.rbDisp1Month.Size = new System.Drawing.Size(81, 22);
            this.rbDisp1Month.TabIndex = 2;
            this.rbDisp1Month.TabStop = true;
            this.rbDisp1Month.Text = "1か月表示";
            this.toolTip1.SetToolTip(this.rbDisp1Month, "スケジュール画面で常に1か月分表示します。\r\n");
            this.rbDisp1Month.UseVisualStyleBackColor = true;
            // 
            // rbDispWorkWeek
            // 
            this.rbDispWorkWeek.AutoSize = true;
            this.rbDispWorkWeek.Location = new System.Drawing.Point(113, 24);
            this.rbDispWorkWeek.Name = "rbDispWorkWeek";
            this.rbDispWorkWeek.Size = new System.Drawing.Size(182, 22);
            this.rbDispWorkWeek.TabIndex = 1;
            this.rbDispWorkWeek.TabStop = true;
            this.rbDispWorkWeek.Text = "平日（月曜日～金曜日）表示";
            this.toolTip1.SetToolTip(this.rbDispWorkWeek, "スケジュール画面で常に月曜日から金曜日を表示します。");
            this.rbDispWorkWeek.UseVisualStyleBackColor = true;
            // 
            // rbDisp1Week
            // 
            this.rbDisp1Week.AutoSize = true;
            this.rbDisp1Week.Location = new System.Drawing.Point(23, 46);
            this.rbDisp1Week.Name = "rbDisp1Week";
            this.rbDisp1Week.Size = new System.Drawing.Size(81, 22);
            this.rbDisp1Week.TabIndex = 1;
            this.rbDisp1Week.TabStop = true;
            this.rbDisp1Week.Text = "1週間表示";
            this.toolTip1.SetToolTip(this.rbDisp1Week, "スケジュール画面で常に1週間分表示します。\r\n");
            this.rbDisp1Week.UseVisualStyleBackColor = true;
            // 
            // rbDisp1Day
            // 
            this.rbDisp1Day.AutoSize = true;
            this.rbDisp1Day.Location = new System.Drawing.Point(23, 24);
            this.rbDisp1Day.Name = "rbDisp1Day";
            this.rbDisp1Day.Size = new System.Drawing.Size(69, 22);
            this.rbDisp1Day.TabIndex = 0;
            this.rbDisp1Day.TabStop = true;
            this.rbDisp1Day.Text = "1日表示";
            this.toolTip1.SetToolTip(this.rbDisp1Day, "スケジュール画面で常に1日のみ表示します。");
            this.rbDisp1Day.UseVisualStyleBackColor = true;
            // 
            // cbFinishEditOnEnter
            // 
            this.cbFinishEditOnEnter.AutoSize = true;
            this.cbFinishEditOnEnter.Checked = global::Fentabex.Properties.Settings.Default.FinishEditOnEnter;
            this.cbFinishEditOnEnter.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "FinishEditOnEnter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbFinishEditOnEnter.Location = new System.Drawing.Point(23, 80);
            this.cbFinishEditOnEnter.Name = "cbFinishEditOnEnter";
            this.cbFinishEditOnEnter.Size = new System.Drawing.Size(178, 22);
            this.cbFinishEditOnEnter.TabIndex = 2;
            this.cbFinishEditOnEnter.Text = "Enterキーで入力を完了する";
            this.toolTip1.SetToolTip(this.cbFinishEditOnEnter, "簡易編集モードでの入力完了・改行方法を指定します。");
            this.cbFinishEditOnEnter.UseVisualStyleBackColor = true;
            // 
            // cbRemoveEmptyTitleItem
            // 
            this.cbRemoveEmptyTitleItem.AutoSize = true;
            this.cbRemoveEmptyTitleItem.Checked = global::Fentabex.Properties.Settings.Default.RemoveEmptyTitleItem;
            this.cbRemoveEmptyTitleItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRemoveEmptyTitleItem.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "RemoveEmptyTitleItem", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbRemoveEmptyTitleItem.Location = new System.Drawing.Point(23, 52);
            this.cbRemoveEmptyTitleItem.Name = "cbRemoveEmptyTitleItem";
            this.cbRemoveEmptyTitleItem.Size = new System.Drawing.Size(351, 22);
            this.cbRemoveEmptyTitleItem.TabIndex = 1;
            this.cbRemoveEmptyTitleItem.Text = "簡易編集モードの場合、件名が空だったら予定を登録しない";
            this.toolTip1.SetToolTip(this.cbRemoveEmptyTitleItem, "予定の詳細画面で予定を登録する場合は空の件名を許可します。");
            this.cbRemoveEmptyTitleItem.UseVisualStyleBackColor = true;
            // 
            // cbSimpleEditMode
            // 
            this.cbSimpleEditMode.AutoSize = true;
            this.cbSimpleEditMode.Checked = global::Fentabex.Properties.Settings.Default.SimpleEditMode;
            this.cbSimpleEditMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SimpleEditMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbSimpleEditMode.Location = new System.Drawing.Point(23, 23);
            this.cbSimpleEditMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSimpleEditMode.Name = "cbSimpleEditMode";
            this.cbSimpleEditMode.Size = new System.Drawing.Size(171, 22);
            this.cbSimpleEditMode.TabIndex = 0;
            this.cbSimpleEditMode.Text = "簡易編集モードを使用する";
            this.toolTip1.SetToolTip(this.cbSimpleEditMode, "予定の詳細画面を開かずに件名を編集できます。\r\n予定を選択してF2キーを押しても件名を編集できます。");
            this.cbSimpleEditMode.UseVisualStyleBackColor = true;
            // 
            // cbCreateItemIfWheelClick
            // 
            this.cbCreateItemIfWheelClick.AutoSize = true;
            this.cbCreateItemIfWheelClick.Checked = global::Fentabex.Properties.Settings.Default.CreateItemIfWheelClick;
            this.cbCreateItemIfWheelClick.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCreateItemIfWheelClick.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "CreateItemIfWheelClick", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCreateItemIfWheelClick.Location = new System.Drawing.Point(25, 100);
            this.cbCreateItemIfWheelClick.Name = "cbCreateItemIfWheelClick";
            this.cbCreateItemIfWheelClick.Size = new System.Drawing.Size(351, 22);
            this.cbCreateItemIfWheelClick.TabIndex = 3;
            this.cbCreateItemIfWheelClick.Text = "カレンダー画面でホイールをクリックしたら予定を作成する";
            this.toolTip1.SetToolTip(this.cbCreateItemIfWheelClick, "カレンダー画面で選択している日に予定を作成します。");
            this.cbCreateItemIfWheelClick.UseVisualStyleBackColor = true;
            // 
            // cbCreateItemIfRangeSelect
            // 
            this.cbCreateItemIfRangeSelect.AutoSize = true;
            this.cbCreateItemIfRangeSelect.Checked = global::Fentabex.Properties.Settings.Default.CreateItemIfRangeSelect;
            this.cbCreateItemIfRangeSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCreateItemIfRangeSelect.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "CreateItemIfRangeSelect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCreateItemIfRangeSelect.Location = new System.Drawing.Point(25, 75);
            this.cbCreateItemIfRangeSelect.Name = "cbCreateItemIfRangeSelect";
            this.cbCreateItemIfRangeSelect.Size = new System.Drawing.Size(315, 22);
            this.cbCreateItemIfRangeSelect.TabIndex = 2;
            this.cbCreateItemIfRangeSelect.Text = "スケジュール画面で範囲を選択したら予定を作成する";
            this.toolTip1.SetToolTip(this.cbCreateItemIfRangeSelect, "マウスで時間帯を選択するだけで予定を作成できます。\r\n複数日にわたる予定も作成することができます。");
            this.cbCreateItemIfRangeSelect.UseVisualStyleBackColor = true;
            // 
            // linkLabelHowToSetting
            // 
            this.linkLabelHowToSetting.AutoSize = true;
            this.linkLabelHowToSetting.Location = new System.Drawing.Point(221, 28);
            this.linkLabelHowToSetting.Name = "linkLabelHowToSetting";
            this.linkLabelHowToSetting.Size = new System.Drawing.Size(56, 18);
            this.linkLabelHowToSetting.TabIndex = 16;
            this.linkLabelHowToSetting.TabStop = true;
            this.linkLabelHowToSetting.Text = "設定方法";
            this.toolTip1.SetToolTip(this.linkLabelHowToSetting, "Googleカレンダー同期の設定方法を説明したWebページを表示します。");
            this.linkLabelHowToSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelHowToSetting_LinkClicked);
            // 
            // btnClearDontReSyncRecord
            // 
            this.btnClearDontReSyncRecord.Location = new System.Drawing.Point(548, 252);
            this.btnClearDontReSyncRecord.Name = "btnClearDontReSyncRecord";
            this.btnClearDontReSyncRecord.Size = new System.Drawing.Size(126, 29);
            this.btnClearDontReSyncRecord.TabIndex = 3;
            this.btnClearDontReSyncRecord.Text = "クリア";
            this.toolTip1.SetToolTip(this.btnClearDontReSyncRecord, "Googleカレンダーから同期した予定をFentabexで削除する際に\r\n「再度同期しない」を選択した予定について、\r\nその記録をクリアし再度予定をインポートできるようにします。\r\n※次回同期時にFentabexで削除した予定がすべて同期されます。");
            this.btnClearDontReSyncRecord.UseVisualStyleBackColor = true;
            this.btnClearDontReSyncRecord.Click += new System.EventHandler(this.BtnClearDontReSyncRecord_Click);
            // 
            // cbUseCalendarSpecificColor
            // 
            this.cbUseCalendarSpecificColor.AutoSize = true;
            this.cbUseCalendarSpecificColor.Checked = global::Fentabex.Properties.Settings.Default.GoogleUseCalendarSpecificColor;
            this.cbUseCalendarSpecificColor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "GoogleUseCalendarSpecificColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUseCalendarSpecificColor.Location = new System.Drawing.Point(16, 184);
            this.cbUseCalendarSpecificColor.Name = "cbUseCalendarSpecificColor";
            this.cbUseCalendarSpecificColor.Size = new System.Drawing.Size(343, 58);
            this.cbUseCalendarSpecificColor.TabIndex = 1;
            this.cbUseCalendarSpecificColor.Text = "Googleカレンダーの個々の予定に設定された色ではなく、\r\nカレンダーの色（マイカレンダーに表示される色）を\r\nFentabexに登録する予定の色とする";
            this.toolTip1.SetToolTip(this.cbUseCalendarSpecificColor, "Googleカレンダーに割り当てられた色をそのまま予定の色とします。\r\nチェックなし場合、Googleカレンダーの各予定の色をもとに\r\nFentabexの各カテゴリーに自動的にマッピングします。\r\n");
            this.cbUseCalendarSpecificColor.UseVisualStyleBackColor = true;
            // 
            // clbCalendarList
            // 
            this.clbCalendarList.CheckOnClick = true;
            this.clbCalendarList.FormattingEnabled = true;
            this.clbCalendarList.Location = new System.Drawing.Point(16, 49);
            this.clbCalendarList.Name = "clbCalendarList";
            this.clbCalendarList.Size = new System.Drawing.Size(254, 64);
            this.clbCalendarList.TabIndex = 14;
            this.toolTip1.SetToolTip(this.clbCalendarList, "（Googleカレンダーで複数のカレンダーを使い分けている場合のみ）\r\nFentabexと同期するGoogleカレンダーを指定します。\r\n最低1つはチェックする必要があります。\r\nGoogleカレンダー側でカレンダーの増減があった場合は\r\n「リスト更新」ボタンをクリックしてください。");
            this.clbCalendarList.SelectedIndexChanged += new System.EventHandler(this.ClbCalendarList_SelectedIndexChanged);
            // 
            // cbGoogleAutoUpdate
            // 
            this.cbGoogleAutoUpdate.AutoSize = true;
            this.cbGoogleAutoUpdate.Checked = global::Fentabex.Properties.Settings.Default.GoogleAutoUpdate;
            this.cbGoogleAutoUpdate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "GoogleAutoUpdate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbGoogleAutoUpdate.Location = new System.Drawing.Point(16, 260);
            this.cbGoogleAutoUpdate.Name = "cbGoogleAutoUpdate";
            this.cbGoogleAutoUpdate.Size = new System.Drawing.Size(123, 22);
            this.cbGoogleAutoUpdate.TabIndex = 3;
            this.cbGoogleAutoUpdate.Text = "自動的に同期する";
            this.toolTip1.SetToolTip(this.cbGoogleAutoUpdate, "定期的にGoogleカレンダーと同期します。\r\nこの設定が有効な場合、カレンダー画面の「G」マークは無効になります。\r\n「G」マークにホバーすると、何分後に再同期するか確認できます。");
            this.cbGoogleAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // btnGetColorInfo
            // 
            this.btnGetColorInfo.Location = new System.Drawing.Point(13, 132);
            this.btnGetColorInfo.Name = "btnGetColorInfo";
            this.btnGetColorInfo.Size = new System.Drawing.Size(364, 31);
            this.btnGetColorInfo.TabIndex = 2;
            this.btnGetColorInfo.Text = "Googleカレンダーの色とカテゴリーのマッピングを定義する";
            this.toolTip1.SetToolTip(this.btnGetColorInfo, "Googleカレンダーで色を設定した予定をFentabexにインポートする場合の\r\nカテゴリーと色のマッピングルールを定義します。");
            this.btnGetColorInfo.UseVisualStyleBackColor = true;
            this.btnGetColorInfo.Click += new System.EventHandler(this.BtnGetColorInfo_Click);
            // 
            // cbUseGoogle
            // 
            this.cbUseGoogle.Checked = global::Fentabex.Properties.Settings.Default.SyncGoogleCalendar;
            this.cbUseGoogle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SyncGoogleCalendar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUseGoogle.Location = new System.Drawing.Point(29, 26);
            this.cbUseGoogle.Name = "cbUseGoogle";
            this.cbUseGoogle.Size = new System.Drawing.Size(315, 23);
            this.cbUseGoogle.TabIndex = 0;
            this.cbUseGoogle.Text = "Googleカレンダーと同期する";
            this.toolTip1.SetToolTip(this.cbUseGoogle, "Googleカレンダーと同期する場合にはチェックしてください。\r\nチェックを有効にするには認証が必要です。\r\n設定方法は「設定方法」リンクを参照してください。");
            this.cbUseGoogle.UseVisualStyleBackColor = true;
            this.cbUseGoogle.Click += new System.EventHandler(this.CbUseGoogle_Click);
            // 
            // cbEnableFentabexToOutlookSync
            // 
            this.cbEnableFentabexToOutlookSync.AutoSize = true;
            this.cbEnableFentabexToOutlookSync.Checked = global::Fentabex.Properties.Settings.Default.EnableFentabexToOutlookSync;
            this.cbEnableFentabexToOutlookSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableFentabexToOutlookSync.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "EnableFentabexToOutlookSync", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbEnableFentabexToOutlookSync.Location = new System.Drawing.Point(15, 124);
            this.cbEnableFentabexToOutlookSync.Name = "cbEnableFentabexToOutlookSync";
            this.cbEnableFentabexToOutlookSync.Size = new System.Drawing.Size(347, 22);
            this.cbEnableFentabexToOutlookSync.TabIndex = 44;
            this.cbEnableFentabexToOutlookSync.Text = "Fentabexで登録・更新・削除した予定をOutlookへ同期する";
            this.toolTip1.SetToolTip(this.cbEnableFentabexToOutlookSync, "Fentabexの予定をOutlookへ反映したくない場合はチェックを外してください");
            this.cbEnableFentabexToOutlookSync.UseVisualStyleBackColor = true;
            // 
            // cbOutlookAutoUpdate
            // 
            this.cbOutlookAutoUpdate.AutoSize = true;
            this.cbOutlookAutoUpdate.Checked = global::Fentabex.Properties.Settings.Default.OutlookAutoUpdate;
            this.cbOutlookAutoUpdate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "OutlookAutoUpdate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOutlookAutoUpdate.Location = new System.Drawing.Point(15, 160);
            this.cbOutlookAutoUpdate.Name = "cbOutlookAutoUpdate";
            this.cbOutlookAutoUpdate.Size = new System.Drawing.Size(123, 22);
            this.cbOutlookAutoUpdate.TabIndex = 43;
            this.cbOutlookAutoUpdate.Text = "自動的に同期する";
            this.toolTip1.SetToolTip(this.cbOutlookAutoUpdate, "自動的にOutlookと同期します。\r\n同期する間隔は応援レベルによって違います。\r\n間隔は応援レベルタブを確認してください。");
            this.cbOutlookAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // cbOutlookAlarm
            // 
            this.cbOutlookAlarm.AutoSize = true;
            this.cbOutlookAlarm.Checked = global::Fentabex.Properties.Settings.Default.EnableOutlookReminderSet;
            this.cbOutlookAlarm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "EnableOutlookReminderSet", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOutlookAlarm.Location = new System.Drawing.Point(15, 86);
            this.cbOutlookAlarm.Name = "cbOutlookAlarm";
            this.cbOutlookAlarm.Size = new System.Drawing.Size(369, 22);
            this.cbOutlookAlarm.TabIndex = 42;
            this.cbOutlookAlarm.Text = "Outlookへ予定を登録するとき、Outlookのアラームを設定する";
            this.toolTip1.SetToolTip(this.cbOutlookAlarm, "FentabexからOutlookへ予定を登録する際、\r\nOutlookのアラームを設定するかどうか指定します。");
            this.cbOutlookAlarm.UseVisualStyleBackColor = true;
            // 
            // cbEnableOutlook
            // 
            this.cbEnableOutlook.AutoSize = true;
            this.cbEnableOutlook.Checked = global::Fentabex.Properties.Settings.Default.SyncOutlook;
            this.cbEnableOutlook.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SyncOutlook", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbEnableOutlook.Location = new System.Drawing.Point(29, 26);
            this.cbEnableOutlook.Name = "cbEnableOutlook";
            this.cbEnableOutlook.Size = new System.Drawing.Size(132, 22);
            this.cbEnableOutlook.TabIndex = 42;
            this.cbEnableOutlook.Text = "Outlookと同期する";
            this.toolTip1.SetToolTip(this.cbEnableOutlook, "Outlookと連携する場合はチェックします。\r\nOutlookがインストールされていない環境の場合、\r\nチェックすることはできません。");
            this.cbEnableOutlook.UseVisualStyleBackColor = true;
            // 
            // buttonProxyTest
            // 
            this.buttonProxyTest.Location = new System.Drawing.Point(125, 206);
            this.buttonProxyTest.Name = "buttonProxyTest";
            this.buttonProxyTest.Size = new System.Drawing.Size(96, 31);
            this.buttonProxyTest.TabIndex = 4;
            this.buttonProxyTest.Text = "接続テスト";
            this.toolTip1.SetToolTip(this.buttonProxyTest, "プロキシの設定が正しいか確認するため、yahoo.co.jpのWebページを取得してみます。");
            this.buttonProxyTest.UseVisualStyleBackColor = true;
            this.buttonProxyTest.Click += new System.EventHandler(this.ButtonProxyTest_Click);
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.Location = new System.Drawing.Point(126, 173);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.PasswordChar = '●';
            this.tbProxyPassword.Size = new System.Drawing.Size(186, 25);
            this.tbProxyPassword.TabIndex = 3;
            this.toolTip1.SetToolTip(this.tbProxyPassword, "プロキシサーバーを指定する際、プロキシ認証が必要な場合にのみ指定します。");
            // 
            // tbProxyUserName
            // 
            this.tbProxyUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "ProxyUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbProxyUserName.Location = new System.Drawing.Point(126, 142);
            this.tbProxyUserName.Name = "tbProxyUserName";
            this.tbProxyUserName.Size = new System.Drawing.Size(186, 25);
            this.tbProxyUserName.TabIndex = 2;
            this.tbProxyUserName.Text = global::Fentabex.Properties.Settings.Default.ProxyUserName;
            this.toolTip1.SetToolTip(this.tbProxyUserName, "プロキシサーバーを指定する際、プロキシ認証が必要な場合にのみ指定します。");
            // 
            // cbUseProxyServer
            // 
            this.cbUseProxyServer.Checked = global::Fentabex.Properties.Settings.Default.UseProxyServer;
            this.cbUseProxyServer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "UseProxyServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUseProxyServer.Location = new System.Drawing.Point(21, 25);
            this.cbUseProxyServer.Name = "cbUseProxyServer";
            this.cbUseProxyServer.Size = new System.Drawing.Size(397, 49);
            this.cbUseProxyServer.TabIndex = 1;
            this.cbUseProxyServer.Text = "プロキシサーバーを指定する\r\n（チェックなしの場合、既定のプロキシサーバーを使用します）";
            this.toolTip1.SetToolTip(this.cbUseProxyServer, "インターネットに接続する際、プロキシサーバーが必要な場合はチェックします。\r\nプロキシサーバーが必要かどうか、設定内容は以下で確認できます。\r\nInternet Explorer→インターネットオプション→接続タブ→LANの設定");
            this.cbUseProxyServer.UseVisualStyleBackColor = true;
            // 
            // cbSaveDisplayMonthOnCalendar
            // 
            this.cbSaveDisplayMonthOnCalendar.AutoSize = true;
            this.cbSaveDisplayMonthOnCalendar.Checked = global::Fentabex.Properties.Settings.Default.SaveDisplayMonthOnCalendar;
            this.cbSaveDisplayMonthOnCalendar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSaveDisplayMonthOnCalendar.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SaveDisplayMonthOnCalendar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbSaveDisplayMonthOnCalendar.Location = new System.Drawing.Point(32, 136);
            this.cbSaveDisplayMonthOnCalendar.Name = "cbSaveDisplayMonthOnCalendar";
            this.cbSaveDisplayMonthOnCalendar.Size = new System.Drawing.Size(303, 22);
            this.cbSaveDisplayMonthOnCalendar.TabIndex = 4;
            this.cbSaveDisplayMonthOnCalendar.Text = "カレンダー画面で最後に表示していた月を保存する";
            this.toolTip1.SetToolTip(this.cbSaveDisplayMonthOnCalendar, "Fentabex終了時にカレンダー画面で表示している月を保存し、\r\n次回Fentabex起動時にはその月を初期表示します。");
            this.cbSaveDisplayMonthOnCalendar.UseVisualStyleBackColor = true;
            // 
            // cbDisplayTodayItemAtStartUp
            // 
            this.cbDisplayTodayItemAtStartUp.AutoSize = true;
            this.cbDisplayTodayItemAtStartUp.Checked = global::Fentabex.Properties.Settings.Default.DisplayTodayItemAtStartUp;
            this.cbDisplayTodayItemAtStartUp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplayTodayItemAtStartUp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbDisplayTodayItemAtStartUp.Location = new System.Drawing.Point(32, 57);
            this.cbDisplayTodayItemAtStartUp.Name = "cbDisplayTodayItemAtStartUp";
            this.cbDisplayTodayItemAtStartUp.Size = new System.Drawing.Size(278, 40);
            this.cbDisplayTodayItemAtStartUp.TabIndex = 3;
            this.cbDisplayTodayItemAtStartUp.Text = "Fentabex起動時に今日の予定の一覧を表示する\r\n（その日の予定がない場合は表示しません）";
            this.toolTip1.SetToolTip(this.cbDisplayTodayItemAtStartUp, "Fentabex起動時に今日の予定の一覧を表示します。\r\n予定が1件もない場合には表示しません。");
            this.cbDisplayTodayItemAtStartUp.UseVisualStyleBackColor = true;
            // 
            // cbDisplaySchedulerAtStartUp
            // 
            this.cbDisplaySchedulerAtStartUp.AutoSize = true;
            this.cbDisplaySchedulerAtStartUp.Checked = global::Fentabex.Properties.Settings.Default.DisplaySchedulerAtStartUp;
            this.cbDisplaySchedulerAtStartUp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplaySchedulerAtStartUp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbDisplaySchedulerAtStartUp.Location = new System.Drawing.Point(32, 105);
            this.cbDisplaySchedulerAtStartUp.Name = "cbDisplaySchedulerAtStartUp";
            this.cbDisplaySchedulerAtStartUp.Size = new System.Drawing.Size(266, 22);
            this.cbDisplaySchedulerAtStartUp.TabIndex = 3;
            this.cbDisplaySchedulerAtStartUp.Text = "Fentabex起動時にスケジューラーを表示する";
            this.toolTip1.SetToolTip(this.cbDisplaySchedulerAtStartUp, "Fentabexを起動した際にスケジューラー画面も表示します。");
            this.cbDisplaySchedulerAtStartUp.UseVisualStyleBackColor = true;
            // 
            // cbStartup
            // 
            this.cbStartup.AutoSize = true;
            this.cbStartup.Location = new System.Drawing.Point(32, 28);
            this.cbStartup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbStartup.Name = "cbStartup";
            this.cbStartup.Size = new System.Drawing.Size(282, 22);
            this.cbStartup.TabIndex = 0;
            this.cbStartup.Text = "Windows起動時に自動的にFentabexを起動する";
            this.toolTip1.SetToolTip(this.cbStartup, "スタートアップにFentabexを登録します。");
            this.cbStartup.UseVisualStyleBackColor = true;
            this.cbStartup.CheckedChanged += new System.EventHandler(this.CbStartup_CheckedChanged);
            // 
            // buttonDataImport
            // 
            this.buttonDataImport.Image = ((System.Drawing.Image)(resources.GetObject("buttonDataImport.Image")));
            this.buttonDataImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDataImport.Location = new System.Drawing.Point(188, 26);
            this.buttonDataImport.Name = "buttonDataImport";
            this.buttonDataImport.Size = new System.Drawing.Size(100, 31);
            this.buttonDataImport.TabIndex = 0;
            this.buttonDataImport.Text = "復元";
            this.toolTip1.SetToolTip(this.buttonDataImport, "保存済みの予定データ・設定ファイルを復元します。\r\n復元前に現在の予定データ・設定ファイルを保存できます。\r\nデータの復元後はFentabexの再起動が必要です。");
            this.buttonDataImport.UseVisualStyleBackColor = true;
            this.buttonDataImport.Click += new System.EventHandler(this.ButtonDataImport_Click);
            // 
            // buttonDataExport
            // 
            this.buttonDataExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonDataExport.Image")));
            this.buttonDataExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDataExport.Location = new System.Drawing.Point(73, 26);
            this.buttonDataExport.Name = "buttonDataExport";
            this.buttonDataExport.Size = new System.Drawing.Size(100, 31);
            this.buttonDataExport.TabIndex = 0;
            this.buttonDataExport.Text = "保存";
            this.toolTip1.SetToolTip(this.buttonDataExport, "Fentabexの予定データ、設定ファイルを保存します。\r\n予定データのみ、設定ファイルのみでも保存できます。\r\n保存したデータは後日復元することができます。");
            this.buttonDataExport.UseVisualStyleBackColor = true;
            this.buttonDataExport.Click += new System.EventHandler(this.ButtonDataExport_Click);
            // 
            // cbDontShowAltTab
            // 
            this.cbDontShowAltTab.AutoSize = true;
            this.cbDontShowAltTab.Location = new System.Drawing.Point(32, 26);
            this.cbDontShowAltTab.Name = "cbDontShowAltTab";
            this.cbDontShowAltTab.Size = new System.Drawing.Size(241, 22);
            this.cbDontShowAltTab.TabIndex = 1;
            this.cbDontShowAltTab.Text = "Alt+Tabの画面にFentabexを表示しない";
            this.toolTip1.SetToolTip(this.cbDontShowAltTab, "Alt＋Tab（ウインドウを切り替える機能）で表示される画面に\r\nFentabexを表示するかどうかを指定します。");
            this.cbDontShowAltTab.UseVisualStyleBackColor = true;
            this.cbDontShowAltTab.CheckedChanged += new System.EventHandler(this.CbDontShowAltTab_CheckedChanged);
            // 
            // btnClearDontAskAgain
            // 
            this.btnClearDontAskAgain.Location = new System.Drawing.Point(26, 92);
            this.btnClearDontAskAgain.Name = "btnClearDontAskAgain";
            this.btnClearDontAskAgain.Size = new System.Drawing.Size(363, 31);
            this.btnClearDontAskAgain.TabIndex = 3;
            this.btnClearDontAskAgain.Text = "「今後このダイアログを表示しない」の選択結果をクリアする\r\n";
            this.toolTip1.SetToolTip(this.btnClearDontAskAgain, "Fentabexが表示する各種ダイアログでは選択結果を保存しておくことができます。\r\n誤って保存してしまった場合や過去の選択結果を破棄したい場合はクリックして下さい。");
            this.btnClearDontAskAgain.UseVisualStyleBackColor = true;
            this.btnClearDontAskAgain.Click += new System.EventHandler(this.BtnClearDontAskAgain_Click);
            // 
            // cbShowInTaskTray
            // 
            this.cbShowInTaskTray.AutoSize = true;
            this.cbShowInTaskTray.Checked = global::Fentabex.Properties.Settings.Default.ShowInTaskTray;
            this.cbShowInTaskTray.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowInTaskTray.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "ShowInTaskTray", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowInTaskTray.Location = new System.Drawing.Point(32, 57);
            this.cbShowInTaskTray.Name = "cbShowInTaskTray";
            this.cbShowInTaskTray.Size = new System.Drawing.Size(159, 22);
            this.cbShowInTaskTray.TabIndex = 2;
            this.cbShowInTaskTray.Text = "タスクトレイに表示する";
            this.toolTip1.SetToolTip(this.cbShowInTaskTray, "タスクトレイにFentabexアイコンを表示します。\r\nタスクトレイにアイコンを表示しておくと、最小化状態でも予定を登録できたりします。");
            this.cbShowInTaskTray.UseVisualStyleBackColor = true;
            this.cbShowInTaskTray.CheckedChanged += new System.EventHandler(this.CbShowInTaskTray_CheckedChanged);
            // 
            // panelDropFile
            // 
            this.panelDropFile.AllowDrop = true;
            this.panelDropFile.BackColor = System.Drawing.Color.Gainsboro;
            this.panelDropFile.Controls.Add(labelDropFile);
            this.panelDropFile.Location = new System.Drawing.Point(37, 27);
            this.panelDropFile.Name = "panelDropFile";
            this.panelDropFile.Size = new System.Drawing.Size(332, 53);
            this.panelDropFile.TabIndex = 13;
            this.toolTip1.SetToolTip(this.panelDropFile, "作者から送付した制限解除ファイルをここにドロップします。");
            this.panelDropFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDroped);
            this.panelDropFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEntered);
            // 
            // buttonFurikomi
            // 
            this.buttonFurikomi.Location = new System.Drawing.Point(243, 93);
            this.buttonFurikomi.Name = "buttonFurikomi";
            this.buttonFurikomi.Size = new System.Drawing.Size(126, 29);
            this.buttonFurikomi.TabIndex = 15;
            this.buttonFurikomi.Text = "振込先";
            this.toolTip1.SetToolTip(this.buttonFurikomi, "振込先を表示します。");
            this.buttonFurikomi.UseVisualStyleBackColor = true;
            this.buttonFurikomi.Click += new System.EventHandler(this.ButtonFurikomi_Click);
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl.Controls.Add(this.tabPageBasicSetting);
            this.tabControl.Controls.Add(this.tabPageSchedule);
            this.tabControl.Controls.Add(this.tabPageAlarm);
            this.tabControl.Controls.Add(this.tabGoogle);
            this.tabControl.Controls.Add(this.tabOutlook);
            this.tabControl.Controls.Add(this.tabPageEtc);
            this.tabControl.Controls.Add(this.tabSpecialThanks);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("メイリオ", 9F);
            this.tabControl.ImageList = this.imageList;
            this.tabControl.ItemSize = new System.Drawing.Size(50, 100);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.NonSelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tabControl.NonSelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabControl.SelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.tabControl.SelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(239)))));
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(944, 539);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            this.tabControl.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageBasicSetting
            // 
            this.tabPageBasicSetting.AutoScroll = true;
            this.tabPageBasicSetting.BackColor = System.Drawing.Color.Transparent;
            this.tabPageBasicSetting.Controls.Add(this.buttonSettingTitlebar);
            this.tabPageBasicSetting.Controls.Add(this.buttonCalendarColorSetting);
            this.tabPageBasicSetting.Controls.Add(this.groupBox1);
            this.tabPageBasicSetting.Controls.Add(this.groupBox21);
            this.tabPageBasicSetting.Controls.Add(this.groupBox17);
            this.tabPageBasicSetting.Controls.Add(groupBox5);
            this.tabPageBasicSetting.Controls.Add(groupBox2);
            this.tabPageBasicSetting.Controls.Add(this.groupBox7);
            this.tabPageBasicSetting.ImageKey = "calendar-select-days-span.png";
            this.tabPageBasicSetting.Location = new System.Drawing.Point(104, 4);
            this.tabPageBasicSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBasicSetting.Name = "tabPageBasicSetting";
            this.tabPageBasicSetting.Size = new System.Drawing.Size(836, 531);
            this.tabPageBasicSetting.TabIndex = 5;
            this.tabPageBasicSetting.Text = "カレンダー";
            this.tabPageBasicSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.calendarGripMarginSliderLabel);
            this.groupBox1.Controls.Add(label6);
            this.groupBox1.Location = new System.Drawing.Point(16, 436);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 87);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "リサイズ";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.checkBox1);
            this.groupBox21.Location = new System.Drawing.Point(427, 461);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(395, 59);
            this.groupBox21.TabIndex = 5;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "スクロール";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = global::Fentabex.Properties.Settings.Default.EnableMouseWheelOnCalendar;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "EnableMouseWheelOnCalendar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Location = new System.Drawing.Point(24, 23);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(315, 22);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "マウスのホイール回転でカレンダーをスクロールする";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label48);
            this.groupBox17.Controls.Add(this.ddlForecast);
            this.groupBox17.Controls.Add(this.cbDisplayChart);
            this.groupBox17.Controls.Add(this.cbForecast);
            this.groupBox17.Location = new System.Drawing.Point(427, 331);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(395, 124);
            this.groupBox17.TabIndex = 5;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "天気予報";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkEra);
            this.groupBox7.Controls.Add(this.nudCalendarPopupMaxWidth);
            this.groupBox7.Controls.Add(this.nudCalendarPopupBodyMaxLine);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.cbPopupElapsedDayToday);
            this.groupBox7.Controls.Add(this.cbPopupElapsedDayYear);
            this.groupBox7.Controls.Add(this.cbRokuyou);
            this.groupBox7.Controls.Add(this.cbPopupLocation);
            this.groupBox7.Controls.Add(this.cbCalendarPopupTopMost);
            this.groupBox7.Controls.Add(this.cbPopupSpecialDay);
            this.groupBox7.Controls.Add(this.cbPopupSchedule);
            this.groupBox7.Location = new System.Drawing.Point(427, 9);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(395, 316);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ポップアップ表示";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 287);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 18);
            this.label21.TabIndex = 6;
            this.label21.Text = "メモを表示する行数";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(22, 256);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(176, 18);
            this.label20.TabIndex = 6;
            this.label20.Text = "ポップアップ表示の最大の横幅";
            // 
            // cbCalendarPopupTopMost
            // 
            this.cbCalendarPopupTopMost.AutoSize = true;
            this.cbCalendarPopupTopMost.Checked = global::Fentabex.Properties.Settings.Default.CalendarPopupTopMost;
            this.cbCalendarPopupTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCalendarPopupTopMost.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "CalendarPopupTopMost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCalendarPopupTopMost.Location = new System.Drawing.Point(22, 53);
            this.cbCalendarPopupTopMost.Name = "cbCalendarPopupTopMost";
            this.cbCalendarPopupTopMost.Size = new System.Drawing.Size(207, 22);
            this.cbCalendarPopupTopMost.TabIndex = 1;
            this.cbCalendarPopupTopMost.Text = "ポップアップを最前面に表示する";
            this.cbCalendarPopupTopMost.UseVisualStyleBackColor = true;
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.buttonScheduleColor);
            this.tabPageSchedule.Controls.Add(this.groupBox15);
            this.tabPageSchedule.Controls.Add(groupBox20);
            this.tabPageSchedule.Controls.Add(this.groupBox9);
            this.tabPageSchedule.Controls.Add(this.groupBox16);
            this.tabPageSchedule.ImageKey = "table_select_row.png";
            this.tabPageSchedule.Location = new System.Drawing.Point(104, 4);
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSchedule.Size = new System.Drawing.Size(836, 531);
            this.tabPageSchedule.TabIndex = 7;
            this.tabPageSchedule.Text = "スケジューラー";
            this.tabPageSchedule.UseVisualStyleBackColor = true;
            // 
            // buttonScheduleColor
            // 
            this.buttonScheduleColor.Image = global::Fentabex.Properties.Resources.Color;
            this.buttonScheduleColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonScheduleColor.Location = new System.Drawing.Point(16, 16);
            this.buttonScheduleColor.Name = "buttonScheduleColor";
            this.buttonScheduleColor.Size = new System.Drawing.Size(244, 36);
            this.buttonScheduleColor.TabIndex = 0;
            this.buttonScheduleColor.Text = "スケジュール画面の表示設定";
            this.buttonScheduleColor.UseVisualStyleBackColor = true;
            this.buttonScheduleColor.Click += new System.EventHandler(this.ButtonScheduleColor_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cbScroll1MonthInShortMode);
            this.groupBox15.Controls.Add(this.label5);
            this.groupBox15.Controls.Add(this.label4);
            this.groupBox15.Controls.Add(this.nudShowTimeInSchedule);
            this.groupBox15.Controls.Add(this.cbFixedShowTimeInSchedule);
            this.groupBox15.Controls.Add(this.rbDispManual);
            this.groupBox15.Controls.Add(this.rbDisp1Month);
            this.groupBox15.Controls.Add(this.rbDispWorkWeek);
            this.groupBox15.Controls.Add(this.rbDisp1Week);
            this.groupBox15.Controls.Add(this.rbDisp1Day);
            this.groupBox15.Location = new System.Drawing.Point(16, 62);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(395, 216);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "スケジュール画面の表示範囲";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(174, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "時";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "表示する時間";
            // 
            // nudShowTimeInSchedule
            // 
            this.nudShowTimeInSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Fentabex.Properties.Settings.Default, "FixedTimeInSchedule", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudShowTimeInSchedule.Location = new System.Drawing.Point(128, 174);
            this.nudShowTimeInSchedule.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudShowTimeInSchedule.Name = "nudShowTimeInSchedule";
            this.nudShowTimeInSchedule.Size = new System.Drawing.Size(40, 25);
            this.nudShowTimeInSchedule.TabIndex = 7;
            this.nudShowTimeInSchedule.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudShowTimeInSchedule.Value = global::Fentabex.Properties.Settings.Default.FixedTimeInSchedule;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(label47);
            this.groupBox9.Controls.Add(this.cbFinishEditOnEnter);
            this.groupBox9.Controls.Add(this.cbRemoveEmptyTitleItem);
            this.groupBox9.Controls.Add(this.cbSimpleEditMode);
            this.groupBox9.Location = new System.Drawing.Point(427, 62);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(395, 156);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "簡易編集モード";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.linkLabelCreateNewItemHelp);
            this.groupBox16.Controls.Add(label50);
            this.groupBox16.Controls.Add(this.cbCreateItemIfWheelClick);
            this.groupBox16.Controls.Add(this.cbCreateItemIfRangeSelect);
            this.groupBox16.Location = new System.Drawing.Point(16, 293);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(395, 141);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "予定の作成方法";
            // 
            // linkLabelCreateNewItemHelp
            // 
            this.linkLabelCreateNewItemHelp.AutoSize = true;
            this.linkLabelCreateNewItemHelp.Location = new System.Drawing.Point(22, 25);
            this.linkLabelCreateNewItemHelp.Name = "linkLabelCreateNewItemHelp";
            this.linkLabelCreateNewItemHelp.Size = new System.Drawing.Size(140, 18);
            this.linkLabelCreateNewItemHelp.TabIndex = 0;
            this.linkLabelCreateNewItemHelp.TabStop = true;
            this.linkLabelCreateNewItemHelp.Text = "基本的な予定の作成方法";
            this.linkLabelCreateNewItemHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelCreateNewItemHelp_LinkClicked);
            // 
            // tabPageAlarm
            // 
            this.tabPageAlarm.Controls.Add(groupBox14);
            this.tabPageAlarm.Controls.Add(groupBox13);
            this.tabPageAlarm.Controls.Add(groupBox8);
            this.tabPageAlarm.Controls.Add(groupBox6);
            this.tabPageAlarm.Controls.Add(groupBox12);
            this.tabPageAlarm.ImageKey = "alarm-clock.png";
            this.tabPageAlarm.Location = new System.Drawing.Point(104, 4);
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.tabPageAlarm.Size = new System.Drawing.Size(836, 531);
            this.tabPageAlarm.TabIndex = 6;
            this.tabPageAlarm.Text = "アラーム";
            this.tabPageAlarm.UseVisualStyleBackColor = true;
            // 
            // tabGoogle
            // 
            this.tabGoogle.Controls.Add(this.cbShowSyncProgressCircle);
            this.tabGoogle.Controls.Add(this.linkLabelHowToSetting);
            this.tabGoogle.Controls.Add(label3);
            this.tabGoogle.Controls.Add(label2);
            this.tabGoogle.Controls.Add(this.btnClearSelectedGoogleCalendar);
            this.tabGoogle.Controls.Add(this.btnClearDontReSyncRecord);
            this.tabGoogle.Controls.Add(this.groupBoxGoogle);
            this.tabGoogle.Controls.Add(this.cbUseGoogle);
            this.tabGoogle.ImageKey = "google.png";
            this.tabGoogle.Location = new System.Drawing.Point(104, 4);
            this.tabGoogle.Name = "tabGoogle";
            this.tabGoogle.Size = new System.Drawing.Size(836, 531);
            this.tabGoogle.TabIndex = 8;
            this.tabGoogle.Text = "Google連携";
            this.tabGoogle.UseVisualStyleBackColor = true;
            // 
            // cbShowSyncProgressCircle
            // 
            this.cbShowSyncProgressCircle.AutoSize = true;
            this.cbShowSyncProgressCircle.Checked = global::Fentabex.Properties.Settings.Default.SuppressSyncProgressCircle;
            this.cbShowSyncProgressCircle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "SuppressSyncProgressCircle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowSyncProgressCircle.Location = new System.Drawing.Point(29, 455);
            this.cbShowSyncProgressCircle.Name = "cbShowSyncProgressCircle";
            this.cbShowSyncProgressCircle.Size = new System.Drawing.Size(219, 22);
            this.cbShowSyncProgressCircle.TabIndex = 16;
            this.cbShowSyncProgressCircle.Text = "同期中を示すアイコンを表示しない";
            this.cbShowSyncProgressCircle.UseVisualStyleBackColor = true;
            // 
            // btnClearSelectedGoogleCalendar
            // 
            this.btnClearSelectedGoogleCalendar.Location = new System.Drawing.Point(548, 138);
            this.btnClearSelectedGoogleCalendar.Name = "btnClearSelectedGoogleCalendar";
            this.btnClearSelectedGoogleCalendar.Size = new System.Drawing.Size(126, 29);
            this.btnClearSelectedGoogleCalendar.TabIndex = 2;
            this.btnClearSelectedGoogleCalendar.Text = "クリア";
            this.btnClearSelectedGoogleCalendar.UseVisualStyleBackColor = true;
            this.btnClearSelectedGoogleCalendar.Click += new System.EventHandler(this.BtnClearSelectedGoogleCalendar_Click);
            // 
            // groupBoxGoogle
            // 
            this.groupBoxGoogle.Controls.Add(this.cbUseCalendarSpecificColor);
            this.groupBoxGoogle.Controls.Add(label1);
            this.groupBoxGoogle.Controls.Add(this.clbCalendarList);
            this.groupBoxGoogle.Controls.Add(this.buttonGetCalendarList);
            this.groupBoxGoogle.Controls.Add(this.linkLabelRestrictReason);
            this.groupBoxGoogle.Controls.Add(label55);
            this.groupBoxGoogle.Controls.Add(this.cbGoogleAutoUpdate);
            this.groupBoxGoogle.Controls.Add(this.btnGetColorInfo);
            this.groupBoxGoogle.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::Fentabex.Properties.Settings.Default, "SyncGoogleCalendar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.groupBoxGoogle.Enabled = global::Fentabex.Properties.Settings.Default.SyncGoogleCalendar;
            this.groupBoxGoogle.Location = new System.Drawing.Point(16, 62);
            this.groupBoxGoogle.Name = "groupBoxGoogle";
            this.groupBoxGoogle.Size = new System.Drawing.Size(395, 370);
            this.groupBoxGoogle.TabIndex = 1;
            this.groupBoxGoogle.TabStop = false;
            this.groupBoxGoogle.Text = "Googleカレンダー連携の設定";
            // 
            // buttonGetCalendarList
            // 
            this.buttonGetCalendarList.Location = new System.Drawing.Point(279, 70);
            this.buttonGetCalendarList.Name = "buttonGetCalendarList";
            this.buttonGetCalendarList.Size = new System.Drawing.Size(98, 23);
            this.buttonGetCalendarList.TabIndex = 0;
            this.buttonGetCalendarList.Text = "リスト更新";
            this.buttonGetCalendarList.UseVisualStyleBackColor = true;
            this.buttonGetCalendarList.Click += new System.EventHandler(this.ButtonGetCalendarList_Click);
            // 
            // linkLabelRestrictReason
            // 
            this.linkLabelRestrictReason.AutoSize = true;
            this.linkLabelRestrictReason.Location = new System.Drawing.Point(33, 329);
            this.linkLabelRestrictReason.Name = "linkLabelRestrictReason";
            this.linkLabelRestrictReason.Size = new System.Drawing.Size(188, 18);
            this.linkLabelRestrictReason.TabIndex = 12;
            this.linkLabelRestrictReason.TabStop = true;
            this.linkLabelRestrictReason.Text = "同期する間隔に制限が必要な理由";
            this.linkLabelRestrictReason.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelRestrictReason.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelRestrictReason_LinkClicked);
            // 
            // tabOutlook
            // 
            this.tabOutlook.Controls.Add(this.groupBox22);
            this.tabOutlook.Controls.Add(this.cbEnableOutlook);
            this.tabOutlook.ImageIndex = 14;
            this.tabOutlook.Location = new System.Drawing.Point(104, 4);
            this.tabOutlook.Name = "tabOutlook";
            this.tabOutlook.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutlook.Size = new System.Drawing.Size(836, 531);
            this.tabOutlook.TabIndex = 9;
            this.tabOutlook.Text = "Outlook連携";
            this.tabOutlook.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.cbEnableFentabexToOutlookSync);
            this.groupBox22.Controls.Add(this.cbOutlookAutoUpdate);
            this.groupBox22.Controls.Add(this.cbOutlookAlarm);
            this.groupBox22.Controls.Add(this.btnOutlookCategoreyMapping);
            this.groupBox22.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::Fentabex.Properties.Settings.Default, "SyncOutlook", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.groupBox22.Enabled = global::Fentabex.Properties.Settings.Default.SyncOutlook;
            this.groupBox22.Location = new System.Drawing.Point(16, 62);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(395, 204);
            this.groupBox22.TabIndex = 43;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Outlook連携の設定";
            // 
            // btnOutlookCategoreyMapping
            // 
            this.btnOutlookCategoreyMapping.Location = new System.Drawing.Point(13, 36);
            this.btnOutlookCategoreyMapping.Name = "btnOutlookCategoreyMapping";
            this.btnOutlookCategoreyMapping.Size = new System.Drawing.Size(364, 28);
            this.btnOutlookCategoreyMapping.TabIndex = 41;
            this.btnOutlookCategoreyMapping.Text = "Outlookの分類とFentabexのカテゴリーをマッピングする";
            this.btnOutlookCategoreyMapping.UseVisualStyleBackColor = true;
            this.btnOutlookCategoreyMapping.Click += new System.EventHandler(this.BtnOutlookCategoreyMapping_Click);
            // 
            // tabPageEtc
            // 
            this.tabPageEtc.BackColor = System.Drawing.Color.Transparent;
            this.tabPageEtc.Controls.Add(groupBox4);
            this.tabPageEtc.Controls.Add(this.groupBox3);
            this.tabPageEtc.Controls.Add(this.groupBox11);
            this.tabPageEtc.Controls.Add(this.groupBox18);
            this.tabPageEtc.Controls.Add(this.groupBox19);
            this.tabPageEtc.Controls.Add(this.groupBox10);
            this.tabPageEtc.Controls.Add(this.cbDebugMode);
            this.tabPageEtc.ImageKey = "setting.png";
            this.tabPageEtc.Location = new System.Drawing.Point(104, 4);
            this.tabPageEtc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageEtc.Name = "tabPageEtc";
            this.tabPageEtc.Size = new System.Drawing.Size(836, 531);
            this.tabPageEtc.TabIndex = 4;
            this.tabPageEtc.Text = "その他";
            this.tabPageEtc.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonProxyTest);
            this.groupBox3.Controls.Add(label13);
            this.groupBox3.Controls.Add(label12);
            this.groupBox3.Controls.Add(this.nudProxyPort);
            this.groupBox3.Controls.Add(this.tbProxyPassword);
            this.groupBox3.Controls.Add(this.tbProxyUserName);
            this.groupBox3.Controls.Add(this.tbProxyServer);
            this.groupBox3.Controls.Add(this.cbUseProxyServer);
            this.groupBox3.Controls.Add(label11);
            this.groupBox3.Controls.Add(label10);
            this.groupBox3.Controls.Add(label9);
            this.groupBox3.Controls.Add(label8);
            this.groupBox3.Location = new System.Drawing.Point(16, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(395, 248);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "プロキシ設定";
            // 
            // nudProxyPort
            // 
            this.nudProxyPort.Location = new System.Drawing.Point(126, 111);
            this.nudProxyPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudProxyPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudProxyPort.Name = "nudProxyPort";
            this.nudProxyPort.Size = new System.Drawing.Size(67, 25);
            this.nudProxyPort.TabIndex = 1;
            this.nudProxyPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbProxyServer
            // 
            this.tbProxyServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Fentabex.Properties.Settings.Default, "ProxyServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbProxyServer.Location = new System.Drawing.Point(126, 80);
            this.tbProxyServer.Name = "tbProxyServer";
            this.tbProxyServer.Size = new System.Drawing.Size(186, 25);
            this.tbProxyServer.TabIndex = 0;
            this.tbProxyServer.Text = global::Fentabex.Properties.Settings.Default.ProxyServer;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.buttonSettingSpecialDay);
            this.groupBox11.Controls.Add(this.buttonDateManagement);
            this.groupBox11.Controls.Add(this.buttonCategorySetting);
            this.groupBox11.Location = new System.Drawing.Point(16, 22);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(395, 152);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "各種設定画面";
            // 
            // buttonSettingSpecialDay
            // 
            this.buttonSettingSpecialDay.Location = new System.Drawing.Point(35, 104);
            this.buttonSettingSpecialDay.Name = "buttonSettingSpecialDay";
            this.buttonSettingSpecialDay.Size = new System.Drawing.Size(218, 31);
            this.buttonSettingSpecialDay.TabIndex = 2;
            this.buttonSettingSpecialDay.Text = "休日設定画面を開く";
            this.buttonSettingSpecialDay.UseVisualStyleBackColor = true;
            this.buttonSettingSpecialDay.Click += new System.EventHandler(this.ButtonSettingSpecialDay_Click);
            // 
            // buttonDateManagement
            // 
            this.buttonDateManagement.Location = new System.Drawing.Point(35, 66);
            this.buttonDateManagement.Name = "buttonDateManagement";
            this.buttonDateManagement.Size = new System.Drawing.Size(218, 31);
            this.buttonDateManagement.TabIndex = 1;
            this.buttonDateManagement.Text = "予定データ管理画面を開く";
            this.buttonDateManagement.UseVisualStyleBackColor = true;
            this.buttonDateManagement.Click += new System.EventHandler(this.ButtonDateManagement_Click);
            // 
            // buttonCategorySetting
            // 
            this.buttonCategorySetting.Location = new System.Drawing.Point(35, 28);
            this.buttonCategorySetting.Name = "buttonCategorySetting";
            this.buttonCategorySetting.Size = new System.Drawing.Size(218, 31);
            this.buttonCategorySetting.TabIndex = 0;
            this.buttonCategorySetting.Text = "カテゴリー設定画面を開く";
            this.buttonCategorySetting.UseVisualStyleBackColor = true;
            this.buttonCategorySetting.Click += new System.EventHandler(this.ButtonCategorySetting_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.cbSaveDisplayMonthOnCalendar);
            this.groupBox18.Controls.Add(this.cbDisplayTodayItemAtStartUp);
            this.groupBox18.Controls.Add(this.cbDisplaySchedulerAtStartUp);
            this.groupBox18.Controls.Add(this.cbStartup);
            this.groupBox18.Location = new System.Drawing.Point(427, 22);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(395, 172);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "起動";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.buttonDataImport);
            this.groupBox19.Controls.Add(this.buttonDataExport);
            this.groupBox19.Location = new System.Drawing.Point(16, 445);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(395, 67);
            this.groupBox19.TabIndex = 2;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "予定データ・設定ファイルの保存・復元";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbDontShowAltTab);
            this.groupBox10.Controls.Add(this.btnClearDontAskAgain);
            this.groupBox10.Controls.Add(this.cbShowInTaskTray);
            this.groupBox10.Location = new System.Drawing.Point(427, 293);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(395, 141);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "その他";
            // 
            // cbDebugMode
            // 
            this.cbDebugMode.AutoSize = true;
            this.cbDebugMode.Checked = global::Fentabex.Properties.Settings.Default.DebugMode;
            this.cbDebugMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DebugMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbDebugMode.Location = new System.Drawing.Point(731, 511);
            this.cbDebugMode.Name = "cbDebugMode";
            this.cbDebugMode.Size = new System.Drawing.Size(111, 22);
            this.cbDebugMode.TabIndex = 4;
            this.cbDebugMode.Text = "デバッグモード";
            this.cbDebugMode.UseVisualStyleBackColor = true;
            // 
            // tabSpecialThanks
            // 
            this.tabSpecialThanks.Controls.Add(this.labelUpdateSpanAutoOutlook);
            this.tabSpecialThanks.Controls.Add(this.labelSyncSpan);
            this.tabSpecialThanks.Controls.Add(this.label36);
            this.tabSpecialThanks.Controls.Add(this.labelRealTimeSyncFentabexToOutlook);
            this.tabSpecialThanks.Controls.Add(this.labelSyncFentabexToOutlook);
            this.tabSpecialThanks.Controls.Add(this.labelSyncOutlook);
            this.tabSpecialThanks.Controls.Add(this.labelUpdateSpanManual);
            this.tabSpecialThanks.Controls.Add(this.labelUpdateSpanAuto);
            this.tabSpecialThanks.Controls.Add(this.labelCheerLevel);
            this.tabSpecialThanks.Controls.Add(this.labelRealTimeSyncFentabexToGoogle);
            this.tabSpecialThanks.Controls.Add(this.labelSyncGoogle);
            this.tabSpecialThanks.Controls.Add(this.labelSyncFentabexToGoogle);
            this.tabSpecialThanks.Controls.Add(this.label29);
            this.tabSpecialThanks.Controls.Add(this.label31);
            this.tabSpecialThanks.Controls.Add(this.label37);
            this.tabSpecialThanks.Controls.Add(this.label30);
            this.tabSpecialThanks.Controls.Add(this.label27);
            this.tabSpecialThanks.Controls.Add(this.label28);
            this.tabSpecialThanks.Controls.Add(this.label24);
            this.tabSpecialThanks.Controls.Add(this.label23);
            this.tabSpecialThanks.Controls.Add(this.label22);
            this.tabSpecialThanks.Controls.Add(this.linkTrialKeyDownload);
            this.tabSpecialThanks.Controls.Add(this.panelDropFile);
            this.tabSpecialThanks.Controls.Add(this.labelTrialLmit);
            this.tabSpecialThanks.Controls.Add(this.buttonFurikomi);
            this.tabSpecialThanks.Controls.Add(this.labelRestrictVersion);
            this.tabSpecialThanks.Controls.Add(this.labelCheerLevelText);
            this.tabSpecialThanks.Controls.Add(this.linkRestrictVersion);
            this.tabSpecialThanks.ImageKey = "Star.png";
            this.tabSpecialThanks.Location = new System.Drawing.Point(104, 4);
            this.tabSpecialThanks.Name = "tabSpecialThanks";
            this.tabSpecialThanks.Size = new System.Drawing.Size(836, 531);
            this.tabSpecialThanks.TabIndex = 10;
            this.tabSpecialThanks.Text = "応援レベル";
            this.tabSpecialThanks.UseVisualStyleBackColor = true;
            // 
            // labelUpdateSpanAutoOutlook
            // 
            this.labelUpdateSpanAutoOutlook.AutoSize = true;
            this.labelUpdateSpanAutoOutlook.Location = new System.Drawing.Point(370, 454);
            this.labelUpdateSpanAutoOutlook.Name = "labelUpdateSpanAutoOutlook";
            this.labelUpdateSpanAutoOutlook.Size = new System.Drawing.Size(44, 18);
            this.labelUpdateSpanAutoOutlook.TabIndex = 29;
            this.labelUpdateSpanAutoOutlook.Text = "未設定";
            // 
            // labelSyncSpan
            // 
            this.labelSyncSpan.AutoSize = true;
            this.labelSyncSpan.Location = new System.Drawing.Point(127, 499);
            this.labelSyncSpan.Name = "labelSyncSpan";
            this.labelSyncSpan.Size = new System.Drawing.Size(44, 18);
            this.labelSyncSpan.TabIndex = 28;
            this.labelSyncSpan.Text = "未設定";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(37, 499);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 18);
            this.label36.TabIndex = 27;
            this.label36.Text = "同期する範囲";
            // 
            // labelRealTimeSyncFentabexToOutlook
            // 
            this.labelRealTimeSyncFentabexToOutlook.AutoSize = true;
            this.labelRealTimeSyncFentabexToOutlook.Location = new System.Drawing.Point(370, 428);
            this.labelRealTimeSyncFentabexToOutlook.Name = "labelRealTimeSyncFentabexToOutlook";
            this.labelRealTimeSyncFentabexToOutlook.Size = new System.Drawing.Size(44, 18);
            this.labelRealTimeSyncFentabexToOutlook.TabIndex = 26;
            this.labelRealTimeSyncFentabexToOutlook.Text = "未設定";
            // 
            // labelSyncFentabexToOutlook
            // 
            this.labelSyncFentabexToOutlook.AutoSize = true;
            this.labelSyncFentabexToOutlook.Location = new System.Drawing.Point(370, 400);
            this.labelSyncFentabexToOutlook.Name = "labelSyncFentabexToOutlook";
            this.labelSyncFentabexToOutlook.Size = new System.Drawing.Size(44, 18);
            this.labelSyncFentabexToOutlook.TabIndex = 25;
            this.labelSyncFentabexToOutlook.Text = "未設定";
            // 
            // labelSyncOutlook
            // 
            this.labelSyncOutlook.AutoSize = true;
            this.labelSyncOutlook.Location = new System.Drawing.Point(124, 377);
            this.labelSyncOutlook.Name = "labelSyncOutlook";
            this.labelSyncOutlook.Size = new System.Drawing.Size(44, 18);
            this.labelSyncOutlook.TabIndex = 24;
            this.labelSyncOutlook.Text = "未設定";
            // 
            // labelUpdateSpanManual
            // 
            this.labelUpdateSpanManual.AutoSize = true;
            this.labelUpdateSpanManual.Location = new System.Drawing.Point(370, 335);
            this.labelUpdateSpanManual.Name = "labelUpdateSpanManual";
            this.labelUpdateSpanManual.Size = new System.Drawing.Size(44, 18);
            this.labelUpdateSpanManual.TabIndex = 23;
            this.labelUpdateSpanManual.Text = "未設定";
            // 
            // labelUpdateSpanAuto
            // 
            this.labelUpdateSpanAuto.AutoSize = true;
            this.labelUpdateSpanAuto.Location = new System.Drawing.Point(370, 309);
            this.labelUpdateSpanAuto.Name = "labelUpdateSpanAuto";
            this.labelUpdateSpanAuto.Size = new System.Drawing.Size(44, 18);
            this.labelUpdateSpanAuto.TabIndex = 22;
            this.labelUpdateSpanAuto.Text = "未設定";
            // 
            // labelCheerLevel
            // 
            this.labelCheerLevel.AutoSize = true;
            this.labelCheerLevel.Location = new System.Drawing.Point(146, 98);
            this.labelCheerLevel.Name = "labelCheerLevel";
            this.labelCheerLevel.Size = new System.Drawing.Size(15, 18);
            this.labelCheerLevel.TabIndex = 12;
            this.labelCheerLevel.Text = "0";
            // 
            // labelRealTimeSyncFentabexToGoogle
            // 
            this.labelRealTimeSyncFentabexToGoogle.AutoSize = true;
            this.labelRealTimeSyncFentabexToGoogle.Location = new System.Drawing.Point(370, 283);
            this.labelRealTimeSyncFentabexToGoogle.Name = "labelRealTimeSyncFentabexToGoogle";
            this.labelRealTimeSyncFentabexToGoogle.Size = new System.Drawing.Size(44, 18);
            this.labelRealTimeSyncFentabexToGoogle.TabIndex = 21;
            this.labelRealTimeSyncFentabexToGoogle.Text = "未設定";
            // 
            // labelSyncGoogle
            // 
            this.labelSyncGoogle.AutoSize = true;
            this.labelSyncGoogle.Location = new System.Drawing.Point(172, 236);
            this.labelSyncGoogle.Name = "labelSyncGoogle";
            this.labelSyncGoogle.Size = new System.Drawing.Size(44, 18);
            this.labelSyncGoogle.TabIndex = 20;
            this.labelSyncGoogle.Text = "未設定";
            // 
            // labelSyncFentabexToGoogle
            // 
            this.labelSyncFentabexToGoogle.AutoSize = true;
            this.labelSyncFentabexToGoogle.Location = new System.Drawing.Point(370, 257);
            this.labelSyncFentabexToGoogle.Name = "labelSyncFentabexToGoogle";
            this.labelSyncFentabexToGoogle.Size = new System.Drawing.Size(44, 18);
            this.labelSyncFentabexToGoogle.TabIndex = 20;
            this.labelSyncFentabexToGoogle.Text = "未設定";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(48, 428);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(304, 18);
            this.label29.TabIndex = 19;
            this.label29.Text = "Outlookで予定変更時のFentabexへのリアルタイム同期";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(48, 335);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 18);
            this.label31.TabIndex = 19;
            this.label31.Text = "更新間隔（手動）";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(49, 454);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 18);
            this.label37.TabIndex = 19;
            this.label37.Text = "更新間隔（自動）";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(48, 309);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(104, 18);
            this.label30.TabIndex = 19;
            this.label30.Text = "更新間隔（自動）";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(48, 283);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(299, 18);
            this.label27.TabIndex = 19;
            this.label27.Text = "FentabexからGoogleカレンダーへのリアルタイム同期";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(48, 400);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(172, 18);
            this.label28.TabIndex = 19;
            this.label28.Text = "FentabexからOutlookへの同期";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(48, 257);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(227, 18);
            this.label24.TabIndex = 19;
            this.label24.Text = "FentabexからGoogleカレンダーへの同期";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(34, 377);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 18);
            this.label23.TabIndex = 19;
            this.label23.Text = "Outlook連携";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(34, 236);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(132, 18);
            this.label22.TabIndex = 19;
            this.label22.Text = "Googleカレンダー連携";
            // 
            // linkTrialKeyDownload
            // 
            this.linkTrialKeyDownload.AutoSize = true;
            this.linkTrialKeyDownload.Location = new System.Drawing.Point(34, 149);
            this.linkTrialKeyDownload.Name = "linkTrialKeyDownload";
            this.linkTrialKeyDownload.Size = new System.Drawing.Size(212, 18);
            this.linkTrialKeyDownload.TabIndex = 18;
            this.linkTrialKeyDownload.TabStop = true;
            this.linkTrialKeyDownload.Text = "試用のためのキーをダウンロードする";
            this.linkTrialKeyDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkTrialKeyDownload_LinkClicked);
            // 
            // labelTrialLmit
            // 
            this.labelTrialLmit.AutoSize = true;
            this.labelTrialLmit.Location = new System.Drawing.Point(34, 131);
            this.labelTrialLmit.Name = "labelTrialLmit";
            this.labelTrialLmit.Size = new System.Drawing.Size(61, 18);
            this.labelTrialLmit.TabIndex = 17;
            this.labelTrialLmit.Text = "試用期限:";
            // 
            // labelRestrictVersion
            // 
            this.labelRestrictVersion.AutoSize = true;
            this.labelRestrictVersion.Location = new System.Drawing.Point(34, 178);
            this.labelRestrictVersion.Name = "labelRestrictVersion";
            this.labelRestrictVersion.Size = new System.Drawing.Size(392, 18);
            this.labelRestrictVersion.TabIndex = 10;
            this.labelRestrictVersion.Text = "FentabexからGoogleカレンダー、Outlookへの反映を制限しています。";
            // 
            // labelCheerLevelText
            // 
            this.labelCheerLevelText.AutoSize = true;
            this.labelCheerLevelText.Location = new System.Drawing.Point(34, 98);
            this.labelCheerLevelText.Name = "labelCheerLevelText";
            this.labelCheerLevelText.Size = new System.Drawing.Size(116, 18);
            this.labelCheerLevelText.TabIndex = 11;
            this.labelCheerLevelText.Text = "現在の応援レベル：";
            // 
            // linkRestrictVersion
            // 
            this.linkRestrictVersion.AutoSize = true;
            this.linkRestrictVersion.Location = new System.Drawing.Point(34, 196);
            this.linkRestrictVersion.Name = "linkRestrictVersion";
            this.linkRestrictVersion.Size = new System.Drawing.Size(224, 18);
            this.linkRestrictVersion.TabIndex = 9;
            this.linkRestrictVersion.TabStop = true;
            this.linkRestrictVersion.Text = "制限の理由と制限解除の方法を確認する";
            this.linkRestrictVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelRestrictReason_LinkClicked);
            // 
            // checkEra
            // 
            this.checkEra.AutoSize = true;
            this.checkEra.Checked = global::Fentabex.Properties.Settings.Default.DisplayEra;
            this.checkEra.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEra.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "DisplayEra", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEra.Location = new System.Drawing.Point(22, 168);
            this.checkEra.Name = "checkEra";
            this.checkEra.Size = new System.Drawing.Size(111, 22);
            this.checkEra.TabIndex = 9;
            this.checkEra.Text = "和暦を表示する";
            this.toolTip1.SetToolTip(this.checkEra, "西暦表記の下に和暦を表示します");
            this.checkEra.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(944, 592);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fentabexの設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingForm_FormClosed);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupMouseLeaveInterval)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCalendarPopupMaxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalendarPopupBodyMaxLine)).EndInit();
            this.panelDropFile.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageBasicSetting.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageSchedule.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowTimeInSchedule)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPageAlarm.ResumeLayout(false);
            this.tabGoogle.ResumeLayout(false);
            this.tabGoogle.PerformLayout();
            this.groupBoxGoogle.ResumeLayout(false);
            this.groupBoxGoogle.PerformLayout();
            this.tabOutlook.ResumeLayout(false);
            this.tabOutlook.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tabPageEtc.ResumeLayout(false);
            this.tabPageEtc.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabSpecialThanks.ResumeLayout(false);
            this.tabSpecialThanks.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
