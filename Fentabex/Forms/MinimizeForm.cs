/*
 * Shows a borderless 40x40 icon window in place of the calendar window while it is minimized.
 * Double-clicking it, or hovering when NormalizeOnHover is set, calls the calendar's NormalSize. A
 * right click goes to the calendar's menu, and a left drag moves the window and then saves its
 * location. Opacity is bound to the MinimizedOpacity setting and rises to full on hover when
 * enabled. Dropped data is handed to DataManager.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Fentabex.Store;
using Fentabex.Properties;
using Common.Util;
using Fentabex.Util;

namespace Fentabex.Forms
{
	public class MinimizeForm : Form
	{
		private CalendarForm calendarForm;
		/// <summary>
		/// True only between a left-button press and the next mouse-up; gripedX and gripedY hold
		/// the cursor's client position at that press.
		/// </summary>
		private bool mouseGriped = false;
		private int gripedX = 0;
		private int gripedY = 0;
		private System.ComponentModel.IContainer components = null;

		public MinimizeForm(CalendarForm calendarForm)
		{
			if(!this.DesignMode)
			{
				// Must be created on the GUI thread; the check is skipped in the designer.
				ThreadUtil.CheckIfRunAsGuiThread();
			}

			this.calendarForm = calendarForm;

			InitializeComponent();

			this.BackgroundImage = ImageUtil.FromFile(@".\icon\Fentabex.png");
		}

		private void MinimizeForm_Shown(object sender, EventArgs e)
		{
			LocationManager.LoadLocation(this, true);
		}

		private void MinimizeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;

				// WS_EX_TOOLWINDOW
				cp.ExStyle |= 0x00000080;
				// Under Mono every window the window manager takes in is at least 110x22, which
				// made the 40x40 icon a wide bar; as a popup window the window manager leaves it
				// alone and it keeps its size.
				if(CommonUtil.IsMono)
				{
					cp.Style |= unchecked((int)0x80000000); // WS_POPUP
				}
				return cp;
			}
		}

		private void MinimizeForm_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			calendarForm.NormalSize();
		}

		private void MinimizeForm_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				calendarForm.CalendarMenu.ItemClicked(sender, e);
			}
			else if(e.Button == MouseButtons.Left)
			{
				this.mouseGriped = true;

				Cursor.Current = Cursors.Hand;

				this.gripedX = e.X;
				this.gripedY = e.Y;
			}
		}

		private void MinimizeForm_MouseMove(object sender, MouseEventArgs e)
		{
			if(this.mouseGriped)
			{
				// The form moves by the cursor's offset from the grab point: grabbed at X=10, a
				// move to X=15 shifts it 5 right, and the cursor then sits at X=10 again.
				this.Left = this.Left + e.X - this.gripedX;
				this.Top = this.Top + e.Y - this.gripedY;
			}
		}

		private void MinimizeForm_MouseUp(object sender, MouseEventArgs e)
		{
			Cursor.Current = Cursors.Default;

			if(this.mouseGriped)
			{
				// The location is saved before the grip is cleared and the window is relocated.
				LocationManager.SetLocation(this);
				this.mouseGriped = false;

				FormUtil.Relocate(this);
			}
		}

		private void MinimizeForm_MouseEnter(object sender, EventArgs e)
		{
			if(Settings.Default.NormalizeOnHover)
			{
				this.calendarForm.NormalSize();
			}
			else if(Settings.Default.MinimizedVisibleOnHover && Settings.Default.MinimizedOpacity != 1d)
			{
				this.Opacity = 1d;
			}
		}

		private void MinimizeForm_MouseLeave(object sender, EventArgs e)
		{
			if(Settings.Default.MinimizedVisibleOnHover && Settings.Default.MinimizedOpacity != 1d)
			{
				// Returns to the configured translucency that was raised on enter.
				this.Opacity = Settings.Default.MinimizedOpacity;
			}
		}

		private void MinimizeForm_DragEnter(object sender, DragEventArgs e)
		{
			DataManager.DragEnter(e);
		}

		private void MinimizeForm_DragDrop(object sender, DragEventArgs e)
		{
			DataManager.DragDrop(e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinimizeForm));
			this.SuspendLayout();
			// 
			// MinimizeForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.DimGray;
			this.BackgroundImageLayout = ImageLayout.Zoom;
			this.ClientSize = new Size(40, 40);
			this.DataBindings.Add(new Binding("Opacity", Settings.Default, "MinimizedOpacity", true, DataSourceUpdateMode.OnPropertyChanged));
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Location = new Point(600, 600);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MinimizeForm";
			this.Opacity = Settings.Default.MinimizedOpacity;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Fentabex(最小化中)";
			this.TransparencyKey = Color.DimGray;
			this.FormClosing += new FormClosingEventHandler(this.MinimizeForm_FormClosing);
			this.Shown += new EventHandler(this.MinimizeForm_Shown);
			this.DragDrop += new DragEventHandler(this.MinimizeForm_DragDrop);
			this.DragEnter += new DragEventHandler(this.MinimizeForm_DragEnter);
			this.MouseDoubleClick += new MouseEventHandler(this.MinimizeForm_MouseDoubleClick);
			this.MouseDown += new MouseEventHandler(this.MinimizeForm_MouseDown);
			this.MouseEnter += new EventHandler(this.MinimizeForm_MouseEnter);
			this.MouseLeave += new EventHandler(this.MinimizeForm_MouseLeave);
			this.MouseMove += new MouseEventHandler(this.MinimizeForm_MouseMove);
			this.MouseUp += new MouseEventHandler(this.MinimizeForm_MouseUp);
			this.ResumeLayout(false);
		}
	}
}
