namespace Fentabex.Forms
{
    partial class CalendarColorSettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label33;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label30;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label29;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label40;
            System.Windows.Forms.Label label46;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label37;
            System.Windows.Forms.Label label32;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label21;
            System.Windows.Forms.Label label25;
            System.Windows.Forms.Label label42;
            System.Windows.Forms.Label label22;
            System.Windows.Forms.Label label26;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label28;
            System.Windows.Forms.Label firstDayOfWeekLabel;
            System.Windows.Forms.Label label47;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label monthTitleFormatLabel;
            System.Windows.Forms.Label buttonImageForwardLabel;
            System.Windows.Forms.Label label49;
            System.Windows.Forms.Label label24;
            System.Windows.Forms.Label label44;
            System.Windows.Forms.Label backImageTransparencyLabel;
            System.Windows.Forms.Label backImageRateLabel;
            System.Windows.Forms.Label backImageSetLabel;
            System.Windows.Forms.Label backImageLabel;
            Common.Controls.MyGroupBox myGroupBox6;
            System.Windows.Forms.Label label36;
            System.Windows.Forms.Label calendarMarginLabel;
            System.Windows.Forms.Label label34;
            System.Windows.Forms.Label label35;
            Common.Controls.MyGroupBox myGroupBox5;
            System.Windows.Forms.Label label38;
            System.Windows.Forms.Label label41;
            System.Windows.Forms.Label label39;
            System.Windows.Forms.Label label48;
            System.Windows.Forms.Label label50;
            System.Windows.Forms.Label label55;
            System.Windows.Forms.Label label56;
            System.Windows.Forms.Label label57;
            System.Windows.Forms.Label label58;
            Common.Controls.MyGroupBox myGroupBox2;
            System.Windows.Forms.Label label62;
            System.Windows.Forms.Label label61;
            System.Windows.Forms.Label label64;
            System.Windows.Forms.Label label63;
            System.Windows.Forms.Label label59;
            System.Windows.Forms.Label label60;
            Common.Controls.MyGroupBox myGroupBox7;
            Common.Controls.MyGroupBox myGroupBox8;
            System.Windows.Forms.Label label43;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarColorSettingForm));
            panel4 = new System.Windows.Forms.Panel();
            itemPaddingBottomNumericUpDown = new System.Windows.Forms.NumericUpDown();
            itemPaddingTopNumericUpDown = new System.Windows.Forms.NumericUpDown();
            itemPaddingRightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            itemPaddingLeftNumericUpDown = new System.Windows.Forms.NumericUpDown();
            itemPaddingAllNumericUpDown = new System.Windows.Forms.NumericUpDown();
            slCalendarMargin = new Common.Controls.SliderLabel();
            cbTitleBarGradient = new System.Windows.Forms.ComboBox();
            rbTitleBarAlways = new System.Windows.Forms.RadioButton();
            rbTitleBarOnTime = new System.Windows.Forms.RadioButton();
            colorLabelTitleBar1 = new Common.Controls.ColorLabel();
            colorLabelTitleBar2 = new Common.Controls.ColorLabel();
            rbTitleBarHidden = new System.Windows.Forms.RadioButton();
            slRadiusCornerBottomRight = new Common.Controls.SliderLabel();
            slRadiusCornerTopRight = new Common.Controls.SliderLabel();
            slRadiusCornerAll = new Common.Controls.SliderLabel();
            slRadiusCornerBottomLeft = new Common.Controls.SliderLabel();
            slRadiusCornerTopLeft = new Common.Controls.SliderLabel();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            label45 = new System.Windows.Forms.Label();
            cbTheme = new System.Windows.Forms.ComboBox();
            buttonApply = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            buttonClearCheck = new System.Windows.Forms.Button();
            firstDayOfWeekComboBox = new System.Windows.Forms.ComboBox();
            cbItemCountImage = new System.Windows.Forms.ComboBox();
            myGroupBoxDayPattern = new Common.Controls.MyGroupBox();
            pictureBoxBPNone = new System.Windows.Forms.PictureBox();
            clColorDayBackgroundAlter = new Common.Controls.ColorLabel();
            radioButtonBPStripRow = new System.Windows.Forms.RadioButton();
            radioButtonBPStripColumn = new System.Windows.Forms.RadioButton();
            pictureBoxBPStripRow = new System.Windows.Forms.PictureBox();
            pictureBoxBPCheck = new System.Windows.Forms.PictureBox();
            pictureBoxBPStripColumn = new System.Windows.Forms.PictureBox();
            radioButtonBPNone = new System.Windows.Forms.RadioButton();
            radioButtonBPCheck = new System.Windows.Forms.RadioButton();
            slBackImageTransparency = new Common.Controls.SliderLabel();
            cbBackImageLayout = new System.Windows.Forms.ComboBox();
            slBackImageRate = new Common.Controls.SliderLabel();
            buttonBackImageSelect = new System.Windows.Forms.Button();
            buttonReset = new System.Windows.Forms.Button();
            buttonSaveTheme = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            imageList1 = new System.Windows.Forms.ImageList(this.components);
            tabControl1 = new Common.Controls.SideTabControl();
            tabPageColor = new System.Windows.Forms.TabPage();
            myGroupDay = new Common.Controls.MyGroupBox();
            label23 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            cclColorDaySaturdayBackground = new Common.Controls.CheckedColorLabel();
            label20 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            cclColorDayTodayBackground = new Common.Controls.CheckedColorLabel();
            cclColorDaySundayGrayed = new Common.Controls.CheckedColorLabel();
            cclColorDayGrayed = new Common.Controls.CheckedColorLabel();
            cclColorDaySelectedBackground = new Common.Controls.CheckedColorLabel();
            cclColorDayHoliday = new Common.Controls.CheckedColorLabel();
            cclColorDaySunday = new Common.Controls.CheckedColorLabel();
            cclColorDaySaturdayGrayed = new Common.Controls.CheckedColorLabel();
            cclColorDayHolidayBackground = new Common.Controls.CheckedColorLabel();
            cclColorDayToday = new Common.Controls.CheckedColorLabel();
            cclColorDaySundayBackground = new Common.Controls.CheckedColorLabel();
            cclColorDaySaturday = new Common.Controls.CheckedColorLabel();
            cclColorDayBackground = new Common.Controls.CheckedColorLabel();
            cclColorDayHolidayGrayed = new Common.Controls.CheckedColorLabel();
            cclColorDaySelected = new Common.Controls.CheckedColorLabel();
            cclColorDay = new Common.Controls.CheckedColorLabel();
            myGroupBoxMonthWeek = new Common.Controls.MyGroupBox();
            cclColorMonthNameBackground = new Common.Controls.CheckedColorLabel();
            cclColorMonthNameBackgroundInactive = new Common.Controls.CheckedColorLabel();
            cclColorMonthNameSelected = new Common.Controls.CheckedColorLabel();
            cclColorMonthNameInactive = new Common.Controls.CheckedColorLabel();
            cclColorMonthName = new Common.Controls.CheckedColorLabel();
            cclColorBackground = new Common.Controls.CheckedColorLabel();
            cclColorDayName = new Common.Controls.CheckedColorLabel();
            cclColorDayNameBackGround = new Common.Controls.CheckedColorLabel();
            colorEditor = new Libs.ColorEditor.ColorEditorUserControl();
            tabPageTransparent = new System.Windows.Forms.TabPage();
            cbFocusOnHover = new System.Windows.Forms.CheckBox();
            cbSeeThroughFentabex = new System.Windows.Forms.CheckBox();
            cbTransparent = new System.Windows.Forms.CheckBox();
            tabPageFontLine = new System.Windows.Forms.TabPage();
            colorEditorLine = new Libs.ColorEditor.ColorEditorUserControl();
            myGroupBoxFont = new Common.Controls.MyGroupBox();
            flFontDayName = new Common.Controls.FontLabel();
            flFontDay = new Common.Controls.FontLabel();
            flFontMonthName = new Common.Controls.FontLabel();
            myGroupShortLine = new Common.Controls.MyGroupBox();
            buttonRevertCheckLine = new System.Windows.Forms.Button();
            slLineTransparency = new Common.Controls.SliderLabel();
            cclLineHolizonalColor = new Common.Controls.CheckedColorLabel();
            slLineHolizonalWidth = new Common.Controls.SliderLabel();
            slLineVerticalWidth = new Common.Controls.SliderLabel();
            slLineArroundWidth = new Common.Controls.SliderLabel();
            slUnderLineDayNameWidth = new Common.Controls.SliderLabel();
            slUnderLineMonthNameWidth = new Common.Controls.SliderLabel();
            cclUnderLineDayNameColor = new Common.Controls.CheckedColorLabel();
            cclUnderLineMonthNameColor = new Common.Controls.CheckedColorLabel();
            cclLineVerticalColor = new Common.Controls.CheckedColorLabel();
            cclLineArroundColor = new Common.Controls.CheckedColorLabel();
            tabPageMonthWeekDay = new System.Windows.Forms.TabPage();
            myGroupBox1 = new Common.Controls.MyGroupBox();
            label31 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            rbDayNameAlpha1 = new System.Windows.Forms.RadioButton();
            rbDayNameKanji3 = new System.Windows.Forms.RadioButton();
            rbDayNameKanji2 = new System.Windows.Forms.RadioButton();
            rbDayNameAlpha2 = new System.Windows.Forms.RadioButton();
            rbDayNameKanji1 = new System.Windows.Forms.RadioButton();
            rbDayNameAlpha3 = new System.Windows.Forms.RadioButton();
            panel2 = new System.Windows.Forms.Panel();
            rbDayNameLower = new System.Windows.Forms.RadioButton();
            rbDayNameCapital = new System.Windows.Forms.RadioButton();
            rbDayNameUpper = new System.Windows.Forms.RadioButton();
            myGroupBoxDisplay = new Common.Controls.MyGroupBox();
            clColorArrowsSelected = new Common.Controls.ColorLabel();
            cbMonthArrow = new System.Windows.Forms.ComboBox();
            pbMonthNext = new System.Windows.Forms.PictureBox();
            monthTitleFormatTextBox = new System.Windows.Forms.TextBox();
            pbMonthPrev = new System.Windows.Forms.PictureBox();
            tabPageDay = new System.Windows.Forms.TabPage();
            myGroupBox3 = new Common.Controls.MyGroupBox();
            slItemCountTransparency = new Common.Controls.SliderLabel();
            buttonItem10Color = new System.Windows.Forms.Button();
            buttonItem9Color = new System.Windows.Forms.Button();
            buttonItem8Color = new System.Windows.Forms.Button();
            buttonItem7Color = new System.Windows.Forms.Button();
            buttonItem6Color = new System.Windows.Forms.Button();
            buttonItem5Color = new System.Windows.Forms.Button();
            buttonItem4Color = new System.Windows.Forms.Button();
            buttonItem3Color = new System.Windows.Forms.Button();
            linkResetItemCountColor = new System.Windows.Forms.LinkLabel();
            buttonItem2Color = new System.Windows.Forms.Button();
            buttonItem1Color = new System.Windows.Forms.Button();
            label71 = new System.Windows.Forms.Label();
            label70 = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            label68 = new System.Windows.Forms.Label();
            label67 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            pbCount10 = new System.Windows.Forms.PictureBox();
            label54 = new System.Windows.Forms.Label();
            pbCount9 = new System.Windows.Forms.PictureBox();
            pbCount0 = new System.Windows.Forms.PictureBox();
            pbCount8 = new System.Windows.Forms.PictureBox();
            label53 = new System.Windows.Forms.Label();
            pbCount7 = new System.Windows.Forms.PictureBox();
            pbCount1 = new System.Windows.Forms.PictureBox();
            pbCount6 = new System.Windows.Forms.PictureBox();
            label52 = new System.Windows.Forms.Label();
            pbCount5 = new System.Windows.Forms.PictureBox();
            pbCount2 = new System.Windows.Forms.PictureBox();
            pbCount4 = new System.Windows.Forms.PictureBox();
            label51 = new System.Windows.Forms.Label();
            pbCount3 = new System.Windows.Forms.PictureBox();
            tabPageBack = new System.Windows.Forms.TabPage();
            myGroupBox4 = new Common.Controls.MyGroupBox();
            myGroupBoxImage = new Common.Controls.MyGroupBox();
            backImageSetComboBox = new System.Windows.Forms.ComboBox();
            backImagePictureBox = new System.Windows.Forms.PictureBox();
            backImageFileNameTextBox = new System.Windows.Forms.TextBox();
            tabPageEtc = new System.Windows.Forms.TabPage();
            checkBoxEra = new System.Windows.Forms.CheckBox();
            cbCalendarTopMost = new System.Windows.Forms.CheckBox();
            label33 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            firstDayOfWeekLabel = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            monthTitleFormatLabel = new System.Windows.Forms.Label();
            buttonImageForwardLabel = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            backImageTransparencyLabel = new System.Windows.Forms.Label();
            backImageRateLabel = new System.Windows.Forms.Label();
            backImageSetLabel = new System.Windows.Forms.Label();
            backImageLabel = new System.Windows.Forms.Label();
            myGroupBox6 = new Common.Controls.MyGroupBox();
            label36 = new System.Windows.Forms.Label();
            calendarMarginLabel = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            myGroupBox5 = new Common.Controls.MyGroupBox();
            label38 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            myGroupBox2 = new Common.Controls.MyGroupBox();
            label62 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            myGroupBox7 = new Common.Controls.MyGroupBox();
            myGroupBox8 = new Common.Controls.MyGroupBox();
            label43 = new System.Windows.Forms.Label();
            myGroupBox6.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingBottomNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingTopNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingRightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingLeftNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingAllNumericUpDown)).BeginInit();
            myGroupBox5.SuspendLayout();
            myGroupBox2.SuspendLayout();
            myGroupBox7.SuspendLayout();
            myGroupBox8.SuspendLayout();
            myGroupBoxDayPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPStripRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPStripColumn)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageColor.SuspendLayout();
            myGroupDay.SuspendLayout();
            myGroupBoxMonthWeek.SuspendLayout();
            this.tabPageTransparent.SuspendLayout();
            this.tabPageFontLine.SuspendLayout();
            myGroupBoxFont.SuspendLayout();
            myGroupShortLine.SuspendLayout();
            this.tabPageMonthWeekDay.SuspendLayout();
            myGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            myGroupBoxDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonthNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonthPrev)).BeginInit();
            this.tabPageDay.SuspendLayout();
            myGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount3)).BeginInit();
            this.tabPageBack.SuspendLayout();
            myGroupBox4.SuspendLayout();
            myGroupBoxImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backImagePictureBox)).BeginInit();
            this.tabPageEtc.SuspendLayout();
            this.SuspendLayout();
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(12, 106);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(56, 18);
            label33.TabIndex = 19;
            label33.Text = "\u3000土曜日";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(12, 218);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(68, 18);
            label12.TabIndex = 1;
            label12.Text = "対象月以外";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 238);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 18);
            label1.TabIndex = 1;
            label1.Text = "\u3000平日";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(12, 86);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(44, 18);
            label30.TabIndex = 20;
            label30.Text = "\u3000今日";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(12, 258);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(44, 18);
            label19.TabIndex = 5;
            label19.Text = "\u3000祝日";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(245, 258);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(56, 18);
            label17.TabIndex = 5;
            label17.Text = "\u3000日曜日";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(245, 239);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 18);
            label5.TabIndex = 5;
            label5.Text = "\u3000土曜日";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(12, 66);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(92, 18);
            label29.TabIndex = 20;
            label29.Text = "\u3000選択した日付";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(12, 30);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(44, 18);
            label16.TabIndex = 20;
            label16.Text = "対象月";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(12, 46);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(44, 18);
            label13.TabIndex = 20;
            label13.Text = "\u3000平日";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(10, 144);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(32, 18);
            label40.TabIndex = 6;
            label40.Text = "曜日";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(10, 33);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(80, 18);
            label46.TabIndex = 6;
            label46.Text = "全体の基調色";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(10, 79);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(32, 18);
            label6.TabIndex = 6;
            label6.Text = "月名";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(311, 61);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(44, 18);
            label37.TabIndex = 7;
            label37.Text = "背景色";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(135, 61);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(44, 18);
            label32.TabIndex = 7;
            label32.Text = "文字色";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(10, 102);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 18);
            label7.TabIndex = 7;
            label7.Text = "\u3000選択時";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(10, 123);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(104, 18);
            label9.TabIndex = 9;
            label9.Text = "\u3000非アクティブ時";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(21, 97);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(32, 18);
            label21.TabIndex = 19;
            label21.Text = "日付";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(20, 35);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(32, 18);
            label25.TabIndex = 20;
            label25.Text = "月名";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(21, 66);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(32, 18);
            label42.TabIndex = 19;
            label42.Text = "曜日";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(21, 36);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(80, 18);
            label22.TabIndex = 45;
            label22.Text = "罫線の透明度";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(21, 108);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(56, 18);
            label26.TabIndex = 19;
            label26.Text = "曜日の下";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(21, 174);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(32, 18);
            label15.TabIndex = 20;
            label15.Text = "横線";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(21, 152);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(32, 18);
            label11.TabIndex = 20;
            label11.Text = "縦線";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(21, 130);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(32, 18);
            label14.TabIndex = 20;
            label14.Text = "外周";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(298, 64);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 18);
            label2.TabIndex = 2;
            label2.Text = "太さ";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(21, 86);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(56, 18);
            label18.TabIndex = 21;
            label18.Text = "月名の下";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(131, 64);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(20, 18);
            label3.TabIndex = 3;
            label3.Text = "色";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(11, 64);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(92, 18);
            label28.TabIndex = 1;
            label28.Text = "曜日の表示方法";
            // 
            // firstDayOfWeekLabel
            // 
            firstDayOfWeekLabel.AutoSize = true;
            firstDayOfWeekLabel.Location = new System.Drawing.Point(11, 36);
            firstDayOfWeekLabel.Name = "firstDayOfWeekLabel";
            firstDayOfWeekLabel.Size = new System.Drawing.Size(56, 18);
            firstDayOfWeekLabel.TabIndex = 6;
            firstDayOfWeekLabel.Text = "週の開始";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(11, 90);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(273, 180);
            label47.TabIndex = 14;
            label47.Text = "年（西暦表示）：yyyy\r\n年（和暦表示）：ggyy\r\n年（2桁表示）  ：yy\u3000（西暦・和暦共通）\r\n月（2桁表示）  ：MM\r\n月（1桁または2桁表示）：M\r\n\r\n1月と表示する場合\u3000\u3000\u3000\u3000→\u3000「M月」\r\n" +
    "2012年1月と表示する場合\u3000→\u3000「yyyy年M月」\r\n2012/01と表示する場合\u3000\u3000→\u3000「yyyy/MM」\r\n平成30年1月と表示する場合→\u3000「ggyy年M月」";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(11, 294);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(80, 18);
            label8.TabIndex = 12;
            label8.Text = "ホバー時の色";
            // 
            // monthTitleFormatLabel
            // 
            monthTitleFormatLabel.AutoSize = true;
            monthTitleFormatLabel.Location = new System.Drawing.Point(9, 35);
            monthTitleFormatLabel.Name = "monthTitleFormatLabel";
            monthTitleFormatLabel.Size = new System.Drawing.Size(80, 18);
            monthTitleFormatLabel.TabIndex = 0;
            monthTitleFormatLabel.Text = "月の表示方法";
            // 
            // buttonImageForwardLabel
            // 
            buttonImageForwardLabel.AutoSize = true;
            buttonImageForwardLabel.Location = new System.Drawing.Point(11, 332);
            buttonImageForwardLabel.Name = "buttonImageForwardLabel";
            buttonImageForwardLabel.Size = new System.Drawing.Size(80, 18);
            buttonImageForwardLabel.TabIndex = 10;
            buttonImageForwardLabel.Text = "月移動の矢印";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(22, 38);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(56, 18);
            label49.TabIndex = 10;
            label49.Text = "表示方法";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(22, 43);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(80, 18);
            label24.TabIndex = 20;
            label24.Text = "背景色その２";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(13, 40);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(80, 18);
            label44.TabIndex = 18;
            label44.Text = "画像の並べ方";
            // 
            // backImageTransparencyLabel
            // 
            backImageTransparencyLabel.AutoSize = true;
            backImageTransparencyLabel.Location = new System.Drawing.Point(11, 124);
            backImageTransparencyLabel.Name = "backImageTransparencyLabel";
            backImageTransparencyLabel.Size = new System.Drawing.Size(80, 18);
            backImageTransparencyLabel.TabIndex = 2;
            backImageTransparencyLabel.Text = "画像の透明度";
            // 
            // backImageRateLabel
            // 
            backImageRateLabel.AutoSize = true;
            backImageRateLabel.Location = new System.Drawing.Point(11, 83);
            backImageRateLabel.Name = "backImageRateLabel";
            backImageRateLabel.Size = new System.Drawing.Size(104, 18);
            backImageRateLabel.TabIndex = 0;
            backImageRateLabel.Text = "背景画像の大きさ";
            // 
            // backImageSetLabel
            // 
            backImageSetLabel.AutoSize = true;
            backImageSetLabel.Location = new System.Drawing.Point(10, 34);
            backImageSetLabel.Name = "backImageSetLabel";
            backImageSetLabel.Size = new System.Drawing.Size(68, 18);
            backImageSetLabel.TabIndex = 6;
            backImageSetLabel.Text = "背景セット";
            // 
            // backImageLabel
            // 
            backImageLabel.AutoSize = true;
            backImageLabel.Location = new System.Drawing.Point(10, 119);
            backImageLabel.Name = "backImageLabel";
            backImageLabel.Size = new System.Drawing.Size(56, 18);
            backImageLabel.TabIndex = 4;
            backImageLabel.Text = "背景画像";
            // 
            // myGroupBox6
            // 
            myGroupBox6.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox6.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox6.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox6.BorderColor = System.Drawing.Color.Silver;
            myGroupBox6.BorderThickness = 1;
            myGroupBox6.Controls.Add(panel4);
            myGroupBox6.Controls.Add(calendarMarginLabel);
            myGroupBox6.Controls.Add(itemPaddingAllNumericUpDown);
            myGroupBox6.Controls.Add(label34);
            myGroupBox6.Controls.Add(label35);
            myGroupBox6.Controls.Add(slCalendarMargin);
            myGroupBox6.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox6.GroupImage = null;
            myGroupBox6.GroupTitle = "間隔";
            myGroupBox6.Location = new System.Drawing.Point(10, 9);
            myGroupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox6.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox6.Name = "myGroupBox6";
            myGroupBox6.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox6.PaintGroupBox = false;
            myGroupBox6.RoundCorners = 10;
            myGroupBox6.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox6.ShadowControl = false;
            myGroupBox6.ShadowThickness = 1;
            myGroupBox6.Size = new System.Drawing.Size(321, 191);
            myGroupBox6.TabIndex = 4;
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(itemPaddingBottomNumericUpDown);
            panel4.Controls.Add(label36);
            panel4.Controls.Add(itemPaddingTopNumericUpDown);
            panel4.Controls.Add(itemPaddingRightNumericUpDown);
            panel4.Controls.Add(itemPaddingLeftNumericUpDown);
            panel4.Location = new System.Drawing.Point(148, 71);
            panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(156, 105);
            panel4.TabIndex = 1;
            // 
            // itemPaddingBottomNumericUpDown
            // 
            itemPaddingBottomNumericUpDown.Location = new System.Drawing.Point(51, 70);
            itemPaddingBottomNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            itemPaddingBottomNumericUpDown.Name = "itemPaddingBottomNumericUpDown";
            itemPaddingBottomNumericUpDown.Size = new System.Drawing.Size(45, 25);
            itemPaddingBottomNumericUpDown.TabIndex = 2;
            itemPaddingBottomNumericUpDown.ValueChanged += new System.EventHandler(this.itemPaddingBottomNumericUpDown_ValueChanged);
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(57, 42);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(32, 18);
            label36.TabIndex = 17;
            label36.Text = "日付";
            // 
            // itemPaddingTopNumericUpDown
            // 
            itemPaddingTopNumericUpDown.Location = new System.Drawing.Point(51, 4);
            itemPaddingTopNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            itemPaddingTopNumericUpDown.Name = "itemPaddingTopNumericUpDown";
            itemPaddingTopNumericUpDown.Size = new System.Drawing.Size(45, 25);
            itemPaddingTopNumericUpDown.TabIndex = 1;
            itemPaddingTopNumericUpDown.ValueChanged += new System.EventHandler(this.itemPaddingTopNumericUpDown_ValueChanged);
            // 
            // itemPaddingRightNumericUpDown
            // 
            itemPaddingRightNumericUpDown.Location = new System.Drawing.Point(98, 38);
            itemPaddingRightNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            itemPaddingRightNumericUpDown.Name = "itemPaddingRightNumericUpDown";
            itemPaddingRightNumericUpDown.Size = new System.Drawing.Size(45, 25);
            itemPaddingRightNumericUpDown.TabIndex = 3;
            itemPaddingRightNumericUpDown.ValueChanged += new System.EventHandler(this.itemPaddingRightNumericUpDown_ValueChanged);
            // 
            // itemPaddingLeftNumericUpDown
            // 
            itemPaddingLeftNumericUpDown.Location = new System.Drawing.Point(5, 38);
            itemPaddingLeftNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            itemPaddingLeftNumericUpDown.Name = "itemPaddingLeftNumericUpDown";
            itemPaddingLeftNumericUpDown.Size = new System.Drawing.Size(45, 25);
            itemPaddingLeftNumericUpDown.TabIndex = 0;
            itemPaddingLeftNumericUpDown.ValueChanged += new System.EventHandler(this.itemPaddingLeftNumericUpDown_ValueChanged);
            // 
            // calendarMarginLabel
            // 
            calendarMarginLabel.AutoSize = true;
            calendarMarginLabel.Location = new System.Drawing.Point(6, 36);
            calendarMarginLabel.Name = "calendarMarginLabel";
            calendarMarginLabel.Size = new System.Drawing.Size(80, 18);
            calendarMarginLabel.TabIndex = 14;
            calendarMarginLabel.Text = "月と月の間隔";
            // 
            // itemPaddingAllNumericUpDown
            // 
            itemPaddingAllNumericUpDown.Location = new System.Drawing.Point(85, 110);
            itemPaddingAllNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            itemPaddingAllNumericUpDown.Name = "itemPaddingAllNumericUpDown";
            itemPaddingAllNumericUpDown.Size = new System.Drawing.Size(45, 25);
            itemPaddingAllNumericUpDown.TabIndex = 1;
            itemPaddingAllNumericUpDown.ValueChanged += new System.EventHandler(this.itemPaddingAllNumericUpDown_ValueChanged);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(6, 74);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(140, 18);
            label34.TabIndex = 17;
            label34.Text = "日付から罫線までの間隔";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(50, 118);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(32, 18);
            label35.TabIndex = 17;
            label35.Text = "全体";
            // 
            // slCalendarMargin
            // 
            slCalendarMargin.DecimalPoint = 0;
            slCalendarMargin.Location = new System.Drawing.Point(100, 25);
            slCalendarMargin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slCalendarMargin.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            slCalendarMargin.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slCalendarMargin.Name = "slCalendarMargin";
            slCalendarMargin.Size = new System.Drawing.Size(204, 33);
            slCalendarMargin.TabIndex = 0;
            this.toolTip1.SetToolTip(slCalendarMargin, "この設定は複数の月を表示する場合にのみ有効です。");
            slCalendarMargin.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            slCalendarMargin.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // myGroupBox5
            // 
            myGroupBox5.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox5.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox5.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox5.BorderColor = System.Drawing.Color.Silver;
            myGroupBox5.BorderThickness = 1;
            myGroupBox5.Controls.Add(cbTitleBarGradient);
            myGroupBox5.Controls.Add(rbTitleBarAlways);
            myGroupBox5.Controls.Add(label38);
            myGroupBox5.Controls.Add(label41);
            myGroupBox5.Controls.Add(rbTitleBarOnTime);
            myGroupBox5.Controls.Add(colorLabelTitleBar1);
            myGroupBox5.Controls.Add(colorLabelTitleBar2);
            myGroupBox5.Controls.Add(label39);
            myGroupBox5.Controls.Add(rbTitleBarHidden);
            myGroupBox5.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox5.GroupImage = null;
            myGroupBox5.GroupTitle = "タイトルバー";
            myGroupBox5.Location = new System.Drawing.Point(344, 9);
            myGroupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox5.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox5.Name = "myGroupBox5";
            myGroupBox5.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox5.PaintGroupBox = false;
            myGroupBox5.RoundCorners = 10;
            myGroupBox5.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox5.ShadowControl = false;
            myGroupBox5.ShadowThickness = 1;
            myGroupBox5.Size = new System.Drawing.Size(321, 191);
            myGroupBox5.TabIndex = 4;
            // 
            // cbTitleBarGradient
            // 
            cbTitleBarGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTitleBarGradient.FormattingEnabled = true;
            cbTitleBarGradient.Items.AddRange(new object[] {
            "グラデーションなし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            cbTitleBarGradient.Location = new System.Drawing.Point(160, 63);
            cbTitleBarGradient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbTitleBarGradient.Name = "cbTitleBarGradient";
            cbTitleBarGradient.Size = new System.Drawing.Size(144, 26);
            cbTitleBarGradient.TabIndex = 3;
            cbTitleBarGradient.SelectedValueChanged += new System.EventHandler(this.cbTitleBarGradient_SelectedValueChanged);
            // 
            // rbTitleBarAlways
            // 
            rbTitleBarAlways.AutoSize = true;
            rbTitleBarAlways.Location = new System.Drawing.Point(11, 33);
            rbTitleBarAlways.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            rbTitleBarAlways.Name = "rbTitleBarAlways";
            rbTitleBarAlways.Size = new System.Drawing.Size(50, 22);
            rbTitleBarAlways.TabIndex = 0;
            rbTitleBarAlways.TabStop = true;
            rbTitleBarAlways.Text = "表示";
            rbTitleBarAlways.UseVisualStyleBackColor = true;
            rbTitleBarAlways.Click += new System.EventHandler(this.rbTitleBar_Click);
            // 
            // label38
            // 
            label38.Location = new System.Drawing.Point(16, 96);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(141, 24);
            label38.TabIndex = 14;
            label38.Text = "タイトルバーの色 その1";
            // 
            // label41
            // 
            label41.Location = new System.Drawing.Point(16, 125);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(141, 24);
            label41.TabIndex = 14;
            label41.Text = "タイトルバーの色 その2";
            // 
            // rbTitleBarOnTime
            // 
            rbTitleBarOnTime.AutoSize = true;
            rbTitleBarOnTime.Location = new System.Drawing.Point(136, 33);
            rbTitleBarOnTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            rbTitleBarOnTime.Name = "rbTitleBarOnTime";
            rbTitleBarOnTime.Size = new System.Drawing.Size(158, 22);
            rbTitleBarOnTime.TabIndex = 2;
            rbTitleBarOnTime.TabStop = true;
            rbTitleBarOnTime.Text = "マウスを近づけたら表示";
            rbTitleBarOnTime.UseVisualStyleBackColor = true;
            rbTitleBarOnTime.Click += new System.EventHandler(this.rbTitleBar_Click);
            // 
            // colorLabelTitleBar1
            // 
            colorLabelTitleBar1.Color = System.Drawing.SystemColors.ActiveCaption;
            colorLabelTitleBar1.Location = new System.Drawing.Point(158, 93);
            colorLabelTitleBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            colorLabelTitleBar1.Name = "colorLabelTitleBar1";
            colorLabelTitleBar1.Size = new System.Drawing.Size(163, 29);
            colorLabelTitleBar1.TabIndex = 3;
            colorLabelTitleBar1.ColorSelected += new System.EventHandler(this.colorLabelTitleBar1_ColorSelected);
            // 
            // colorLabelTitleBar2
            // 
            colorLabelTitleBar2.Color = System.Drawing.SystemColors.ActiveCaption;
            colorLabelTitleBar2.Location = new System.Drawing.Point(158, 120);
            colorLabelTitleBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            colorLabelTitleBar2.Name = "colorLabelTitleBar2";
            colorLabelTitleBar2.Size = new System.Drawing.Size(163, 29);
            colorLabelTitleBar2.TabIndex = 4;
            colorLabelTitleBar2.ColorSelected += new System.EventHandler(this.colorLabelTitleBar2_ColorSelected);
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(16, 69);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(128, 18);
            label39.TabIndex = 15;
            label39.Text = "グラデーションの方向";
            // 
            // rbTitleBarHidden
            // 
            rbTitleBarHidden.AutoSize = true;
            rbTitleBarHidden.Location = new System.Drawing.Point(68, 33);
            rbTitleBarHidden.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            rbTitleBarHidden.Name = "rbTitleBarHidden";
            rbTitleBarHidden.Size = new System.Drawing.Size(62, 22);
            rbTitleBarHidden.TabIndex = 1;
            rbTitleBarHidden.TabStop = true;
            rbTitleBarHidden.Text = "非表示";
            rbTitleBarHidden.UseVisualStyleBackColor = true;
            rbTitleBarHidden.Click += new System.EventHandler(this.rbTitleBar_Click);
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label48.Location = new System.Drawing.Point(170, 7);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(283, 34);
            label48.TabIndex = 4;
            label48.Text = "チェックしたすべての項目を一括で色を変更できます。\r\n各項目の色を直接クリックしても変更できます。";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label50.Location = new System.Drawing.Point(16, 61);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(305, 17);
            label50.TabIndex = 7;
            label50.Text = "背景セットを指定すると、背景画像が月ごとに変わります。";
            // 
            // label55
            // 
            label55.Location = new System.Drawing.Point(46, 67);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(602, 81);
            label55.TabIndex = 2;
            label55.Text = "・デフォルトでも透明なテーマがあるので、まずは「基準とするテーマ」を変更してみてください。\r\n・配色で透明に指定していない箇所は半透明になります。\r\n\u3000半透明の度合は、背景タブ→「画像の透明度」から設定します。\r\n" +
    "・文字サイズが小さい場合、メイリオなど特定のフォントでは文字がにじむ場合があります。";
            // 
            // label56
            // 
            label56.Location = new System.Drawing.Point(46, 185);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(602, 66);
            label56.TabIndex = 2;
            label56.Text = "・カレンダーを操作する場合は、月名（2013/07等）欄にマウスカーソルを移動してください。\r\n\u3000（複数月表示している場合は、一番左上の月名）\r\n" +
    "・マウスカーソルがカレンダーの外に出ると、後ろのウインドウを操作できるモードになります。";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(27, 407);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(44, 18);
            label57.TabIndex = 16;
            label57.Text = "透明度\r\n";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(22, 431);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(200, 18);
            label58.TabIndex = 18;
            label58.Text = "（透過設定が有効な場合のみ有効）";
            // 
            // myGroupBox2
            // 
            myGroupBox2.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox2.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox2.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox2.BorderColor = System.Drawing.Color.Silver;
            myGroupBox2.BorderThickness = 1;
            myGroupBox2.Controls.Add(label62);
            myGroupBox2.Controls.Add(label61);
            myGroupBox2.Controls.Add(label64);
            myGroupBox2.Controls.Add(label63);
            myGroupBox2.Controls.Add(label59);
            myGroupBox2.Controls.Add(label60);
            myGroupBox2.Controls.Add(slRadiusCornerBottomRight);
            myGroupBox2.Controls.Add(slRadiusCornerTopRight);
            myGroupBox2.Controls.Add(slRadiusCornerAll);
            myGroupBox2.Controls.Add(slRadiusCornerBottomLeft);
            myGroupBox2.Controls.Add(slRadiusCornerTopLeft);
            myGroupBox2.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox2.GroupImage = null;
            myGroupBox2.GroupTitle = "カレンダーの丸み";
            myGroupBox2.Location = new System.Drawing.Point(10, 208);
            myGroupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox2.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox2.Name = "myGroupBox2";
            myGroupBox2.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox2.PaintGroupBox = false;
            myGroupBox2.RoundCorners = 10;
            myGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox2.ShadowControl = false;
            myGroupBox2.ShadowThickness = 1;
            myGroupBox2.Size = new System.Drawing.Size(321, 237);
            myGroupBox2.TabIndex = 4;
            toolTip1.SetToolTip(myGroupBox2, "カレンダーの角を丸くする度合を指定します。\r\nタイトルバーを丸くした場合、ボタンの一部が欠けることがあります。\r\nその場合はタイトルバーのボタン設定から「スペーサー」を表示するよう設定してください。");
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(196, 139);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(32, 18);
            label62.TabIndex = 14;
            label62.Text = "右下";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(196, 67);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(32, 18);
            label61.TabIndex = 14;
            label61.Text = "右上";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(19, 31);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(296, 18);
            label64.TabIndex = 14;
            label64.Text = "透明モードの場合はタイトルバーのみ丸くなります。";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(19, 178);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(140, 18);
            label63.TabIndex = 14;
            label63.Text = "すべて同じ値に設定する";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(61, 139);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(32, 18);
            label59.TabIndex = 14;
            label59.Text = "左下";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(61, 67);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(32, 18);
            label60.TabIndex = 14;
            label60.Text = "左上";
            // 
            // slRadiusCornerBottomRight
            // 
            slRadiusCornerBottomRight.DecimalPoint = 0;
            slRadiusCornerBottomRight.Location = new System.Drawing.Point(164, 115);
            slRadiusCornerBottomRight.Margin = new System.Windows.Forms.Padding(0);
            slRadiusCornerBottomRight.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            slRadiusCornerBottomRight.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerBottomRight.Name = "slRadiusCornerBottomRight";
            slRadiusCornerBottomRight.Size = new System.Drawing.Size(130, 20);
            slRadiusCornerBottomRight.TabIndex = 0;
            slRadiusCornerBottomRight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerBottomRight.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slRadiusCornerTopRight
            // 
            slRadiusCornerTopRight.DecimalPoint = 0;
            slRadiusCornerTopRight.Location = new System.Drawing.Point(164, 86);
            slRadiusCornerTopRight.Margin = new System.Windows.Forms.Padding(0);
            slRadiusCornerTopRight.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            slRadiusCornerTopRight.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerTopRight.Name = "slRadiusCornerTopRight";
            slRadiusCornerTopRight.Size = new System.Drawing.Size(130, 20);
            slRadiusCornerTopRight.TabIndex = 0;
            slRadiusCornerTopRight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerTopRight.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slRadiusCornerAll
            // 
            slRadiusCornerAll.DecimalPoint = 0;
            slRadiusCornerAll.Location = new System.Drawing.Point(30, 199);
            slRadiusCornerAll.Margin = new System.Windows.Forms.Padding(0);
            slRadiusCornerAll.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            slRadiusCornerAll.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerAll.Name = "slRadiusCornerAll";
            slRadiusCornerAll.Size = new System.Drawing.Size(130, 20);
            slRadiusCornerAll.TabIndex = 0;
            slRadiusCornerAll.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerAll.SliderValueChanged += new System.EventHandler(this.SliderAllValueChanged);
            // 
            // slRadiusCornerBottomLeft
            // 
            slRadiusCornerBottomLeft.DecimalPoint = 0;
            slRadiusCornerBottomLeft.Location = new System.Drawing.Point(29, 114);
            slRadiusCornerBottomLeft.Margin = new System.Windows.Forms.Padding(0);
            slRadiusCornerBottomLeft.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            slRadiusCornerBottomLeft.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerBottomLeft.Name = "slRadiusCornerBottomLeft";
            slRadiusCornerBottomLeft.Size = new System.Drawing.Size(130, 20);
            slRadiusCornerBottomLeft.TabIndex = 0;
            slRadiusCornerBottomLeft.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerBottomLeft.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slRadiusCornerTopLeft
            // 
            slRadiusCornerTopLeft.DecimalPoint = 0;
            slRadiusCornerTopLeft.Location = new System.Drawing.Point(29, 85);
            slRadiusCornerTopLeft.Margin = new System.Windows.Forms.Padding(0);
            slRadiusCornerTopLeft.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            slRadiusCornerTopLeft.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerTopLeft.Name = "slRadiusCornerTopLeft";
            slRadiusCornerTopLeft.Size = new System.Drawing.Size(130, 20);
            slRadiusCornerTopLeft.TabIndex = 0;
            slRadiusCornerTopLeft.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slRadiusCornerTopLeft.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // myGroupBox7
            // 
            myGroupBox7.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox7.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox7.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox7.BorderColor = System.Drawing.Color.Silver;
            myGroupBox7.BorderThickness = 1;
            myGroupBox7.Controls.Add(cbCalendarTopMost);
            myGroupBox7.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox7.GroupImage = null;
            myGroupBox7.GroupTitle = "表示";
            myGroupBox7.Location = new System.Drawing.Point(347, 208);
            myGroupBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox7.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox7.Name = "myGroupBox7";
            myGroupBox7.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox7.PaintGroupBox = false;
            myGroupBox7.RoundCorners = 10;
            myGroupBox7.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox7.ShadowControl = false;
            myGroupBox7.ShadowThickness = 1;
            myGroupBox7.Size = new System.Drawing.Size(321, 73);
            myGroupBox7.TabIndex = 4;
            // 
            // myGroupBox8
            // 
            myGroupBox8.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox8.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox8.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox8.BorderColor = System.Drawing.Color.Silver;
            myGroupBox8.BorderThickness = 1;
            myGroupBox8.Controls.Add(label43);
            myGroupBox8.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox8.GroupImage = null;
            myGroupBox8.GroupTitle = "ご参考";
            myGroupBox8.Location = new System.Drawing.Point(347, 293);
            myGroupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox8.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox8.Name = "myGroupBox8";
            myGroupBox8.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox8.PaintGroupBox = false;
            myGroupBox8.RoundCorners = 10;
            myGroupBox8.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox8.ShadowControl = false;
            myGroupBox8.ShadowThickness = 1;
            myGroupBox8.Size = new System.Drawing.Size(321, 152);
            myGroupBox8.TabIndex = 4;
            // 
            // label43
            // 
            label43.Location = new System.Drawing.Point(13, 31);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(302, 103);
            label43.TabIndex = 0;
            label43.Text = "カレンダーに表示する月数(何行何列で表示するか)は以下から設定します（設定画面では設定しません）。\r\n・カレンダーの四隅をドラッグする\r\n・カレンダーを右クリック→カレンダー表示方法設定\r\n\u3000→表示月数をマウスで指" +
    "定をクリック\r\n";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonOK.Location = new System.Drawing.Point(242, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(87, 33);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonCancel.Location = new System.Drawing.Point(453, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(87, 33);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(12, 9);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(104, 18);
            label45.TabIndex = 6;
            label45.Text = "基準とするテーマ";
            // 
            // cbTheme
            // 
            cbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTheme.FormattingEnabled = true;
            cbTheme.Items.AddRange(new object[] {
            "標準",
            "モノトーン"});
            cbTheme.Location = new System.Drawing.Point(120, 4);
            cbTheme.Name = "cbTheme";
            cbTheme.Size = new System.Drawing.Size(224, 26);
            cbTheme.TabIndex = 0;
            cbTheme.SelectedIndexChanged += new System.EventHandler(this.cbTheme_SelectedIndexChanged);
            // 
            // buttonApply
            // 
            buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonApply.Location = new System.Drawing.Point(347, 8);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new System.Drawing.Size(87, 33);
            buttonApply.TabIndex = 4;
            buttonApply.Text = "適用";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonClearCheck
            // 
            buttonClearCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonClearCheck.Location = new System.Drawing.Point(10, 10);
            buttonClearCheck.Name = "buttonClearCheck";
            buttonClearCheck.Size = new System.Drawing.Size(154, 23);
            buttonClearCheck.TabIndex = 2;
            buttonClearCheck.Text = "すべてのチェックを外す";
            toolTip1.SetToolTip(buttonClearCheck, "このページにある色選択のチェックボックスをすべて外します。");
            buttonClearCheck.UseVisualStyleBackColor = true;
            buttonClearCheck.Click += new System.EventHandler(this.buttonClearCheck_Click);
            // 
            // firstDayOfWeekComboBox
            // 
            firstDayOfWeekComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            firstDayOfWeekComboBox.FormattingEnabled = true;
            firstDayOfWeekComboBox.Items.AddRange(new object[] {
            "日曜日",
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日"});
            firstDayOfWeekComboBox.Location = new System.Drawing.Point(72, 33);
            firstDayOfWeekComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            firstDayOfWeekComboBox.MaxDropDownItems = 7;
            firstDayOfWeekComboBox.Name = "firstDayOfWeekComboBox";
            firstDayOfWeekComboBox.Size = new System.Drawing.Size(133, 26);
            firstDayOfWeekComboBox.TabIndex = 0;
            toolTip1.SetToolTip(firstDayOfWeekComboBox, "一番左に表示する曜日を指定します。");
            firstDayOfWeekComboBox.SelectedIndexChanged += new System.EventHandler(this.firstDayOfWeekComboBox_SelectedValueChanged);
            firstDayOfWeekComboBox.TextChanged += new System.EventHandler(this.firstDayOfWeekComboBox_SelectedValueChanged);
            // 
            // cbItemCountImage
            // 
            cbItemCountImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbItemCountImage.FormattingEnabled = true;
            cbItemCountImage.Items.AddRange(new object[] {
            "なし",
            "バーを表示",
            "右上にドット表示",
            "右下に三角形表示",
            "日付を円で囲む",
            "予定の数を表示"});
            cbItemCountImage.Location = new System.Drawing.Point(84, 35);
            cbItemCountImage.Name = "cbItemCountImage";
            cbItemCountImage.Size = new System.Drawing.Size(140, 26);
            cbItemCountImage.TabIndex = 0;
            toolTip1.SetToolTip(cbItemCountImage, "各日の予定の登録数を表示する方法を指定します。");
            cbItemCountImage.SelectedIndexChanged += new System.EventHandler(this.cbItemCountImage_SelectedIndexChanged);
            // 
            // myGroupBoxDayPattern
            // 
            myGroupBoxDayPattern.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxDayPattern.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxDayPattern.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBoxDayPattern.BorderColor = System.Drawing.Color.Silver;
            myGroupBoxDayPattern.BorderThickness = 1;
            myGroupBoxDayPattern.Controls.Add(pictureBoxBPNone);
            myGroupBoxDayPattern.Controls.Add(clColorDayBackgroundAlter);
            myGroupBoxDayPattern.Controls.Add(radioButtonBPStripRow);
            myGroupBoxDayPattern.Controls.Add(radioButtonBPStripColumn);
            myGroupBoxDayPattern.Controls.Add(label24);
            myGroupBoxDayPattern.Controls.Add(pictureBoxBPStripRow);
            myGroupBoxDayPattern.Controls.Add(pictureBoxBPCheck);
            myGroupBoxDayPattern.Controls.Add(pictureBoxBPStripColumn);
            myGroupBoxDayPattern.Controls.Add(radioButtonBPNone);
            myGroupBoxDayPattern.Controls.Add(radioButtonBPCheck);
            myGroupBoxDayPattern.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBoxDayPattern.GroupImage = null;
            myGroupBoxDayPattern.GroupTitle = "日付の配色";
            myGroupBoxDayPattern.Location = new System.Drawing.Point(10, 9);
            myGroupBoxDayPattern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBoxDayPattern.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupBoxDayPattern.Name = "myGroupBoxDayPattern";
            myGroupBoxDayPattern.Padding = new System.Windows.Forms.Padding(3);
            myGroupBoxDayPattern.PaintGroupBox = false;
            myGroupBoxDayPattern.RoundCorners = 10;
            myGroupBoxDayPattern.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBoxDayPattern.ShadowControl = false;
            myGroupBoxDayPattern.ShadowThickness = 1;
            myGroupBoxDayPattern.Size = new System.Drawing.Size(321, 206);
            myGroupBoxDayPattern.TabIndex = 4;
            toolTip1.SetToolTip(myGroupBoxDayPattern, "日付欄を2色で表示する場合に指定します。\r\n「一色のみ」を指定した場合は「背景色その２」は使用しません。");
            // 
            // pictureBoxBPNone
            // 
            pictureBoxBPNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBPNone.Location = new System.Drawing.Point(25, 78);
            pictureBoxBPNone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBoxBPNone.Name = "pictureBoxBPNone";
            pictureBoxBPNone.Size = new System.Drawing.Size(61, 49);
            pictureBoxBPNone.TabIndex = 14;
            pictureBoxBPNone.TabStop = false;
            pictureBoxBPNone.Click += new System.EventHandler(this.pictureBoxBP_Click);
            // 
            // clColorDayBackgroundAlter
            // 
            clColorDayBackgroundAlter.Color = System.Drawing.SystemColors.ActiveCaption;
            clColorDayBackgroundAlter.Location = new System.Drawing.Point(107, 40);
            clColorDayBackgroundAlter.Name = "clColorDayBackgroundAlter";
            clColorDayBackgroundAlter.Size = new System.Drawing.Size(211, 31);
            clColorDayBackgroundAlter.TabIndex = 0;
            clColorDayBackgroundAlter.ColorSelected += new System.EventHandler(this.ColorChanged);
            // 
            // radioButtonBPStripRow
            // 
            radioButtonBPStripRow.AutoSize = true;
            radioButtonBPStripRow.Location = new System.Drawing.Point(236, 148);
            radioButtonBPStripRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            radioButtonBPStripRow.Name = "radioButtonBPStripRow";
            radioButtonBPStripRow.Size = new System.Drawing.Size(72, 22);
            radioButtonBPStripRow.TabIndex = 4;
            radioButtonBPStripRow.Text = "交互(行)";
            radioButtonBPStripRow.UseVisualStyleBackColor = true;
            radioButtonBPStripRow.Click += new System.EventHandler(this.radioButtonBP_Click);
            // 
            // radioButtonBPStripColumn
            // 
            radioButtonBPStripColumn.AutoSize = true;
            radioButtonBPStripColumn.Location = new System.Drawing.Point(90, 148);
            radioButtonBPStripColumn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            radioButtonBPStripColumn.Name = "radioButtonBPStripColumn";
            radioButtonBPStripColumn.Size = new System.Drawing.Size(72, 22);
            radioButtonBPStripColumn.TabIndex = 3;
            radioButtonBPStripColumn.Text = "交互(列)";
            radioButtonBPStripColumn.UseVisualStyleBackColor = true;
            radioButtonBPStripColumn.Click += new System.EventHandler(this.radioButtonBP_Click);
            // 
            // pictureBoxBPStripRow
            // 
            pictureBoxBPStripRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBPStripRow.Location = new System.Drawing.Point(171, 135);
            pictureBoxBPStripRow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBoxBPStripRow.Name = "pictureBoxBPStripRow";
            pictureBoxBPStripRow.Size = new System.Drawing.Size(61, 49);
            pictureBoxBPStripRow.TabIndex = 14;
            pictureBoxBPStripRow.TabStop = false;
            pictureBoxBPStripRow.Click += new System.EventHandler(this.pictureBoxBP_Click);
            // 
            // pictureBoxBPCheck
            // 
            pictureBoxBPCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBPCheck.Location = new System.Drawing.Point(171, 78);
            pictureBoxBPCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBoxBPCheck.Name = "pictureBoxBPCheck";
            pictureBoxBPCheck.Size = new System.Drawing.Size(61, 49);
            pictureBoxBPCheck.TabIndex = 14;
            pictureBoxBPCheck.TabStop = false;
            pictureBoxBPCheck.Click += new System.EventHandler(this.pictureBoxBP_Click);
            // 
            // pictureBoxBPStripColumn
            // 
            pictureBoxBPStripColumn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBPStripColumn.Location = new System.Drawing.Point(25, 135);
            pictureBoxBPStripColumn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBoxBPStripColumn.Name = "pictureBoxBPStripColumn";
            pictureBoxBPStripColumn.Size = new System.Drawing.Size(61, 49);
            pictureBoxBPStripColumn.TabIndex = 14;
            pictureBoxBPStripColumn.TabStop = false;
            pictureBoxBPStripColumn.Click += new System.EventHandler(this.pictureBoxBP_Click);
            // 
            // radioButtonBPNone
            // 
            radioButtonBPNone.AutoSize = true;
            radioButtonBPNone.Checked = true;
            radioButtonBPNone.Location = new System.Drawing.Point(90, 91);
            radioButtonBPNone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            radioButtonBPNone.Name = "radioButtonBPNone";
            radioButtonBPNone.Size = new System.Drawing.Size(74, 22);
            radioButtonBPNone.TabIndex = 1;
            radioButtonBPNone.TabStop = true;
            radioButtonBPNone.Text = "一色のみ";
            radioButtonBPNone.UseVisualStyleBackColor = true;
            radioButtonBPNone.Click += new System.EventHandler(this.radioButtonBP_Click);
            // 
            // radioButtonBPCheck
            // 
            radioButtonBPCheck.AutoSize = true;
            radioButtonBPCheck.Location = new System.Drawing.Point(236, 91);
            radioButtonBPCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            radioButtonBPCheck.Name = "radioButtonBPCheck";
            radioButtonBPCheck.Size = new System.Drawing.Size(74, 22);
            radioButtonBPCheck.TabIndex = 2;
            radioButtonBPCheck.Text = "市松模様";
            radioButtonBPCheck.UseVisualStyleBackColor = true;
            radioButtonBPCheck.Click += new System.EventHandler(this.radioButtonBP_Click);
            // 
            // slBackImageTransparency
            // 
            slBackImageTransparency.DecimalPoint = 2;
            slBackImageTransparency.Location = new System.Drawing.Point(119, 114);
            slBackImageTransparency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slBackImageTransparency.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            slBackImageTransparency.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            slBackImageTransparency.Name = "slBackImageTransparency";
            slBackImageTransparency.Size = new System.Drawing.Size(181, 33);
            slBackImageTransparency.TabIndex = 5;
            toolTip1.SetToolTip(slBackImageTransparency, "背景画像の透明度を指定します。\r\n1に近いほど背景はうすくなります。");
            slBackImageTransparency.Value = new decimal(new int[] {
            70,
            0,
            0,
            131072});
            slBackImageTransparency.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // cbBackImageLayout
            // 
            cbBackImageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBackImageLayout.FormattingEnabled = true;
            cbBackImageLayout.Items.AddRange(new object[] {
            "なし",
            "中央に寄せる",
            "タイル状に並べる",
            "自動的に拡大縮小する"});
            cbBackImageLayout.Location = new System.Drawing.Point(99, 37);
            cbBackImageLayout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbBackImageLayout.Name = "cbBackImageLayout";
            cbBackImageLayout.Size = new System.Drawing.Size(186, 26);
            cbBackImageLayout.TabIndex = 3;
            toolTip1.SetToolTip(cbBackImageLayout, "画像の並べ方を指定します。\r\n「なし」を選択した場合は背景画像を表示しません。");
            cbBackImageLayout.SelectedIndexChanged += new System.EventHandler(this.cbBackImageLayout_SelectedIndexChanged);
            // 
            // slBackImageRate
            // 
            slBackImageRate.DecimalPoint = 2;
            slBackImageRate.Location = new System.Drawing.Point(119, 75);
            slBackImageRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slBackImageRate.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            slBackImageRate.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            slBackImageRate.Name = "slBackImageRate";
            slBackImageRate.Size = new System.Drawing.Size(181, 33);
            slBackImageRate.TabIndex = 4;
            toolTip1.SetToolTip(slBackImageRate, "背景画像の大きさを指定します。");
            slBackImageRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            slBackImageRate.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // buttonBackImageSelect
            // 
            buttonBackImageSelect.Location = new System.Drawing.Point(263, 115);
            buttonBackImageSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            buttonBackImageSelect.Name = "buttonBackImageSelect";
            buttonBackImageSelect.Size = new System.Drawing.Size(40, 26);
            buttonBackImageSelect.TabIndex = 2;
            buttonBackImageSelect.Text = "参照";
            toolTip1.SetToolTip(buttonBackImageSelect, "背景画像を直接指定します。\r\nここで指定した場合、すべての月で同じ画像を表示します。\r\n");
            buttonBackImageSelect.UseVisualStyleBackColor = true;
            buttonBackImageSelect.Click += new System.EventHandler(this.buttonBackImageSelect_Click);
            // 
            // buttonReset
            // 
            buttonReset.Location = new System.Drawing.Point(5, 13);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new System.Drawing.Size(100, 23);
            buttonReset.TabIndex = 8;
            buttonReset.Text = "リセット";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSaveTheme
            // 
            buttonSaveTheme.Image = global::Fentabex.Properties.Resources.Save;
            buttonSaveTheme.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonSaveTheme.Location = new System.Drawing.Point(350, 5);
            buttonSaveTheme.Name = "buttonSaveTheme";
            buttonSaveTheme.Size = new System.Drawing.Size(187, 26);
            buttonSaveTheme.TabIndex = 1;
            buttonSaveTheme.Text = "　現在の設定に名前を付ける";
            buttonSaveTheme.UseVisualStyleBackColor = true;
            buttonSaveTheme.Click += new System.EventHandler(this.buttonSaveTheme_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(label45);
            this.panel3.Controls.Add(buttonSaveTheme);
            this.panel3.Controls.Add(cbTheme);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 36);
            this.panel3.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(buttonCancel);
            this.panel5.Controls.Add(this.buttonOK);
            this.panel5.Controls.Add(buttonApply);
            this.panel5.Controls.Add(buttonReset);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 552);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(784, 50);
            this.panel5.TabIndex = 11;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "color.png");
            this.imageList1.Images.SetKeyName(1, "Transparent.png");
            this.imageList1.Images.SetKeyName(2, "edit.png");
            this.imageList1.Images.SetKeyName(3, "CalendarSelectWeek.png");
            this.imageList1.Images.SetKeyName(4, "CalendarSelectMonth.png");
            this.imageList1.Images.SetKeyName(5, "Picture.png");
            this.imageList1.Images.SetKeyName(6, "Setting.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl1.Controls.Add(this.tabPageColor);
            this.tabControl1.Controls.Add(this.tabPageTransparent);
            this.tabControl1.Controls.Add(this.tabPageFontLine);
            this.tabControl1.Controls.Add(this.tabPageMonthWeekDay);
            this.tabControl1.Controls.Add(this.tabPageDay);
            this.tabControl1.Controls.Add(this.tabPageBack);
            this.tabControl1.Controls.Add(this.tabPageEtc);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("メイリオ", 9F);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(50, 100);
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.NonSelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tabControl1.NonSelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabControl1.SelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.tabControl1.SelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(239)))));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 516);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 9;
            this.tabControl1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            // 
            // tabPageColor
            // 
            this.tabPageColor.Controls.Add(label48);
            this.tabPageColor.Controls.Add(buttonClearCheck);
            this.tabPageColor.Controls.Add(myGroupDay);
            this.tabPageColor.Controls.Add(myGroupBoxMonthWeek);
            this.tabPageColor.Controls.Add(colorEditor);
            this.tabPageColor.ImageKey = "color.png";
            this.tabPageColor.Location = new System.Drawing.Point(104, 4);
            this.tabPageColor.Name = "tabPageColor";
            this.tabPageColor.Size = new System.Drawing.Size(676, 508);
            this.tabPageColor.TabIndex = 0;
            this.tabPageColor.Text = "配色";
            this.tabPageColor.UseVisualStyleBackColor = true;
            // 
            // myGroupDay
            // 
            myGroupDay.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupDay.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupDay.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupDay.BorderColor = System.Drawing.Color.Silver;
            myGroupDay.BorderThickness = 1;
            myGroupDay.Controls.Add(label23);
            myGroupDay.Controls.Add(label27);
            myGroupDay.Controls.Add(label10);
            myGroupDay.Controls.Add(cclColorDaySaturdayBackground);
            myGroupDay.Controls.Add(label20);
            myGroupDay.Controls.Add(label4);
            myGroupDay.Controls.Add(cclColorDayTodayBackground);
            myGroupDay.Controls.Add(label33);
            myGroupDay.Controls.Add(label12);
            myGroupDay.Controls.Add(label1);
            myGroupDay.Controls.Add(label30);
            myGroupDay.Controls.Add(cclColorDaySundayGrayed);
            myGroupDay.Controls.Add(cclColorDayGrayed);
            myGroupDay.Controls.Add(label19);
            myGroupDay.Controls.Add(label17);
            myGroupDay.Controls.Add(cclColorDaySelectedBackground);
            myGroupDay.Controls.Add(label5);
            myGroupDay.Controls.Add(cclColorDayHoliday);
            myGroupDay.Controls.Add(cclColorDaySunday);
            myGroupDay.Controls.Add(cclColorDaySaturdayGrayed);
            myGroupDay.Controls.Add(cclColorDayHolidayBackground);
            myGroupDay.Controls.Add(cclColorDayToday);
            myGroupDay.Controls.Add(cclColorDaySundayBackground);
            myGroupDay.Controls.Add(label29);
            myGroupDay.Controls.Add(cclColorDaySaturday);
            myGroupDay.Controls.Add(cclColorDayBackground);
            myGroupDay.Controls.Add(cclColorDayHolidayGrayed);
            myGroupDay.Controls.Add(cclColorDaySelected);
            myGroupDay.Controls.Add(cclColorDay);
            myGroupDay.Controls.Add(label16);
            myGroupDay.Controls.Add(label13);
            myGroupDay.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupDay.GroupImage = null;
            myGroupDay.GroupTitle = "日付";
            myGroupDay.Location = new System.Drawing.Point(8, 218);
            myGroupDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupDay.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupDay.Name = "myGroupDay";
            myGroupDay.Padding = new System.Windows.Forms.Padding(3);
            myGroupDay.PaintGroupBox = false;
            myGroupDay.RoundCorners = 10;
            myGroupDay.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupDay.ShadowControl = false;
            myGroupDay.ShadowThickness = 1;
            myGroupDay.Size = new System.Drawing.Size(477, 281);
            myGroupDay.TabIndex = 3;
            myGroupDay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(33, 173);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(392, 36);
            label23.TabIndex = 22;
            label23.Text = "今日の文字色・背景色を指定しない場合、透明色を指定してください。\r\nWebタブのTransparentを選ぶと、透明色を指定できます。";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(320, 27);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(44, 18);
            label27.TabIndex = 21;
            label27.Text = "背景色";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(140, 29);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(44, 18);
            label10.TabIndex = 21;
            label10.Text = "文字色";
            // 
            // cclColorDaySaturdayBackground
            // 
            cclColorDaySaturdayBackground.Checked = false;
            cclColorDaySaturdayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySaturdayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySaturdayBackground.Location = new System.Drawing.Point(299, 105);
            cclColorDaySaturdayBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySaturdayBackground.Name = "cclColorDaySaturdayBackground";
            cclColorDaySaturdayBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDaySaturdayBackground.TabIndex = 7;
            cclColorDaySaturdayBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySaturdayBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(12, 146);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(44, 18);
            label20.TabIndex = 19;
            label20.Text = "\u3000祝日";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 126);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(56, 18);
            label4.TabIndex = 19;
            label4.Text = "\u3000日曜日";
            // 
            // cclColorDayTodayBackground
            // 
            cclColorDayTodayBackground.Checked = false;
            cclColorDayTodayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayTodayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayTodayBackground.Location = new System.Drawing.Point(299, 85);
            cclColorDayTodayBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayTodayBackground.Name = "cclColorDayTodayBackground";
            cclColorDayTodayBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDayTodayBackground.TabIndex = 5;
            cclColorDayTodayBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayTodayBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySundayGrayed
            // 
            cclColorDaySundayGrayed.Checked = false;
            cclColorDaySundayGrayed.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySundayGrayed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySundayGrayed.Location = new System.Drawing.Point(301, 258);
            cclColorDaySundayGrayed.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySundayGrayed.Name = "cclColorDaySundayGrayed";
            cclColorDaySundayGrayed.Size = new System.Drawing.Size(180, 20);
            cclColorDaySundayGrayed.TabIndex = 14;
            cclColorDaySundayGrayed.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySundayGrayed.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayGrayed
            // 
            cclColorDayGrayed.Checked = false;
            cclColorDayGrayed.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayGrayed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayGrayed.Location = new System.Drawing.Point(74, 236);
            cclColorDayGrayed.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayGrayed.Name = "cclColorDayGrayed";
            cclColorDayGrayed.Size = new System.Drawing.Size(180, 20);
            cclColorDayGrayed.TabIndex = 12;
            cclColorDayGrayed.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayGrayed.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySelectedBackground
            // 
            cclColorDaySelectedBackground.Checked = false;
            cclColorDaySelectedBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySelectedBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySelectedBackground.Location = new System.Drawing.Point(299, 65);
            cclColorDaySelectedBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySelectedBackground.Name = "cclColorDaySelectedBackground";
            cclColorDaySelectedBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDaySelectedBackground.TabIndex = 3;
            cclColorDaySelectedBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySelectedBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayHoliday
            // 
            cclColorDayHoliday.Checked = false;
            cclColorDayHoliday.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayHoliday.Location = new System.Drawing.Point(121, 145);
            cclColorDayHoliday.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayHoliday.Name = "cclColorDayHoliday";
            cclColorDayHoliday.Size = new System.Drawing.Size(180, 20);
            cclColorDayHoliday.TabIndex = 10;
            cclColorDayHoliday.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayHoliday.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySunday
            // 
            cclColorDaySunday.Checked = false;
            cclColorDaySunday.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySunday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySunday.Location = new System.Drawing.Point(121, 125);
            cclColorDaySunday.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySunday.Name = "cclColorDaySunday";
            cclColorDaySunday.Size = new System.Drawing.Size(180, 20);
            cclColorDaySunday.TabIndex = 8;
            cclColorDaySunday.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySunday.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySaturdayGrayed
            // 
            cclColorDaySaturdayGrayed.Checked = false;
            cclColorDaySaturdayGrayed.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySaturdayGrayed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySaturdayGrayed.Location = new System.Drawing.Point(301, 236);
            cclColorDaySaturdayGrayed.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySaturdayGrayed.Name = "cclColorDaySaturdayGrayed";
            cclColorDaySaturdayGrayed.Size = new System.Drawing.Size(180, 20);
            cclColorDaySaturdayGrayed.TabIndex = 13;
            cclColorDaySaturdayGrayed.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySaturdayGrayed.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayHolidayBackground
            // 
            cclColorDayHolidayBackground.Checked = false;
            cclColorDayHolidayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayHolidayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayHolidayBackground.Location = new System.Drawing.Point(299, 145);
            cclColorDayHolidayBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayHolidayBackground.Name = "cclColorDayHolidayBackground";
            cclColorDayHolidayBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDayHolidayBackground.TabIndex = 11;
            cclColorDayHolidayBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayHolidayBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayToday
            // 
            cclColorDayToday.Checked = false;
            cclColorDayToday.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayToday.Location = new System.Drawing.Point(121, 85);
            cclColorDayToday.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayToday.Name = "cclColorDayToday";
            cclColorDayToday.Size = new System.Drawing.Size(180, 20);
            cclColorDayToday.TabIndex = 4;
            cclColorDayToday.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayToday.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySundayBackground
            // 
            cclColorDaySundayBackground.Checked = false;
            cclColorDaySundayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySundayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySundayBackground.Location = new System.Drawing.Point(299, 125);
            cclColorDaySundayBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySundayBackground.Name = "cclColorDaySundayBackground";
            cclColorDaySundayBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDaySundayBackground.TabIndex = 9;
            cclColorDaySundayBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySundayBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySaturday
            // 
            cclColorDaySaturday.Checked = false;
            cclColorDaySaturday.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySaturday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySaturday.Location = new System.Drawing.Point(121, 105);
            cclColorDaySaturday.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySaturday.Name = "cclColorDaySaturday";
            cclColorDaySaturday.Size = new System.Drawing.Size(180, 20);
            cclColorDaySaturday.TabIndex = 6;
            cclColorDaySaturday.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySaturday.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayBackground
            // 
            cclColorDayBackground.Checked = false;
            cclColorDayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayBackground.Location = new System.Drawing.Point(299, 45);
            cclColorDayBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayBackground.Name = "cclColorDayBackground";
            cclColorDayBackground.Size = new System.Drawing.Size(178, 20);
            cclColorDayBackground.TabIndex = 1;
            cclColorDayBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayHolidayGrayed
            // 
            cclColorDayHolidayGrayed.Checked = false;
            cclColorDayHolidayGrayed.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayHolidayGrayed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayHolidayGrayed.Location = new System.Drawing.Point(74, 258);
            cclColorDayHolidayGrayed.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayHolidayGrayed.Name = "cclColorDayHolidayGrayed";
            cclColorDayHolidayGrayed.Size = new System.Drawing.Size(180, 20);
            cclColorDayHolidayGrayed.TabIndex = 15;
            cclColorDayHolidayGrayed.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayHolidayGrayed.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDaySelected
            // 
            cclColorDaySelected.Checked = false;
            cclColorDaySelected.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDaySelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDaySelected.Location = new System.Drawing.Point(121, 65);
            cclColorDaySelected.Margin = new System.Windows.Forms.Padding(0);
            cclColorDaySelected.Name = "cclColorDaySelected";
            cclColorDaySelected.Size = new System.Drawing.Size(180, 20);
            cclColorDaySelected.TabIndex = 2;
            cclColorDaySelected.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDaySelected.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDay
            // 
            cclColorDay.Checked = false;
            cclColorDay.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDay.Location = new System.Drawing.Point(121, 45);
            cclColorDay.Margin = new System.Windows.Forms.Padding(0);
            cclColorDay.Name = "cclColorDay";
            cclColorDay.Size = new System.Drawing.Size(180, 20);
            cclColorDay.TabIndex = 0;
            cclColorDay.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDay.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // myGroupBoxMonthWeek
            // 
            myGroupBoxMonthWeek.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxMonthWeek.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxMonthWeek.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBoxMonthWeek.BorderColor = System.Drawing.Color.Silver;
            myGroupBoxMonthWeek.BorderThickness = 1;
            myGroupBoxMonthWeek.Controls.Add(cclColorMonthNameBackground);
            myGroupBoxMonthWeek.Controls.Add(label40);
            myGroupBoxMonthWeek.Controls.Add(label46);
            myGroupBoxMonthWeek.Controls.Add(label6);
            myGroupBoxMonthWeek.Controls.Add(cclColorMonthNameBackgroundInactive);
            myGroupBoxMonthWeek.Controls.Add(label37);
            myGroupBoxMonthWeek.Controls.Add(label32);
            myGroupBoxMonthWeek.Controls.Add(label7);
            myGroupBoxMonthWeek.Controls.Add(label9);
            myGroupBoxMonthWeek.Controls.Add(cclColorMonthNameSelected);
            myGroupBoxMonthWeek.Controls.Add(cclColorMonthNameInactive);
            myGroupBoxMonthWeek.Controls.Add(cclColorMonthName);
            myGroupBoxMonthWeek.Controls.Add(cclColorBackground);
            myGroupBoxMonthWeek.Controls.Add(cclColorDayName);
            myGroupBoxMonthWeek.Controls.Add(cclColorDayNameBackGround);
            myGroupBoxMonthWeek.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBoxMonthWeek.GroupImage = null;
            myGroupBoxMonthWeek.GroupTitle = "全体、月名、曜日";
            myGroupBoxMonthWeek.Location = new System.Drawing.Point(10, 38);
            myGroupBoxMonthWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBoxMonthWeek.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupBoxMonthWeek.Name = "myGroupBoxMonthWeek";
            myGroupBoxMonthWeek.Padding = new System.Windows.Forms.Padding(3);
            myGroupBoxMonthWeek.PaintGroupBox = false;
            myGroupBoxMonthWeek.RoundCorners = 10;
            myGroupBoxMonthWeek.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBoxMonthWeek.ShadowControl = false;
            myGroupBoxMonthWeek.ShadowThickness = 1;
            myGroupBoxMonthWeek.Size = new System.Drawing.Size(475, 174);
            myGroupBoxMonthWeek.TabIndex = 3;
            myGroupBoxMonthWeek.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
            // 
            // cclColorMonthNameBackground
            // 
            cclColorMonthNameBackground.Checked = false;
            cclColorMonthNameBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorMonthNameBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorMonthNameBackground.Location = new System.Drawing.Point(294, 78);
            cclColorMonthNameBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorMonthNameBackground.Name = "cclColorMonthNameBackground";
            cclColorMonthNameBackground.Size = new System.Drawing.Size(178, 20);
            cclColorMonthNameBackground.TabIndex = 2;
            cclColorMonthNameBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorMonthNameBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorMonthNameBackgroundInactive
            // 
            cclColorMonthNameBackgroundInactive.Checked = false;
            cclColorMonthNameBackgroundInactive.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorMonthNameBackgroundInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorMonthNameBackgroundInactive.Location = new System.Drawing.Point(294, 122);
            cclColorMonthNameBackgroundInactive.Margin = new System.Windows.Forms.Padding(0);
            cclColorMonthNameBackgroundInactive.Name = "cclColorMonthNameBackgroundInactive";
            cclColorMonthNameBackgroundInactive.Size = new System.Drawing.Size(178, 20);
            cclColorMonthNameBackgroundInactive.TabIndex = 5;
            cclColorMonthNameBackgroundInactive.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorMonthNameBackgroundInactive.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorMonthNameSelected
            // 
            cclColorMonthNameSelected.Checked = false;
            cclColorMonthNameSelected.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorMonthNameSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorMonthNameSelected.Location = new System.Drawing.Point(116, 101);
            cclColorMonthNameSelected.Margin = new System.Windows.Forms.Padding(0);
            cclColorMonthNameSelected.Name = "cclColorMonthNameSelected";
            cclColorMonthNameSelected.Size = new System.Drawing.Size(180, 20);
            cclColorMonthNameSelected.TabIndex = 3;
            cclColorMonthNameSelected.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorMonthNameSelected.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorMonthNameInactive
            // 
            cclColorMonthNameInactive.Checked = false;
            cclColorMonthNameInactive.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorMonthNameInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorMonthNameInactive.Location = new System.Drawing.Point(116, 122);
            cclColorMonthNameInactive.Margin = new System.Windows.Forms.Padding(0);
            cclColorMonthNameInactive.Name = "cclColorMonthNameInactive";
            cclColorMonthNameInactive.Size = new System.Drawing.Size(180, 20);
            cclColorMonthNameInactive.TabIndex = 4;
            cclColorMonthNameInactive.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorMonthNameInactive.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorMonthName
            // 
            cclColorMonthName.Checked = false;
            cclColorMonthName.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorMonthName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorMonthName.Location = new System.Drawing.Point(116, 78);
            cclColorMonthName.Margin = new System.Windows.Forms.Padding(0);
            cclColorMonthName.Name = "cclColorMonthName";
            cclColorMonthName.Size = new System.Drawing.Size(180, 20);
            cclColorMonthName.TabIndex = 1;
            cclColorMonthName.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorMonthName.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorBackground
            // 
            cclColorBackground.Checked = false;
            cclColorBackground.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorBackground.Location = new System.Drawing.Point(116, 32);
            cclColorBackground.Margin = new System.Windows.Forms.Padding(0);
            cclColorBackground.Name = "cclColorBackground";
            cclColorBackground.Size = new System.Drawing.Size(180, 20);
            cclColorBackground.TabIndex = 0;
            cclColorBackground.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorBackground.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayName
            // 
            cclColorDayName.Checked = false;
            cclColorDayName.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayName.Location = new System.Drawing.Point(116, 143);
            cclColorDayName.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayName.Name = "cclColorDayName";
            cclColorDayName.Size = new System.Drawing.Size(180, 20);
            cclColorDayName.TabIndex = 6;
            cclColorDayName.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayName.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // cclColorDayNameBackGround
            // 
            cclColorDayNameBackGround.Checked = false;
            cclColorDayNameBackGround.Color = System.Drawing.SystemColors.ActiveCaption;
            cclColorDayNameBackGround.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclColorDayNameBackGround.Location = new System.Drawing.Point(294, 143);
            cclColorDayNameBackGround.Margin = new System.Windows.Forms.Padding(0);
            cclColorDayNameBackGround.Name = "cclColorDayNameBackGround";
            cclColorDayNameBackGround.Size = new System.Drawing.Size(178, 20);
            cclColorDayNameBackGround.TabIndex = 7;
            cclColorDayNameBackGround.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclColorDayNameBackGround.CheckedChanged += new System.EventHandler(this.ColorCheckedChanged);
            // 
            // colorEditor
            // 
            colorEditor.Dock = System.Windows.Forms.DockStyle.Right;
            colorEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            colorEditor.Location = new System.Drawing.Point(496, 0);
            colorEditor.Margin = new System.Windows.Forms.Padding(0);
            colorEditor.MinimumSize = new System.Drawing.Size(1, 2);
            colorEditor.Name = "colorEditor";
            colorEditor.SelectedColor = System.Drawing.Color.Empty;
            colorEditor.Size = new System.Drawing.Size(180, 508);
            colorEditor.TabIndex = 1;
            colorEditor.NeedUpdateUI += new System.EventHandler(this.colorEditor_NeedUpdateUI);
            // 
            // tabPageTransparent
            // 
            this.tabPageTransparent.Controls.Add(cbFocusOnHover);
            this.tabPageTransparent.Controls.Add(label56);
            this.tabPageTransparent.Controls.Add(label55);
            this.tabPageTransparent.Controls.Add(cbSeeThroughFentabex);
            this.tabPageTransparent.Controls.Add(cbTransparent);
            this.tabPageTransparent.ImageKey = "Transparent.png";
            this.tabPageTransparent.Location = new System.Drawing.Point(104, 4);
            this.tabPageTransparent.Name = "tabPageTransparent";
            this.tabPageTransparent.Size = new System.Drawing.Size(676, 508);
            this.tabPageTransparent.TabIndex = 6;
            this.tabPageTransparent.Text = "透過設定";
            this.tabPageTransparent.UseVisualStyleBackColor = true;
            // 
            // cbFocusOnHover
            // 
            cbFocusOnHover.AutoSize = true;
            cbFocusOnHover.Location = new System.Drawing.Point(34, 257);
            cbFocusOnHover.Name = "cbFocusOnHover";
            cbFocusOnHover.Size = new System.Drawing.Size(363, 22);
            cbFocusOnHover.TabIndex = 3;
            cbFocusOnHover.Text = "月名にマウスをホバーしたら、カレンダーを最前面に表示する";
            cbFocusOnHover.UseVisualStyleBackColor = true;
            cbFocusOnHover.Click += new System.EventHandler(this.InvalidateTransparent);
            // 
            // cbSeeThroughFentabex
            // 
            cbSeeThroughFentabex.AutoSize = true;
            cbSeeThroughFentabex.Location = new System.Drawing.Point(34, 160);
            cbSeeThroughFentabex.Name = "cbSeeThroughFentabex";
            cbSeeThroughFentabex.Size = new System.Drawing.Size(327, 22);
            cbSeeThroughFentabex.TabIndex = 1;
            cbSeeThroughFentabex.Text = "カレンダーの後ろのウインドウを操作できるようにする";
            cbSeeThroughFentabex.UseVisualStyleBackColor = true;
            cbSeeThroughFentabex.Click += new System.EventHandler(this.InvalidateTransparent);
            // 
            // cbTransparent
            // 
            cbTransparent.AutoSize = true;
            cbTransparent.Location = new System.Drawing.Point(34, 42);
            cbTransparent.Name = "cbTransparent";
            cbTransparent.Size = new System.Drawing.Size(183, 22);
            cbTransparent.TabIndex = 0;
            cbTransparent.Text = "カレンダーの背景を透過する";
            cbTransparent.UseVisualStyleBackColor = true;
            cbTransparent.Click += new System.EventHandler(this.InvalidateTransparent);
            // 
            // tabPageFontLine
            // 
            this.tabPageFontLine.Controls.Add(colorEditorLine);
            this.tabPageFontLine.Controls.Add(myGroupBoxFont);
            this.tabPageFontLine.Controls.Add(myGroupShortLine);
            this.tabPageFontLine.ImageKey = "edit.png";
            this.tabPageFontLine.Location = new System.Drawing.Point(104, 4);
            this.tabPageFontLine.Name = "tabPageFontLine";
            this.tabPageFontLine.Size = new System.Drawing.Size(676, 508);
            this.tabPageFontLine.TabIndex = 1;
            this.tabPageFontLine.Text = "フォント・罫線";
            this.tabPageFontLine.UseVisualStyleBackColor = true;
            // 
            // colorEditorLine
            // 
            colorEditorLine.Dock = System.Windows.Forms.DockStyle.Right;
            colorEditorLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            colorEditorLine.Location = new System.Drawing.Point(496, 0);
            colorEditorLine.Margin = new System.Windows.Forms.Padding(0);
            colorEditorLine.MinimumSize = new System.Drawing.Size(1, 2);
            colorEditorLine.Name = "colorEditorLine";
            colorEditorLine.SelectedColor = System.Drawing.Color.Empty;
            colorEditorLine.Size = new System.Drawing.Size(180, 508);
            colorEditorLine.TabIndex = 5;
            colorEditorLine.NeedUpdateUI += new System.EventHandler(this.colorEditorLine_NeedUpdateUI);
            // 
            // myGroupBoxFont
            // 
            myGroupBoxFont.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxFont.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxFont.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBoxFont.BorderColor = System.Drawing.Color.Silver;
            myGroupBoxFont.BorderThickness = 1;
            myGroupBoxFont.Controls.Add(flFontDayName);
            myGroupBoxFont.Controls.Add(flFontDay);
            myGroupBoxFont.Controls.Add(flFontMonthName);
            myGroupBoxFont.Controls.Add(label21);
            myGroupBoxFont.Controls.Add(label25);
            myGroupBoxFont.Controls.Add(label42);
            myGroupBoxFont.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBoxFont.GroupImage = null;
            myGroupBoxFont.GroupTitle = "フォント";
            myGroupBoxFont.Location = new System.Drawing.Point(10, 9);
            myGroupBoxFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBoxFont.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupBoxFont.Name = "myGroupBoxFont";
            myGroupBoxFont.Padding = new System.Windows.Forms.Padding(3);
            myGroupBoxFont.PaintGroupBox = false;
            myGroupBoxFont.RoundCorners = 10;
            myGroupBoxFont.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBoxFont.ShadowControl = false;
            myGroupBoxFont.ShadowThickness = 1;
            myGroupBoxFont.Size = new System.Drawing.Size(475, 129);
            myGroupBoxFont.TabIndex = 3;
            myGroupBoxFont.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
            // 
            // flFontDayName
            // 
            flFontDayName.Location = new System.Drawing.Point(63, 61);
            flFontDayName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            flFontDayName.Name = "flFontDayName";
            flFontDayName.SelectedFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            flFontDayName.Size = new System.Drawing.Size(300, 28);
            flFontDayName.TabIndex = 1;
            flFontDayName.FontSelected += new System.EventHandler(this.FontSelected);
            // 
            // flFontDay
            // 
            flFontDay.Location = new System.Drawing.Point(63, 92);
            flFontDay.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            flFontDay.Name = "flFontDay";
            flFontDay.SelectedFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            flFontDay.Size = new System.Drawing.Size(300, 28);
            flFontDay.TabIndex = 2;
            flFontDay.FontSelected += new System.EventHandler(this.FontSelected);
            // 
            // flFontMonthName
            // 
            flFontMonthName.Location = new System.Drawing.Point(63, 30);
            flFontMonthName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            flFontMonthName.Name = "flFontMonthName";
            flFontMonthName.SelectedFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            flFontMonthName.Size = new System.Drawing.Size(300, 28);
            flFontMonthName.TabIndex = 0;
            flFontMonthName.FontSelected += new System.EventHandler(this.FontSelected);
            // 
            // myGroupShortLine
            // 
            myGroupShortLine.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupShortLine.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupShortLine.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupShortLine.BorderColor = System.Drawing.Color.Silver;
            myGroupShortLine.BorderThickness = 1;
            myGroupShortLine.Controls.Add(buttonRevertCheckLine);
            myGroupShortLine.Controls.Add(label22);
            myGroupShortLine.Controls.Add(slLineTransparency);
            myGroupShortLine.Controls.Add(cclLineHolizonalColor);
            myGroupShortLine.Controls.Add(slLineHolizonalWidth);
            myGroupShortLine.Controls.Add(slLineVerticalWidth);
            myGroupShortLine.Controls.Add(slLineArroundWidth);
            myGroupShortLine.Controls.Add(slUnderLineDayNameWidth);
            myGroupShortLine.Controls.Add(slUnderLineMonthNameWidth);
            myGroupShortLine.Controls.Add(cclUnderLineDayNameColor);
            myGroupShortLine.Controls.Add(label26);
            myGroupShortLine.Controls.Add(cclUnderLineMonthNameColor);
            myGroupShortLine.Controls.Add(label15);
            myGroupShortLine.Controls.Add(label11);
            myGroupShortLine.Controls.Add(label14);
            myGroupShortLine.Controls.Add(cclLineVerticalColor);
            myGroupShortLine.Controls.Add(cclLineArroundColor);
            myGroupShortLine.Controls.Add(label2);
            myGroupShortLine.Controls.Add(label18);
            myGroupShortLine.Controls.Add(label3);
            myGroupShortLine.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupShortLine.GroupImage = null;
            myGroupShortLine.GroupTitle = "罫線";
            myGroupShortLine.Location = new System.Drawing.Point(10, 145);
            myGroupShortLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupShortLine.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupShortLine.Name = "myGroupShortLine";
            myGroupShortLine.Padding = new System.Windows.Forms.Padding(3);
            myGroupShortLine.PaintGroupBox = false;
            myGroupShortLine.RoundCorners = 10;
            myGroupShortLine.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupShortLine.ShadowControl = false;
            myGroupShortLine.ShadowThickness = 1;
            myGroupShortLine.Size = new System.Drawing.Size(475, 233);
            myGroupShortLine.TabIndex = 4;
            // 
            // buttonRevertCheckLine
            // 
            buttonRevertCheckLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            buttonRevertCheckLine.Location = new System.Drawing.Point(74, 199);
            buttonRevertCheckLine.Name = "buttonRevertCheckLine";
            buttonRevertCheckLine.Size = new System.Drawing.Size(103, 23);
            buttonRevertCheckLine.TabIndex = 6;
            buttonRevertCheckLine.Text = "チェックを反転";
            buttonRevertCheckLine.UseVisualStyleBackColor = true;
            buttonRevertCheckLine.Click += new System.EventHandler(this.buttonRevertCheckLine_Click);
            // 
            // slLineTransparency
            // 
            slLineTransparency.DecimalPoint = 2;
            slLineTransparency.Location = new System.Drawing.Point(112, 27);
            slLineTransparency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slLineTransparency.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            slLineTransparency.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            slLineTransparency.Name = "slLineTransparency";
            slLineTransparency.Size = new System.Drawing.Size(288, 27);
            slLineTransparency.TabIndex = 0;
            slLineTransparency.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            slLineTransparency.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // cclLineHolizonalColor
            // 
            cclLineHolizonalColor.Checked = false;
            cclLineHolizonalColor.Color = System.Drawing.SystemColors.ActiveCaption;
            cclLineHolizonalColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclLineHolizonalColor.Location = new System.Drawing.Point(112, 172);
            cclLineHolizonalColor.Margin = new System.Windows.Forms.Padding(0);
            cclLineHolizonalColor.Name = "cclLineHolizonalColor";
            cclLineHolizonalColor.Size = new System.Drawing.Size(180, 20);
            cclLineHolizonalColor.TabIndex = 9;
            cclLineHolizonalColor.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclLineHolizonalColor.CheckedChanged += new System.EventHandler(this.ColorLineCheckedChanged);
            // 
            // slLineHolizonalWidth
            // 
            slLineHolizonalWidth.DecimalPoint = 0;
            slLineHolizonalWidth.Location = new System.Drawing.Point(292, 171);
            slLineHolizonalWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slLineHolizonalWidth.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            slLineHolizonalWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slLineHolizonalWidth.Name = "slLineHolizonalWidth";
            slLineHolizonalWidth.Size = new System.Drawing.Size(149, 21);
            slLineHolizonalWidth.TabIndex = 10;
            slLineHolizonalWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            slLineHolizonalWidth.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slLineVerticalWidth
            // 
            slLineVerticalWidth.DecimalPoint = 0;
            slLineVerticalWidth.Location = new System.Drawing.Point(292, 149);
            slLineVerticalWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slLineVerticalWidth.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            slLineVerticalWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slLineVerticalWidth.Name = "slLineVerticalWidth";
            slLineVerticalWidth.Size = new System.Drawing.Size(149, 21);
            slLineVerticalWidth.TabIndex = 8;
            slLineVerticalWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            slLineVerticalWidth.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slLineArroundWidth
            // 
            slLineArroundWidth.DecimalPoint = 0;
            slLineArroundWidth.Location = new System.Drawing.Point(292, 127);
            slLineArroundWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slLineArroundWidth.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            slLineArroundWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slLineArroundWidth.Name = "slLineArroundWidth";
            slLineArroundWidth.Size = new System.Drawing.Size(149, 21);
            slLineArroundWidth.TabIndex = 6;
            slLineArroundWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            slLineArroundWidth.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slUnderLineDayNameWidth
            // 
            slUnderLineDayNameWidth.DecimalPoint = 0;
            slUnderLineDayNameWidth.Location = new System.Drawing.Point(292, 105);
            slUnderLineDayNameWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slUnderLineDayNameWidth.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            slUnderLineDayNameWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slUnderLineDayNameWidth.Name = "slUnderLineDayNameWidth";
            slUnderLineDayNameWidth.Size = new System.Drawing.Size(149, 21);
            slUnderLineDayNameWidth.TabIndex = 4;
            slUnderLineDayNameWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            slUnderLineDayNameWidth.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // slUnderLineMonthNameWidth
            // 
            slUnderLineMonthNameWidth.DecimalPoint = 0;
            slUnderLineMonthNameWidth.Location = new System.Drawing.Point(292, 83);
            slUnderLineMonthNameWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slUnderLineMonthNameWidth.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            slUnderLineMonthNameWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            slUnderLineMonthNameWidth.Name = "slUnderLineMonthNameWidth";
            slUnderLineMonthNameWidth.Size = new System.Drawing.Size(149, 21);
            slUnderLineMonthNameWidth.TabIndex = 2;
            slUnderLineMonthNameWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            slUnderLineMonthNameWidth.SliderValueChanged += new System.EventHandler(this.SliderValueChanged);
            // 
            // cclUnderLineDayNameColor
            // 
            cclUnderLineDayNameColor.Checked = false;
            cclUnderLineDayNameColor.Color = System.Drawing.SystemColors.ActiveCaption;
            cclUnderLineDayNameColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclUnderLineDayNameColor.Location = new System.Drawing.Point(112, 106);
            cclUnderLineDayNameColor.Margin = new System.Windows.Forms.Padding(0);
            cclUnderLineDayNameColor.Name = "cclUnderLineDayNameColor";
            cclUnderLineDayNameColor.Size = new System.Drawing.Size(180, 20);
            cclUnderLineDayNameColor.TabIndex = 3;
            cclUnderLineDayNameColor.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclUnderLineDayNameColor.CheckedChanged += new System.EventHandler(this.ColorLineCheckedChanged);
            // 
            // cclUnderLineMonthNameColor
            // 
            cclUnderLineMonthNameColor.Checked = false;
            cclUnderLineMonthNameColor.Color = System.Drawing.SystemColors.ActiveCaption;
            cclUnderLineMonthNameColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclUnderLineMonthNameColor.Location = new System.Drawing.Point(112, 84);
            cclUnderLineMonthNameColor.Margin = new System.Windows.Forms.Padding(0);
            cclUnderLineMonthNameColor.Name = "cclUnderLineMonthNameColor";
            cclUnderLineMonthNameColor.Size = new System.Drawing.Size(180, 20);
            cclUnderLineMonthNameColor.TabIndex = 1;
            cclUnderLineMonthNameColor.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclUnderLineMonthNameColor.CheckedChanged += new System.EventHandler(this.ColorLineCheckedChanged);
            // 
            // cclLineVerticalColor
            // 
            cclLineVerticalColor.Checked = false;
            cclLineVerticalColor.Color = System.Drawing.SystemColors.ActiveCaption;
            cclLineVerticalColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclLineVerticalColor.Location = new System.Drawing.Point(112, 150);
            cclLineVerticalColor.Margin = new System.Windows.Forms.Padding(0);
            cclLineVerticalColor.Name = "cclLineVerticalColor";
            cclLineVerticalColor.Size = new System.Drawing.Size(180, 20);
            cclLineVerticalColor.TabIndex = 7;
            cclLineVerticalColor.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclLineVerticalColor.CheckedChanged += new System.EventHandler(this.ColorLineCheckedChanged);
            // 
            // cclLineArroundColor
            // 
            cclLineArroundColor.Checked = false;
            cclLineArroundColor.Color = System.Drawing.SystemColors.ActiveCaption;
            cclLineArroundColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cclLineArroundColor.Location = new System.Drawing.Point(112, 128);
            cclLineArroundColor.Margin = new System.Windows.Forms.Padding(0);
            cclLineArroundColor.Name = "cclLineArroundColor";
            cclLineArroundColor.Size = new System.Drawing.Size(180, 20);
            cclLineArroundColor.TabIndex = 5;
            cclLineArroundColor.ColorSelected += new System.EventHandler(this.CheckedColorChanged);
            cclLineArroundColor.CheckedChanged += new System.EventHandler(this.ColorLineCheckedChanged);
            // 
            // tabPageMonthWeekDay
            // 
            this.tabPageMonthWeekDay.Controls.Add(myGroupBox1);
            this.tabPageMonthWeekDay.Controls.Add(myGroupBoxDisplay);
            this.tabPageMonthWeekDay.ImageKey = "CalendarSelectWeek.png";
            this.tabPageMonthWeekDay.Location = new System.Drawing.Point(104, 4);
            this.tabPageMonthWeekDay.Name = "tabPageMonthWeekDay";
            this.tabPageMonthWeekDay.Size = new System.Drawing.Size(676, 508);
            this.tabPageMonthWeekDay.TabIndex = 2;
            this.tabPageMonthWeekDay.Text = "月・曜日の表示";
            this.tabPageMonthWeekDay.UseVisualStyleBackColor = true;
            // 
            // myGroupBox1
            // 
            myGroupBox1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox1.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox1.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox1.BorderColor = System.Drawing.Color.Silver;
            myGroupBox1.BorderThickness = 1;
            myGroupBox1.Controls.Add(label28);
            myGroupBox1.Controls.Add(label31);
            myGroupBox1.Controls.Add(panel1);
            myGroupBox1.Controls.Add(firstDayOfWeekComboBox);
            myGroupBox1.Controls.Add(panel2);
            myGroupBox1.Controls.Add(firstDayOfWeekLabel);
            myGroupBox1.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox1.GroupImage = null;
            myGroupBox1.GroupTitle = "曜日の表示方法";
            myGroupBox1.Location = new System.Drawing.Point(344, 9);
            myGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox1.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupBox1.Name = "myGroupBox1";
            myGroupBox1.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox1.PaintGroupBox = false;
            myGroupBox1.RoundCorners = 10;
            myGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox1.ShadowControl = false;
            myGroupBox1.ShadowThickness = 1;
            myGroupBox1.Size = new System.Drawing.Size(321, 351);
            myGroupBox1.TabIndex = 20;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(11, 241);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(152, 18);
            label31.TabIndex = 2;
            label31.Text = "アルファベット表記の場合";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(rbDayNameAlpha1);
            this.panel1.Controls.Add(rbDayNameKanji3);
            this.panel1.Controls.Add(rbDayNameKanji2);
            this.panel1.Controls.Add(rbDayNameAlpha2);
            this.panel1.Controls.Add(rbDayNameKanji1);
            this.panel1.Controls.Add(rbDayNameAlpha3);
            this.panel1.Location = new System.Drawing.Point(24, 83);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 145);
            this.panel1.TabIndex = 1;
            // 
            // rbDayNameAlpha1
            // 
            this.rbDayNameAlpha1.AutoSize = true;
            this.rbDayNameAlpha1.Checked = true;
            this.rbDayNameAlpha1.Location = new System.Drawing.Point(3, 70);
            this.rbDayNameAlpha1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameAlpha1.Name = "rbDayNameAlpha1";
            this.rbDayNameAlpha1.Size = new System.Drawing.Size(244, 22);
            this.rbDayNameAlpha1.TabIndex = 3;
            this.rbDayNameAlpha1.TabStop = true;
            this.rbDayNameAlpha1.Text = "アルファベット1文字(S、M、T・・・）";
            this.rbDayNameAlpha1.UseVisualStyleBackColor = true;
            this.rbDayNameAlpha1.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameKanji3
            // 
            this.rbDayNameKanji3.AutoSize = true;
            this.rbDayNameKanji3.Location = new System.Drawing.Point(3, 48);
            this.rbDayNameKanji3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameKanji3.Name = "rbDayNameKanji3";
            this.rbDayNameKanji3.Size = new System.Drawing.Size(273, 22);
            this.rbDayNameKanji3.TabIndex = 2;
            this.rbDayNameKanji3.TabStop = true;
            this.rbDayNameKanji3.Text = "漢字3文字（日曜日、月曜日、火曜日・・・）";
            this.rbDayNameKanji3.UseVisualStyleBackColor = true;
            this.rbDayNameKanji3.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameKanji2
            // 
            this.rbDayNameKanji2.AutoSize = true;
            this.rbDayNameKanji2.Location = new System.Drawing.Point(3, 25);
            this.rbDayNameKanji2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameKanji2.Name = "rbDayNameKanji2";
            this.rbDayNameKanji2.Size = new System.Drawing.Size(237, 22);
            this.rbDayNameKanji2.TabIndex = 1;
            this.rbDayNameKanji2.TabStop = true;
            this.rbDayNameKanji2.Text = "漢字2文字（日曜、月曜、火曜・・・）";
            this.rbDayNameKanji2.UseVisualStyleBackColor = true;
            this.rbDayNameKanji2.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameAlpha2
            // 
            this.rbDayNameAlpha2.AutoSize = true;
            this.rbDayNameAlpha2.Location = new System.Drawing.Point(3, 92);
            this.rbDayNameAlpha2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameAlpha2.Name = "rbDayNameAlpha2";
            this.rbDayNameAlpha2.Size = new System.Drawing.Size(265, 22);
            this.rbDayNameAlpha2.TabIndex = 4;
            this.rbDayNameAlpha2.TabStop = true;
            this.rbDayNameAlpha2.Text = "アルファベット2文字(Su、Mo、Th・・・）";
            this.rbDayNameAlpha2.UseVisualStyleBackColor = true;
            this.rbDayNameAlpha2.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameKanji1
            // 
            this.rbDayNameKanji1.AutoSize = true;
            this.rbDayNameKanji1.Location = new System.Drawing.Point(3, 3);
            this.rbDayNameKanji1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameKanji1.Name = "rbDayNameKanji1";
            this.rbDayNameKanji1.Size = new System.Drawing.Size(201, 22);
            this.rbDayNameKanji1.TabIndex = 0;
            this.rbDayNameKanji1.TabStop = true;
            this.rbDayNameKanji1.Text = "漢字1文字（日、月、火・・・）";
            this.rbDayNameKanji1.UseVisualStyleBackColor = true;
            this.rbDayNameKanji1.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameAlpha3
            // 
            this.rbDayNameAlpha3.AutoSize = true;
            this.rbDayNameAlpha3.Location = new System.Drawing.Point(3, 114);
            this.rbDayNameAlpha3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameAlpha3.Name = "rbDayNameAlpha3";
            this.rbDayNameAlpha3.Size = new System.Drawing.Size(285, 22);
            this.rbDayNameAlpha3.TabIndex = 5;
            this.rbDayNameAlpha3.TabStop = true;
            this.rbDayNameAlpha3.Text = "アルファベット3文字(Sun、Mon、Tue・・・）";
            this.rbDayNameAlpha3.UseVisualStyleBackColor = true;
            this.rbDayNameAlpha3.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(rbDayNameLower);
            this.panel2.Controls.Add(rbDayNameCapital);
            this.panel2.Controls.Add(rbDayNameUpper);
            this.panel2.Location = new System.Drawing.Point(24, 260);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(308, 79);
            this.panel2.TabIndex = 2;
            // 
            // rbDayNameLower
            // 
            this.rbDayNameLower.AutoSize = true;
            this.rbDayNameLower.Checked = true;
            this.rbDayNameLower.Location = new System.Drawing.Point(5, 48);
            this.rbDayNameLower.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameLower.Name = "rbDayNameLower";
            this.rbDayNameLower.Size = new System.Drawing.Size(235, 22);
            this.rbDayNameLower.TabIndex = 2;
            this.rbDayNameLower.TabStop = true;
            this.rbDayNameLower.Text = "全部小文字（sun、mon、tue・・・）";
            this.rbDayNameLower.UseVisualStyleBackColor = true;
            this.rbDayNameLower.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameCapital
            // 
            this.rbDayNameCapital.AutoSize = true;
            this.rbDayNameCapital.Location = new System.Drawing.Point(5, 3);
            this.rbDayNameCapital.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameCapital.Name = "rbDayNameCapital";
            this.rbDayNameCapital.Size = new System.Drawing.Size(292, 22);
            this.rbDayNameCapital.TabIndex = 0;
            this.rbDayNameCapital.TabStop = true;
            this.rbDayNameCapital.Text = "先頭1文字だけ大文字（Sun、Mon、Tue・・・）";
            this.rbDayNameCapital.UseVisualStyleBackColor = true;
            this.rbDayNameCapital.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // rbDayNameUpper
            // 
            this.rbDayNameUpper.AutoSize = true;
            this.rbDayNameUpper.Location = new System.Drawing.Point(5, 25);
            this.rbDayNameUpper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDayNameUpper.Name = "rbDayNameUpper";
            this.rbDayNameUpper.Size = new System.Drawing.Size(248, 22);
            this.rbDayNameUpper.TabIndex = 1;
            this.rbDayNameUpper.TabStop = true;
            this.rbDayNameUpper.Text = "全部大文字（SUN、MON、TUE・・・）";
            this.rbDayNameUpper.UseVisualStyleBackColor = true;
            this.rbDayNameUpper.Click += new System.EventHandler(this.DayNameRudioButtonClicked);
            // 
            // myGroupBoxDisplay
            // 
            myGroupBoxDisplay.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxDisplay.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxDisplay.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBoxDisplay.BorderColor = System.Drawing.Color.Silver;
            myGroupBoxDisplay.BorderThickness = 1;
            myGroupBoxDisplay.Controls.Add(checkBoxEra);
            myGroupBoxDisplay.Controls.Add(label47);
            myGroupBoxDisplay.Controls.Add(clColorArrowsSelected);
            myGroupBoxDisplay.Controls.Add(label8);
            myGroupBoxDisplay.Controls.Add(monthTitleFormatLabel);
            myGroupBoxDisplay.Controls.Add(cbMonthArrow);
            myGroupBoxDisplay.Controls.Add(pbMonthNext);
            myGroupBoxDisplay.Controls.Add(buttonImageForwardLabel);
            myGroupBoxDisplay.Controls.Add(monthTitleFormatTextBox);
            myGroupBoxDisplay.Controls.Add(pbMonthPrev);
            myGroupBoxDisplay.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBoxDisplay.GroupImage = null;
            myGroupBoxDisplay.GroupTitle = "月名の表示方法";
            myGroupBoxDisplay.Location = new System.Drawing.Point(10, 9);
            myGroupBoxDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBoxDisplay.MinimumSize = new System.Drawing.Size(200, 0);
            myGroupBoxDisplay.Name = "myGroupBoxDisplay";
            myGroupBoxDisplay.Padding = new System.Windows.Forms.Padding(3);
            myGroupBoxDisplay.PaintGroupBox = false;
            myGroupBoxDisplay.RoundCorners = 10;
            myGroupBoxDisplay.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBoxDisplay.ShadowControl = false;
            myGroupBoxDisplay.ShadowThickness = 1;
            myGroupBoxDisplay.Size = new System.Drawing.Size(321, 382);
            myGroupBoxDisplay.TabIndex = 3;
            myGroupBoxDisplay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
            // 
            // clColorArrowsSelected
            // 
            clColorArrowsSelected.Color = System.Drawing.SystemColors.ActiveCaption;
            clColorArrowsSelected.Location = new System.Drawing.Point(91, 290);
            clColorArrowsSelected.Name = "clColorArrowsSelected";
            clColorArrowsSelected.Size = new System.Drawing.Size(164, 32);
            clColorArrowsSelected.TabIndex = 1;
            clColorArrowsSelected.ColorSelected += new System.EventHandler(this.ColorChanged);
            // 
            // cbMonthArrow
            // 
            cbMonthArrow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMonthArrow.FormattingEnabled = true;
            cbMonthArrow.Location = new System.Drawing.Point(91, 329);
            cbMonthArrow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbMonthArrow.Name = "cbMonthArrow";
            cbMonthArrow.Size = new System.Drawing.Size(159, 26);
            cbMonthArrow.TabIndex = 2;
            cbMonthArrow.SelectedIndexChanged += new System.EventHandler(this.cbMonthArrow_SelectedIndexChanged);
            // 
            // pbMonthNext
            // 
            pbMonthNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbMonthNext.Location = new System.Drawing.Point(289, 329);
            pbMonthNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbMonthNext.Name = "pbMonthNext";
            pbMonthNext.Size = new System.Drawing.Size(19, 24);
            pbMonthNext.TabIndex = 11;
            pbMonthNext.TabStop = false;
            // 
            // monthTitleFormatTextBox
            // 
            monthTitleFormatTextBox.Location = new System.Drawing.Point(89, 32);
            monthTitleFormatTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            monthTitleFormatTextBox.Name = "monthTitleFormatTextBox";
            monthTitleFormatTextBox.Size = new System.Drawing.Size(159, 25);
            monthTitleFormatTextBox.TabIndex = 0;
            monthTitleFormatTextBox.TextChanged += new System.EventHandler(this.monthTitleFormatTextBox_TextChanged);
            // 
            // pbMonthPrev
            // 
            pbMonthPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbMonthPrev.Location = new System.Drawing.Point(263, 329);
            pbMonthPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbMonthPrev.Name = "pbMonthPrev";
            pbMonthPrev.Size = new System.Drawing.Size(19, 24);
            pbMonthPrev.TabIndex = 9;
            pbMonthPrev.TabStop = false;
            // 
            // tabPageDay
            // 
            this.tabPageDay.Controls.Add(myGroupBox3);
            this.tabPageDay.Controls.Add(myGroupBoxDayPattern);
            this.tabPageDay.ImageKey = "CalendarSelectMonth.png";
            this.tabPageDay.Location = new System.Drawing.Point(104, 4);
            this.tabPageDay.Name = "tabPageDay";
            this.tabPageDay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDay.Size = new System.Drawing.Size(676, 508);
            this.tabPageDay.TabIndex = 4;
            this.tabPageDay.Text = "日の表示";
            this.tabPageDay.UseVisualStyleBackColor = true;
            // 
            // myGroupBox3
            // 
            myGroupBox3.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox3.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox3.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox3.BorderColor = System.Drawing.Color.Silver;
            myGroupBox3.BorderThickness = 1;
            myGroupBox3.Controls.Add(label58);
            myGroupBox3.Controls.Add(slItemCountTransparency);
            myGroupBox3.Controls.Add(label57);
            myGroupBox3.Controls.Add(buttonItem10Color);
            myGroupBox3.Controls.Add(buttonItem9Color);
            myGroupBox3.Controls.Add(buttonItem8Color);
            myGroupBox3.Controls.Add(buttonItem7Color);
            myGroupBox3.Controls.Add(buttonItem6Color);
            myGroupBox3.Controls.Add(buttonItem5Color);
            myGroupBox3.Controls.Add(buttonItem4Color);
            myGroupBox3.Controls.Add(buttonItem3Color);
            myGroupBox3.Controls.Add(linkResetItemCountColor);
            myGroupBox3.Controls.Add(buttonItem2Color);
            myGroupBox3.Controls.Add(cbItemCountImage);
            myGroupBox3.Controls.Add(buttonItem1Color);
            myGroupBox3.Controls.Add(label49);
            myGroupBox3.Controls.Add(label71);
            myGroupBox3.Controls.Add(label70);
            myGroupBox3.Controls.Add(label69);
            myGroupBox3.Controls.Add(label68);
            myGroupBox3.Controls.Add(label67);
            myGroupBox3.Controls.Add(label66);
            myGroupBox3.Controls.Add(label65);
            myGroupBox3.Controls.Add(pbCount10);
            myGroupBox3.Controls.Add(label54);
            myGroupBox3.Controls.Add(pbCount9);
            myGroupBox3.Controls.Add(pbCount0);
            myGroupBox3.Controls.Add(pbCount8);
            myGroupBox3.Controls.Add(label53);
            myGroupBox3.Controls.Add(pbCount7);
            myGroupBox3.Controls.Add(pbCount1);
            myGroupBox3.Controls.Add(pbCount6);
            myGroupBox3.Controls.Add(label52);
            myGroupBox3.Controls.Add(pbCount5);
            myGroupBox3.Controls.Add(pbCount2);
            myGroupBox3.Controls.Add(pbCount4);
            myGroupBox3.Controls.Add(label51);
            myGroupBox3.Controls.Add(pbCount3);
            myGroupBox3.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox3.GroupImage = null;
            myGroupBox3.GroupTitle = "予定数の表示方法";
            myGroupBox3.Location = new System.Drawing.Point(344, 9);
            myGroupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox3.MinimumSize = new System.Drawing.Size(20, 0);
            myGroupBox3.Name = "myGroupBox3";
            myGroupBox3.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox3.PaintGroupBox = false;
            myGroupBox3.RoundCorners = 10;
            myGroupBox3.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox3.ShadowControl = false;
            myGroupBox3.ShadowThickness = 1;
            myGroupBox3.Size = new System.Drawing.Size(321, 470);
            myGroupBox3.TabIndex = 0;
            // 
            // slItemCountTransparency
            // 
            slItemCountTransparency.DecimalPoint = 2;
            slItemCountTransparency.Location = new System.Drawing.Point(98, 398);
            slItemCountTransparency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            slItemCountTransparency.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            slItemCountTransparency.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            slItemCountTransparency.Name = "slItemCountTransparency";
            slItemCountTransparency.Size = new System.Drawing.Size(181, 33);
            slItemCountTransparency.TabIndex = 17;
            slItemCountTransparency.Value = new decimal(new int[] {
            70,
            0,
            0,
            131072});
            slItemCountTransparency.SliderValueChanged += new System.EventHandler(this.ItenCountTransparencyChanged);
            // 
            // buttonItem10Color
            // 
            buttonItem10Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem10Color.Location = new System.Drawing.Point(135, 353);
            buttonItem10Color.Name = "buttonItem10Color";
            buttonItem10Color.Size = new System.Drawing.Size(25, 22);
            buttonItem10Color.TabIndex = 14;
            buttonItem10Color.Tag = "10";
            buttonItem10Color.UseVisualStyleBackColor = true;
            buttonItem10Color.Click += new System.EventHandler(this.buttonItem10Color_Click);
            // 
            // buttonItem9Color
            // 
            buttonItem9Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem9Color.Location = new System.Drawing.Point(135, 326);
            buttonItem9Color.Name = "buttonItem9Color";
            buttonItem9Color.Size = new System.Drawing.Size(25, 22);
            buttonItem9Color.TabIndex = 14;
            buttonItem9Color.Tag = "9";
            buttonItem9Color.UseVisualStyleBackColor = true;
            buttonItem9Color.Click += new System.EventHandler(this.buttonItem9Color_Click);
            // 
            // buttonItem8Color
            // 
            buttonItem8Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem8Color.Location = new System.Drawing.Point(135, 299);
            buttonItem8Color.Name = "buttonItem8Color";
            buttonItem8Color.Size = new System.Drawing.Size(25, 22);
            buttonItem8Color.TabIndex = 14;
            buttonItem8Color.Tag = "8";
            buttonItem8Color.UseVisualStyleBackColor = true;
            buttonItem8Color.Click += new System.EventHandler(this.buttonItem8Color_Click);
            // 
            // buttonItem7Color
            // 
            buttonItem7Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem7Color.Location = new System.Drawing.Point(135, 272);
            buttonItem7Color.Name = "buttonItem7Color";
            buttonItem7Color.Size = new System.Drawing.Size(25, 22);
            buttonItem7Color.TabIndex = 14;
            buttonItem7Color.Tag = "7";
            buttonItem7Color.UseVisualStyleBackColor = true;
            buttonItem7Color.Click += new System.EventHandler(this.buttonItem7Color_Click);
            // 
            // buttonItem6Color
            // 
            buttonItem6Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem6Color.Location = new System.Drawing.Point(135, 246);
            buttonItem6Color.Name = "buttonItem6Color";
            buttonItem6Color.Size = new System.Drawing.Size(25, 22);
            buttonItem6Color.TabIndex = 14;
            buttonItem6Color.Tag = "6";
            buttonItem6Color.UseVisualStyleBackColor = true;
            buttonItem6Color.Click += new System.EventHandler(this.buttonItem6Color_Click);
            // 
            // buttonItem5Color
            // 
            buttonItem5Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem5Color.Location = new System.Drawing.Point(135, 220);
            buttonItem5Color.Name = "buttonItem5Color";
            buttonItem5Color.Size = new System.Drawing.Size(25, 22);
            buttonItem5Color.TabIndex = 14;
            buttonItem5Color.Tag = "5";
            buttonItem5Color.UseVisualStyleBackColor = true;
            buttonItem5Color.Click += new System.EventHandler(this.buttonItem5Color_Click);
            // 
            // buttonItem4Color
            // 
            buttonItem4Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem4Color.Location = new System.Drawing.Point(135, 193);
            buttonItem4Color.Name = "buttonItem4Color";
            buttonItem4Color.Size = new System.Drawing.Size(25, 22);
            buttonItem4Color.TabIndex = 14;
            buttonItem4Color.Tag = "4";
            buttonItem4Color.UseVisualStyleBackColor = true;
            buttonItem4Color.Click += new System.EventHandler(this.buttonItem4Color_Click);
            // 
            // buttonItem3Color
            // 
            buttonItem3Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem3Color.Location = new System.Drawing.Point(135, 166);
            buttonItem3Color.Name = "buttonItem3Color";
            buttonItem3Color.Size = new System.Drawing.Size(25, 22);
            buttonItem3Color.TabIndex = 14;
            buttonItem3Color.Tag = "3";
            buttonItem3Color.UseVisualStyleBackColor = true;
            buttonItem3Color.Click += new System.EventHandler(this.buttonItem3Color_Click);
            // 
            // linkResetItemCountColor
            // 
            linkResetItemCountColor.AutoSize = true;
            linkResetItemCountColor.Location = new System.Drawing.Point(192, 225);
            linkResetItemCountColor.Name = "linkResetItemCountColor";
            linkResetItemCountColor.Size = new System.Drawing.Size(104, 18);
            linkResetItemCountColor.TabIndex = 15;
            linkResetItemCountColor.TabStop = true;
            linkResetItemCountColor.Text = "色をリセットする";
            linkResetItemCountColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkResetItemCountColor_LinkClicked);
            // 
            // buttonItem2Color
            // 
            buttonItem2Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem2Color.Location = new System.Drawing.Point(135, 140);
            buttonItem2Color.Name = "buttonItem2Color";
            buttonItem2Color.Size = new System.Drawing.Size(25, 22);
            buttonItem2Color.TabIndex = 14;
            buttonItem2Color.Tag = "2";
            buttonItem2Color.UseVisualStyleBackColor = true;
            buttonItem2Color.Click += new System.EventHandler(this.buttonItem2Color_Click);
            // 
            // buttonItem1Color
            // 
            buttonItem1Color.Image = global::Fentabex.Properties.Resources.Color;
            buttonItem1Color.Location = new System.Drawing.Point(135, 112);
            buttonItem1Color.Name = "buttonItem1Color";
            buttonItem1Color.Size = new System.Drawing.Size(25, 22);
            buttonItem1Color.TabIndex = 14;
            buttonItem1Color.Tag = "1";
            buttonItem1Color.UseVisualStyleBackColor = true;
            buttonItem1Color.Click += new System.EventHandler(this.buttonItem1Color_Click);
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(22, 355);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(82, 18);
            label71.TabIndex = 4;
            label71.Text = "予定10個以上";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(22, 328);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(51, 18);
            label70.TabIndex = 4;
            label70.Text = "予定9個";
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(22, 301);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(51, 18);
            label69.TabIndex = 4;
            label69.Text = "予定8個";
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(22, 274);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(51, 18);
            label68.TabIndex = 4;
            label68.Text = "予定7個";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(22, 248);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(51, 18);
            label67.TabIndex = 4;
            label67.Text = "予定6個";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(22, 222);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(51, 18);
            label66.TabIndex = 4;
            label66.Text = "予定5個";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(22, 195);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(51, 18);
            label65.TabIndex = 4;
            label65.Text = "予定4個";
            // 
            // pbCount10
            // 
            pbCount10.BackColor = System.Drawing.Color.White;
            pbCount10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount10.Location = new System.Drawing.Point(108, 354);
            pbCount10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount10.Name = "pbCount10";
            pbCount10.Size = new System.Drawing.Size(26, 22);
            pbCount10.TabIndex = 11;
            pbCount10.TabStop = false;
            pbCount10.Tag = "10";
            pbCount10.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(22, 168);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(51, 18);
            label54.TabIndex = 4;
            label54.Text = "予定3個";
            // 
            // pbCount9
            // 
            pbCount9.BackColor = System.Drawing.Color.White;
            pbCount9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount9.Location = new System.Drawing.Point(108, 327);
            pbCount9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount9.Name = "pbCount9";
            pbCount9.Size = new System.Drawing.Size(26, 22);
            pbCount9.TabIndex = 11;
            pbCount9.TabStop = false;
            pbCount9.Tag = "9";
            pbCount9.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // pbCount0
            // 
            pbCount0.BackColor = System.Drawing.Color.White;
            pbCount0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount0.Location = new System.Drawing.Point(108, 84);
            pbCount0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount0.Name = "pbCount0";
            pbCount0.Size = new System.Drawing.Size(26, 22);
            pbCount0.TabIndex = 9;
            pbCount0.TabStop = false;
            pbCount0.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCount0_Paint);
            // 
            // pbCount8
            // 
            pbCount8.BackColor = System.Drawing.Color.White;
            pbCount8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount8.Location = new System.Drawing.Point(108, 300);
            pbCount8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount8.Name = "pbCount8";
            pbCount8.Size = new System.Drawing.Size(26, 22);
            pbCount8.TabIndex = 11;
            pbCount8.TabStop = false;
            pbCount8.Tag = "8";
            pbCount8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(22, 142);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(51, 18);
            label53.TabIndex = 3;
            label53.Text = "予定2個";
            // 
            // pbCount7
            // 
            pbCount7.BackColor = System.Drawing.Color.White;
            pbCount7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount7.Location = new System.Drawing.Point(108, 273);
            pbCount7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount7.Name = "pbCount7";
            pbCount7.Size = new System.Drawing.Size(26, 22);
            pbCount7.TabIndex = 11;
            pbCount7.TabStop = false;
            pbCount7.Tag = "7";
            pbCount7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // pbCount1
            // 
            pbCount1.BackColor = System.Drawing.Color.White;
            pbCount1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount1.Location = new System.Drawing.Point(108, 113);
            pbCount1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount1.Name = "pbCount1";
            pbCount1.Size = new System.Drawing.Size(26, 22);
            pbCount1.TabIndex = 11;
            pbCount1.TabStop = false;
            pbCount1.Tag = "1";
            pbCount1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // pbCount6
            // 
            pbCount6.BackColor = System.Drawing.Color.White;
            pbCount6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount6.Location = new System.Drawing.Point(108, 247);
            pbCount6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount6.Name = "pbCount6";
            pbCount6.Size = new System.Drawing.Size(26, 22);
            pbCount6.TabIndex = 11;
            pbCount6.TabStop = false;
            pbCount6.Tag = "6";
            pbCount6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(22, 114);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(51, 18);
            label52.TabIndex = 2;
            label52.Text = "予定1個";
            // 
            // pbCount5
            // 
            pbCount5.BackColor = System.Drawing.Color.White;
            pbCount5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount5.Location = new System.Drawing.Point(108, 221);
            pbCount5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount5.Name = "pbCount5";
            pbCount5.Size = new System.Drawing.Size(26, 22);
            pbCount5.TabIndex = 11;
            pbCount5.TabStop = false;
            pbCount5.Tag = "5";
            pbCount5.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // pbCount2
            // 
            pbCount2.BackColor = System.Drawing.Color.White;
            pbCount2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount2.Location = new System.Drawing.Point(108, 141);
            pbCount2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount2.Name = "pbCount2";
            pbCount2.Size = new System.Drawing.Size(26, 22);
            pbCount2.TabIndex = 11;
            pbCount2.TabStop = false;
            pbCount2.Tag = "2";
            pbCount2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // pbCount4
            // 
            pbCount4.BackColor = System.Drawing.Color.White;
            pbCount4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount4.Location = new System.Drawing.Point(108, 194);
            pbCount4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount4.Name = "pbCount4";
            pbCount4.Size = new System.Drawing.Size(26, 22);
            pbCount4.TabIndex = 11;
            pbCount4.TabStop = false;
            pbCount4.Tag = "4";
            pbCount4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(22, 85);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(56, 18);
            label51.TabIndex = 1;
            label51.Text = "予定なし";
            // 
            // pbCount3
            // 
            pbCount3.BackColor = System.Drawing.Color.White;
            pbCount3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pbCount3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbCount3.Location = new System.Drawing.Point(108, 167);
            pbCount3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pbCount3.Name = "pbCount3";
            pbCount3.Size = new System.Drawing.Size(26, 22);
            pbCount3.TabIndex = 11;
            pbCount3.TabStop = false;
            pbCount3.Tag = "3";
            pbCount3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCountNum_Paint);
            // 
            // tabPageBack
            // 
            this.tabPageBack.Controls.Add(myGroupBox4);
            this.tabPageBack.Controls.Add(myGroupBoxImage);
            this.tabPageBack.ImageKey = "Picture.png";
            this.tabPageBack.Location = new System.Drawing.Point(104, 4);
            this.tabPageBack.Name = "tabPageBack";
            this.tabPageBack.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBack.Size = new System.Drawing.Size(676, 508);
            this.tabPageBack.TabIndex = 3;
            this.tabPageBack.Text = "背景";
            this.tabPageBack.UseVisualStyleBackColor = true;
            // 
            // myGroupBox4
            // 
            myGroupBox4.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox4.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBox4.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBox4.BorderColor = System.Drawing.Color.Silver;
            myGroupBox4.BorderThickness = 1;
            myGroupBox4.Controls.Add(label44);
            myGroupBox4.Controls.Add(slBackImageTransparency);
            myGroupBox4.Controls.Add(backImageTransparencyLabel);
            myGroupBox4.Controls.Add(backImageRateLabel);
            myGroupBox4.Controls.Add(cbBackImageLayout);
            myGroupBox4.Controls.Add(slBackImageRate);
            myGroupBox4.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBox4.GroupImage = null;
            myGroupBox4.GroupTitle = "画像の表示方法";
            myGroupBox4.Location = new System.Drawing.Point(344, 9);
            myGroupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBox4.MinimumSize = new System.Drawing.Size(100, 0);
            myGroupBox4.Name = "myGroupBox4";
            myGroupBox4.Padding = new System.Windows.Forms.Padding(3);
            myGroupBox4.PaintGroupBox = false;
            myGroupBox4.RoundCorners = 10;
            myGroupBox4.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBox4.ShadowControl = false;
            myGroupBox4.ShadowThickness = 1;
            myGroupBox4.Size = new System.Drawing.Size(321, 166);
            myGroupBox4.TabIndex = 4;
            // 
            // myGroupBoxImage
            // 
            myGroupBoxImage.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxImage.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            myGroupBoxImage.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            myGroupBoxImage.BorderColor = System.Drawing.Color.Silver;
            myGroupBoxImage.BorderThickness = 1;
            myGroupBoxImage.Controls.Add(label50);
            myGroupBoxImage.Controls.Add(backImageSetLabel);
            myGroupBoxImage.Controls.Add(backImageLabel);
            myGroupBoxImage.Controls.Add(backImageSetComboBox);
            myGroupBoxImage.Controls.Add(backImagePictureBox);
            myGroupBoxImage.Controls.Add(backImageFileNameTextBox);
            myGroupBoxImage.Controls.Add(buttonBackImageSelect);
            myGroupBoxImage.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
            myGroupBoxImage.GroupImage = null;
            myGroupBoxImage.GroupTitle = "表示する画像";
            myGroupBoxImage.Location = new System.Drawing.Point(10, 9);
            myGroupBoxImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            myGroupBoxImage.MinimumSize = new System.Drawing.Size(300, 0);
            myGroupBoxImage.Name = "myGroupBoxImage";
            myGroupBoxImage.Padding = new System.Windows.Forms.Padding(3);
            myGroupBoxImage.PaintGroupBox = false;
            myGroupBoxImage.RoundCorners = 10;
            myGroupBoxImage.ShadowColor = System.Drawing.Color.DarkGray;
            myGroupBoxImage.ShadowControl = false;
            myGroupBoxImage.ShadowThickness = 1;
            myGroupBoxImage.Size = new System.Drawing.Size(321, 271);
            myGroupBoxImage.TabIndex = 3;
            myGroupBoxImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
            // 
            // backImageSetComboBox
            // 
            backImageSetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            backImageSetComboBox.FormattingEnabled = true;
            backImageSetComboBox.Location = new System.Drawing.Point(84, 31);
            backImageSetComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            backImageSetComboBox.Name = "backImageSetComboBox";
            backImageSetComboBox.Size = new System.Drawing.Size(219, 26);
            backImageSetComboBox.TabIndex = 0;
            backImageSetComboBox.SelectedIndexChanged += new System.EventHandler(this.backImageSetComboBox_SelectedIndexChanged);
            // 
            // backImagePictureBox
            // 
            this.backImagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.backImagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backImagePictureBox.Location = new System.Drawing.Point(105, 148);
            this.backImagePictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.backImagePictureBox.Name = "backImagePictureBox";
            this.backImagePictureBox.Size = new System.Drawing.Size(122, 110);
            this.backImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.backImagePictureBox.TabIndex = 5;
            this.backImagePictureBox.TabStop = false;
            this.backImagePictureBox.Click += new System.EventHandler(this.buttonBackImageSelect_Click);
            // 
            // backImageFileNameTextBox
            // 
            this.backImageFileNameTextBox.Enabled = false;
            this.backImageFileNameTextBox.Location = new System.Drawing.Point(72, 115);
            this.backImageFileNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.backImageFileNameTextBox.Name = "backImageFileNameTextBox";
            this.backImageFileNameTextBox.Size = new System.Drawing.Size(185, 25);
            this.backImageFileNameTextBox.TabIndex = 1;
            this.backImageFileNameTextBox.TextChanged += new System.EventHandler(this.backImageFileNameTextBox_TextChanged);
            // 
            // tabPageEtc
            // 
            this.tabPageEtc.Controls.Add(myGroupBox2);
            this.tabPageEtc.Controls.Add(myGroupBox6);
            this.tabPageEtc.Controls.Add(myGroupBox8);
            this.tabPageEtc.Controls.Add(myGroupBox7);
            this.tabPageEtc.Controls.Add(myGroupBox5);
            this.tabPageEtc.ImageKey = "Setting.png";
            this.tabPageEtc.Location = new System.Drawing.Point(104, 4);
            this.tabPageEtc.Name = "tabPageEtc";
            this.tabPageEtc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEtc.Size = new System.Drawing.Size(676, 508);
            this.tabPageEtc.TabIndex = 5;
            this.tabPageEtc.Text = "その他";
            this.tabPageEtc.UseVisualStyleBackColor = true;
            // 
            // checkBoxEra
            // 
            checkBoxEra.AutoSize = true;
            checkBoxEra.Checked = global::Fentabex.Properties.Settings.Default.CalendarYearEra;
            checkBoxEra.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "CalendarYearEra", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            checkBoxEra.Location = new System.Drawing.Point(12, 65);
            checkBoxEra.Name = "checkBoxEra";
            checkBoxEra.Size = new System.Drawing.Size(75, 22);
            checkBoxEra.TabIndex = 15;
            checkBoxEra.Text = "和暦表示";
            this.toolTip1.SetToolTip(checkBoxEra, "チェックしない場合は西暦表示");
            checkBoxEra.UseVisualStyleBackColor = true;
            checkBoxEra.Click += new System.EventHandler(this.checkBoxEra_Click);
            // 
            // cbCalendarTopMost
            // 
            cbCalendarTopMost.AutoSize = true;
            cbCalendarTopMost.Checked = global::Fentabex.Properties.Settings.Default.CalendarTopMost;
            cbCalendarTopMost.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "CalendarTopMost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            cbCalendarTopMost.Location = new System.Drawing.Point(16, 32);
            cbCalendarTopMost.Name = "cbCalendarTopMost";
            cbCalendarTopMost.Size = new System.Drawing.Size(195, 22);
            cbCalendarTopMost.TabIndex = 0;
            cbCalendarTopMost.Text = "カレンダーを最前面に表示する";
            cbCalendarTopMost.UseVisualStyleBackColor = true;
            // 
            // CalendarColorSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 602);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CalendarColorSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "カレンダーの表示設定";
            myGroupBox6.ResumeLayout(false);
            myGroupBox6.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingBottomNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingTopNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingRightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingLeftNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemPaddingAllNumericUpDown)).EndInit();
            myGroupBox5.ResumeLayout(false);
            myGroupBox5.PerformLayout();
            myGroupBox2.ResumeLayout(false);
            myGroupBox2.PerformLayout();
            myGroupBox7.ResumeLayout(false);
            myGroupBox7.PerformLayout();
            myGroupBox8.ResumeLayout(false);
            myGroupBoxDayPattern.ResumeLayout(false);
            myGroupBoxDayPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPStripRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPStripColumn)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageColor.ResumeLayout(false);
            this.tabPageColor.PerformLayout();
            myGroupDay.ResumeLayout(false);
            myGroupDay.PerformLayout();
            myGroupBoxMonthWeek.ResumeLayout(false);
            myGroupBoxMonthWeek.PerformLayout();
            this.tabPageTransparent.ResumeLayout(false);
            this.tabPageTransparent.PerformLayout();
            this.tabPageFontLine.ResumeLayout(false);
            myGroupBoxFont.ResumeLayout(false);
            myGroupBoxFont.PerformLayout();
            myGroupShortLine.ResumeLayout(false);
            myGroupShortLine.PerformLayout();
            this.tabPageMonthWeekDay.ResumeLayout(false);
            myGroupBox1.ResumeLayout(false);
            myGroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            myGroupBoxDisplay.ResumeLayout(false);
            myGroupBoxDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonthNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonthPrev)).EndInit();
            this.tabPageDay.ResumeLayout(false);
            myGroupBox3.ResumeLayout(false);
            myGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCount3)).EndInit();
            this.tabPageBack.ResumeLayout(false);
            myGroupBox4.ResumeLayout(false);
            myGroupBox4.PerformLayout();
            myGroupBoxImage.ResumeLayout(false);
            myGroupBoxImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backImagePictureBox)).EndInit();
            this.tabPageEtc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Common.Controls.MyGroupBox myGroupBoxDayPattern;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private Common.Controls.MyGroupBox myGroupBoxImage;
        private System.Windows.Forms.Button buttonBackImageSelect;
        private System.Windows.Forms.TextBox backImageFileNameTextBox;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cbTheme;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.PictureBox pictureBoxBPStripRow;
        private System.Windows.Forms.PictureBox pictureBoxBPCheck;
        private System.Windows.Forms.PictureBox pictureBoxBPStripColumn;
        private System.Windows.Forms.RadioButton radioButtonBPStripRow;
        private System.Windows.Forms.RadioButton radioButtonBPStripColumn;
        private System.Windows.Forms.Button buttonClearCheck;
        private Common.Controls.SliderLabel slRadiusCornerBottomRight;
        private Common.Controls.SliderLabel slRadiusCornerTopRight;
        private Common.Controls.SliderLabel slRadiusCornerAll;
        private Common.Controls.SliderLabel slRadiusCornerBottomLeft;
        private Common.Controls.SliderLabel slRadiusCornerTopLeft;
        private Common.Controls.SliderLabel slCalendarMargin;
        private Common.Controls.SliderLabel slBackImageTransparency;
        private Common.Controls.SliderLabel slBackImageRate;
        private System.Windows.Forms.ComboBox cbBackImageLayout;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox firstDayOfWeekComboBox;
        private Common.Controls.SideTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageColor;
        private System.Windows.Forms.TabPage tabPageBack;
        private System.Windows.Forms.TabPage tabPageFontLine;
        private System.Windows.Forms.TabPage tabPageDay;
        private System.Windows.Forms.TabPage tabPageTransparent;
        private Common.Controls.MyGroupBox myGroupShortLine;
        private Common.Controls.SliderLabel slLineVerticalWidth;
        private Common.Controls.SliderLabel slLineArroundWidth;
        private Common.Controls.SliderLabel slUnderLineDayNameWidth;
        private Common.Controls.SliderLabel slUnderLineMonthNameWidth;
        private Common.Controls.CheckedColorLabel cclLineVerticalColor;
        private Common.Controls.CheckedColorLabel cclLineArroundColor;
        private Common.Controls.CheckedColorLabel cclUnderLineDayNameColor;
        private Common.Controls.CheckedColorLabel cclUnderLineMonthNameColor;
        private Common.Controls.CheckedColorLabel cclLineHolizonalColor;
        private Common.Controls.SliderLabel slLineHolizonalWidth;
        private Common.Controls.SliderLabel slLineTransparency;
        private System.Windows.Forms.TabPage tabPageMonthWeekDay;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbDayNameLower;
        private System.Windows.Forms.RadioButton rbDayNameCapital;
        private System.Windows.Forms.RadioButton rbDayNameUpper;
        private System.Windows.Forms.RadioButton rbDayNameAlpha2;
        private System.Windows.Forms.RadioButton rbDayNameKanji2;
        private System.Windows.Forms.RadioButton rbDayNameKanji1;
        private System.Windows.Forms.RadioButton rbDayNameAlpha3;
        private System.Windows.Forms.RadioButton rbDayNameAlpha1;
        private System.Windows.Forms.RadioButton rbDayNameKanji3;
        private Common.Controls.MyGroupBox myGroupBoxDisplay;
        private Common.Controls.MyGroupBox myGroupDay;
        private Common.Controls.MyGroupBox myGroupBoxMonthWeek;
        private Common.Controls.MyGroupBox myGroupBox3;
        private System.Windows.Forms.PictureBox pbCount10;
        private System.Windows.Forms.PictureBox pbCount9;
        private System.Windows.Forms.PictureBox pbCount0;
        private System.Windows.Forms.PictureBox pbCount8;
        private System.Windows.Forms.PictureBox pbCount7;
        private System.Windows.Forms.PictureBox pbCount1;
        private System.Windows.Forms.PictureBox pbCount6;
        private System.Windows.Forms.PictureBox pbCount5;
        private System.Windows.Forms.PictureBox pbCount2;
        private System.Windows.Forms.PictureBox pbCount4;
        private System.Windows.Forms.PictureBox pbCount3;
        private System.Windows.Forms.ComboBox cbItemCountImage;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.LinkLabel linkResetItemCountColor;
        private System.Windows.Forms.ComboBox cbMonthArrow;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox monthTitleFormatTextBox;
        private System.Windows.Forms.PictureBox pictureBoxBPNone;
        private Common.Controls.ColorLabel clColorDayBackgroundAlter;
        private System.Windows.Forms.RadioButton radioButtonBPNone;
        private System.Windows.Forms.RadioButton radioButtonBPCheck;
        private Common.Controls.ColorLabel clColorArrowsSelected;
        private System.Windows.Forms.PictureBox pbMonthNext;
        private System.Windows.Forms.PictureBox pbMonthPrev;
        private Common.Controls.CheckedColorLabel cclColorMonthNameBackground;
        private Common.Controls.CheckedColorLabel cclColorMonthNameBackgroundInactive;
        private Common.Controls.CheckedColorLabel cclColorMonthName;
        private Common.Controls.CheckedColorLabel cclColorBackground;
        private Common.Controls.CheckedColorLabel cclColorDayName;
        private Common.Controls.CheckedColorLabel cclColorDayNameBackGround;
        private Common.Controls.CheckedColorLabel cclColorDaySaturdayBackground;
        private Common.Controls.CheckedColorLabel cclColorDayTodayBackground;
        private Common.Controls.CheckedColorLabel cclColorDaySundayGrayed;
        private Common.Controls.CheckedColorLabel cclColorDayGrayed;
        private Common.Controls.CheckedColorLabel cclColorDaySelectedBackground;
        private Common.Controls.CheckedColorLabel cclColorDayHoliday;
        private Common.Controls.CheckedColorLabel cclColorDaySunday;
        private Common.Controls.CheckedColorLabel cclColorDaySaturdayGrayed;
        private Common.Controls.CheckedColorLabel cclColorDayHolidayBackground;
        private Common.Controls.CheckedColorLabel cclColorDayToday;
        private Common.Controls.CheckedColorLabel cclColorDaySundayBackground;
        private Common.Controls.CheckedColorLabel cclColorDaySaturday;
        private Common.Controls.CheckedColorLabel cclColorDayBackground;
        private Common.Controls.CheckedColorLabel cclColorDayHolidayGrayed;
        private Common.Controls.CheckedColorLabel cclColorDaySelected;
        private Common.Controls.CheckedColorLabel cclColorDay;
        private Common.Controls.CheckedColorLabel cclColorMonthNameSelected;
        private Common.Controls.CheckedColorLabel cclColorMonthNameInactive;
        private Libs.ColorEditor.ColorEditorUserControl colorEditor;
        private Libs.ColorEditor.ColorEditorUserControl colorEditorLine;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbTitleBarOnTime;
        private System.Windows.Forms.RadioButton rbTitleBarHidden;
        private Common.Controls.ColorLabel colorLabelTitleBar1;
        private Common.Controls.ColorLabel colorLabelTitleBar2;
        private System.Windows.Forms.RadioButton rbTitleBarAlways;
        private System.Windows.Forms.CheckBox cbSeeThroughFentabex;
        private System.Windows.Forms.CheckBox cbTransparent;
        private System.Windows.Forms.ComboBox cbTitleBarGradient;
        private System.Windows.Forms.TabPage tabPageEtc;
        private Common.Controls.MyGroupBox myGroupBox1;
        private Common.Controls.MyGroupBox myGroupBox4;
        private Common.Controls.MyGroupBox myGroupBoxFont;
        private System.Windows.Forms.CheckBox cbFocusOnHover;
        private System.Windows.Forms.PictureBox backImagePictureBox;
        private System.Windows.Forms.NumericUpDown itemPaddingBottomNumericUpDown;
        private System.Windows.Forms.NumericUpDown itemPaddingTopNumericUpDown;
        private System.Windows.Forms.NumericUpDown itemPaddingRightNumericUpDown;
        private System.Windows.Forms.NumericUpDown itemPaddingLeftNumericUpDown;
        private System.Windows.Forms.NumericUpDown itemPaddingAllNumericUpDown;
        private System.Windows.Forms.Button buttonSaveTheme;
        private Common.Controls.FontLabel flFontDayName;
        private Common.Controls.FontLabel flFontDay;
        private Common.Controls.FontLabel flFontMonthName;
        private System.Windows.Forms.ComboBox backImageSetComboBox;
        private Common.Controls.SliderLabel slItemCountTransparency;
        private System.Windows.Forms.CheckBox cbCalendarTopMost;
        private System.Windows.Forms.CheckBox checkBoxEra;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button buttonRevertCheckLine;
        private System.Windows.Forms.Button buttonItem1Color;
        private System.Windows.Forms.Button buttonItem2Color;
        private System.Windows.Forms.Button buttonItem3Color;
        private System.Windows.Forms.Button buttonItem4Color;
        private System.Windows.Forms.Button buttonItem10Color;
        private System.Windows.Forms.Button buttonItem9Color;
        private System.Windows.Forms.Button buttonItem8Color;
        private System.Windows.Forms.Button buttonItem7Color;
        private System.Windows.Forms.Button buttonItem6Color;
        private System.Windows.Forms.Button buttonItem5Color;
    }
}
