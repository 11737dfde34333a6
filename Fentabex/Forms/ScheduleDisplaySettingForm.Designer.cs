namespace Fentabex.Forms
{
  partial class ScheduleDisplaySettingForm
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.Label label44;
      System.Windows.Forms.Label label37;
      System.Windows.Forms.Label label43;
      System.Windows.Forms.Label label35;
      System.Windows.Forms.Label label39;
      System.Windows.Forms.Label label34;
      System.Windows.Forms.Label label38;
      System.Windows.Forms.Label label27;
      System.Windows.Forms.Label label1;
      System.Windows.Forms.Label label17;
      System.Windows.Forms.Label label5;
      System.Windows.Forms.Label label10;
      System.Windows.Forms.Label label23;
      System.Windows.Forms.Label label6;
      System.Windows.Forms.Label label7;
      System.Windows.Forms.Label label8;
      System.Windows.Forms.Label label9;
      System.Windows.Forms.Label label12;
      System.Windows.Forms.Label label22;
      System.Windows.Forms.Label label21;
      System.Windows.Forms.Label label25;
      System.Windows.Forms.Label label42;
      System.Windows.Forms.Label label31;
      System.Windows.Forms.Label label36;
      System.Windows.Forms.Label label33;
      System.Windows.Forms.Label label30;
      System.Windows.Forms.Label label28;
      System.Windows.Forms.Label label41;
      System.Windows.Forms.Label label16;
      System.Windows.Forms.Label label29;
      System.Windows.Forms.Label label20;
      System.Windows.Forms.Label label13;
      System.Windows.Forms.Label label15;
      System.Windows.Forms.Label label40;
      System.Windows.Forms.Label label32;
      System.Windows.Forms.Label label26;
      System.Windows.Forms.Label label14;
      System.Windows.Forms.Label label11;
      System.Windows.Forms.Label label2;
      System.Windows.Forms.Label label18;
      System.Windows.Forms.Label label3;
      System.Windows.Forms.Label label48;
      System.Windows.Forms.Label label46;
      System.Windows.Forms.Label label47;
      System.Windows.Forms.Label label49;
      System.Windows.Forms.Label label50;
      System.Windows.Forms.Label label55;
      System.Windows.Forms.Label label57;
      System.Windows.Forms.Label label56;
      System.Windows.Forms.Label label58;
      System.Windows.Forms.Label label59;
      System.Windows.Forms.Label label53;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleDisplaySettingForm));
      this.colorEditorBasic = new Libs.ColorEditor.ColorEditorUserControl();
      this.myGroupBoxDayHeader = new Common.Controls.MyGroupBox();
      this.cclTodayBorder = new Common.Controls.CheckedColorLabel();
      this.cclWeekDayBackground = new Common.Controls.CheckedColorLabel();
      this.cclDayBorder = new Common.Controls.CheckedColorLabel();
      this.cclWeekDayName = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderText = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderSaturdayText = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderSundayText = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderHolidayText = new Common.Controls.CheckedColorLabel();
      this.cclTodayHeaderTopStart = new Common.Controls.CheckedColorLabel();
      this.cclTodayHeaderTopEnd = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderTopStart = new Common.Controls.CheckedColorLabel();
      this.cclTodayHeaderBottomStart = new Common.Controls.CheckedColorLabel();
      this.cclTodayHeaderBottomEnd = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderTopEnd = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderBottomStart = new Common.Controls.CheckedColorLabel();
      this.cclDayHeaderBottomEnd = new Common.Controls.CheckedColorLabel();
      this.myGroupBoxItem = new Common.Controls.MyGroupBox();
      this.cclItemShadow = new Common.Controls.CheckedColorLabel();
      this.cclItemBorder = new Common.Controls.CheckedColorLabel();
      this.cclItemSelectedBorder = new Common.Controls.CheckedColorLabel();
      this.cclItemSecondaryText = new Common.Controls.CheckedColorLabel();
      this.myGroupExpandMode = new Common.Controls.MyGroupBox();
      this.label24 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.cclTimeUnitBorderLight = new Common.Controls.CheckedColorLabel();
      this.label4 = new System.Windows.Forms.Label();
      this.cclTimeUnitBorderDark = new Common.Controls.CheckedColorLabel();
      this.cclDayTopSelectedBackground = new Common.Controls.CheckedColorLabel();
      this.cclTimeScaleLine = new Common.Controls.CheckedColorLabel();
      this.cclTimeUnitSelectedBackground = new Common.Controls.CheckedColorLabel();
      this.cclTimeUnitHighlightedBackground = new Common.Controls.CheckedColorLabel();
      this.cclDayTopSelectedBorder = new Common.Controls.CheckedColorLabel();
      this.cclTimeUnitBackground = new Common.Controls.CheckedColorLabel();
      this.cclDayTopBorder = new Common.Controls.CheckedColorLabel();
      this.cclTimeScaleHours = new Common.Controls.CheckedColorLabel();
      this.cclDayTopBackground = new Common.Controls.CheckedColorLabel();
      this.myGroupShortMode = new Common.Controls.MyGroupBox();
      this.cclDayBackgroundOdd = new Common.Controls.CheckedColorLabel();
      this.cclDayOverflowBackground = new Common.Controls.CheckedColorLabel();
      this.cclWeekHeaderBackground = new Common.Controls.CheckedColorLabel();
      this.cclDayOverflowBorder = new Common.Controls.CheckedColorLabel();
      this.cclDayBackgroundEven = new Common.Controls.CheckedColorLabel();
      this.cclDayBackgroundSelected = new Common.Controls.CheckedColorLabel();
      this.cclWeekHeaderBorder = new Common.Controls.CheckedColorLabel();
      this.cclWeekHeaderText = new Common.Controls.CheckedColorLabel();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.label45 = new System.Windows.Forms.Label();
      this.cbTheme = new System.Windows.Forms.ComboBox();
      this.buttonClearCheckBasic = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.buttonSaveTheme = new System.Windows.Forms.Button();
      this.buttonReset = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.sideTabControl1 = new Common.Controls.SideTabControl();
      this.tabPageBasic = new System.Windows.Forms.TabPage();
      this.myGroupBoxBackColor = new Common.Controls.MyGroupBox();
      this.tabPageExpand = new System.Windows.Forms.TabPage();
      this.buttonClearCheckExpand = new System.Windows.Forms.Button();
      this.colorEditorExpand = new Libs.ColorEditor.ColorEditorUserControl();
      this.tabPageShort = new System.Windows.Forms.TabPage();
      this.buttonClearCheckShort = new System.Windows.Forms.Button();
      this.colorEditorShort = new Libs.ColorEditor.ColorEditorUserControl();
      this.tabPageSize = new System.Windows.Forms.TabPage();
      this.myGroupBox4 = new Common.Controls.MyGroupBox();
      this.nudTimeScaleUnitHeight = new System.Windows.Forms.NumericUpDown();
      this.nudItemShadowPadding = new System.Windows.Forms.NumericUpDown();
      this.myGroupBox3 = new Common.Controls.MyGroupBox();
      this.flFont = new Common.Controls.FontLabel();
      this.nudItemHeightMargin = new System.Windows.Forms.NumericUpDown();
      this.nudDayHeaderHeightMargin = new System.Windows.Forms.NumericUpDown();
      this.nudItemRoundness = new System.Windows.Forms.NumericUpDown();
      this.nudItemTextMargin = new System.Windows.Forms.NumericUpDown();
      this.tabPageEtc = new System.Windows.Forms.TabPage();
      this.myGroupBox5 = new Common.Controls.MyGroupBox();
      this.label60 = new System.Windows.Forms.Label();
      this.label54 = new System.Windows.Forms.Label();
      this.clDisplayRangeBackColor = new Common.Controls.ColorLabel();
      this.clDisplayRangeForeColor = new Common.Controls.ColorLabel();
      this.label52 = new System.Windows.Forms.Label();
      this.flDisplayRangeFont = new Common.Controls.FontLabel();
      this.cbDisplayDisplayRange = new System.Windows.Forms.CheckBox();
      this.myGroupBox2 = new Common.Controls.MyGroupBox();
      this.buttonSetOperationTime = new System.Windows.Forms.Button();
      this.label51 = new System.Windows.Forms.Label();
      this.cbTimeUnitRainbow = new System.Windows.Forms.CheckBox();
      this.cbSetBorderColorAqua = new System.Windows.Forms.CheckBox();
      this.cbRenderer = new System.Windows.Forms.ComboBox();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      label44 = new System.Windows.Forms.Label();
      label37 = new System.Windows.Forms.Label();
      label43 = new System.Windows.Forms.Label();
      label35 = new System.Windows.Forms.Label();
      label39 = new System.Windows.Forms.Label();
      label34 = new System.Windows.Forms.Label();
      label38 = new System.Windows.Forms.Label();
      label27 = new System.Windows.Forms.Label();
      label1 = new System.Windows.Forms.Label();
      label17 = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      label10 = new System.Windows.Forms.Label();
      label23 = new System.Windows.Forms.Label();
      label6 = new System.Windows.Forms.Label();
      label7 = new System.Windows.Forms.Label();
      label8 = new System.Windows.Forms.Label();
      label9 = new System.Windows.Forms.Label();
      label12 = new System.Windows.Forms.Label();
      label22 = new System.Windows.Forms.Label();
      label21 = new System.Windows.Forms.Label();
      label25 = new System.Windows.Forms.Label();
      label42 = new System.Windows.Forms.Label();
      label31 = new System.Windows.Forms.Label();
      label36 = new System.Windows.Forms.Label();
      label33 = new System.Windows.Forms.Label();
      label30 = new System.Windows.Forms.Label();
      label28 = new System.Windows.Forms.Label();
      label41 = new System.Windows.Forms.Label();
      label16 = new System.Windows.Forms.Label();
      label29 = new System.Windows.Forms.Label();
      label20 = new System.Windows.Forms.Label();
      label13 = new System.Windows.Forms.Label();
      label15 = new System.Windows.Forms.Label();
      label40 = new System.Windows.Forms.Label();
      label32 = new System.Windows.Forms.Label();
      label26 = new System.Windows.Forms.Label();
      label14 = new System.Windows.Forms.Label();
      label11 = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      label18 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      label48 = new System.Windows.Forms.Label();
      label46 = new System.Windows.Forms.Label();
      label47 = new System.Windows.Forms.Label();
      label49 = new System.Windows.Forms.Label();
      label50 = new System.Windows.Forms.Label();
      label55 = new System.Windows.Forms.Label();
      label57 = new System.Windows.Forms.Label();
      label56 = new System.Windows.Forms.Label();
      label58 = new System.Windows.Forms.Label();
      label59 = new System.Windows.Forms.Label();
      label53 = new System.Windows.Forms.Label();
      this.myGroupBoxDayHeader.SuspendLayout();
      this.myGroupBoxItem.SuspendLayout();
      this.myGroupExpandMode.SuspendLayout();
      this.myGroupShortMode.SuspendLayout();
      this.panel1.SuspendLayout();
      this.sideTabControl1.SuspendLayout();
      this.tabPageBasic.SuspendLayout();
      this.myGroupBoxBackColor.SuspendLayout();
      this.tabPageExpand.SuspendLayout();
      this.tabPageShort.SuspendLayout();
      this.tabPageSize.SuspendLayout();
      this.myGroupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTimeScaleUnitHeight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemShadowPadding)).BeginInit();
      this.myGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemHeightMargin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDayHeaderHeightMargin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemRoundness)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemTextMargin)).BeginInit();
      this.tabPageEtc.SuspendLayout();
      this.myGroupBox5.SuspendLayout();
      this.myGroupBox2.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // label44
      // 
      label44.AutoSize = true;
      label44.Location = new System.Drawing.Point(246, 109);
      label44.Name = "label44";
      label44.Size = new System.Drawing.Size(32, 18);
      label44.TabIndex = 22;
      label44.Text = "下部";
      // 
      // label37
      // 
      label37.AutoSize = true;
      label37.Location = new System.Drawing.Point(22, 107);
      label37.Name = "label37";
      label37.Size = new System.Drawing.Size(32, 18);
      label37.TabIndex = 22;
      label37.Text = "下部";
      // 
      // label43
      // 
      label43.AutoSize = true;
      label43.Location = new System.Drawing.Point(246, 90);
      label43.Name = "label43";
      label43.Size = new System.Drawing.Size(39, 18);
      label43.TabIndex = 22;
      label43.Text = "中央2";
      // 
      // label35
      // 
      label35.AutoSize = true;
      label35.Location = new System.Drawing.Point(22, 88);
      label35.Name = "label35";
      label35.Size = new System.Drawing.Size(39, 18);
      label35.TabIndex = 22;
      label35.Text = "中央2";
      // 
      // label39
      // 
      label39.AutoSize = true;
      label39.Location = new System.Drawing.Point(246, 69);
      label39.Name = "label39";
      label39.Size = new System.Drawing.Size(39, 18);
      label39.TabIndex = 22;
      label39.Text = "中央1";
      // 
      // label34
      // 
      label34.AutoSize = true;
      label34.Location = new System.Drawing.Point(22, 67);
      label34.Name = "label34";
      label34.Size = new System.Drawing.Size(39, 18);
      label34.TabIndex = 22;
      label34.Text = "中央1";
      // 
      // label38
      // 
      label38.AutoSize = true;
      label38.Location = new System.Drawing.Point(246, 49);
      label38.Name = "label38";
      label38.Size = new System.Drawing.Size(32, 18);
      label38.TabIndex = 22;
      label38.Text = "上部";
      // 
      // label27
      // 
      label27.AutoSize = true;
      label27.Location = new System.Drawing.Point(22, 47);
      label27.Name = "label27";
      label27.Size = new System.Drawing.Size(32, 18);
      label27.TabIndex = 22;
      label27.Text = "上部";
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(20, 136);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(80, 18);
      label1.TabIndex = 1;
      label1.Text = "曜日の背景色";
      // 
      // label17
      // 
      label17.AutoSize = true;
      label17.Location = new System.Drawing.Point(21, 175);
      label17.Name = "label17";
      label17.Size = new System.Drawing.Size(102, 18);
      label17.TabIndex = 5;
      label17.Text = "ボーダー色(今日)";
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(20, 155);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(68, 18);
      label5.TabIndex = 5;
      label5.Text = "ボーダー色";
      // 
      // label10
      // 
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(22, 26);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(32, 18);
      label10.TabIndex = 10;
      label10.Text = "日付";
      // 
      // label23
      // 
      label23.AutoSize = true;
      label23.Location = new System.Drawing.Point(20, 115);
      label23.Name = "label23";
      label23.Size = new System.Drawing.Size(80, 18);
      label23.TabIndex = 21;
      label23.Text = "曜日の文字色";
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(20, 27);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(80, 18);
      label6.TabIndex = 6;
      label6.Text = "日付の文字色";
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(20, 47);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(44, 18);
      label7.TabIndex = 7;
      label7.Text = "土曜日";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(20, 69);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(44, 18);
      label8.TabIndex = 8;
      label8.Text = "日曜日";
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(20, 90);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(32, 18);
      label9.TabIndex = 9;
      label9.Text = "祝日";
      // 
      // label12
      // 
      label12.AutoSize = true;
      label12.Location = new System.Drawing.Point(246, 26);
      label12.Name = "label12";
      label12.Size = new System.Drawing.Size(32, 18);
      label12.TabIndex = 12;
      label12.Text = "今日";
      // 
      // label22
      // 
      label22.AutoSize = true;
      label22.Location = new System.Drawing.Point(21, 79);
      label22.Name = "label22";
      label22.Size = new System.Drawing.Size(80, 18);
      label22.TabIndex = 19;
      label22.Text = "予定の影の色";
      // 
      // label21
      // 
      label21.AutoSize = true;
      label21.Location = new System.Drawing.Point(21, 61);
      label21.Name = "label21";
      label21.Size = new System.Drawing.Size(80, 18);
      label21.TabIndex = 19;
      label21.Text = "時間の文字色";
      // 
      // label25
      // 
      label25.AutoSize = true;
      label25.Location = new System.Drawing.Point(20, 25);
      label25.Name = "label25";
      label25.Size = new System.Drawing.Size(68, 18);
      label25.TabIndex = 20;
      label25.Text = "ボーダー色";
      // 
      // label42
      // 
      label42.AutoSize = true;
      label42.Location = new System.Drawing.Point(20, 43);
      label42.Name = "label42";
      label42.Size = new System.Drawing.Size(128, 18);
      label42.TabIndex = 19;
      label42.Text = "ボーダー色（選択中）";
      // 
      // label31
      // 
      label31.AutoSize = true;
      label31.Location = new System.Drawing.Point(20, 307);
      label31.Name = "label31";
      label31.Size = new System.Drawing.Size(106, 18);
      label31.TabIndex = 20;
      label31.Text = "\u300030分の区切り線";
      // 
      // label36
      // 
      label36.AutoSize = true;
      label36.Location = new System.Drawing.Point(20, 286);
      label36.Name = "label36";
      label36.Size = new System.Drawing.Size(111, 18);
      label36.TabIndex = 20;
      label36.Text = "\u30001時間の区切り線";
      // 
      // label33
      // 
      label33.AutoSize = true;
      label33.Location = new System.Drawing.Point(20, 188);
      label33.Name = "label33";
      label33.Size = new System.Drawing.Size(116, 18);
      label33.TabIndex = 19;
      label33.Text = "\u3000稼働時間の背景色";
      // 
      // label30
      // 
      label30.AutoSize = true;
      label30.Location = new System.Drawing.Point(20, 208);
      label30.Name = "label30";
      label30.Size = new System.Drawing.Size(128, 18);
      label30.TabIndex = 20;
      label30.Text = "\u3000稼働時間外の背景色";
      // 
      // label28
      // 
      label28.AutoSize = true;
      label28.Location = new System.Drawing.Point(20, 264);
      label28.Name = "label28";
      label28.Size = new System.Drawing.Size(56, 18);
      label28.TabIndex = 20;
      label28.Text = "区切り線";
      // 
      // label41
      // 
      label41.AutoSize = true;
      label41.Location = new System.Drawing.Point(32, 119);
      label41.Name = "label41";
      label41.Size = new System.Drawing.Size(68, 18);
      label41.TabIndex = 16;
      label41.Text = "ボーダー色";
      // 
      // label16
      // 
      label16.AutoSize = true;
      label16.Location = new System.Drawing.Point(20, 99);
      label16.Name = "label16";
      label16.Size = new System.Drawing.Size(116, 18);
      label16.TabIndex = 16;
      label16.Text = "\u3000背景色（選択中）";
      // 
      // label29
      // 
      label29.AutoSize = true;
      label29.Location = new System.Drawing.Point(20, 167);
      label29.Name = "label29";
      label29.Size = new System.Drawing.Size(56, 18);
      label29.TabIndex = 20;
      label29.Text = "\u3000文字色";
      // 
      // label20
      // 
      label20.AutoSize = true;
      label20.Location = new System.Drawing.Point(32, 77);
      label20.Name = "label20";
      label20.Size = new System.Drawing.Size(68, 18);
      label20.TabIndex = 20;
      label20.Text = "ボーダー色";
      // 
      // label13
      // 
      label13.AutoSize = true;
      label13.Location = new System.Drawing.Point(20, 55);
      label13.Name = "label13";
      label13.Size = new System.Drawing.Size(56, 18);
      label13.TabIndex = 20;
      label13.Text = "\u3000背景色";
      // 
      // label15
      // 
      label15.AutoSize = true;
      label15.Location = new System.Drawing.Point(20, 189);
      label15.Name = "label15";
      label15.Size = new System.Drawing.Size(128, 18);
      label15.TabIndex = 22;
      label15.Text = "オーバーフローマーク";
      // 
      // label40
      // 
      label40.AutoSize = true;
      label40.Location = new System.Drawing.Point(20, 207);
      label40.Name = "label40";
      label40.Size = new System.Drawing.Size(56, 18);
      label40.TabIndex = 20;
      label40.Text = "\u3000背景色";
      // 
      // label32
      // 
      label32.AutoSize = true;
      label32.Location = new System.Drawing.Point(20, 225);
      label32.Name = "label32";
      label32.Size = new System.Drawing.Size(80, 18);
      label32.TabIndex = 20;
      label32.Text = "\u3000ボーダー色";
      // 
      // label26
      // 
      label26.AutoSize = true;
      label26.Location = new System.Drawing.Point(20, 52);
      label26.Name = "label26";
      label26.Size = new System.Drawing.Size(68, 18);
      label26.TabIndex = 19;
      label26.Text = "週の背景色";
      // 
      // label14
      // 
      label14.AutoSize = true;
      label14.Location = new System.Drawing.Point(20, 74);
      label14.Name = "label14";
      label14.Size = new System.Drawing.Size(92, 18);
      label14.TabIndex = 20;
      label14.Text = "週のボーダー色";
      // 
      // label11
      // 
      label11.AutoSize = true;
      label11.Location = new System.Drawing.Point(20, 154);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(92, 18);
      label11.TabIndex = 20;
      label11.Text = "選択中の背景色";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(20, 111);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(92, 18);
      label2.TabIndex = 2;
      label2.Text = "偶数月の背景色";
      // 
      // label18
      // 
      label18.AutoSize = true;
      label18.Location = new System.Drawing.Point(20, 31);
      label18.Name = "label18";
      label18.Size = new System.Drawing.Size(68, 18);
      label18.TabIndex = 21;
      label18.Text = "週の文字色";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(19, 132);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(92, 18);
      label3.TabIndex = 3;
      label3.Text = "奇数月の背景色";
      // 
      // label48
      // 
      label48.AutoSize = true;
      label48.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      label48.Location = new System.Drawing.Point(170, 7);
      label48.Name = "label48";
      label48.Size = new System.Drawing.Size(283, 34);
      label48.TabIndex = 5;
      label48.Text = "チェックしたすべての項目を一括で色を変更できます。\r\n各項目の色を直接クリックしても変更できます。";
      // 
      // label46
      // 
      label46.AutoSize = true;
      label46.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      label46.Location = new System.Drawing.Point(170, 7);
      label46.Name = "label46";
      label46.Size = new System.Drawing.Size(283, 34);
      label46.TabIndex = 6;
      label46.Text = "チェックしたすべての項目を一括で色を変更できます。\r\n各項目の色を直接クリックしても変更できます。";
      // 
      // label47
      // 
      label47.AutoSize = true;
      label47.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      label47.Location = new System.Drawing.Point(170, 7);
      label47.Name = "label47";
      label47.Size = new System.Drawing.Size(283, 34);
      label47.TabIndex = 7;
      label47.Text = "チェックしたすべての項目を一括で色を変更できます。\r\n各項目の色を直接クリックしても変更できます。";
      // 
      // label49
      // 
      label49.AutoSize = true;
      label49.Location = new System.Drawing.Point(214, 38);
      label49.Name = "label49";
      label49.Size = new System.Drawing.Size(106, 18);
      label49.TabIndex = 4;
      label49.Text = "(最小22～最大50)";
      // 
      // label50
      // 
      label50.AutoSize = true;
      label50.Location = new System.Drawing.Point(32, 42);
      label50.Name = "label50";
      label50.Size = new System.Drawing.Size(106, 18);
      label50.TabIndex = 4;
      label50.Text = "30分の予定の高さ";
      // 
      // label55
      // 
      label55.AutoSize = true;
      label55.Location = new System.Drawing.Point(31, 72);
      label55.Name = "label55";
      label55.Size = new System.Drawing.Size(128, 18);
      label55.TabIndex = 4;
      label55.Text = "予定の全体のマージン";
      // 
      // label57
      // 
      label57.AutoSize = true;
      label57.Location = new System.Drawing.Point(32, 71);
      label57.Name = "label57";
      label57.Size = new System.Drawing.Size(68, 18);
      label57.TabIndex = 4;
      label57.Text = "影の大きさ";
      // 
      // label56
      // 
      label56.AutoSize = true;
      label56.Location = new System.Drawing.Point(31, 134);
      label56.Name = "label56";
      label56.Size = new System.Drawing.Size(68, 18);
      label56.TabIndex = 4;
      label56.Text = "予定の丸み";
      // 
      // label58
      // 
      label58.AutoSize = true;
      label58.Location = new System.Drawing.Point(31, 37);
      label58.Name = "label58";
      label58.Size = new System.Drawing.Size(104, 18);
      label58.TabIndex = 4;
      label58.Text = "日付欄のマージン";
      // 
      // label59
      // 
      label59.AutoSize = true;
      label59.Location = new System.Drawing.Point(31, 103);
      label59.Name = "label59";
      label59.Size = new System.Drawing.Size(128, 18);
      label59.TabIndex = 4;
      label59.Text = "予定の下辺のマージン";
      // 
      // label53
      // 
      label53.AutoSize = true;
      label53.Location = new System.Drawing.Point(31, 166);
      label53.Name = "label53";
      label53.Size = new System.Drawing.Size(128, 18);
      label53.TabIndex = 4;
      label53.Text = "予定や日付のフォント";
      // 
      // colorEditorBasic
      // 
      this.colorEditorBasic.Dock = System.Windows.Forms.DockStyle.Right;
      this.colorEditorBasic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.colorEditorBasic.Location = new System.Drawing.Point(493, 3);
      this.colorEditorBasic.Margin = new System.Windows.Forms.Padding(0);
      this.colorEditorBasic.MinimumSize = new System.Drawing.Size(1, 2);
      this.colorEditorBasic.Name = "colorEditorBasic";
      this.colorEditorBasic.SelectedColor = System.Drawing.Color.Empty;
      this.colorEditorBasic.Size = new System.Drawing.Size(180, 502);
      this.colorEditorBasic.TabIndex = 1;
      this.colorEditorBasic.NeedUpdateUI += new System.EventHandler(this.colorEditorBasic_NeedUpdateUI);
      // 
      // myGroupBoxDayHeader
      // 
      this.myGroupBoxDayHeader.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxDayHeader.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxDayHeader.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBoxDayHeader.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBoxDayHeader.BorderThickness = 1F;
      this.myGroupBoxDayHeader.Controls.Add(label1);
      this.myGroupBoxDayHeader.Controls.Add(this.cclTodayBorder);
      this.myGroupBoxDayHeader.Controls.Add(this.cclWeekDayBackground);
      this.myGroupBoxDayHeader.Controls.Add(label17);
      this.myGroupBoxDayHeader.Controls.Add(label5);
      this.myGroupBoxDayHeader.Controls.Add(this.cclDayBorder);
      this.myGroupBoxDayHeader.Controls.Add(this.cclWeekDayName);
      this.myGroupBoxDayHeader.Controls.Add(label23);
      this.myGroupBoxDayHeader.Controls.Add(label6);
      this.myGroupBoxDayHeader.Controls.Add(label7);
      this.myGroupBoxDayHeader.Controls.Add(label8);
      this.myGroupBoxDayHeader.Controls.Add(label9);
      this.myGroupBoxDayHeader.Controls.Add(this.cclDayHeaderText);
      this.myGroupBoxDayHeader.Controls.Add(this.cclDayHeaderSaturdayText);
      this.myGroupBoxDayHeader.Controls.Add(this.cclDayHeaderSundayText);
      this.myGroupBoxDayHeader.Controls.Add(this.cclDayHeaderHolidayText);
      this.myGroupBoxDayHeader.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBoxDayHeader.GroupImage = null;
      this.myGroupBoxDayHeader.GroupTitle = "日付";
      this.myGroupBoxDayHeader.Location = new System.Drawing.Point(10, 40);
      this.myGroupBoxDayHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBoxDayHeader.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBoxDayHeader.Name = "myGroupBoxDayHeader";
      this.myGroupBoxDayHeader.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBoxDayHeader.PaintGroupBox = false;
      this.myGroupBoxDayHeader.RoundCorners = 10;
      this.myGroupBoxDayHeader.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBoxDayHeader.ShadowControl = false;
      this.myGroupBoxDayHeader.ShadowThickness = 1;
      this.myGroupBoxDayHeader.Size = new System.Drawing.Size(475, 205);
      this.myGroupBoxDayHeader.TabIndex = 3;
      this.myGroupBoxDayHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
      // 
      // cclTodayBorder
      // 
      this.cclTodayBorder.Checked = false;
      this.cclTodayBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTodayBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTodayBorder.Location = new System.Drawing.Point(146, 177);
      this.cclTodayBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclTodayBorder.Name = "cclTodayBorder";
      this.cclTodayBorder.Size = new System.Drawing.Size(180, 20);
      this.cclTodayBorder.TabIndex = 7;
      this.cclTodayBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclWeekDayBackground
      // 
      this.cclWeekDayBackground.Checked = false;
      this.cclWeekDayBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclWeekDayBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclWeekDayBackground.Location = new System.Drawing.Point(146, 133);
      this.cclWeekDayBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclWeekDayBackground.Name = "cclWeekDayBackground";
      this.cclWeekDayBackground.Size = new System.Drawing.Size(180, 20);
      this.cclWeekDayBackground.TabIndex = 5;
      this.cclWeekDayBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayBorder
      // 
      this.cclDayBorder.Checked = false;
      this.cclDayBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayBorder.Location = new System.Drawing.Point(146, 156);
      this.cclDayBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayBorder.Name = "cclDayBorder";
      this.cclDayBorder.Size = new System.Drawing.Size(180, 20);
      this.cclDayBorder.TabIndex = 6;
      this.cclDayBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclWeekDayName
      // 
      this.cclWeekDayName.Checked = false;
      this.cclWeekDayName.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclWeekDayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclWeekDayName.Location = new System.Drawing.Point(146, 113);
      this.cclWeekDayName.Margin = new System.Windows.Forms.Padding(0);
      this.cclWeekDayName.Name = "cclWeekDayName";
      this.cclWeekDayName.Size = new System.Drawing.Size(180, 20);
      this.cclWeekDayName.TabIndex = 4;
      this.cclWeekDayName.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderText
      // 
      this.cclDayHeaderText.Checked = false;
      this.cclDayHeaderText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderText.Location = new System.Drawing.Point(146, 29);
      this.cclDayHeaderText.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderText.Name = "cclDayHeaderText";
      this.cclDayHeaderText.Size = new System.Drawing.Size(208, 20);
      this.cclDayHeaderText.TabIndex = 0;
      this.cclDayHeaderText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderSaturdayText
      // 
      this.cclDayHeaderSaturdayText.Checked = false;
      this.cclDayHeaderSaturdayText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderSaturdayText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderSaturdayText.Location = new System.Drawing.Point(146, 49);
      this.cclDayHeaderSaturdayText.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderSaturdayText.Name = "cclDayHeaderSaturdayText";
      this.cclDayHeaderSaturdayText.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderSaturdayText.TabIndex = 1;
      this.cclDayHeaderSaturdayText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderSundayText
      // 
      this.cclDayHeaderSundayText.Checked = false;
      this.cclDayHeaderSundayText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderSundayText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderSundayText.Location = new System.Drawing.Point(146, 69);
      this.cclDayHeaderSundayText.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderSundayText.Name = "cclDayHeaderSundayText";
      this.cclDayHeaderSundayText.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderSundayText.TabIndex = 2;
      this.cclDayHeaderSundayText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderHolidayText
      // 
      this.cclDayHeaderHolidayText.Checked = false;
      this.cclDayHeaderHolidayText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderHolidayText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderHolidayText.Location = new System.Drawing.Point(146, 89);
      this.cclDayHeaderHolidayText.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderHolidayText.Name = "cclDayHeaderHolidayText";
      this.cclDayHeaderHolidayText.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderHolidayText.TabIndex = 3;
      this.cclDayHeaderHolidayText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTodayHeaderTopStart
      // 
      this.cclTodayHeaderTopStart.Checked = false;
      this.cclTodayHeaderTopStart.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTodayHeaderTopStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTodayHeaderTopStart.Location = new System.Drawing.Point(288, 47);
      this.cclTodayHeaderTopStart.Margin = new System.Windows.Forms.Padding(0);
      this.cclTodayHeaderTopStart.Name = "cclTodayHeaderTopStart";
      this.cclTodayHeaderTopStart.Size = new System.Drawing.Size(180, 20);
      this.cclTodayHeaderTopStart.TabIndex = 4;
      this.cclTodayHeaderTopStart.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTodayHeaderTopEnd
      // 
      this.cclTodayHeaderTopEnd.Checked = false;
      this.cclTodayHeaderTopEnd.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTodayHeaderTopEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTodayHeaderTopEnd.Location = new System.Drawing.Point(288, 67);
      this.cclTodayHeaderTopEnd.Margin = new System.Windows.Forms.Padding(0);
      this.cclTodayHeaderTopEnd.Name = "cclTodayHeaderTopEnd";
      this.cclTodayHeaderTopEnd.Size = new System.Drawing.Size(180, 20);
      this.cclTodayHeaderTopEnd.TabIndex = 5;
      this.cclTodayHeaderTopEnd.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderTopStart
      // 
      this.cclDayHeaderTopStart.Checked = false;
      this.cclDayHeaderTopStart.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderTopStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderTopStart.Location = new System.Drawing.Point(64, 44);
      this.cclDayHeaderTopStart.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderTopStart.Name = "cclDayHeaderTopStart";
      this.cclDayHeaderTopStart.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderTopStart.TabIndex = 0;
      this.cclDayHeaderTopStart.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTodayHeaderBottomStart
      // 
      this.cclTodayHeaderBottomStart.Checked = false;
      this.cclTodayHeaderBottomStart.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTodayHeaderBottomStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTodayHeaderBottomStart.Location = new System.Drawing.Point(288, 87);
      this.cclTodayHeaderBottomStart.Margin = new System.Windows.Forms.Padding(0);
      this.cclTodayHeaderBottomStart.Name = "cclTodayHeaderBottomStart";
      this.cclTodayHeaderBottomStart.Size = new System.Drawing.Size(180, 20);
      this.cclTodayHeaderBottomStart.TabIndex = 6;
      this.cclTodayHeaderBottomStart.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTodayHeaderBottomEnd
      // 
      this.cclTodayHeaderBottomEnd.Checked = false;
      this.cclTodayHeaderBottomEnd.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTodayHeaderBottomEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTodayHeaderBottomEnd.Location = new System.Drawing.Point(288, 106);
      this.cclTodayHeaderBottomEnd.Margin = new System.Windows.Forms.Padding(0);
      this.cclTodayHeaderBottomEnd.Name = "cclTodayHeaderBottomEnd";
      this.cclTodayHeaderBottomEnd.Size = new System.Drawing.Size(180, 20);
      this.cclTodayHeaderBottomEnd.TabIndex = 7;
      this.cclTodayHeaderBottomEnd.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderTopEnd
      // 
      this.cclDayHeaderTopEnd.Checked = false;
      this.cclDayHeaderTopEnd.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderTopEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderTopEnd.Location = new System.Drawing.Point(64, 64);
      this.cclDayHeaderTopEnd.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderTopEnd.Name = "cclDayHeaderTopEnd";
      this.cclDayHeaderTopEnd.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderTopEnd.TabIndex = 1;
      this.cclDayHeaderTopEnd.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderBottomStart
      // 
      this.cclDayHeaderBottomStart.Checked = false;
      this.cclDayHeaderBottomStart.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderBottomStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderBottomStart.Location = new System.Drawing.Point(64, 85);
      this.cclDayHeaderBottomStart.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderBottomStart.Name = "cclDayHeaderBottomStart";
      this.cclDayHeaderBottomStart.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderBottomStart.TabIndex = 2;
      this.cclDayHeaderBottomStart.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayHeaderBottomEnd
      // 
      this.cclDayHeaderBottomEnd.Checked = false;
      this.cclDayHeaderBottomEnd.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayHeaderBottomEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayHeaderBottomEnd.Location = new System.Drawing.Point(64, 105);
      this.cclDayHeaderBottomEnd.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayHeaderBottomEnd.Name = "cclDayHeaderBottomEnd";
      this.cclDayHeaderBottomEnd.Size = new System.Drawing.Size(180, 20);
      this.cclDayHeaderBottomEnd.TabIndex = 3;
      this.cclDayHeaderBottomEnd.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // myGroupBoxItem
      // 
      this.myGroupBoxItem.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxItem.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxItem.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBoxItem.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBoxItem.BorderThickness = 1F;
      this.myGroupBoxItem.Controls.Add(label22);
      this.myGroupBoxItem.Controls.Add(this.cclItemShadow);
      this.myGroupBoxItem.Controls.Add(label21);
      this.myGroupBoxItem.Controls.Add(label25);
      this.myGroupBoxItem.Controls.Add(label42);
      this.myGroupBoxItem.Controls.Add(this.cclItemBorder);
      this.myGroupBoxItem.Controls.Add(this.cclItemSelectedBorder);
      this.myGroupBoxItem.Controls.Add(this.cclItemSecondaryText);
      this.myGroupBoxItem.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBoxItem.GroupImage = null;
      this.myGroupBoxItem.GroupTitle = "予定";
      this.myGroupBoxItem.Location = new System.Drawing.Point(10, 395);
      this.myGroupBoxItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBoxItem.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBoxItem.Name = "myGroupBoxItem";
      this.myGroupBoxItem.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBoxItem.PaintGroupBox = false;
      this.myGroupBoxItem.RoundCorners = 10;
      this.myGroupBoxItem.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBoxItem.ShadowControl = false;
      this.myGroupBoxItem.ShadowThickness = 1;
      this.myGroupBoxItem.Size = new System.Drawing.Size(475, 105);
      this.myGroupBoxItem.TabIndex = 3;
      this.myGroupBoxItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
      // 
      // cclItemShadow
      // 
      this.cclItemShadow.Checked = false;
      this.cclItemShadow.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclItemShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclItemShadow.Location = new System.Drawing.Point(146, 78);
      this.cclItemShadow.Margin = new System.Windows.Forms.Padding(0);
      this.cclItemShadow.Name = "cclItemShadow";
      this.cclItemShadow.Size = new System.Drawing.Size(180, 19);
      this.cclItemShadow.TabIndex = 3;
      this.cclItemShadow.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclItemBorder
      // 
      this.cclItemBorder.Checked = false;
      this.cclItemBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclItemBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclItemBorder.Location = new System.Drawing.Point(146, 24);
      this.cclItemBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclItemBorder.Name = "cclItemBorder";
      this.cclItemBorder.Size = new System.Drawing.Size(180, 20);
      this.cclItemBorder.TabIndex = 0;
      this.cclItemBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclItemSelectedBorder
      // 
      this.cclItemSelectedBorder.Checked = false;
      this.cclItemSelectedBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclItemSelectedBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclItemSelectedBorder.Location = new System.Drawing.Point(146, 42);
      this.cclItemSelectedBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclItemSelectedBorder.Name = "cclItemSelectedBorder";
      this.cclItemSelectedBorder.Size = new System.Drawing.Size(180, 20);
      this.cclItemSelectedBorder.TabIndex = 1;
      this.cclItemSelectedBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclItemSecondaryText
      // 
      this.cclItemSecondaryText.Checked = false;
      this.cclItemSecondaryText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclItemSecondaryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclItemSecondaryText.Location = new System.Drawing.Point(146, 60);
      this.cclItemSecondaryText.Margin = new System.Windows.Forms.Padding(0);
      this.cclItemSecondaryText.Name = "cclItemSecondaryText";
      this.cclItemSecondaryText.Size = new System.Drawing.Size(180, 19);
      this.cclItemSecondaryText.TabIndex = 2;
      this.cclItemSecondaryText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // myGroupExpandMode
      // 
      this.myGroupExpandMode.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupExpandMode.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupExpandMode.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupExpandMode.BorderColor = System.Drawing.Color.Silver;
      this.myGroupExpandMode.BorderThickness = 1F;
      this.myGroupExpandMode.Controls.Add(this.label24);
      this.myGroupExpandMode.Controls.Add(this.label19);
      this.myGroupExpandMode.Controls.Add(label31);
      this.myGroupExpandMode.Controls.Add(label36);
      this.myGroupExpandMode.Controls.Add(this.cclTimeUnitBorderLight);
      this.myGroupExpandMode.Controls.Add(this.label4);
      this.myGroupExpandMode.Controls.Add(this.cclTimeUnitBorderDark);
      this.myGroupExpandMode.Controls.Add(label33);
      this.myGroupExpandMode.Controls.Add(label30);
      this.myGroupExpandMode.Controls.Add(label28);
      this.myGroupExpandMode.Controls.Add(this.cclDayTopSelectedBackground);
      this.myGroupExpandMode.Controls.Add(this.cclTimeScaleLine);
      this.myGroupExpandMode.Controls.Add(this.cclTimeUnitSelectedBackground);
      this.myGroupExpandMode.Controls.Add(label41);
      this.myGroupExpandMode.Controls.Add(this.cclTimeUnitHighlightedBackground);
      this.myGroupExpandMode.Controls.Add(label16);
      this.myGroupExpandMode.Controls.Add(label29);
      this.myGroupExpandMode.Controls.Add(this.cclDayTopSelectedBorder);
      this.myGroupExpandMode.Controls.Add(this.cclTimeUnitBackground);
      this.myGroupExpandMode.Controls.Add(this.cclDayTopBorder);
      this.myGroupExpandMode.Controls.Add(label20);
      this.myGroupExpandMode.Controls.Add(this.cclTimeScaleHours);
      this.myGroupExpandMode.Controls.Add(this.cclDayTopBackground);
      this.myGroupExpandMode.Controls.Add(label13);
      this.myGroupExpandMode.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupExpandMode.GroupImage = null;
      this.myGroupExpandMode.GroupTitle = "詳細表示モード";
      this.myGroupExpandMode.Location = new System.Drawing.Point(10, 40);
      this.myGroupExpandMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupExpandMode.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupExpandMode.Name = "myGroupExpandMode";
      this.myGroupExpandMode.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupExpandMode.PaintGroupBox = false;
      this.myGroupExpandMode.RoundCorners = 10;
      this.myGroupExpandMode.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupExpandMode.ShadowControl = false;
      this.myGroupExpandMode.ShadowThickness = 1;
      this.myGroupExpandMode.Size = new System.Drawing.Size(475, 344);
      this.myGroupExpandMode.TabIndex = 3;
      this.myGroupExpandMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(20, 146);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(44, 18);
      this.label24.TabIndex = 21;
      this.label24.Text = "時間帯";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(20, 37);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(128, 18);
      this.label19.TabIndex = 21;
      this.label19.Text = "終日・日またぎ予定欄";
      // 
      // cclTimeUnitBorderLight
      // 
      this.cclTimeUnitBorderLight.Checked = false;
      this.cclTimeUnitBorderLight.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeUnitBorderLight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeUnitBorderLight.Location = new System.Drawing.Point(146, 307);
      this.cclTimeUnitBorderLight.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeUnitBorderLight.Name = "cclTimeUnitBorderLight";
      this.cclTimeUnitBorderLight.Size = new System.Drawing.Size(180, 20);
      this.cclTimeUnitBorderLight.TabIndex = 10;
      this.cclTimeUnitBorderLight.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(20, 229);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(104, 18);
      this.label4.TabIndex = 19;
      this.label4.Text = "\u3000選択時の背景色";
      // 
      // cclTimeUnitBorderDark
      // 
      this.cclTimeUnitBorderDark.Checked = false;
      this.cclTimeUnitBorderDark.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeUnitBorderDark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeUnitBorderDark.Location = new System.Drawing.Point(146, 285);
      this.cclTimeUnitBorderDark.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeUnitBorderDark.Name = "cclTimeUnitBorderDark";
      this.cclTimeUnitBorderDark.Size = new System.Drawing.Size(180, 20);
      this.cclTimeUnitBorderDark.TabIndex = 9;
      this.cclTimeUnitBorderDark.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayTopSelectedBackground
      // 
      this.cclDayTopSelectedBackground.Checked = false;
      this.cclDayTopSelectedBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayTopSelectedBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayTopSelectedBackground.Location = new System.Drawing.Point(146, 98);
      this.cclDayTopSelectedBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayTopSelectedBackground.Name = "cclDayTopSelectedBackground";
      this.cclDayTopSelectedBackground.Size = new System.Drawing.Size(180, 20);
      this.cclDayTopSelectedBackground.TabIndex = 1;
      this.cclDayTopSelectedBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTimeScaleLine
      // 
      this.cclTimeScaleLine.Checked = false;
      this.cclTimeScaleLine.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeScaleLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeScaleLine.Location = new System.Drawing.Point(146, 264);
      this.cclTimeScaleLine.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeScaleLine.Name = "cclTimeScaleLine";
      this.cclTimeScaleLine.Size = new System.Drawing.Size(180, 20);
      this.cclTimeScaleLine.TabIndex = 8;
      this.cclTimeScaleLine.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTimeUnitSelectedBackground
      // 
      this.cclTimeUnitSelectedBackground.Checked = false;
      this.cclTimeUnitSelectedBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeUnitSelectedBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeUnitSelectedBackground.Location = new System.Drawing.Point(146, 227);
      this.cclTimeUnitSelectedBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeUnitSelectedBackground.Name = "cclTimeUnitSelectedBackground";
      this.cclTimeUnitSelectedBackground.Size = new System.Drawing.Size(180, 20);
      this.cclTimeUnitSelectedBackground.TabIndex = 7;
      this.cclTimeUnitSelectedBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTimeUnitHighlightedBackground
      // 
      this.cclTimeUnitHighlightedBackground.Checked = false;
      this.cclTimeUnitHighlightedBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeUnitHighlightedBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeUnitHighlightedBackground.Location = new System.Drawing.Point(146, 186);
      this.cclTimeUnitHighlightedBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeUnitHighlightedBackground.Name = "cclTimeUnitHighlightedBackground";
      this.cclTimeUnitHighlightedBackground.Size = new System.Drawing.Size(180, 20);
      this.cclTimeUnitHighlightedBackground.TabIndex = 5;
      this.cclTimeUnitHighlightedBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayTopSelectedBorder
      // 
      this.cclDayTopSelectedBorder.Checked = false;
      this.cclDayTopSelectedBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayTopSelectedBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayTopSelectedBorder.Location = new System.Drawing.Point(146, 118);
      this.cclDayTopSelectedBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayTopSelectedBorder.Name = "cclDayTopSelectedBorder";
      this.cclDayTopSelectedBorder.Size = new System.Drawing.Size(180, 20);
      this.cclDayTopSelectedBorder.TabIndex = 3;
      this.cclDayTopSelectedBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTimeUnitBackground
      // 
      this.cclTimeUnitBackground.Checked = false;
      this.cclTimeUnitBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeUnitBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeUnitBackground.Location = new System.Drawing.Point(146, 206);
      this.cclTimeUnitBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeUnitBackground.Name = "cclTimeUnitBackground";
      this.cclTimeUnitBackground.Size = new System.Drawing.Size(180, 20);
      this.cclTimeUnitBackground.TabIndex = 6;
      this.cclTimeUnitBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayTopBorder
      // 
      this.cclDayTopBorder.Checked = false;
      this.cclDayTopBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayTopBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayTopBorder.Location = new System.Drawing.Point(146, 76);
      this.cclDayTopBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayTopBorder.Name = "cclDayTopBorder";
      this.cclDayTopBorder.Size = new System.Drawing.Size(180, 20);
      this.cclDayTopBorder.TabIndex = 2;
      this.cclDayTopBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclTimeScaleHours
      // 
      this.cclTimeScaleHours.Checked = false;
      this.cclTimeScaleHours.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclTimeScaleHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclTimeScaleHours.Location = new System.Drawing.Point(146, 165);
      this.cclTimeScaleHours.Margin = new System.Windows.Forms.Padding(0);
      this.cclTimeScaleHours.Name = "cclTimeScaleHours";
      this.cclTimeScaleHours.Size = new System.Drawing.Size(180, 20);
      this.cclTimeScaleHours.TabIndex = 4;
      this.cclTimeScaleHours.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayTopBackground
      // 
      this.cclDayTopBackground.Checked = false;
      this.cclDayTopBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayTopBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayTopBackground.Location = new System.Drawing.Point(146, 54);
      this.cclDayTopBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayTopBackground.Name = "cclDayTopBackground";
      this.cclDayTopBackground.Size = new System.Drawing.Size(180, 20);
      this.cclDayTopBackground.TabIndex = 0;
      this.cclDayTopBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // myGroupShortMode
      // 
      this.myGroupShortMode.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupShortMode.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupShortMode.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupShortMode.BorderColor = System.Drawing.Color.Silver;
      this.myGroupShortMode.BorderThickness = 1F;
      this.myGroupShortMode.Controls.Add(label15);
      this.myGroupShortMode.Controls.Add(label40);
      this.myGroupShortMode.Controls.Add(this.cclDayBackgroundOdd);
      this.myGroupShortMode.Controls.Add(this.cclDayOverflowBackground);
      this.myGroupShortMode.Controls.Add(this.cclWeekHeaderBackground);
      this.myGroupShortMode.Controls.Add(label32);
      this.myGroupShortMode.Controls.Add(label26);
      this.myGroupShortMode.Controls.Add(this.cclDayOverflowBorder);
      this.myGroupShortMode.Controls.Add(this.cclDayBackgroundEven);
      this.myGroupShortMode.Controls.Add(label14);
      this.myGroupShortMode.Controls.Add(this.cclDayBackgroundSelected);
      this.myGroupShortMode.Controls.Add(this.cclWeekHeaderBorder);
      this.myGroupShortMode.Controls.Add(label11);
      this.myGroupShortMode.Controls.Add(this.cclWeekHeaderText);
      this.myGroupShortMode.Controls.Add(label2);
      this.myGroupShortMode.Controls.Add(label18);
      this.myGroupShortMode.Controls.Add(label3);
      this.myGroupShortMode.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupShortMode.GroupImage = null;
      this.myGroupShortMode.GroupTitle = "ショートモード";
      this.myGroupShortMode.Location = new System.Drawing.Point(10, 40);
      this.myGroupShortMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupShortMode.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupShortMode.Name = "myGroupShortMode";
      this.myGroupShortMode.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupShortMode.PaintGroupBox = false;
      this.myGroupShortMode.RoundCorners = 10;
      this.myGroupShortMode.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupShortMode.ShadowControl = false;
      this.myGroupShortMode.ShadowThickness = 1;
      this.myGroupShortMode.Size = new System.Drawing.Size(475, 258);
      this.myGroupShortMode.TabIndex = 3;
      this.myGroupShortMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
      // 
      // cclDayBackgroundOdd
      // 
      this.cclDayBackgroundOdd.Checked = false;
      this.cclDayBackgroundOdd.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayBackgroundOdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayBackgroundOdd.Location = new System.Drawing.Point(146, 130);
      this.cclDayBackgroundOdd.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayBackgroundOdd.Name = "cclDayBackgroundOdd";
      this.cclDayBackgroundOdd.Size = new System.Drawing.Size(180, 20);
      this.cclDayBackgroundOdd.TabIndex = 4;
      this.cclDayBackgroundOdd.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayOverflowBackground
      // 
      this.cclDayOverflowBackground.Checked = false;
      this.cclDayOverflowBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayOverflowBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayOverflowBackground.Location = new System.Drawing.Point(146, 205);
      this.cclDayOverflowBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayOverflowBackground.Name = "cclDayOverflowBackground";
      this.cclDayOverflowBackground.Size = new System.Drawing.Size(180, 20);
      this.cclDayOverflowBackground.TabIndex = 6;
      this.cclDayOverflowBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclWeekHeaderBackground
      // 
      this.cclWeekHeaderBackground.Checked = false;
      this.cclWeekHeaderBackground.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclWeekHeaderBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclWeekHeaderBackground.Location = new System.Drawing.Point(146, 50);
      this.cclWeekHeaderBackground.Margin = new System.Windows.Forms.Padding(0);
      this.cclWeekHeaderBackground.Name = "cclWeekHeaderBackground";
      this.cclWeekHeaderBackground.Size = new System.Drawing.Size(180, 20);
      this.cclWeekHeaderBackground.TabIndex = 1;
      this.cclWeekHeaderBackground.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayOverflowBorder
      // 
      this.cclDayOverflowBorder.Checked = false;
      this.cclDayOverflowBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayOverflowBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayOverflowBorder.Location = new System.Drawing.Point(146, 225);
      this.cclDayOverflowBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayOverflowBorder.Name = "cclDayOverflowBorder";
      this.cclDayOverflowBorder.Size = new System.Drawing.Size(180, 20);
      this.cclDayOverflowBorder.TabIndex = 7;
      this.cclDayOverflowBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayBackgroundEven
      // 
      this.cclDayBackgroundEven.Checked = false;
      this.cclDayBackgroundEven.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayBackgroundEven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayBackgroundEven.Location = new System.Drawing.Point(146, 109);
      this.cclDayBackgroundEven.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayBackgroundEven.Name = "cclDayBackgroundEven";
      this.cclDayBackgroundEven.Size = new System.Drawing.Size(180, 20);
      this.cclDayBackgroundEven.TabIndex = 3;
      this.cclDayBackgroundEven.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclDayBackgroundSelected
      // 
      this.cclDayBackgroundSelected.Checked = false;
      this.cclDayBackgroundSelected.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclDayBackgroundSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclDayBackgroundSelected.Location = new System.Drawing.Point(146, 152);
      this.cclDayBackgroundSelected.Margin = new System.Windows.Forms.Padding(0);
      this.cclDayBackgroundSelected.Name = "cclDayBackgroundSelected";
      this.cclDayBackgroundSelected.Size = new System.Drawing.Size(180, 20);
      this.cclDayBackgroundSelected.TabIndex = 5;
      this.cclDayBackgroundSelected.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclWeekHeaderBorder
      // 
      this.cclWeekHeaderBorder.Checked = false;
      this.cclWeekHeaderBorder.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclWeekHeaderBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclWeekHeaderBorder.Location = new System.Drawing.Point(146, 72);
      this.cclWeekHeaderBorder.Margin = new System.Windows.Forms.Padding(0);
      this.cclWeekHeaderBorder.Name = "cclWeekHeaderBorder";
      this.cclWeekHeaderBorder.Size = new System.Drawing.Size(180, 20);
      this.cclWeekHeaderBorder.TabIndex = 2;
      this.cclWeekHeaderBorder.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // cclWeekHeaderText
      // 
      this.cclWeekHeaderText.Checked = false;
      this.cclWeekHeaderText.Color = System.Drawing.SystemColors.ActiveCaption;
      this.cclWeekHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cclWeekHeaderText.Location = new System.Drawing.Point(146, 29);
      this.cclWeekHeaderText.Margin = new System.Windows.Forms.Padding(0);
      this.cclWeekHeaderText.Name = "cclWeekHeaderText";
      this.cclWeekHeaderText.Size = new System.Drawing.Size(180, 20);
      this.cclWeekHeaderText.TabIndex = 0;
      this.cclWeekHeaderText.ColorSelected += new System.EventHandler(this.ColorChanged);
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonOK.Location = new System.Drawing.Point(242, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(87, 33);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonCancel.Location = new System.Drawing.Point(453, 8);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(87, 33);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "キャンセル";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // label45
      // 
      this.label45.AutoSize = true;
      this.label45.Location = new System.Drawing.Point(12, 9);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(104, 18);
      this.label45.TabIndex = 6;
      this.label45.Text = "基準とするテーマ";
      // 
      // cbTheme
      // 
      this.cbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTheme.FormattingEnabled = true;
      this.cbTheme.Items.AddRange(new object[] {
            "標準",
            "モノトーン"});
      this.cbTheme.Location = new System.Drawing.Point(120, 4);
      this.cbTheme.Name = "cbTheme";
      this.cbTheme.Size = new System.Drawing.Size(224, 26);
      this.cbTheme.TabIndex = 0;
      this.cbTheme.SelectedIndexChanged += new System.EventHandler(this.cbTheme_SelectedIndexChanged);
      // 
      // buttonClearCheckBasic
      // 
      this.buttonClearCheckBasic.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonClearCheckBasic.Location = new System.Drawing.Point(10, 11);
      this.buttonClearCheckBasic.Name = "buttonClearCheckBasic";
      this.buttonClearCheckBasic.Size = new System.Drawing.Size(154, 23);
      this.buttonClearCheckBasic.TabIndex = 0;
      this.buttonClearCheckBasic.Text = "すべてのチェックを外す";
      this.toolTip1.SetToolTip(this.buttonClearCheckBasic, "このページにある色選択のチェックボックスをすべて外します。");
      this.buttonClearCheckBasic.UseVisualStyleBackColor = true;
      this.buttonClearCheckBasic.Click += new System.EventHandler(this.buttonClearCheckBasic_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonApply.Location = new System.Drawing.Point(347, 8);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(87, 33);
      this.buttonApply.TabIndex = 2;
      this.buttonApply.Text = "適用";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // buttonSaveTheme
      // 
      this.buttonSaveTheme.Image = global::Fentabex.Properties.Resources.Save;
      this.buttonSaveTheme.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonSaveTheme.Location = new System.Drawing.Point(350, 5);
      this.buttonSaveTheme.Name = "buttonSaveTheme";
      this.buttonSaveTheme.Size = new System.Drawing.Size(187, 26);
      this.buttonSaveTheme.TabIndex = 1;
      this.buttonSaveTheme.Text = "\u3000現在の設定に名前を付ける";
      this.buttonSaveTheme.UseVisualStyleBackColor = true;
      this.buttonSaveTheme.Click += new System.EventHandler(this.buttonSaveTheme_Click);
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(5, 13);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(100, 23);
      this.buttonReset.TabIndex = 0;
      this.buttonReset.Text = "リセット";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.buttonReset);
      this.panel1.Controls.Add(this.buttonOK);
      this.panel1.Controls.Add(this.buttonCancel);
      this.panel1.Controls.Add(this.buttonApply);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 552);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(784, 50);
      this.panel1.TabIndex = 10;
      // 
      // sideTabControl1
      // 
      this.sideTabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
      this.sideTabControl1.Controls.Add(this.tabPageBasic);
      this.sideTabControl1.Controls.Add(this.tabPageExpand);
      this.sideTabControl1.Controls.Add(this.tabPageShort);
      this.sideTabControl1.Controls.Add(this.tabPageSize);
      this.sideTabControl1.Controls.Add(this.tabPageEtc);
      this.sideTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sideTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.sideTabControl1.Font = new System.Drawing.Font("メイリオ", 9F);
      this.sideTabControl1.ImageList = this.imageList1;
      this.sideTabControl1.ItemSize = new System.Drawing.Size(50, 100);
      this.sideTabControl1.Location = new System.Drawing.Point(0, 36);
      this.sideTabControl1.Multiline = true;
      this.sideTabControl1.Name = "sideTabControl1";
      this.sideTabControl1.NonSelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.sideTabControl1.NonSelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
      this.sideTabControl1.SelectedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
      this.sideTabControl1.SelectedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(239)))));
      this.sideTabControl1.SelectedIndex = 0;
      this.sideTabControl1.Size = new System.Drawing.Size(784, 516);
      this.sideTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.sideTabControl1.TabIndex = 0;
      this.sideTabControl1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
      // 
      // tabPageBasic
      // 
      this.tabPageBasic.Controls.Add(label48);
      this.tabPageBasic.Controls.Add(this.buttonClearCheckBasic);
      this.tabPageBasic.Controls.Add(this.myGroupBoxBackColor);
      this.tabPageBasic.Controls.Add(this.myGroupBoxItem);
      this.tabPageBasic.Controls.Add(this.myGroupBoxDayHeader);
      this.tabPageBasic.Controls.Add(this.colorEditorBasic);
      this.tabPageBasic.ImageKey = "color.png";
      this.tabPageBasic.Location = new System.Drawing.Point(104, 4);
      this.tabPageBasic.Name = "tabPageBasic";
      this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageBasic.Size = new System.Drawing.Size(676, 508);
      this.tabPageBasic.TabIndex = 0;
      this.tabPageBasic.Text = "全体の色";
      this.tabPageBasic.UseVisualStyleBackColor = true;
      // 
      // myGroupBoxBackColor
      // 
      this.myGroupBoxBackColor.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxBackColor.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBoxBackColor.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBoxBackColor.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBoxBackColor.BorderThickness = 1F;
      this.myGroupBoxBackColor.Controls.Add(label44);
      this.myGroupBoxBackColor.Controls.Add(this.cclDayHeaderTopStart);
      this.myGroupBoxBackColor.Controls.Add(label43);
      this.myGroupBoxBackColor.Controls.Add(label37);
      this.myGroupBoxBackColor.Controls.Add(label39);
      this.myGroupBoxBackColor.Controls.Add(this.cclDayHeaderBottomEnd);
      this.myGroupBoxBackColor.Controls.Add(label38);
      this.myGroupBoxBackColor.Controls.Add(this.cclDayHeaderBottomStart);
      this.myGroupBoxBackColor.Controls.Add(label35);
      this.myGroupBoxBackColor.Controls.Add(this.cclDayHeaderTopEnd);
      this.myGroupBoxBackColor.Controls.Add(label10);
      this.myGroupBoxBackColor.Controls.Add(label34);
      this.myGroupBoxBackColor.Controls.Add(label27);
      this.myGroupBoxBackColor.Controls.Add(this.cclTodayHeaderBottomEnd);
      this.myGroupBoxBackColor.Controls.Add(label12);
      this.myGroupBoxBackColor.Controls.Add(this.cclTodayHeaderTopStart);
      this.myGroupBoxBackColor.Controls.Add(this.cclTodayHeaderBottomStart);
      this.myGroupBoxBackColor.Controls.Add(this.cclTodayHeaderTopEnd);
      this.myGroupBoxBackColor.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBoxBackColor.GroupImage = null;
      this.myGroupBoxBackColor.GroupTitle = "背景";
      this.myGroupBoxBackColor.Location = new System.Drawing.Point(10, 253);
      this.myGroupBoxBackColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBoxBackColor.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBoxBackColor.Name = "myGroupBoxBackColor";
      this.myGroupBoxBackColor.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBoxBackColor.PaintGroupBox = false;
      this.myGroupBoxBackColor.RoundCorners = 10;
      this.myGroupBoxBackColor.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBoxBackColor.ShadowControl = false;
      this.myGroupBoxBackColor.ShadowThickness = 1;
      this.myGroupBoxBackColor.Size = new System.Drawing.Size(475, 137);
      this.myGroupBoxBackColor.TabIndex = 3;
      this.myGroupBoxBackColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupBoxClicked);
      // 
      // tabPageExpand
      // 
      this.tabPageExpand.Controls.Add(label46);
      this.tabPageExpand.Controls.Add(this.buttonClearCheckExpand);
      this.tabPageExpand.Controls.Add(this.myGroupExpandMode);
      this.tabPageExpand.Controls.Add(this.colorEditorExpand);
      this.tabPageExpand.ImageKey = "CalendarSelect.png";
      this.tabPageExpand.Location = new System.Drawing.Point(104, 4);
      this.tabPageExpand.Name = "tabPageExpand";
      this.tabPageExpand.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageExpand.Size = new System.Drawing.Size(676, 508);
      this.tabPageExpand.TabIndex = 2;
      this.tabPageExpand.Text = "詳細表示\\nモードの色";
      this.tabPageExpand.UseVisualStyleBackColor = true;
      // 
      // buttonClearCheckExpand
      // 
      this.buttonClearCheckExpand.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonClearCheckExpand.Location = new System.Drawing.Point(10, 10);
      this.buttonClearCheckExpand.Name = "buttonClearCheckExpand";
      this.buttonClearCheckExpand.Size = new System.Drawing.Size(154, 23);
      this.buttonClearCheckExpand.TabIndex = 0;
      this.buttonClearCheckExpand.Text = "すべてのチェックを外す";
      this.buttonClearCheckExpand.UseVisualStyleBackColor = true;
      this.buttonClearCheckExpand.Click += new System.EventHandler(this.buttonClearCheckExpand_Click);
      // 
      // colorEditorExpand
      // 
      this.colorEditorExpand.Dock = System.Windows.Forms.DockStyle.Right;
      this.colorEditorExpand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.colorEditorExpand.Location = new System.Drawing.Point(493, 3);
      this.colorEditorExpand.Margin = new System.Windows.Forms.Padding(0);
      this.colorEditorExpand.MinimumSize = new System.Drawing.Size(1, 2);
      this.colorEditorExpand.Name = "colorEditorExpand";
      this.colorEditorExpand.SelectedColor = System.Drawing.Color.Empty;
      this.colorEditorExpand.Size = new System.Drawing.Size(180, 502);
      this.colorEditorExpand.TabIndex = 4;
      this.colorEditorExpand.NeedUpdateUI += new System.EventHandler(this.colorEditorExpand_NeedUpdateUI);
      // 
      // tabPageShort
      // 
      this.tabPageShort.Controls.Add(label47);
      this.tabPageShort.Controls.Add(this.buttonClearCheckShort);
      this.tabPageShort.Controls.Add(this.myGroupShortMode);
      this.tabPageShort.Controls.Add(this.colorEditorShort);
      this.tabPageShort.ImageKey = "CalendarSelectMonth.png";
      this.tabPageShort.Location = new System.Drawing.Point(104, 4);
      this.tabPageShort.Name = "tabPageShort";
      this.tabPageShort.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageShort.Size = new System.Drawing.Size(676, 508);
      this.tabPageShort.TabIndex = 1;
      this.tabPageShort.Text = "ショート\\nモードの色";
      this.tabPageShort.UseVisualStyleBackColor = true;
      // 
      // buttonClearCheckShort
      // 
      this.buttonClearCheckShort.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.buttonClearCheckShort.Location = new System.Drawing.Point(10, 10);
      this.buttonClearCheckShort.Name = "buttonClearCheckShort";
      this.buttonClearCheckShort.Size = new System.Drawing.Size(154, 23);
      this.buttonClearCheckShort.TabIndex = 6;
      this.buttonClearCheckShort.Text = "すべてのチェックを外す";
      this.buttonClearCheckShort.UseVisualStyleBackColor = true;
      this.buttonClearCheckShort.Click += new System.EventHandler(this.buttonClearCheckShort_Click);
      // 
      // colorEditorShort
      // 
      this.colorEditorShort.Dock = System.Windows.Forms.DockStyle.Right;
      this.colorEditorShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.colorEditorShort.Location = new System.Drawing.Point(493, 3);
      this.colorEditorShort.Margin = new System.Windows.Forms.Padding(0);
      this.colorEditorShort.MinimumSize = new System.Drawing.Size(1, 2);
      this.colorEditorShort.Name = "colorEditorShort";
      this.colorEditorShort.SelectedColor = System.Drawing.Color.Empty;
      this.colorEditorShort.Size = new System.Drawing.Size(180, 502);
      this.colorEditorShort.TabIndex = 4;
      this.colorEditorShort.NeedUpdateUI += new System.EventHandler(this.colorEditorShort_NeedUpdateUI);
      // 
      // tabPageSize
      // 
      this.tabPageSize.Controls.Add(this.myGroupBox4);
      this.tabPageSize.Controls.Add(this.myGroupBox3);
      this.tabPageSize.ImageIndex = 4;
      this.tabPageSize.Location = new System.Drawing.Point(104, 4);
      this.tabPageSize.Name = "tabPageSize";
      this.tabPageSize.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSize.Size = new System.Drawing.Size(676, 508);
      this.tabPageSize.TabIndex = 4;
      this.tabPageSize.Text = "各種サイズ";
      this.tabPageSize.UseVisualStyleBackColor = true;
      // 
      // myGroupBox4
      // 
      this.myGroupBox4.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox4.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox4.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBox4.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBox4.BorderThickness = 1F;
      this.myGroupBox4.Controls.Add(label49);
      this.myGroupBox4.Controls.Add(this.nudTimeScaleUnitHeight);
      this.myGroupBox4.Controls.Add(label50);
      this.myGroupBox4.Controls.Add(this.nudItemShadowPadding);
      this.myGroupBox4.Controls.Add(label57);
      this.myGroupBox4.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBox4.GroupImage = null;
      this.myGroupBox4.GroupTitle = "詳細モード固有";
      this.myGroupBox4.Location = new System.Drawing.Point(9, 273);
      this.myGroupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBox4.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBox4.Name = "myGroupBox4";
      this.myGroupBox4.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBox4.PaintGroupBox = false;
      this.myGroupBox4.RoundCorners = 10;
      this.myGroupBox4.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBox4.ShadowControl = false;
      this.myGroupBox4.ShadowThickness = 1;
      this.myGroupBox4.Size = new System.Drawing.Size(321, 112);
      this.myGroupBox4.TabIndex = 4;
      // 
      // nudTimeScaleUnitHeight
      // 
      this.nudTimeScaleUnitHeight.Location = new System.Drawing.Point(164, 35);
      this.nudTimeScaleUnitHeight.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.nudTimeScaleUnitHeight.Minimum = new decimal(new int[] {
            22,
            0,
            0,
            0});
      this.nudTimeScaleUnitHeight.Name = "nudTimeScaleUnitHeight";
      this.nudTimeScaleUnitHeight.Size = new System.Drawing.Size(48, 25);
      this.nudTimeScaleUnitHeight.TabIndex = 2;
      this.nudTimeScaleUnitHeight.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
      this.nudTimeScaleUnitHeight.ValueChanged += new System.EventHandler(this.nudTimeScaleUnitHeight_ValueChanged);
      // 
      // nudItemShadowPadding
      // 
      this.nudItemShadowPadding.Location = new System.Drawing.Point(164, 69);
      this.nudItemShadowPadding.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudItemShadowPadding.Name = "nudItemShadowPadding";
      this.nudItemShadowPadding.Size = new System.Drawing.Size(48, 25);
      this.nudItemShadowPadding.TabIndex = 2;
      this.nudItemShadowPadding.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudItemShadowPadding.ValueChanged += new System.EventHandler(this.nudItemShadowPadding_ValueChanged);
      // 
      // myGroupBox3
      // 
      this.myGroupBox3.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox3.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox3.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBox3.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBox3.BorderThickness = 1F;
      this.myGroupBox3.Controls.Add(this.flFont);
      this.myGroupBox3.Controls.Add(label59);
      this.myGroupBox3.Controls.Add(label58);
      this.myGroupBox3.Controls.Add(label53);
      this.myGroupBox3.Controls.Add(label56);
      this.myGroupBox3.Controls.Add(label55);
      this.myGroupBox3.Controls.Add(this.nudItemHeightMargin);
      this.myGroupBox3.Controls.Add(this.nudDayHeaderHeightMargin);
      this.myGroupBox3.Controls.Add(this.nudItemRoundness);
      this.myGroupBox3.Controls.Add(this.nudItemTextMargin);
      this.myGroupBox3.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBox3.GroupImage = null;
      this.myGroupBox3.GroupTitle = "詳細モード、ショートモード共通";
      this.myGroupBox3.Location = new System.Drawing.Point(10, 11);
      this.myGroupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBox3.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBox3.Name = "myGroupBox3";
      this.myGroupBox3.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBox3.PaintGroupBox = false;
      this.myGroupBox3.RoundCorners = 10;
      this.myGroupBox3.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBox3.ShadowControl = false;
      this.myGroupBox3.ShadowThickness = 1;
      this.myGroupBox3.Size = new System.Drawing.Size(321, 243);
      this.myGroupBox3.TabIndex = 4;
      // 
      // flFont
      // 
      this.flFont.Location = new System.Drawing.Point(58, 189);
      this.flFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.flFont.Name = "flFont";
      this.flFont.SelectedFont = new System.Drawing.Font("メイリオ", 9F);
      this.flFont.Size = new System.Drawing.Size(236, 29);
      this.flFont.TabIndex = 6;
      this.flFont.FontSelected += new System.EventHandler(this.flFont_FontSelected);
      // 
      // nudItemHeightMargin
      // 
      this.nudItemHeightMargin.Location = new System.Drawing.Point(163, 98);
      this.nudItemHeightMargin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudItemHeightMargin.Name = "nudItemHeightMargin";
      this.nudItemHeightMargin.Size = new System.Drawing.Size(48, 25);
      this.nudItemHeightMargin.TabIndex = 2;
      this.nudItemHeightMargin.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.nudItemHeightMargin.ValueChanged += new System.EventHandler(this.nudItemHeightMargin_ValueChanged);
      // 
      // nudDayHeaderHeightMargin
      // 
      this.nudDayHeaderHeightMargin.Location = new System.Drawing.Point(163, 32);
      this.nudDayHeaderHeightMargin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudDayHeaderHeightMargin.Name = "nudDayHeaderHeightMargin";
      this.nudDayHeaderHeightMargin.Size = new System.Drawing.Size(48, 25);
      this.nudDayHeaderHeightMargin.TabIndex = 2;
      this.nudDayHeaderHeightMargin.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudDayHeaderHeightMargin.ValueChanged += new System.EventHandler(this.nudDayHeaderHeightMargin_ValueChanged);
      // 
      // nudItemRoundness
      // 
      this.nudItemRoundness.Location = new System.Drawing.Point(163, 129);
      this.nudItemRoundness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudItemRoundness.Name = "nudItemRoundness";
      this.nudItemRoundness.Size = new System.Drawing.Size(48, 25);
      this.nudItemRoundness.TabIndex = 2;
      this.nudItemRoundness.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nudItemRoundness.ValueChanged += new System.EventHandler(this.nudItemRoundness_ValueChanged);
      // 
      // nudItemTextMargin
      // 
      this.nudItemTextMargin.Location = new System.Drawing.Point(163, 67);
      this.nudItemTextMargin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudItemTextMargin.Name = "nudItemTextMargin";
      this.nudItemTextMargin.Size = new System.Drawing.Size(48, 25);
      this.nudItemTextMargin.TabIndex = 2;
      this.nudItemTextMargin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nudItemTextMargin.ValueChanged += new System.EventHandler(this.nudItemTextMargin_ValueChanged);
      // 
      // tabPageEtc
      // 
      this.tabPageEtc.Controls.Add(this.myGroupBox5);
      this.tabPageEtc.Controls.Add(this.myGroupBox2);
      this.tabPageEtc.ImageKey = "Setting.png";
      this.tabPageEtc.Location = new System.Drawing.Point(104, 4);
      this.tabPageEtc.Name = "tabPageEtc";
      this.tabPageEtc.Size = new System.Drawing.Size(676, 508);
      this.tabPageEtc.TabIndex = 3;
      this.tabPageEtc.Text = "その他";
      this.tabPageEtc.UseVisualStyleBackColor = true;
      // 
      // myGroupBox5
      // 
      this.myGroupBox5.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox5.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox5.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBox5.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBox5.BorderThickness = 1F;
      this.myGroupBox5.Controls.Add(this.label60);
      this.myGroupBox5.Controls.Add(this.label54);
      this.myGroupBox5.Controls.Add(this.clDisplayRangeBackColor);
      this.myGroupBox5.Controls.Add(this.clDisplayRangeForeColor);
      this.myGroupBox5.Controls.Add(this.label52);
      this.myGroupBox5.Controls.Add(this.flDisplayRangeFont);
      this.myGroupBox5.Controls.Add(this.cbDisplayDisplayRange);
      this.myGroupBox5.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBox5.GroupImage = null;
      this.myGroupBox5.GroupTitle = "表示範囲の表示方法";
      this.myGroupBox5.Location = new System.Drawing.Point(16, 15);
      this.myGroupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBox5.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBox5.Name = "myGroupBox5";
      this.myGroupBox5.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBox5.PaintGroupBox = false;
      this.myGroupBox5.RoundCorners = 10;
      this.myGroupBox5.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBox5.ShadowControl = false;
      this.myGroupBox5.ShadowThickness = 1;
      this.myGroupBox5.Size = new System.Drawing.Size(321, 204);
      this.myGroupBox5.TabIndex = 4;
      // 
      // label60
      // 
      this.label60.AutoSize = true;
      this.label60.Location = new System.Drawing.Point(22, 163);
      this.label60.Name = "label60";
      this.label60.Size = new System.Drawing.Size(44, 18);
      this.label60.TabIndex = 4;
      this.label60.Text = "背景色";
      // 
      // label54
      // 
      this.label54.AutoSize = true;
      this.label54.Location = new System.Drawing.Point(22, 134);
      this.label54.Name = "label54";
      this.label54.Size = new System.Drawing.Size(44, 18);
      this.label54.TabIndex = 4;
      this.label54.Text = "文字色";
      // 
      // clDisplayRangeBackColor
      // 
      this.clDisplayRangeBackColor.Color = System.Drawing.SystemColors.ActiveCaption;
      this.clDisplayRangeBackColor.Location = new System.Drawing.Point(67, 163);
      this.clDisplayRangeBackColor.Name = "clDisplayRangeBackColor";
      this.clDisplayRangeBackColor.Size = new System.Drawing.Size(211, 23);
      this.clDisplayRangeBackColor.TabIndex = 3;
      this.clDisplayRangeBackColor.ColorSelected += new System.EventHandler(this.clDisplayRangeBackColor_ColorSelected);
      // 
      // clDisplayRangeForeColor
      // 
      this.clDisplayRangeForeColor.Color = System.Drawing.SystemColors.ActiveCaption;
      this.clDisplayRangeForeColor.Location = new System.Drawing.Point(67, 134);
      this.clDisplayRangeForeColor.Name = "clDisplayRangeForeColor";
      this.clDisplayRangeForeColor.Size = new System.Drawing.Size(211, 23);
      this.clDisplayRangeForeColor.TabIndex = 3;
      this.clDisplayRangeForeColor.ColorSelected += new System.EventHandler(this.clDisplayRangeForeColor_ColorSelected);
      // 
      // label52
      // 
      this.label52.AutoSize = true;
      this.label52.Location = new System.Drawing.Point(20, 65);
      this.label52.Name = "label52";
      this.label52.Size = new System.Drawing.Size(56, 18);
      this.label52.TabIndex = 2;
      this.label52.Text = "フォント";
      // 
      // flDisplayRangeFont
      // 
      this.flDisplayRangeFont.Location = new System.Drawing.Point(44, 87);
      this.flDisplayRangeFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.flDisplayRangeFont.Name = "flDisplayRangeFont";
      this.flDisplayRangeFont.SelectedFont = new System.Drawing.Font("メイリオ", 9F);
      this.flDisplayRangeFont.Size = new System.Drawing.Size(245, 36);
      this.flDisplayRangeFont.TabIndex = 1;
      this.flDisplayRangeFont.FontSelected += new System.EventHandler(this.flDisplayRangeFont_FontSelected);
      // 
      // cbDisplayDisplayRange
      // 
      this.cbDisplayDisplayRange.AutoSize = true;
      this.cbDisplayDisplayRange.Location = new System.Drawing.Point(20, 36);
      this.cbDisplayDisplayRange.Name = "cbDisplayDisplayRange";
      this.cbDisplayDisplayRange.Size = new System.Drawing.Size(279, 22);
      this.cbDisplayDisplayRange.TabIndex = 0;
      this.cbDisplayDisplayRange.Text = "表示中の範囲をスケジューラー上部に表示する";
      this.cbDisplayDisplayRange.UseVisualStyleBackColor = true;
      this.cbDisplayDisplayRange.CheckedChanged += new System.EventHandler(this.cbDisplayDisplayRange_CheckedChanged);
      // 
      // myGroupBox2
      // 
      this.myGroupBox2.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox2.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
      this.myGroupBox2.BackgroundGradientMode = Common.Controls.MyGroupBox.GroupBoxGradientMode.Vertical;
      this.myGroupBox2.BorderColor = System.Drawing.Color.Silver;
      this.myGroupBox2.BorderThickness = 1F;
      this.myGroupBox2.Controls.Add(this.buttonSetOperationTime);
      this.myGroupBox2.Controls.Add(this.label51);
      this.myGroupBox2.Controls.Add(this.cbTimeUnitRainbow);
      this.myGroupBox2.Controls.Add(this.cbSetBorderColorAqua);
      this.myGroupBox2.Controls.Add(this.cbRenderer);
      this.myGroupBox2.CustomGroupBoxColor = System.Drawing.SystemColors.Control;
      this.myGroupBox2.GroupImage = null;
      this.myGroupBox2.GroupTitle = "その他";
      this.myGroupBox2.Location = new System.Drawing.Point(16, 239);
      this.myGroupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.myGroupBox2.MinimumSize = new System.Drawing.Size(200, 0);
      this.myGroupBox2.Name = "myGroupBox2";
      this.myGroupBox2.Padding = new System.Windows.Forms.Padding(3);
      this.myGroupBox2.PaintGroupBox = false;
      this.myGroupBox2.RoundCorners = 10;
      this.myGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
      this.myGroupBox2.ShadowControl = false;
      this.myGroupBox2.ShadowThickness = 1;
      this.myGroupBox2.Size = new System.Drawing.Size(321, 214);
      this.myGroupBox2.TabIndex = 4;
      // 
      // buttonSetOperationTime
      // 
      this.buttonSetOperationTime.Location = new System.Drawing.Point(20, 135);
      this.buttonSetOperationTime.Name = "buttonSetOperationTime";
      this.buttonSetOperationTime.Size = new System.Drawing.Size(208, 29);
      this.buttonSetOperationTime.TabIndex = 5;
      this.buttonSetOperationTime.Text = "稼働時間を設定する";
      this.buttonSetOperationTime.UseVisualStyleBackColor = true;
      this.buttonSetOperationTime.Click += new System.EventHandler(this.buttonSetOperationTime_Click);
      // 
      // label51
      // 
      this.label51.AutoSize = true;
      this.label51.Location = new System.Drawing.Point(17, 42);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(92, 18);
      this.label51.TabIndex = 4;
      this.label51.Text = "予定の表示方法";
      // 
      // cbTimeUnitRainbow
      // 
      this.cbTimeUnitRainbow.AutoSize = true;
      this.cbTimeUnitRainbow.Checked = global::Fentabex.Properties.Settings.Default.IsTimeUnitRainbow;
      this.cbTimeUnitRainbow.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "IsTimeUnitRainbow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbTimeUnitRainbow.Location = new System.Drawing.Point(20, 173);
      this.cbTimeUnitRainbow.Name = "cbTimeUnitRainbow";
      this.cbTimeUnitRainbow.Size = new System.Drawing.Size(195, 22);
      this.cbTimeUnitRainbow.TabIndex = 1;
      this.cbTimeUnitRainbow.Text = "時間帯によって背景色を変える";
      this.toolTip1.SetToolTip(this.cbTimeUnitRainbow, "時間帯によってスケジューラーの背景色を変えます。");
      this.cbTimeUnitRainbow.UseVisualStyleBackColor = true;
      this.cbTimeUnitRainbow.CheckStateChanged += new System.EventHandler(this.InvalidateScheduler);
      // 
      // cbSetBorderColorAqua
      // 
      this.cbSetBorderColorAqua.AutoSize = true;
      this.cbSetBorderColorAqua.Checked = true;
      this.cbSetBorderColorAqua.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbSetBorderColorAqua.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Fentabex.Properties.Settings.Default, "BorderColorIsAqua", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbSetBorderColorAqua.Location = new System.Drawing.Point(20, 81);
      this.cbSetBorderColorAqua.Name = "cbSetBorderColorAqua";
      this.cbSetBorderColorAqua.Size = new System.Drawing.Size(219, 22);
      this.cbSetBorderColorAqua.TabIndex = 1;
      this.cbSetBorderColorAqua.Text = "予定のボーダー色を水色で統一する";
      this.cbSetBorderColorAqua.UseVisualStyleBackColor = true;
      this.cbSetBorderColorAqua.CheckedChanged += new System.EventHandler(this.cbSetBorderColorAqua_CheckedChanged);
      // 
      // cbRenderer
      // 
      this.cbRenderer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRenderer.FormattingEnabled = true;
      this.cbRenderer.Items.AddRange(new object[] {
            "グラデーション",
            "グラス",
            "タイル",
            "フレーム",
            "シンプル"});
      this.cbRenderer.Location = new System.Drawing.Point(115, 39);
      this.cbRenderer.Name = "cbRenderer";
      this.cbRenderer.Size = new System.Drawing.Size(186, 26);
      this.cbRenderer.TabIndex = 0;
      this.cbRenderer.SelectedIndexChanged += new System.EventHandler(this.cbRenderer_SelectedIndexChanged);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "color.png");
      this.imageList1.Images.SetKeyName(1, "CalendarSelect.png");
      this.imageList1.Images.SetKeyName(2, "CalendarSelectMonth.png");
      this.imageList1.Images.SetKeyName(3, "Setting.png");
      this.imageList1.Images.SetKeyName(4, "SizeVertical.png");
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.label45);
      this.panel2.Controls.Add(this.cbTheme);
      this.panel2.Controls.Add(this.buttonSaveTheme);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(784, 36);
      this.panel2.TabIndex = 12;
      // 
      // ScheduleDisplaySettingForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(784, 602);
      this.Controls.Add(this.sideTabControl1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "ScheduleDisplaySettingForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "スケジューラーの表示設定";
      this.myGroupBoxDayHeader.ResumeLayout(false);
      this.myGroupBoxDayHeader.PerformLayout();
      this.myGroupBoxItem.ResumeLayout(false);
      this.myGroupBoxItem.PerformLayout();
      this.myGroupExpandMode.ResumeLayout(false);
      this.myGroupExpandMode.PerformLayout();
      this.myGroupShortMode.ResumeLayout(false);
      this.myGroupShortMode.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.sideTabControl1.ResumeLayout(false);
      this.tabPageBasic.ResumeLayout(false);
      this.tabPageBasic.PerformLayout();
      this.myGroupBoxBackColor.ResumeLayout(false);
      this.myGroupBoxBackColor.PerformLayout();
      this.tabPageExpand.ResumeLayout(false);
      this.tabPageExpand.PerformLayout();
      this.tabPageShort.ResumeLayout(false);
      this.tabPageShort.PerformLayout();
      this.tabPageSize.ResumeLayout(false);
      this.myGroupBox4.ResumeLayout(false);
      this.myGroupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTimeScaleUnitHeight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemShadowPadding)).EndInit();
      this.myGroupBox3.ResumeLayout(false);
      this.myGroupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemHeightMargin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDayHeaderHeightMargin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemRoundness)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudItemTextMargin)).EndInit();
      this.tabPageEtc.ResumeLayout(false);
      this.myGroupBox5.ResumeLayout(false);
      this.myGroupBox5.PerformLayout();
      this.myGroupBox2.ResumeLayout(false);
      this.myGroupBox2.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Libs.ColorEditor.ColorEditorUserControl colorEditorBasic;
    private Common.Controls.CheckedColorLabel cclWeekHeaderText;
    private Common.Controls.CheckedColorLabel cclWeekHeaderBorder;
    private Common.Controls.CheckedColorLabel cclItemBorder;
    private Common.Controls.CheckedColorLabel cclItemSelectedBorder;
    private Common.Controls.CheckedColorLabel cclDayTopBorder;
    private Common.Controls.CheckedColorLabel cclDayTopSelectedBorder;
    private Common.Controls.CheckedColorLabel cclDayTopSelectedBackground;
    private Common.Controls.CheckedColorLabel cclDayTopBackground;
    private Common.Controls.CheckedColorLabel cclWeekDayName;
    private Common.Controls.CheckedColorLabel cclDayOverflowBorder;
    private Common.Controls.CheckedColorLabel cclTimeUnitSelectedBackground;
    private Common.Controls.CheckedColorLabel cclTodayBorder;
    private Common.Controls.CheckedColorLabel cclDayBorder;
    private Common.Controls.CheckedColorLabel cclDayHeaderTopEnd;
    private Common.Controls.CheckedColorLabel cclDayHeaderBottomEnd;
    private Common.Controls.CheckedColorLabel cclDayHeaderBottomStart;
    private Common.Controls.CheckedColorLabel cclTodayHeaderTopStart;
    private Common.Controls.CheckedColorLabel cclTodayHeaderTopEnd;
    private Common.Controls.CheckedColorLabel cclTodayHeaderBottomEnd;
    private Common.Controls.CheckedColorLabel cclTodayHeaderBottomStart;
    private Common.Controls.CheckedColorLabel cclDayBackgroundSelected;
    private Common.Controls.CheckedColorLabel cclDayOverflowBackground;
    private Common.Controls.CheckedColorLabel cclTimeUnitBorderDark;
    private Common.Controls.CheckedColorLabel cclTimeUnitBorderLight;
    private Common.Controls.CheckedColorLabel cclTimeUnitHighlightedBackground;
    private Common.Controls.CheckedColorLabel cclTimeUnitBackground;
    private Common.Controls.CheckedColorLabel cclTimeScaleHours;
    private Common.Controls.CheckedColorLabel cclTimeScaleLine;
    private Common.Controls.CheckedColorLabel cclWeekHeaderBackground;
    private Common.Controls.CheckedColorLabel cclItemShadow;
    private Common.Controls.CheckedColorLabel cclItemSecondaryText;
    private Common.Controls.CheckedColorLabel cclDayHeaderTopStart;
    private Common.Controls.CheckedColorLabel cclDayHeaderHolidayText;
    private Common.Controls.CheckedColorLabel cclDayHeaderSundayText;
    private Common.Controls.CheckedColorLabel cclDayHeaderSaturdayText;
    private Common.Controls.CheckedColorLabel cclDayHeaderText;
    private Common.Controls.CheckedColorLabel cclDayBackgroundOdd;
    private Common.Controls.CheckedColorLabel cclDayBackgroundEven;
    private Common.Controls.CheckedColorLabel cclWeekDayBackground;
    private System.Windows.Forms.Label label4;
    private Common.Controls.MyGroupBox myGroupBoxDayHeader;
    private Common.Controls.MyGroupBox myGroupBoxItem;
    private Common.Controls.MyGroupBox myGroupShortMode;
    private Common.Controls.MyGroupBox myGroupExpandMode;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.ComboBox cbTheme;
    private System.Windows.Forms.Button buttonClearCheckBasic;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.Button buttonSaveTheme;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.Panel panel1;
    private Common.Controls.SideTabControl sideTabControl1;
    private System.Windows.Forms.TabPage tabPageBasic;
    private Common.Controls.MyGroupBox myGroupBoxBackColor;
    private System.Windows.Forms.TabPage tabPageShort;
    private System.Windows.Forms.TabPage tabPageEtc;
    private Libs.ColorEditor.ColorEditorUserControl colorEditorShort;
    private System.Windows.Forms.TabPage tabPageExpand;
    private Libs.ColorEditor.ColorEditorUserControl colorEditorExpand;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button buttonClearCheckExpand;
    private System.Windows.Forms.Button buttonClearCheckShort;
    private System.Windows.Forms.NumericUpDown nudTimeScaleUnitHeight;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.ComboBox cbRenderer;
    private System.Windows.Forms.CheckBox cbSetBorderColorAqua;
    private Common.Controls.MyGroupBox myGroupBox2;
    private System.Windows.Forms.Button buttonSetOperationTime;
    private Common.Controls.MyGroupBox myGroupBox3;
    private System.Windows.Forms.NumericUpDown nudItemTextMargin;
    private System.Windows.Forms.NumericUpDown nudItemShadowPadding;
    private System.Windows.Forms.NumericUpDown nudItemRoundness;
    private System.Windows.Forms.NumericUpDown nudDayHeaderHeightMargin;
    private System.Windows.Forms.NumericUpDown nudItemHeightMargin;
    private Common.Controls.FontLabel flFont;
    private System.Windows.Forms.TabPage tabPageSize;
    private Common.Controls.MyGroupBox myGroupBox4;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.CheckBox cbTimeUnitRainbow;
    private Common.Controls.MyGroupBox myGroupBox5;
    private System.Windows.Forms.CheckBox cbDisplayDisplayRange;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Label label54;
    private Common.Controls.ColorLabel clDisplayRangeBackColor;
    private Common.Controls.ColorLabel clDisplayRangeForeColor;
    private System.Windows.Forms.Label label52;
    private Common.Controls.FontLabel flDisplayRangeFont;
  }
}
