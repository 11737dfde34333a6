/*
 * One row of the alarm dialog, pairing a remaining-time label with the item's bar and with reload
 * and delete buttons. The owner calls UpdateLabel to refresh the time. Button clicks are raised as
 * ReloadSelected or DeleteSelected with this row as sender, so the owner knows which alarm to act
 * on.
 */
using System;
using System.Windows.Forms;

using Common.Util;

using Fentabex.Properties;

namespace Fentabex.Alarm.Control {
	public partial class AlarmItemControl : UserControl {
		public AlarmTaskBase AlarmTask {get; set;}
		public Fentabex.Controls.ItemBar ItemBar { get { return this.itemBar; } }

		public AlarmItemControl(AlarmTaskBase alarm) {
			if (!this.DesignMode) ThreadUtil.CheckIfRunAsGuiThread();
			this.AlarmTask = alarm;
			InitializeComponent();
			CheckForIllegalCrossThreadCalls = false;
			itemBar.Item = alarm.Item;
			this.UpdateLabel();
		}
		public AlarmItemControl() {
			if (!this.DesignMode) ThreadUtil.CheckIfRunAsGuiThread();
			InitializeComponent();
		}
		/// <summary>
		/// Shows only the largest nonzero unit left: 1 day 3 hours gives あと1日, 2 hours 40 minutes
		/// gives あと2時間, and under a minute gives the blue 予定時刻です. A start time already past turns
		/// the label red.
		/// </summary>
		public void UpdateLabel() {
			var diff = AlarmTask.Item.StartDate.Subtract(DateTime.Now);
			if (AlarmTask.Item.StartDate < DateTime.Now) {
				labelRemainMinute.ForeColor = System.Drawing.Color.Red;
				labelRemainMinute.Text = "開始時刻を超過";
				return;
			}
			String text = "";
			if (diff.Days > 0) text = "あと" + diff.Days + "日";
			else if (diff.Hours > 0) text = "あと" + diff.Hours + "時間";
			else if (diff.Minutes > 0) {
				text = "あと" + diff.Minutes + "分";
			} else {
				labelRemainMinute.ForeColor = System.Drawing.Color.Blue;
				text = "予定時刻です";
			}
			labelRemainMinute.Text = text;
		}
		public event EventHandler<EventArgs> ReloadSelected;
		private void buttonReload_Click(object sender, System.EventArgs e) {
			if (ReloadSelected != null) ReloadSelected(this, null);
		}

		public event EventHandler<EventArgs> DeleteSelected;
		private void buttonDelete_Click(object sender, System.EventArgs e) {
			if (DeleteSelected != null) DeleteSelected(this, null);
		}
	}
}
