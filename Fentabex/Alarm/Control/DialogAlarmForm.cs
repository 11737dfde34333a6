/*
 * Keeps a single window that lists fired alarms, one AlarmItemControl row per alarm. NotifyAlarm
 * switches to the GUI thread, creates the window for the first alarm and appends rows afterwards.
 * A row can be snoozed through the minutes menu or deleted, and both dispose it. When the panel
 * empties, the window closes and the shared instance is cleared so the next alarm opens a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Controls;
using Common.Util;

using Fentabex.Util;
using Fentabex.Properties;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Controls;

namespace Fentabex.Alarm.Control {
	public partial class DialogAlarmForm : StylishForm {
		/// <summary>
		/// The open dialog, or null when none is shown.
		/// </summary>
		private static DialogAlarmForm form = null;

		internal DialogAlarmForm() {
			if (!this.DesignMode) ThreadUtil.CheckIfRunAsGuiThread();
			InitializeComponent();
			CheckForIllegalCrossThreadCalls = false;
		}

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |= 0x0200;
				return cp;
			}
		}

		static internal void NotifyAlarm(AlarmTaskBase alarm) {
			FormUtil.InvokeAsGuiThread(MainDummyForm.Instance, () => {
				if (form == null) {
					form = new DialogAlarmForm();
					form.NotifyAlarmMain(alarm);
					form.Show();

				} else {
					form.NotifyAlarmMain(alarm);
				}
			});
		}

		internal void NotifyAlarmMain(AlarmTaskBase alarm) {
			AlarmItemControl aic = new AlarmItemControl(alarm);
			aic.ReloadSelected += new EventHandler<EventArgs>(DisplayReloadAlarmMenu);
			aic.DeleteSelected += new EventHandler<EventArgs>(DeleteAlarm);
			flowLayoutPanel.Controls.Add(aic);
			ResizeItemWidth(null, null);
			Activate();
		}

		private void alarmNotifyControl_Load(object sender, EventArgs e) {
			TopMost = Settings.Default.IsTopDialogAlarm;
		}

		/// <summary>
		/// Serves both a row's reload button and the reload-all button. The sender is stored in the
		/// menu's Tag so SelectedMenu can tell a single row from the all-rows case.
		/// </summary>
		private void DisplayReloadAlarmMenu(object sender, EventArgs ev) {
			this.contextMenu.Tag = sender;
			this.contextMenu.Show(this, this.PointToClient(System.Windows.Forms.Cursor.Position));
		}
		private void SelectedMenu(object sender, EventArgs e) {
			AlarmItemControl alarmItemControl = this.contextMenu.Tag as AlarmItemControl;
			// The menu item's Tag holds minutes as text, so the 2時間後 entry with Tag 120 snoozes to
			// now plus 120 minutes.
			int minute = int.Parse((sender as ToolStripMenuItem).Tag as string);

			if (minute < 0) return;
			DateTime dt = DateTime.Now.AddMinutes(minute);
			// A null here means the menu came from the reload-all button, whose sender is not a
			// row.
			if (alarmItemControl == null) {
				foreach (var aic in ListupAlarmItemControl()) {
					ReloadAlarm(aic, dt);
				}

			} else {
				ReloadAlarm(alarmItemControl, dt);
			}
			ExitIfAllDeleted();
		}
		private void DeleteAlarm(object sender, EventArgs ev) {
			DeleteAlarm(sender as AlarmItemControl);
			ExitIfAllDeleted();
			ScheduleForm.Instance.ForceRepaint();
		}
		private void DeleteAllAlarm(object sender, EventArgs e) {
			foreach (var aic in ListupAlarmItemControl()) {
				DeleteAlarm(aic);
			}
			ExitIfAllDeleted();
			ScheduleForm.Instance.ForceRepaint();
		}

		private void ResizeItemWidth(object sender, EventArgs e) {
			this.SuspendLayout();
			foreach (var aic in ListupAlarmItemControl()) {
				aic.Width = flowLayoutPanel.Width - 25;
				aic.ItemBar.Invalidate();
			}
			this.ResumeLayout();
		}
		/// <summary>
		/// Writes the new alarm time to the database and hands the task back to AlarmManager. It
		/// then disposes the row, which also takes it out of the panel.
		/// </summary>
		private void ReloadAlarm(AlarmItemControl aic, DateTime newAlarmTime) {
			var at = aic.AlarmTask;
			at.AlarmTime = newAlarmTime;
			AlarmManager.UpdateDB(at);
			AlarmManager.Push(at);
			if (ScheduleView.Instance.DaysMode == DaysMode.Expanded) {
				ScheduleView.Instance.Invalidate();
			}
			aic.Dispose();
		}
		private void DeleteAlarm(AlarmItemControl aic) {
			AlarmManager.RemoveFromDB(aic.AlarmTask);
			aic.Dispose();
		}
		/// <summary>
		/// Copies the rows into a new list, so callers can dispose rows while looping without
		/// changing the collection they iterate.
		/// </summary>
		private List<AlarmItemControl> ListupAlarmItemControl() {
			List<AlarmItemControl> list = new List<AlarmItemControl>();
			foreach (AlarmItemControl aic in this.flowLayoutPanel.Controls) {
				list.Add(aic);
			}
			return list;
		}

		private void ExitIfAllDeleted() {
			if (flowLayoutPanel.Controls.Count != 0) return;
			try {
				Close();
			} catch {

			}
			form = null;
		}
		/// <summary>
		/// Fires every 10 seconds per the designer interval, refreshing each row's remaining-time
		/// label.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			foreach (AlarmItemControl aic in ListupAlarmItemControl()) {
				aic.UpdateLabel();
			}
		}
	}
}
