namespace Fentabex.Forms
{
    partial class ScheduleForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripLabel toolStripLabel1;
            System.Windows.Forms.ToolStripLabel toolStripLabel2;
            System.Windows.Forms.ToolStripLabel toolStripLabel3;
            System.Windows.Forms.ToolStripLabel toolStripLabel4;
            System.Windows.Forms.ToolStripLabel toolStripLabel5;
            System.Windows.Forms.ToolStripLabel toolStripLabel6;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleForm));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGoogleAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGoogle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenURL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMainMenu = new System.Windows.Forms.ToolStrip();
            this.tsbCreateItem = new System.Windows.Forms.ToolStripButton();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOpenItemAsFentabex = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenItemAsGoogleCalendar = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenUrl = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDisplayManual = new System.Windows.Forms.ToolStripButton();
            this.tsbDisplay1Day = new System.Windows.Forms.ToolStripButton();
            this.tsbDisplayWeekDay = new System.Windows.Forms.ToolStripButton();
            this.tsbDisplay1Week = new System.Windows.Forms.ToolStripButton();
            this.tsbDisplay1Month = new System.Windows.Forms.ToolStripButton();
            this.tslDispMovePanel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOpenGoogleCalendar = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenOutlook = new System.Windows.Forms.ToolStripButton();
            this.toolStripMovePanel = new System.Windows.Forms.ToolStrip();
            this.tsbToday = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrevDay = new System.Windows.Forms.ToolStripButton();
            this.tsbNextDay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrevWeek = new System.Windows.Forms.ToolStripButton();
            this.tsbNextWeek = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrevMonth = new System.Windows.Forms.ToolStripButton();
            this.tsbNextMonth = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrevYear = new System.Windows.Forms.ToolStripButton();
            this.tsbNextYear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemoveDay = new System.Windows.Forms.ToolStripButton();
            this.tsbAddDay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrevItem = new System.Windows.Forms.ToolStripButton();
            this.tsbNextItem = new System.Windows.Forms.ToolStripButton();
            this.scrollBarEx = new Common.Controls.ScrollBarEx();
            this.labelDisplayRange = new System.Windows.Forms.Label();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.sv = new Fentabex.Schedule.ScheduleView();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.contextMenu.SuspendLayout();
            this.toolStripMainMenu.SuspendLayout();
            this.toolStripMovePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Enabled = false;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(20, 22);
            toolStripLabel1.Text = "日";
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Enabled = false;
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(20, 22);
            toolStripLabel2.Text = "週";
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Enabled = false;
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(20, 22);
            toolStripLabel3.Text = "月";
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.Enabled = false;
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new System.Drawing.Size(20, 22);
            toolStripLabel4.Text = "年";
            // 
            // toolStripLabel5
            // 
            toolStripLabel5.Enabled = false;
            toolStripLabel5.Name = "toolStripLabel5";
            toolStripLabel5.Size = new System.Drawing.Size(56, 22);
            toolStripLabel5.Text = "表示範囲";
            // 
            // toolStripLabel6
            // 
            toolStripLabel6.Enabled = false;
            toolStripLabel6.Name = "toolStripLabel6";
            toolStripLabel6.Size = new System.Drawing.Size(32, 22);
            toolStripLabel6.Text = "予定";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditItem,
            this.tsmiChangeTime,
            this.tsmiGoogleAdd,
            this.tsmiGoogle,
            this.tsmiOpenURL,
            this.tsmiChangeTitle,
            this.tsmiChangeCategory,
            this.tsmiChangeColor,
            this.tsmiDeleteItem,
            this.toolStripMenuItem1,
            this.tsmiNewItem,
            this.tsmiFind});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(239, 252);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // tsmiEditItem
            // 
            this.tsmiEditItem.Image = global::Fentabex.Properties.Resources.CalendarPencil;
            this.tsmiEditItem.Name = "tsmiEditItem";
            this.tsmiEditItem.Size = new System.Drawing.Size(238, 22);
            this.tsmiEditItem.Text = "(&E)予定の詳細画面を開く";
            this.tsmiEditItem.Click += new System.EventHandler(this.tsmiEditItem_Click);
            // 
            // tsmiChangeTime
            // 
            this.tsmiChangeTime.Image = global::Fentabex.Properties.Resources.ChangeTime;
            this.tsmiChangeTime.Name = "tsmiChangeTime";
            this.tsmiChangeTime.Size = new System.Drawing.Size(238, 22);
            this.tsmiChangeTime.Text = "(&T)予定時間を変更";
            this.tsmiChangeTime.Click += new System.EventHandler(this.tsmiChangeTime_Click);
            // 
            // tsmiGoogleAdd
            // 
            this.tsmiGoogleAdd.Image = global::Fentabex.Properties.Resources.GooglePlus;
            this.tsmiGoogleAdd.Name = "tsmiGoogleAdd";
            this.tsmiGoogleAdd.Size = new System.Drawing.Size(238, 22);
            this.tsmiGoogleAdd.Text = "(&O)Googleカレンダーへ登録";
            this.tsmiGoogleAdd.Click += new System.EventHandler(this.tsmiGoogleAdd_Click);
            // 
            // tsmiGoogle
            // 
            this.tsmiGoogle.Image = global::Fentabex.Properties.Resources.Google16Transparent;
            this.tsmiGoogle.Name = "tsmiGoogle";
            this.tsmiGoogle.Size = new System.Drawing.Size(238, 22);
            this.tsmiGoogle.Text = "(&G)Googleカレンダーで開く";
            this.tsmiGoogle.Click += new System.EventHandler(this.tsmiGoogle_Click);
            // 
            // tsmiOpenURL
            // 
            this.tsmiOpenURL.Image = global::Fentabex.Properties.Resources.Browser;
            this.tsmiOpenURL.Name = "tsmiOpenURL";
            this.tsmiOpenURL.Size = new System.Drawing.Size(238, 22);
            this.tsmiOpenURL.Text = "(&B)メモの中のURLを参照する";
            this.tsmiOpenURL.Click += new System.EventHandler(this.tsmiOpenURL_Click);
            // 
            // tsmiChangeTitle
            // 
            this.tsmiChangeTitle.Image = global::Fentabex.Properties.Resources.EditSmallCaps;
            this.tsmiChangeTitle.Name = "tsmiChangeTitle";
            this.tsmiChangeTitle.Size = new System.Drawing.Size(238, 22);
            this.tsmiChangeTitle.Text = "(&T)タイトルを変更";
            this.tsmiChangeTitle.Click += new System.EventHandler(this.tsmiChangeTitle_Click);
            // 
            // tsmiChangeCategory
            // 
            this.tsmiChangeCategory.Image = global::Fentabex.Properties.Resources.Category;
            this.tsmiChangeCategory.Name = "tsmiChangeCategory";
            this.tsmiChangeCategory.Size = new System.Drawing.Size(238, 22);
            this.tsmiChangeCategory.Text = "(&C)カテゴリーを変更";
            this.tsmiChangeCategory.Click += new System.EventHandler(this.tsmiChangeCategory_Click);
            // 
            // tsmiChangeColor
            // 
            this.tsmiChangeColor.Image = global::Fentabex.Properties.Resources.ColorManagement;
            this.tsmiChangeColor.Name = "tsmiChangeColor";
            this.tsmiChangeColor.Size = new System.Drawing.Size(238, 22);
            this.tsmiChangeColor.Text = "(&C)色を変更";
            this.tsmiChangeColor.Click += new System.EventHandler(this.tsmiChangeColor_Click);
            // 
            // tsmiDeleteItem
            // 
            this.tsmiDeleteItem.Image = global::Fentabex.Properties.Resources.CalendarDelete;
            this.tsmiDeleteItem.Name = "tsmiDeleteItem";
            this.tsmiDeleteItem.Size = new System.Drawing.Size(238, 22);
            this.tsmiDeleteItem.Text = "(&D)削除";
            this.tsmiDeleteItem.Click += new System.EventHandler(this.tsmiDeleteItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(235, 6);
            // 
            // tsmiNewItem
            // 
            this.tsmiNewItem.Image = global::Fentabex.Properties.Resources.NewItem;
            this.tsmiNewItem.Name = "tsmiNewItem";
            this.tsmiNewItem.Size = new System.Drawing.Size(238, 22);
            this.tsmiNewItem.Text = "(&N)予定の新規登録";
            this.tsmiNewItem.Click += new System.EventHandler(this.tsmiNewItem_Click);
            // 
            // tsmiFind
            // 
            this.tsmiFind.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFind.Image")));
            this.tsmiFind.Name = "tsmiFind";
            this.tsmiFind.Size = new System.Drawing.Size(238, 22);
            this.tsmiFind.Text = "(&F)検索";
            this.tsmiFind.Click += new System.EventHandler(this.tsmiFind_Click);
            // 
            // toolStripMainMenu
            // 
            this.toolStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreateItem,
            this.tsbFind,
            this.toolStripSeparator3,
            this.tsbOpenItemAsFentabex,
            this.tsbOpenItemAsGoogleCalendar,
            this.tsbOpenUrl,
            this.tsbDeleteItem,
            this.toolStripSeparator2,
            this.tsbDisplayManual,
            this.tsbDisplay1Day,
            this.tsbDisplayWeekDay,
            this.tsbDisplay1Week,
            this.tsbDisplay1Month,
            this.tslDispMovePanel,
            this.toolStripSeparator1,
            this.tsbOpenGoogleCalendar,
            this.tsbOpenOutlook});
            this.toolStripMainMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMainMenu.Name = "toolStripMainMenu";
            this.toolStripMainMenu.Size = new System.Drawing.Size(674, 25);
            this.toolStripMainMenu.TabIndex = 2;
            // 
            // tsbCreateItem
            // 
            this.tsbCreateItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCreateItem.Image = global::Fentabex.Properties.Resources.NewItem;
            this.tsbCreateItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateItem.Name = "tsbCreateItem";
            this.tsbCreateItem.Size = new System.Drawing.Size(23, 22);
            this.tsbCreateItem.ToolTipText = "予定を新規に作成します（Inertキー、または、Ctrl+n）";
            this.tsbCreateItem.Click += new System.EventHandler(this.tsbCreateItem_Click);
            // 
            // tsbFind
            // 
            this.tsbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFind.Image = global::Fentabex.Properties.Resources.Find;
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(23, 22);
            this.tsbFind.ToolTipText = "予定の検索ダイアログを表示します（Ctrl+F）";
            this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOpenItemAsFentabex
            // 
            this.tsbOpenItemAsFentabex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenItemAsFentabex.Enabled = false;
            this.tsbOpenItemAsFentabex.Image = global::Fentabex.Properties.Resources.CalendarPencil;
            this.tsbOpenItemAsFentabex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenItemAsFentabex.Name = "tsbOpenItemAsFentabex";
            this.tsbOpenItemAsFentabex.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenItemAsFentabex.ToolTipText = "選択した予定をFentabexで開きます";
            this.tsbOpenItemAsFentabex.Click += new System.EventHandler(this.tsbOpenItemAsFentabex_Click);
            // 
            // tsbOpenItemAsGoogleCalendar
            // 
            this.tsbOpenItemAsGoogleCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenItemAsGoogleCalendar.Enabled = false;
            this.tsbOpenItemAsGoogleCalendar.Image = global::Fentabex.Properties.Resources.Google16Transparent;
            this.tsbOpenItemAsGoogleCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenItemAsGoogleCalendar.Name = "tsbOpenItemAsGoogleCalendar";
            this.tsbOpenItemAsGoogleCalendar.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenItemAsGoogleCalendar.ToolTipText = "選択した予定をGoogleカレンダーで開きます";
            this.tsbOpenItemAsGoogleCalendar.Click += new System.EventHandler(this.tsbOpenItemAsGoogleCalendar_Click);
            // 
            // tsbOpenUrl
            // 
            this.tsbOpenUrl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenUrl.Enabled = false;
            this.tsbOpenUrl.Image = global::Fentabex.Properties.Resources.Browser;
            this.tsbOpenUrl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenUrl.Name = "tsbOpenUrl";
            this.tsbOpenUrl.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenUrl.Text = "予定のメモ欄に記載されているURLをブラウザで開きます";
            this.tsbOpenUrl.Click += new System.EventHandler(this.tsbOpenUrl_Click);
            // 
            // tsbDeleteItem
            // 
            this.tsbDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteItem.Enabled = false;
            this.tsbDeleteItem.Image = global::Fentabex.Properties.Resources.Delete;
            this.tsbDeleteItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteItem.Name = "tsbDeleteItem";
            this.tsbDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.tsbDeleteItem.ToolTipText = "選択した予定を削除します (Delキー)";
            this.tsbDeleteItem.Click += new System.EventHandler(this.tsbDeleteItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDisplayManual
            // 
            this.tsbDisplayManual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplayManual.Image = ((System.Drawing.Image)(resources.GetObject("tsbDisplayManual.Image")));
            this.tsbDisplayManual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplayManual.Name = "tsbDisplayManual";
            this.tsbDisplayManual.Size = new System.Drawing.Size(23, 22);
            this.tsbDisplayManual.Text = "カレンダー画面で選択した日を表示します";
            this.tsbDisplayManual.Click += new System.EventHandler(this.tsbDisplayManual_Click);
            // 
            // tsbDisplay1Day
            // 
            this.tsbDisplay1Day.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplay1Day.Image = global::Fentabex.Properties.Resources.CalendarSelect;
            this.tsbDisplay1Day.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplay1Day.Name = "tsbDisplay1Day";
            this.tsbDisplay1Day.Size = new System.Drawing.Size(23, 22);
            this.tsbDisplay1Day.ToolTipText = "1日のみ表示します";
            this.tsbDisplay1Day.Click += new System.EventHandler(this.tsbDisplay1Day_Click);
            // 
            // tsbDisplayWeekDay
            // 
            this.tsbDisplayWeekDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplayWeekDay.Image = global::Fentabex.Properties.Resources.CalendarSelectWeek;
            this.tsbDisplayWeekDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplayWeekDay.Name = "tsbDisplayWeekDay";
            this.tsbDisplayWeekDay.Size = new System.Drawing.Size(23, 22);
            this.tsbDisplayWeekDay.ToolTipText = "月曜日～金曜日を表示します";
            this.tsbDisplayWeekDay.Click += new System.EventHandler(this.tsbDisplaySelectSpan_Click);
            // 
            // tsbDisplay1Week
            // 
            this.tsbDisplay1Week.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplay1Week.Image = global::Fentabex.Properties.Resources.Calendar1Week;
            this.tsbDisplay1Week.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplay1Week.Name = "tsbDisplay1Week";
            this.tsbDisplay1Week.Size = new System.Drawing.Size(23, 22);
            this.tsbDisplay1Week.ToolTipText = "1週間表示します";
            this.tsbDisplay1Week.Click += new System.EventHandler(this.tsbDisplay1Week_Click);
            // 
            // tsbDisplay1Month
            // 
            this.tsbDisplay1Month.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplay1Month.Image = global::Fentabex.Properties.Resources.CalendarSelectMonth;
            this.tsbDisplay1Month.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplay1Month.Name = "tsbDisplay1Month";
            this.tsbDisplay1Month.Size = new System.Drawing.Size(23, 22);
            this.tsbDisplay1Month.ToolTipText = "1か月表示します";
            this.tsbDisplay1Month.Click += new System.EventHandler(this.tsbDisplay1Month_Click);
            // 
            // tslDispMovePanel
            // 
            this.tslDispMovePanel.IsLink = true;
            this.tslDispMovePanel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tslDispMovePanel.LinkColor = System.Drawing.Color.Black;
            this.tslDispMovePanel.Name = "tslDispMovePanel";
            this.tslDispMovePanel.Size = new System.Drawing.Size(104, 22);
            this.tslDispMovePanel.Text = "移動パネルを表示";
            this.tslDispMovePanel.ToolTipText = "表示する日を移動するためのパネルを表示します（d キー)";
            this.tslDispMovePanel.Click += new System.EventHandler(this.tslDispMovePanel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOpenGoogleCalendar
            // 
            this.tsbOpenGoogleCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenGoogleCalendar.Image = global::Fentabex.Properties.Resources.Google;
            this.tsbOpenGoogleCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenGoogleCalendar.Name = "tsbOpenGoogleCalendar";
            this.tsbOpenGoogleCalendar.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenGoogleCalendar.ToolTipText = "Googleカレンダーを開きます";
            this.tsbOpenGoogleCalendar.Click += new System.EventHandler(this.tsbOpenGoogleCalendar_Click);
            // 
            // tsbOpenOutlook
            // 
            this.tsbOpenOutlook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenOutlook.Image = global::Fentabex.Properties.Resources.Outlook;
            this.tsbOpenOutlook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenOutlook.Name = "tsbOpenOutlook";
            this.tsbOpenOutlook.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenOutlook.ToolTipText = "Outlookの予定表を開きます。";
            this.tsbOpenOutlook.Click += new System.EventHandler(this.tsbOpenOutlook_Click);
            // 
            // toolStripMovePanel
            // 
            this.toolStripMovePanel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", global::Fentabex.Properties.Settings.Default, "SchedulerMovePanelVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.toolStripMovePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToday,
            this.toolStripSeparator8,
            this.tsbPrevDay,
            toolStripLabel1,
            this.tsbNextDay,
            this.toolStripSeparator5,
            this.tsbPrevWeek,
            toolStripLabel2,
            this.tsbNextWeek,
            this.toolStripSeparator6,
            this.tsbPrevMonth,
            toolStripLabel3,
            this.tsbNextMonth,
            this.toolStripSeparator7,
            this.tsbPrevYear,
            toolStripLabel4,
            this.tsbNextYear,
            this.toolStripSeparator9,
            this.tsbRemoveDay,
            toolStripLabel5,
            this.tsbAddDay,
            this.toolStripSeparator4,
            this.tsbPrevItem,
            toolStripLabel6,
            this.tsbNextItem});
            this.toolStripMovePanel.Location = new System.Drawing.Point(0, 25);
            this.toolStripMovePanel.Name = "toolStripMovePanel";
            this.toolStripMovePanel.Size = new System.Drawing.Size(674, 25);
            this.toolStripMovePanel.TabIndex = 5;
            this.toolStripMovePanel.Visible = global::Fentabex.Properties.Settings.Default.SchedulerMovePanelVisible;
            // 
            // tsbToday
            // 
            this.tsbToday.IsLink = true;
            this.tsbToday.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tsbToday.LinkColor = System.Drawing.Color.Black;
            this.tsbToday.Name = "tsbToday";
            this.tsbToday.Size = new System.Drawing.Size(32, 22);
            this.tsbToday.Text = "今日";
            this.tsbToday.ToolTipText = "今日を表示します（t キー）";
            this.tsbToday.Click += new System.EventHandler(this.btnMoveToday);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrevDay
            // 
            this.tsbPrevDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevDay.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrevDay.Image")));
            this.tsbPrevDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevDay.Name = "tsbPrevDay";
            this.tsbPrevDay.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevDay.ToolTipText = "1日前に移動します（←キー）";
            this.tsbPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // tsbNextDay
            // 
            this.tsbNextDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextDay.Image = ((System.Drawing.Image)(resources.GetObject("tsbNextDay.Image")));
            this.tsbNextDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextDay.Name = "tsbNextDay";
            this.tsbNextDay.Size = new System.Drawing.Size(23, 22);
            this.tsbNextDay.ToolTipText = "次の日に移動します（→キー）";
            this.tsbNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrevWeek
            // 
            this.tsbPrevWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevWeek.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrevWeek.Image")));
            this.tsbPrevWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevWeek.Name = "tsbPrevWeek";
            this.tsbPrevWeek.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevWeek.ToolTipText = "前の週に移動します\r\n\u3000拡張表示時：Ctrl＋←\r\n\u3000縮小表示時：↑キー";
            this.tsbPrevWeek.Click += new System.EventHandler(this.btnPrevWeek_Click);
            // 
            // tsbNextWeek
            // 
            this.tsbNextWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextWeek.Image = ((System.Drawing.Image)(resources.GetObject("tsbNextWeek.Image")));
            this.tsbNextWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextWeek.Name = "tsbNextWeek";
            this.tsbNextWeek.Size = new System.Drawing.Size(23, 22);
            this.tsbNextWeek.ToolTipText = "次の週に移動します\r\n\u3000拡張表示時：Ctrl＋→\r\n\u3000縮小表示時：↓キー";
            this.tsbNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrevMonth
            // 
            this.tsbPrevMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevMonth.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrevMonth.Image")));
            this.tsbPrevMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevMonth.Name = "tsbPrevMonth";
            this.tsbPrevMonth.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevMonth.ToolTipText = "前の月に移動します\r\n\u3000拡張表示時：Ctrl＋Shift＋←\r\n\u3000縮小表示時：PageUpキー";
            this.tsbPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // tsbNextMonth
            // 
            this.tsbNextMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextMonth.Image = ((System.Drawing.Image)(resources.GetObject("tsbNextMonth.Image")));
            this.tsbNextMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextMonth.Name = "tsbNextMonth";
            this.tsbNextMonth.Size = new System.Drawing.Size(23, 22);
            this.tsbNextMonth.ToolTipText = "次の月に移動します\r\n\u3000拡張表示時：Ctrl＋Shift＋→\r\n\u3000縮小表示時：PageDownキー";
            this.tsbNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrevYear
            // 
            this.tsbPrevYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevYear.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrevYear.Image")));
            this.tsbPrevYear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevYear.Name = "tsbPrevYear";
            this.tsbPrevYear.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevYear.ToolTipText = "前の年に移動します";
            this.tsbPrevYear.Click += new System.EventHandler(this.btnPrevYear_Click);
            // 
            // tsbNextYear
            // 
            this.tsbNextYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextYear.Image = ((System.Drawing.Image)(resources.GetObject("tsbNextYear.Image")));
            this.tsbNextYear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextYear.Name = "tsbNextYear";
            this.tsbNextYear.Size = new System.Drawing.Size(23, 22);
            this.tsbNextYear.ToolTipText = "次の年に移動します";
            this.tsbNextYear.Click += new System.EventHandler(this.btnNextYear_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRemoveDay
            // 
            this.tsbRemoveDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemoveDay.Image = global::Fentabex.Properties.Resources.RangeShort;
            this.tsbRemoveDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveDay.Name = "tsbRemoveDay";
            this.tsbRemoveDay.Size = new System.Drawing.Size(23, 22);
            this.tsbRemoveDay.ToolTipText = "表示範囲を狭めます";
            this.tsbRemoveDay.Click += new System.EventHandler(this.btnRemoveDay_Click);
            // 
            // tsbAddDay
            // 
            this.tsbAddDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddDay.Image = global::Fentabex.Properties.Resources.RangeExpand;
            this.tsbAddDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddDay.Name = "tsbAddDay";
            this.tsbAddDay.Size = new System.Drawing.Size(23, 22);
            this.tsbAddDay.ToolTipText = "表示範囲を広げます";
            this.tsbAddDay.Click += new System.EventHandler(this.btnAddDay_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrevItem
            // 
            this.tsbPrevItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevItem.Image = global::Fentabex.Properties.Resources.SelectPrevItem;
            this.tsbPrevItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevItem.Name = "tsbPrevItem";
            this.tsbPrevItem.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevItem.Text = "前の予定を選択します(Ctrl+↑)";
            this.tsbPrevItem.Click += new System.EventHandler(this.tsbPrevItem_Click);
            // 
            // tsbNextItem
            // 
            this.tsbNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextItem.Image = global::Fentabex.Properties.Resources.SelectNextItem;
            this.tsbNextItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextItem.Name = "tsbNextItem";
            this.tsbNextItem.Size = new System.Drawing.Size(23, 22);
            this.tsbNextItem.Text = "次の予定を選択します（Ctrl+↓)";
            this.tsbNextItem.Click += new System.EventHandler(this.tsbNextItem_Click);
            // 
            // scrollBarEx
            // 
            this.scrollBarEx.Dock = System.Windows.Forms.DockStyle.Right;
            this.scrollBarEx.Location = new System.Drawing.Point(655, 50);
            this.scrollBarEx.Maximum = 47;
            this.scrollBarEx.Name = "scrollBarEx";
            this.scrollBarEx.Size = new System.Drawing.Size(19, 240);
            this.scrollBarEx.TabIndex = 3;
            this.scrollBarEx.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarEx_Scroll);
            // 
            // labelDisplayRange
            // 
            this.labelDisplayRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDisplayRange.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDisplayRange.Location = new System.Drawing.Point(0, 51);
            this.labelDisplayRange.Name = "labelDisplayRange";
            this.labelDisplayRange.Size = new System.Drawing.Size(655, 21);
            this.labelDisplayRange.TabIndex = 6;
            this.labelDisplayRange.Text = "label1";
            this.labelDisplayRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBorder
            // 
            this.panelBorder.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBorder.Location = new System.Drawing.Point(0, 50);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(655, 1);
            this.panelBorder.TabIndex = 7;
            // 
            // sv
            // 
            this.sv.ContextMenuStrip = this.contextMenu;
            this.sv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sv.Font = new System.Drawing.Font("メイリオ", 9F);
            this.sv.ItemsTimeFormat = "HH:mm";
            this.sv.Location = new System.Drawing.Point(0, 72);
            this.sv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sv.Name = "sv";
            this.sv.Size = new System.Drawing.Size(655, 218);
            this.sv.TabIndex = 0;
            this.sv.LoadItems += new System.EventHandler<Fentabex.Schedule.LoadEventArgs>(this.schedule_LoadItems);
            this.sv.DayHeaderClick += new Fentabex.Schedule.ScheduleView.ScheduleDayEventHandler(this.schedule_DayHeaderClick);
            this.sv.ItemCreated += new Fentabex.Schedule.ScheduleView.ScheduleItemCancelEventHandler(this.schedule_ItemCreated);
            this.sv.ItemDeleting += new Fentabex.Schedule.ScheduleView.ScheduleItemCancelEventHandler(this.schedule_ItemDeleting);
            this.sv.ItemDeleted += new System.EventHandler<Fentabex.Schedule.ItemEventArgs>(this.schedule_ItemDeleted);
            this.sv.ItemTextEdited += new Fentabex.Schedule.ScheduleView.ScheduleItemCancelEventHandler(this.schedule_ItemTextEdited);
            this.sv.ItemDatesChanged += new System.EventHandler<Fentabex.Schedule.ItemEventArgs>(this.schedule_ItemDatesChanged);
            this.sv.ItemDoubleClick += new System.EventHandler<Fentabex.Schedule.ItemEventArgs>(this.schedule_ItemDoubleClick);
            this.sv.TimeUnitsChanged += new System.EventHandler(this.schedule_ScrollTimeUnitsChanged);
            this.sv.ViewRangeChanged += new System.EventHandler(this.schedule_ViewRangeChanged);
            this.sv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schedule_KeyDown);
            this.sv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sv_MouseClick);
            this.sv.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.schedule_PreviewKeyDown);
            this.sv.Resize += new System.EventHandler(this.schedule_Resize);
            // 
            // ScheduleForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(674, 290);
            this.Controls.Add(this.sv);
            this.Controls.Add(this.labelDisplayRange);
            this.Controls.Add(this.panelBorder);
            this.Controls.Add(this.scrollBarEx);
            this.Controls.Add(this.toolStripMovePanel);
            this.Controls.Add(this.toolStripMainMenu);
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::Fentabex.Properties.Settings.Default, "SchedulerShowInTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(100, 100);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleForm";
            this.ShowInTaskbar = global::Fentabex.Properties.Settings.Default.SchedulerShowInTaskbar;
            this.Text = "ScheduleForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
            this.Load += new System.EventHandler(this.ScheduleForm_Load);
            this.ResizeEnd += new System.EventHandler(this.ScheduleForm_ResizeEnd);
            this.VisibleChanged += new System.EventHandler(this.ScheduleForm_VisibleChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ScheduleForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ScheduleForm_DragEnter);
            this.contextMenu.ResumeLayout(false);
            this.toolStripMainMenu.ResumeLayout(false);
            this.toolStripMainMenu.PerformLayout();
            this.toolStripMovePanel.ResumeLayout(false);
            this.toolStripMovePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeCategory;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private Common.Controls.ScrollBarEx scrollBarEx;
        private System.Windows.Forms.ToolStripMenuItem tsmiFind;
        private Fentabex.Schedule.ScheduleView sv;
        private System.Windows.Forms.ToolStripMenuItem tsmiGoogle;
        private System.Windows.Forms.ToolStrip toolStripMainMenu;
        private System.Windows.Forms.ToolStripButton tsbDisplay1Day;
        private System.Windows.Forms.ToolStripButton tsbDisplayWeekDay;
        private System.Windows.Forms.ToolStripButton tsbDisplay1Week;
        private System.Windows.Forms.ToolStripButton tsbDisplay1Month;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbOpenGoogleCalendar;
        private System.Windows.Forms.ToolStripButton tsbOpenItemAsGoogleCalendar;
        private System.Windows.Forms.ToolStripButton tsbOpenItemAsFentabex;
        private System.Windows.Forms.ToolStripButton tsbCreateItem;
        private System.Windows.Forms.ToolStripButton tsbDeleteItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolStripMovePanel;
        private System.Windows.Forms.ToolStripButton tsbRemoveDay;
        private System.Windows.Forms.ToolStripButton tsbAddDay;
        private System.Windows.Forms.ToolStripButton tsbPrevDay;
        private System.Windows.Forms.ToolStripButton tsbNextDay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbPrevWeek;
        private System.Windows.Forms.ToolStripButton tsbNextWeek;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbPrevMonth;
        private System.Windows.Forms.ToolStripButton tsbNextMonth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbPrevYear;
        private System.Windows.Forms.ToolStripButton tsbNextYear;
        private System.Windows.Forms.ToolStripLabel tsbToday;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel tslDispMovePanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbPrevItem;
        private System.Windows.Forms.ToolStripButton tsbNextItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiGoogleAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenURL;
        private System.Windows.Forms.ToolStripButton tsbOpenUrl;
        private System.Windows.Forms.ToolStripButton tsbDisplayManual;
        private System.Windows.Forms.Label labelDisplayRange;
        private System.Windows.Forms.Panel panelBorder;
        private System.Windows.Forms.ToolStripButton tsbOpenOutlook;
    }
}
