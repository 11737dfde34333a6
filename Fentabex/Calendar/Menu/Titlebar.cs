/*
 * Draws the borderless strip above the calendar form and turns the commands chosen in CalendarMenu
 * into a row of GlassButtons. CreateButton places commands before the separator from the left and
 * those after it right-aligned, and reruns whenever selection, visibility or ButtonSize changes.
 * Dragging the strip moves the calendar form and records its location. The strip paints a gradient
 * from the calendar's UISetting, clips itself to rounded top corners, and rewrites the sync
 * buttons' tooltips from SyncManager's state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Forms;
using Common;
using Fentabex.Properties;
using Common.Util;
using Common.Controls;

namespace Fentabex.Calendar.Menu
{
	/**
	 * カレンダーの上部に表示するタイトルバーです。
	 * 
	 * 方針としては、
	 * ・処理はCalendarFormに集中させる
	 * ・「見た目」に関する処理はTitleBarに集中させる
	 * ・ユーザーインターフェイスは単純にする
	 * ・クリックした結果の処理はCalendarForm
	 * となります。
	 */
	public partial class Titlebar : Form
	{
		/// <summary>
		/// Drag, paint, region and opacity all act through this form, so it must have a MonthView.
		/// </summary>
		private CalendarForm calendarForm = null;

		// このフォームの右クリックメニュー
		public CalendarMenu CalendarMenu { get; private set; }

		/// <summary>
		/// Drag state is set by a non-right press and cleared on mouse up; gripedX/Y is the press
		/// point in bar coordinates.
		/// </summary>
		private bool mouseGriped = false;
		private int gripedX = 0;
		private int gripedY = 0;

		private int buttonSize = 20;
		public int ButtonSize
		{
			get { return buttonSize; }
			set
			{
				// Setting it rebuilds every button at once, resizing images and spacers.
				buttonSize = value;
				CreateButton();
			}
		}

		public ImageList ImageList { get { return imageList1; } }

		// タスクスイッチャーに表示しないツールウィンドウとして作成
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x80;
				return cp;
			}
		}

		public Titlebar(CalendarForm calendarForm, CalendarMenu calendarMenu)
		{
			// Order matters: InitializeComponent creates imageList1 before the menu gets it, and
			// CreateButton runs last so the buttons pick up the enable states set just before.
			// CalendarForm.Instance must already be set, since the first sync enables go through
			// it.
			if (!this.DesignMode)
			{
				ThreadUtil.CheckIfRunAsGuiThread();
			}

			this.calendarForm = calendarForm;
			this.CalendarMenu = calendarMenu;
			InitializeComponent();

			this.CalendarMenu.ImageList = this.imageList1;

			// Painting goes only through OnPaint, into a back buffer.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			this.Opacity = Fentabex.Properties.Settings.Default.Opacity;

			CalendarMenu.SelectedItemChanged += new EventHandler(HandleItemSettingChanged);
			CalendarMenu.ItemVisibleChanged += new EventHandler(HandleItemSettingChanged);
			CalendarMenu.ItemEnableChanged += new EventHandler(HandleItemEnabledChanged);

			CalendarForm.Instance.CalendarMenu.SetEnable(Command.同期SEPGoogleカレンダー同期, Settings.Default.SyncGoogleCalendar);
			CalendarForm.Instance.CalendarMenu.SetEnable(Command.同期SEPOutlook同期, Settings.Default.SyncOutlook);
			// Sync-all is enabled when either sync setting is on.
			CalendarForm.Instance.CalendarMenu.SetEnable(Command.同期SEPすべて同期, Settings.Default.SyncOutlook || Settings.Default.SyncGoogleCalendar);
			CheckSyncIntervalAsFirst();
			CreateButton();
		}

		private void CheckSyncIntervalAsFirst()
		{
			// Acts only when Google sync is on; while SyncManager.ElapsedTime is false, both
			// Google-related buttons start disabled.
			if (!Settings.Default.SyncGoogleCalendar)
			{
				return;
			}

			if (!Fentabex.Sync.SyncManager.ElapsedTime)
			{
				this.CalendarMenu.SetEnable(Command.同期SEPGoogleカレンダー同期, false);
				this.CalendarMenu.SetEnable(Command.同期SEPすべて同期, false);
				this.Invalidate();
			}
		}

		/**
		 * コントロールを作成します。
		 */
		public void CreateButton()
		{
			// Old tooltips and buttons are cleared first, so repeated calls never stack buttons.
			toolTip.RemoveAll();

			this.Controls.Clear();

			int x = 0;
			// Right-aligned buttons start this far left of the right edge. Example: Width 314,
			// ButtonSize 20, and a button, a spacer and a button after the separator give 20+6+20
			// = 46, so the buttons sit at 268 and 294 and end at 314.
			int rightX = this.Width - CalcAfterAlignmentWidth();
			// True until the separator command is met, then false for the rest; the separator
			// itself gets no button.
			bool? isRemain = true;

			foreach (Command command in CalendarMenu.SelectedCommands)
			{
				if (command == Command.特殊SEPタイトルボタン配置セパレーター)
				{
					isRemain = false;
					continue;
				}

				if (command == Command.スペーサー)
				{
					// A スペーサー entry is a spacer one third of a button wide, e.g. 6 pixels when
					// ButtonSize is 20.
					if (isRemain == true)
					{
						x += this.ButtonSize / 3;
					}
					else
					{
						rightX += this.ButtonSize / 3;
					}
					continue;
				}

				CalendarMenuItem item = CalendarMenu.GetItem(command);
				if (item == null)
				{
					Log.Debug("機能に関連づけられたアイテムがありません。機能名:" + command);
					continue;
				}

				if (!item.Visible)
				{
					continue;
				}

				GlassButton button = CreateButton(item);

				toolTip.SetToolTip(button, item.Text);

				if (isRemain == true)
				{
					button.Location = new Point(x, 0);
					x += ButtonSize;
					this.Controls.Add(button);
				}
				else
				{
					button.Location = new Point(rightX, 0);
					// Anchored right, so these buttons keep their distance from the right edge
					// when the bar is resized.
					button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					rightX += ButtonSize;
					this.Controls.Add(button);
				}
				// Lets the menu item reach the button that now shows it.
				item.Button = button;
			}
		}

		/**
		 * GlassButton コントロールを作成します。
		 */
		private GlassButton CreateButton(CalendarMenuItem item)
		{
			var button = new GlassButton()
			{
				BaseColor = Color.Transparent,
				BackColor = Color.Transparent,
				ButtonColor = Color.Transparent,
				GlowColor = Color.White,
				HighlightColor = Color.Transparent,
				ButtonStyle = GlassButton.Style.Bowed,
				CornerRadius = 4
			};

			// The image key is the command's name, which must match a key set on imageList1 in the
			// designer; ButtonSize 20 gives a 16x16 image.
			button.Image = imageList1.Images[item.Command.ToString()];
			button.ImageSize = new Size(this.ButtonSize - 4, this.ButtonSize - 4);
			button.ImageAlign = ContentAlignment.MiddleCenter;
			button.Size = new Size(this.ButtonSize, this.ButtonSize);
			button.Name = item.Command.ToString();
			button.Tag = item;
			button.Margin = new Padding(0);
			button.BackColor = Color.Transparent;
			// The press goes to CalendarMenu.ItemClicked, which finds the item in Tag.
			button.MouseDown += new MouseEventHandler(CalendarMenu.ItemClicked);
			// Leaving a button counts the same as leaving the bar.
			button.MouseLeave += new EventHandler(TitleBar_MouseLeave);
			button.FakeDiable = !item.Enabled;
			return button;
		}

		/**
		 * 右端揃え開始処理から現在の表示位置までの幅を返却
		 */
		private int CalcAfterAlignmentWidth()
		{
			// Counts every command after the separator, a spacer as a third of ButtonSize and
			// anything else as one button; with no separator the width is 0 and all buttons go
			// left.
			int width = 0;

			var separatorIndex = CalendarMenu.SelectedCommands.IndexOf(Command.特殊SEPタイトルボタン配置セパレーター);
			if (separatorIndex != -1)
			{
				for (int i = separatorIndex + 1; i < CalendarMenu.SelectedCommands.Count; i++)
				{
					Command command = CalendarMenu.SelectedCommands[i];
					if (command == Command.スペーサー)
					{
						width += this.ButtonSize / 3;
					}
					else
					{
						width += this.ButtonSize;
					}
				}
			}

			return width;
		}

		private void HandleItemSettingChanged(object sender, EventArgs ea)
		{
			this.CreateButton();
		}

		private void HandleItemEnabledChanged(object sender, EventArgs ea)
		{
			// Enable changes only refresh FakeDiable on existing buttons, found through their Tag,
			// and leave the layout as it is.
			FormUtil.InvokeAsGuiThread(this, () =>
			{
				foreach (Control control in this.Controls)
				{
					if (control == null)
					{
						continue;
					}
					GlassButton glassButton = control as GlassButton;
					if (glassButton == null)
					{
						continue;
					}
					CalendarMenuItem item = glassButton.Tag as CalendarMenuItem;
					if (item != null)
					{
						glassButton.FakeDiable = !item.Enabled;
					}
				}
				return;
			});
		}

		/* 背景描画をするよ */
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Colors and gradient mode are read from UISetting on each paint, so a changed setting
			// shows on the next repaint.
			UISetting ui_setting = this.calendarForm.MonthView.UISetting;
			using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(
					  ClientRectangle,
					  ui_setting.ColorTitleBar1,
					  ui_setting.ColorTitleBar2,
					  ui_setting.TitleBarGradient))
			{
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
		}

		private void TitleBar_Move(object sender, EventArgs e)
		{
			// Only while dragging: keeps the calendar's left edge on the bar's and its top at the
			// bar's bottom, then records the location.
			if (mouseGriped)
			{
				this.calendarForm.Left = this.Left;
				this.calendarForm.Top = this.Bottom;
				this.calendarForm.MonthView.OnFormMoved();
				Fentabex.Util.LocationManager.SetLocation(this.calendarForm);
			}
		}

		private void TitleBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (calendarForm.Visible)
			{
				calendarForm.BringToFrontCalendarAndTitlebar();
			}

			// A right press opens the menu instead of starting a drag.
			if (e.Button == MouseButtons.Right)
			{
				this.CalendarMenu.ItemClicked(sender, e);
			}
			else
			{
				mouseGriped = true;
				Cursor.Current = Cursors.Hand;
				gripedX = e.X;
				gripedY = e.Y;
			}
		}

		private void TitleBar_MouseMove(object sender, MouseEventArgs e)
		{
			// Opacity is refreshed on every move, whether dragging or not.
			calendarForm.SetOpacity();

			if (mouseGriped)
			{
				// Moves the calendar by the mouse's offset from the press point. Example: pressed
				// at X 50 and now at 58, so Left grows by 8.
				this.calendarForm.Left = this.calendarForm.Left + e.X - gripedX;
				this.calendarForm.Top = this.calendarForm.Top + e.Y - gripedY;
				Fentabex.Util.LocationManager.SetLocation(this.calendarForm);
			}
		}

		private void TitleBar_MouseUp(object sender, MouseEventArgs e)
		{
			this.mouseGriped = false;
			Cursor.Current = Cursors.Default;
			// Ends the drag; OnFormMoved runs after Relocate, so it sees the final position.
			FormUtil.Relocate(this.calendarForm);
			this.calendarForm.MonthView.OnFormMoved();
		}

		private void TitleBar_MouseLeave(object sender, EventArgs e)
		{
			calendarForm.MinimizeOrSetOpacity();
			calendarForm.ShowTitleBar();
		}

		private void TitleBar_MouseClick(object sender, MouseEventArgs e)
		{
			calendarForm.BringToFrontCalendarAndTitlebar();
		}

		/// <summary>
		/// Set while this handler writes tooltips, so any Popup raised during that is ignored.
		/// </summary>
		private bool updatingToolTip = false;
		private void ToolTip_Popup(object sender, PopupEventArgs e)
		{
			if (updatingToolTip)
			{
				return;
			}
			// Buttons are found by Name, the command string set in CreateButton; a hidden command
			// gives null, which SetToolTip skips.
			GlassButton syncButton = this.Controls[Command.同期SEPGoogleカレンダー同期.ToString()] as GlassButton;
			GlassButton syncAllButton = this.Controls[Command.同期SEPすべて同期.ToString()] as GlassButton;
			// Other buttons keep the text set in CreateButton.
			if (e.AssociatedControl != syncButton && e.AssociatedControl != syncAllButton)
			{
				return;
			}

			updatingToolTip = true;
			if (!this.CalendarMenu.GetEnable(Command.同期SEPGoogleカレンダー同期))
			{
				// With the Google button disabled, a negative TimeToUpdate gives the plain sync
				// message; otherwise the tooltip shows the restriction message plus the remaining
				// time.
				if (Fentabex.Sync.SyncManager.TimeToUpdate.Ticks < 0)
				{
					SetToolTip(syncButton, Fentabex.Sync.SyncManager.SyncButtonMessage);
					SetToolTip(syncAllButton, Fentabex.Sync.SyncManager.SyncButtonMessage);
				}
				else
				{
					SetToolTip(syncButton, Fentabex.Sync.SyncManager.TimeRestrictedMessage + "\n" + Fentabex.Sync.SyncManager.RemainTimeMessage);
					SetToolTip(syncAllButton, Fentabex.Sync.SyncManager.TimeRestrictedMessage + "\n" + Fentabex.Sync.SyncManager.RemainTimeMessage);
				}
			}
			else
			{
				SetToolTip(syncButton, Fentabex.Sync.SyncManager.SyncButtonMessage);
				SetToolTip(syncAllButton, Fentabex.Sync.SyncManager.SyncButtonMessage);
			}
			updatingToolTip = false;
		}

		private void SetToolTip(Control c, string str)
		{
			if (!object.ReferenceEquals(c, null))
			{
				this.toolTip.SetToolTip(c, str);
			}
		}

		/// <summary>
		/// Under Mono the X11 driver gives every top-level window a minimum size of
		/// SystemInformation.MinimumWindowSize (110x22) in its window-manager hints, so the window
		/// manager makes the 20-pixel bar 22 high. Setting it back to 20 on each mouse move made the
		/// window manager correct it again, which Mono takes for a move of the window by the user and
		/// closes any open context menu; the bar keeps the height the window manager allows.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (CommonUtil.IsMono)
			{
				height = Math.Max(height, SystemInformation.MinimumWindowSize.Height);
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The region is rebuilt before the base handler, so the rounded outline follows the
			// new size.
			this.SetRegion();
			base.OnSizeChanged(e);
		}

		private void Titlebar_VisibleChanged(object sender, EventArgs e)
		{
			// The calendar's region changes with the bar's visibility before the bar reshapes
			// itself.
			this.calendarForm.SetRegion(this.Visible);
			this.SetRegion();
		}

		public void SetRegion()
		{
			// Top corners use radii from UISetting, truncated to int; bottom corners are square,
			// so the bar meets the calendar placed at its bottom edge.
			int tl = (int)(this.calendarForm.MonthView.UISetting.RadiusCornerTopLeft);
			int tr = (int)(this.calendarForm.MonthView.UISetting.RadiusCornerTopRight);
			using (System.Drawing.Drawing2D.GraphicsPath path = GraphicsUtil.RoundRectBezier(this.ClientRectangle, tl, tr, 0f, 0f))
			{
				this.Region = new System.Drawing.Region(path);
			}
		}
	}
}
