/*
 * Builds the catalog of calendar commands, remembers which ones the user placed on the title bar,
 * and runs a command when its button or context-menu entry is clicked. CreateItems fills Items
 * with every command, including child items under their parents. Initialize then loads the chosen
 * commands from a text file in the roaming folder, and falls back to a default set that it saves.
 * Buttons and menu entries carry their CalendarMenuItem in Tag, and clicks on either route through
 * ExecuteCommand. CalendarMenuCommand holds static actions plus the shared auto-minimize pause
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using Fentabex.Calendar;

using Common.Controls;

namespace Fentabex.Calendar.Menu {
  internal static class CalendarMenuCommand {
    public static void ShowWhatsToday() {
      // An unset selection reads as DateTime.MinValue, so today's date is used in its place.
      var selected = Forms.CalendarForm.Instance.MonthView.SelectionStart;
      if(selected == DateTime.MinValue) {
        selected = DateTime.Now.Date;
      }
      var whatToday = new Controls.Popup.WhatsTodayPopup(selected);
      whatToday.Show();
    }

    public static void ShowTVGuide() {
      var selected = Forms.CalendarForm.Instance.MonthView.SelectionStart;
      if(selected == DateTime.MinValue) {
        selected = DateTime.Now.Date;
      }

      // A stored TVGuideTime of -1 means no fixed hour, so the current hour is passed instead.
      int time = Properties.Settings.Default.TVGuideTime != -1 ? Properties.Settings.Default.TVGuideTime : DateTime.Now.Hour;
      Common.WebService.YahooTV.Browse(Properties.Settings.Default.TVGuideArea, selected, time);
    }
    public static void MoveToCenter() {
      var calendarForm = Forms.CalendarForm.Instance;
      // Centres on the whole primary screen's bounds, not on its working area. For example, a
      // 400×300 form on a 1920×1080 screen lands at (760, 390).
      Rectangle r = Screen.PrimaryScreen.Bounds;

      var minForm = calendarForm.MinForm;
      if(minForm != null) {
        minForm.Location = new Point(r.Width / 2 - minForm.Width / 2, r.Height / 2 - minForm.Height / 2);
        minForm.BringToFront();
      }
      calendarForm.Location = new Point(r.Width / 2 - calendarForm.Width / 2, r.Height / 2 - calendarForm.Height / 2);
      // Tells the month view that the form moved, then records the new position through
      // LocationManager.
      calendarForm.MonthView.OnFormMoved();
      calendarForm.BringToFront();
      Util.LocationManager.SetLocation(calendarForm);
    }

    public static void AddHoliday() {
      var date = Forms.CalendarForm.Instance.MonthView.SelectionStart;
      // Without a selected day, nothing opens.
      if(date == DateTime.MinValue) {
        return;
      }

      var setting = new Forms.HolidaySettingForm(date);
      setting.ShowDialog();
    }

    /// <summary>
    /// Shared pause flag for auto-minimize on mouse leave. Only PinMinimumMode changes it, and a
    /// Khaki button marks it as set.
    /// </summary>
    public static bool DisableMinimizeMouseLeave {
      get;
      set;
    }

    public static void PinMinimumMode() {
      // This throws if the pause command is missing from Items.
      // The command is also in the context menu; when it has no title-bar button, a button that
      // nothing shows takes the colour, so the pause still toggles.
      var button = Forms.CalendarForm.Instance.CalendarMenu.GetItem(Command.基本SEP自動最小化一時停止).Button ?? new GlassButton();
      // With the mouse-leave setting off, the button only explains that it is inactive, and it
      // resets the flag and colour. Otherwise each call toggles the flag, e.g. false to true with
      // Khaki, and true to false with Transparent.
      if(Properties.Settings.Default.MinimizeMouseLeave == false) {
        AdvancedDialog.ShowModal(AdvancedDialogType.Information,
          "自動最小化の一時停止が無効", "このボタンは現在無効です。", "このボタンは以下の設定が有効な場合にのみ機能します。\n「設定」→「最小化」→「マウスがカレンダーの外に移動したら最小化する」");
        button.BackColor = Color.Transparent;
        DisableMinimizeMouseLeave = false;
      } else {
        if(!DisableMinimizeMouseLeave) {
          button.BackColor = Color.Khaki;
          DisableMinimizeMouseLeave = true;
        } else {
          button.BackColor = Color.Transparent;
          DisableMinimizeMouseLeave = false;
        }
      }
      button.Invalidate();
    }
  }

  public class CalendarMenuItem {
    public GlassButton Button {
      get;
      set;
    }
    public Command Command {
      get;
      set;
    }
    public string Text {
      get;
      set;
    }
    public string AcceleratorKey {
      get;
      set;
    }

    public bool Enabled {
      get;
      set;
    }

    /* 表示/非表示状態を表現 */
    public bool Visible {
      get;
      set;
    }
    public CalendarMenuItem Parent {
      get;
      set;
    }
    /// <summary>
    /// Stays null until a first child is added. ExecuteCommand uses a non-null Child to show a
    /// submenu instead of running the command.
    /// </summary>
    public List<CalendarMenuItem> Child {
      get;
      set;
    }

    public CalendarMenuItem(Command command, string text, string acceleratorKey) {
      this.Text = text;
      this.Command = command;
      this.AcceleratorKey = acceleratorKey;
      this.Enabled = true;
      this.Visible = true;
    }

    /// <summary>
    /// Registers itself in the parent's Child list. CreateItems still adds the child to the flat
    /// Items list too, which is why CreateMenu skips items that have a Parent.
    /// </summary>
    public CalendarMenuItem(CalendarMenuItem parent, Command command, string text, string acceleratorKey) : this(command, text, acceleratorKey) {
      this.Parent = parent;
      this.Parent.AddChild(this);
    }

    public void AddChild(CalendarMenuItem item) {
      if(this.Child == null) {
        this.Child = new List<CalendarMenuItem>();
      }

      this.Child.Add(item);
    }
  }

  /// <summary>
  /// Marks where the title-bar buttons are split. It never appears in the context menu.
  /// </summary>
  public class AlignSeparator : CalendarMenuItem {
    public AlignSeparator() : base(Command.特殊SEPタイトルボタン配置セパレーター, null, null) {
    }
  }

  /// <summary>
  /// Title-bar gap. SetSelectedItems lets it repeat, and the context menu skips it.
  /// </summary>
  public class Spacer : CalendarMenuItem {
    public Spacer() : base(Command.スペーサー, "ボタンを区切るスペーサーです。ボタン1/3個分空けます。", null) {
    }
  }

  /// <summary>
  /// Becomes a ToolStripSeparator in the context menu.
  /// </summary>
  public class MenuSeparator : CalendarMenuItem {
    public MenuSeparator() : base(Command.特殊SEPコンテキストメニューセパレーター, null, null) {
    }
  }

  public class CalendarMenu {
    #region メニューアイテム
    /// <summary>
    /// The order of additions here is the order of the context menu. GetItem returns the first
    /// match, so each Command should appear only once.
    /// </summary>
    private void CreateItems() {
      Items = new List<CalendarMenuItem>();
      Common.Log.Trace("デフォルトのメニューを構成します。");

      Items.Add(new Spacer());
      Items.Add(new CalendarMenuItem(Command.基本SEP予定新規登録, "新規に予定を登録します", "N"));
      Items.Add(new CalendarMenuItem(Command.基本SEPカレンダー表示, "カレンダーを表示します", "C"));
      Items.Add(new CalendarMenuItem(Command.基本SEPスケジューラー表示, "スケジューラーを表示します", "S"));
      Items.Add(new CalendarMenuItem(Command.基本SEP検索, "登録済みの予定を検索します", "F"));
      Items.Add(new CalendarMenuItem(Command.同期SEPGoogleカレンダー同期, "Googleカレンダーと同期します", "G"));
      Items.Add(new CalendarMenuItem(Command.同期SEPGoogleカレンダー表示, "Googleカレンダーを表示します", "C"));
      Items.Add(new CalendarMenuItem(Command.同期SEPOutlook同期, "Outlookと同期します", "O"));
      Items.Add(new CalendarMenuItem(Command.同期SEPすべて同期, "Googleカレンダー、および、Outlookと同期します", "A"));

      var infoMenu = new CalendarMenuItem(Command.情報SEP情報メニュー, "天気予報やこの日のTV番組などを表示します", "I");
      Items.Add(infoMenu);
      Items.Add(new CalendarMenuItem(infoMenu, Command.情報SEP天気予報, "天気予報を表示します", "W"));
      Items.Add(new CalendarMenuItem(infoMenu, Command.情報SEPこの日何の日, "指定した日の過去の出来事や記念日などを表示します", "D"));
      Items.Add(new CalendarMenuItem(infoMenu, Command.情報SEPテレビ番組表, "指定した日（今日～１週間後）のテレビ番組表を表示します。", "T"));

      Items.Add(new AlignSeparator());
      Items.Add(new MenuSeparator());
      var setting = new CalendarMenuItem(Command.カレンダーSEPカレンダー表示方法設定, "カレンダーの表示メニューを表示します", "A");
      Items.Add(setting);
      Items.Add(new CalendarMenuItem(setting, Command.カレンダーSEP表示月数切替, "1か月表示・複数月表示を切り替えます", "1"));
      Items.Add(new CalendarMenuItem(setting, Command.カレンダーSEP表示月数切替の基準位置, "1か月表示・複数月表示を切り替える際の基準となる位置を設定します", "B"));
      Items.Add(new CalendarMenuItem(setting, Command.カレンダーSEP表示月数をマウスで指定, "マウスでドラッグして月数を指定します", "D"));
      Items.Add(new CalendarMenuItem(setting, Command.カレンダーSEP表示日を一覧から選択, "表示開始日を一覧から選択します", "L"));
      Items.Add(new CalendarMenuItem(setting, Command.カレンダーSEP画面中央に移動, "Fentabexを画面中央に移動します。Fentabexを見失った時に使ってください", "C"));
      var view = new CalendarMenuItem(Command.カレンダーSEP表示月変更, "カレンダーで表示する月を変更します", "M");
      Items.Add(view);
      Items.Add(new CalendarMenuItem(view, Command.カレンダーSEP前年に移動, "1年前に移動します", "Z"));
      Items.Add(new CalendarMenuItem(view, Command.カレンダーSEP前月に移動, "1か月前に移動します", "X"));
      Items.Add(new CalendarMenuItem(view, Command.カレンダーSEP今月に移動, "今月に移動します", "C"));
      Items.Add(new CalendarMenuItem(view, Command.カレンダーSEP次月に移動, "1か月後に移動します", "V"));
      Items.Add(new CalendarMenuItem(view, Command.カレンダーSEP次年に移動, "1年後に移動します", "B"));

      var schedule = new CalendarMenuItem(Command.スケジューラーSEPスケジューラー表示方法, "スケジューラーの表示方法を選択します", "H");
      Items.Add(schedule);
      Items.Add(new CalendarMenuItem(schedule, Command.スケジューラーSEP1日だけ表示, "スケジューラーの表示範囲を1日にします", "1"));
      Items.Add(new CalendarMenuItem(schedule, Command.スケジューラーSEP選択範囲を表示, "スケジューラーの表示範囲を任意にします", "H"));
      Items.Add(new CalendarMenuItem(schedule, Command.スケジューラーSEP月から金曜日表示, "スケジューラーの表示範囲を月曜日から金曜日にします", "S"));
      Items.Add(new CalendarMenuItem(schedule, Command.スケジューラーSEP1週間分表示, "スケジューラーの表示範囲を1週間にします", "W"));
      Items.Add(new CalendarMenuItem(schedule, Command.スケジューラーSEP1か月分表示, "スケジューラーの表示範囲を1か月にします", "M"));
      Items.Add(new CalendarMenuItem(Command.コンテキストメニューのみSEP選択中の日を休日に設定, "この日を休日に設定する", "K"));

      Items.Add(new CalendarMenuItem(Command.基本SEP設定, "設定画面を表示します", "S"));
      Items.Add(new CalendarMenuItem(Command.基本SEP最小化と元に戻す, "最小化する、または、最小化から戻します", "M"));
      Items.Add(new CalendarMenuItem(Command.基本SEP自動最小化一時停止, "マウスがカレンダーの外に移動したら最小化する設定にしている場合、その設定を一時的に停止します", "P"));
      Items.Add(new CalendarMenuItem(Command.基本SEP終了, "Fentabexを終了します", "Q"));
    }

    public void ExecuteCommand(CalendarMenuItem item) {
      // Parent items don't run a command. They pop up their children at the cursor.
      if(item.Child != null) {
        this.DisplaySubMenu(item);
        return;
      }

      var calendarForm = Forms.CalendarForm.Instance;
      // Commands with no case here, such as the parent items and separators, only log a debug
      // message.
      switch(item.Command) {
        case Command.基本SEP予定新規登録:
          calendarForm.CreateNewItem();
          break;
        case Command.基本SEPカレンダー表示:
          calendarForm.NormalSize();
          break;
        case Command.基本SEPスケジューラー表示:
          calendarForm.ShowSchedule();
          break;
        case Command.基本SEP検索:
          new Forms.FindForm().Show();
          break;
        case Command.基本SEP設定:
          Forms.SettingForm.Instance.Show();
          break;
        case Command.基本SEP自動最小化一時停止:
          CalendarMenuCommand.PinMinimumMode();
          break;
        case Command.基本SEP最小化と元に戻す:
          calendarForm.ToggleMinMode();
          break;
        case Command.基本SEP終了:
          Forms.MainDummyForm.Instance.Close();
          break;
        case Command.カレンダーSEP表示月数切替:
          calendarForm.TogleMatrix(null, null);
          break;
        case Command.カレンダーSEP表示月数切替の基準位置:
          calendarForm.ShowBasePositionSelector();
          break;
        case Command.カレンダーSEP表示月数をマウスで指定:
          calendarForm.SelectMonthMatrix();
          break;
        case Command.カレンダーSEP表示日を一覧から選択:
          calendarForm.MonthView.ShowJumpList();
          break;
        case Command.カレンダーSEP画面中央に移動:
          CalendarMenuCommand.MoveToCenter();
          break;
        case Command.カレンダーSEP前年に移動:
          calendarForm.MonthView.MoveMonth(-12);
          break;
        case Command.カレンダーSEP前月に移動:
          calendarForm.MonthView.MoveMonth(-1);
          break;
        case Command.カレンダーSEP今月に移動:
          // Jumps to the current date rather than stepping by months.
          calendarForm.MonthView.ViewStart = DateTime.Now;
          break;
        case Command.カレンダーSEP次月に移動:
          calendarForm.MonthView.MoveMonth(1);
          break;
        case Command.カレンダーSEP次年に移動:
          calendarForm.MonthView.MoveMonth(12);
          break;
        case Command.スケジューラーSEP1日だけ表示:
          // These cases only change the stored selection mode, and they do not save the settings.
          Fentabex.Properties.Settings.Default.SelectionMode = CalendarSelection.Day;
          break;
        case Command.スケジューラーSEP選択範囲を表示:
          Fentabex.Properties.Settings.Default.SelectionMode = CalendarSelection.Manual;
          break;
        case Command.スケジューラーSEP月から金曜日表示:
          Fentabex.Properties.Settings.Default.SelectionMode = CalendarSelection.WorkWeek;
          break;
        case Command.スケジューラーSEP1週間分表示:
          Fentabex.Properties.Settings.Default.SelectionMode = CalendarSelection.Week;
          break;
        case Command.スケジューラーSEP1か月分表示:
          Fentabex.Properties.Settings.Default.SelectionMode = CalendarSelection.Month;
          break;
        case Command.同期SEPGoogleカレンダー同期:
          Sync.Google.GoogleCalendarUtil.SyncIfAllow(Sync.SyncManager.SyncGoogle);
          break;
        case Command.同期SEPGoogleカレンダー表示:
          Sync.Google.GoogleCalendarUtil.OpenGoogleCalendar();
          break;
        case Command.同期SEPOutlook同期:
          Sync.SyncManager.SyncOutlook(null);
          break;
        case Command.同期SEPすべて同期:
          Sync.Google.GoogleCalendarUtil.SyncIfAllow(Sync.SyncManager.SyncAll);
          break;
        case Command.情報SEP天気予報:
          Controls.Popup.WeatherPopup.ShowPopup();
          break;
        case Command.情報SEPこの日何の日:
          CalendarMenuCommand.ShowWhatsToday();
          break;
        case Command.情報SEPテレビ番組表:
          CalendarMenuCommand.ShowTVGuide();
          break;
        case Command.コンテキストメニューのみSEP選択中の日を休日に設定:
          CalendarMenuCommand.AddHoliday();
          break;
        default:
          Common.Log.Debug("メニューアイテムに対するコマンドが未実装です。コマンド名:" + item.Command);
          break;
      }
    }
    #endregion

    public ImageList ImageList {
      get;
      set;
    }

    public List<CalendarMenuItem> Items {
      get;
      private set;
    }

    public List<Command> SelectedCommands {
      get;
      private set;
    }

    /// <summary>
    /// Each event starts with an empty delegate, so raising it with no subscribers doesn't throw.
    /// The sender and args are always null.
    /// </summary>
    public static event EventHandler SelectedItemChanged = delegate { };
    public static event EventHandler ItemEnableChanged = delegate { };

    public static event EventHandler ItemVisibleChanged = delegate { };

    public CalendarMenu() {
      this.Initialize();
      // Each CalendarMenu built adds another subscription of CheckSyncInterval to the ten-second
      // alarm event.
      Fentabex.Alarm.AlarmManager.CalledEvery10Seconds += Fentabex.Sync.SyncManager.CheckSyncInterval;
    }

    /// <summary>
    /// Rebuilds Items and the selection. Any failure while loading leaves whatever was read so far.
    /// </summary>
    public void Initialize() {
      this.CreateItems();
      this.SelectedCommands = new List<Command>();
      try {
        this.LoadSetting();
      } catch {
      }

      // 読み込んだ結果、一つもなかった場合はデフォルトを追加する
      if(SelectedCommands.Count == 0) {
        // The default title-bar layout is written to disk straight away, so the next start loads
        // it from the file.
        SelectedCommands.Add(Command.基本SEP予定新規登録);
        SelectedCommands.Add(Command.基本SEPスケジューラー表示);
        SelectedCommands.Add(Command.同期SEPOutlook同期);
        SelectedCommands.Add(Command.同期SEPGoogleカレンダー同期);
        SelectedCommands.Add(Command.情報SEP情報メニュー);
        SelectedCommands.Add(Command.特殊SEPタイトルボタン配置セパレーター);
        SelectedCommands.Add(Command.基本SEP設定);
        SelectedCommands.Add(Command.基本SEP最小化と元に戻す);
        SelectedCommands.Add(Command.基本SEP終了);
        SaveSetting();
      }
    }

    /// <summary>
    /// A linear search that returns null for a command not in Items. The GetEnable, SetEnable and
    /// SetVisible calls below then throw on that null.
    /// </summary>
    public CalendarMenuItem GetItem(Command command) {
      foreach(var item in Items) {
        if(item.Command == command) {
          return item;
        }
      }
      return null;
    }

    public bool GetEnable(Command command) {
      return this.GetItem(command).Enabled;
    }

    public void SetEnable(Command command, bool enable) {
      this.GetItem(command).Enabled = enable;
      ItemEnableChanged(null, null);
    }

    public void SetVisible(Command command, bool visible) {
      this.GetItem(command).Visible = visible;
      ItemVisibleChanged(null, null);
    }

    /// <summary>
    /// Duplicates are dropped, keeping the first occurrence, but Spacer may repeat. For example,
    /// [A, Spacer, A, Spacer] becomes [A, Spacer, Spacer].
    /// </summary>
    public void SetSelectedItems(List<Command> commands) {
      this.SelectedCommands.Clear();

      foreach(var command in commands) {
        if(command == Command.スペーサー || !this.SelectedCommands.Contains(command)) {
          this.SelectedCommands.Add(command);
        }
      }
      SelectedItemChanged(null, null);
    }

    #region SettingをDisk上に保存、読み込み

    private string FilePath {
      get {
        return Path.Combine(Program.RoamingFolder, "TitlebarItem.txt");
      }
    }

    /// <summary>
    /// Round-trips the current selection through the file, so the list matches what was saved, and
    /// listeners hear SelectedItemChanged from LoadSetting.
    /// </summary>
    public void ApplySetting() {
      this.SaveSetting();
      this.LoadSetting();
    }

    public void LoadSetting() {
      // Cleared before the file check. A missing file therefore leaves an empty list and raises no
      // event.
      this.SelectedCommands.Clear();

      if(File.Exists(this.FilePath) == false) {
        return;
      }

      try {
        using(StreamReader sr = new StreamReader(this.FilePath)) {
          while(!sr.EndOfStream) {
            string name = sr.ReadLine();
            if(String.IsNullOrEmpty(name)) {
              continue;
            }
            try {
              // Lines are stored with "・" in place of "SEP" and may use an older "Googleカレンダー・"
              // prefix. For example, "Googleカレンダー・Googleカレンダー同期" becomes "同期SEPGoogleカレンダー同期".
              name = name.Replace("Googleカレンダー・", "同期・").Replace("・", "SEP"); // 移行ロジック
              var item = (Command)Enum.Parse(typeof(Command), name);
              // Duplicate lines are kept as read, unlike in SetSelectedItems.
              this.SelectedCommands.Add(item);
            } catch {
              // パース不可能な名前が入っていたら無視する。
            }
          }
        }
        // Raised only when the whole file was read without an exception.
        SelectedItemChanged(null, null);
      } catch(Exception e) {
        Common.Log.Error("タイトルバーの設定情報を読み込めません。" + e.Message);
      }
    }

    public void SaveSetting() {
      try {
        using(StreamWriter sw = new StreamWriter(this.FilePath)) {
          foreach(var item in this.SelectedCommands) {
            // Overwrites the whole file. Each enum name is written with "SEP" shown as "・", the
            // format that LoadSetting reverses.
            sw.WriteLine(item.ToString().Replace("SEP", "・"));
          }
        }
      } catch(Exception e) {
        Common.Log.Error("タイトルバーの設定情報を保存できません。" + e.Message);
      }
    }
    #endregion

    /// <summary>
    /// Builds a fresh menu from current state on each call. ImageList must be set first, since each
    /// entry's icon is looked up by command name.
    /// </summary>
    public ContextMenuStrip CreateMenu() {
      var cm = new ContextMenuStrip();

      foreach(var item in this.Items) {
        if(item.Visible == false || item.Parent != null || item is AlignSeparator || item is Spacer) {
          continue;
        }
        if(item is MenuSeparator) {
          cm.Items.Add(new ToolStripSeparator());
          continue;
        }

        // Enabled and Visible come from the private overloads, so the sync entries follow settings
        // and sync timing rather than only the item's flags.
        var mi = new ToolStripMenuItem() {
          Text = this.GetMenuText(item),
          Enabled = this.GetEnable(item),
          Visible = this.GetVisible(item),
          Image = this.ImageList.Images[item.Command.ToString()],
          Tag = item
        };
        mi.Click += MenuClicked;

        if(item.Child != null) {
          this.CreateSubMenu(item, mi);
        }
        cm.Items.Add(mi);
      }

      return cm;
    }


    /// <summary>
    /// Drops everything up to and including "SEP", then prefixes the accelerator. For example,
    /// 基本SEP設定 with "S" gives "(&amp;S)設定".
    /// </summary>
    private string GetMenuText(CalendarMenuItem item) {
      string menuText = item.Command.ToString();
      int pos = menuText.IndexOf("SEP");
      if(pos != -1) {
        menuText = menuText.Substring(pos + "SEP".Length);
      }
      if(item.AcceleratorKey != null) {
        menuText = "(&" + item.AcceleratorKey + ")" + menuText;
      }
      return menuText;
    }

    /// <summary>
    /// Repeats the text rule of GetMenuText. A child's Enabled and Visible flags are not applied
    /// here.
    /// </summary>
    private void CreateSubMenu(CalendarMenuItem item, ToolStripMenuItem mi) {
      foreach(var child in item.Child) {
        var child_mi = new ToolStripMenuItem();
        var menuText = child.Command.ToString();
        int pos = menuText.IndexOf("SEP");
        if(pos != -1) {
          menuText = menuText.Substring(pos + "SEP".Length);
        }
        if(child.AcceleratorKey != null) {
          menuText = "(&" + child.AcceleratorKey + ")" + menuText;
        }
        child_mi.Text = menuText;
        child_mi.Image = this.ImageList.Images[child.Command.ToString()];

        child_mi.Click += MenuClicked;
        child_mi.Tag = child;
        mi.DropDownItems.Add(child_mi);
      }
    }

    /// <summary>
    /// Used for a left click on a parent title-bar button. It pops up the children at the mouse
    /// position.
    /// </summary>
    private void DisplaySubMenu(CalendarMenuItem item) {
      var cm = new ContextMenuStrip();
      foreach(var child in item.Child) {
        var mi = new ToolStripMenuItem() {
          Text = this.GetMenuText(child),
          Image = this.ImageList.Images[child.Command.ToString()],
          Tag = child
        };
        mi.Click += MenuClicked;
        cm.Items.Add(mi);
      }

      cm.Show(Cursor.Position);
    }

    private bool GetEnable(CalendarMenuItem item) {
      // Google sync and sync-all are enabled only while SyncManager.ElapsedTime is true, whatever
      // the item's own flag says.
      if(item.Command == Command.同期SEPGoogleカレンダー同期 || item.Command == Command.同期SEPすべて同期) {
        return Sync.SyncManager.ElapsedTime;
      }

      return item.Enabled;
    }

    /// <summary>
    /// Sync entries follow the sync settings. Sync-all shows when either Google or Outlook sync is
    /// on.
    /// </summary>
    private bool GetVisible(CalendarMenuItem item) {
      if(item.Command == Command.同期SEPGoogleカレンダー同期 || item.Command == Command.同期SEPGoogleカレンダー表示) {
        return Properties.Settings.Default.SyncGoogleCalendar;
      }
      if(item.Command == Command.同期SEPOutlook同期) {
        return Properties.Settings.Default.SyncOutlook;
      }
      if(item.Command == Command.同期SEPすべて同期) {
        return Properties.Settings.Default.SyncGoogleCalendar || Properties.Settings.Default.SyncOutlook;
      }
      return item.Visible;
    }

    #region 表示メニュー

    /// <summary>
    /// Holds the last menu built by a right-click. It stays null until the first right-click and is
    /// replaced on each one.
    /// </summary>
    private ContextMenuStrip contextMenuStrip;

    public ContextMenuStrip ContextMenuStrip {
      get {
        return this.contextMenuStrip;
      }
    }

    public void ItemClicked(object sender, MouseEventArgs e) {
      // A right-click on any title-bar button opens the full context menu instead of running that
      // button's command.
      if(e.Button == MouseButtons.Right) {
        this.contextMenuStrip = this.CreateMenu();
        this.contextMenuStrip.Show(Cursor.Position);
        return;
      }

      var button = sender as GlassButton;
      if(button == null) {
        return;
      }
      this.ExecuteCommand(button.Tag as CalendarMenuItem);
    }

    private void MenuClicked(Object sender, EventArgs e) {
      var mi = sender as ToolStripMenuItem;
      if(mi == null) {
        return;
      }
      // Tag holds the CalendarMenuItem set when the menu entry was created.
      this.ExecuteCommand(mi.Tag as CalendarMenuItem);
    }
    #endregion
  }
}
