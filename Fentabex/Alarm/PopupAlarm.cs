/*
 * Collects popup alarms into one shared popup window. Notify builds the text on the calling
 * thread, then on the GUI thread records the alarm and either creates the popup or appends the new
 * body to the open one. Clicking the popup removes every recorded alarm from the database and
 * closes it, so the next alarm creates a fresh popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Common.Controls;
using Common.Util;

using Fentabex.Forms;
using Fentabex.Properties;


namespace Fentabex.Alarm {
	class PopupAlarm : AlarmTaskBase {

		private const string TITLE = "まもなく予定の開始時間です";
		private static Common.Controls.Popup popup = null;
		override public void Notify(object o) {
			ThreadUtil.MarkThread("PopupAlarm.Notify");
			string title = GetTitle();
			string body = GetBody(@".\PopupAlarmTemplate.txt");
			FormUtil.InvokeAsGuiThread(CalendarForm.Instance, () => {
				alarms.Add(this);
				if (popup == null) {
					popup = new Common.Controls.Popup(title, body);
					popup.TopMost = Settings.Default.IsTopPopupAlarm;
					popup.Click += new EventHandler(popup_Click);
					InitializeColor(popup);
				} else {
					// Once a second alarm is added, the first alarm's title is replaced by the
					// generic TITLE.
					popup.TitleText = TITLE;
					popup.BodyText += "\n" + body;
				}
				int x = CalendarForm.Instance.Location.X;
				int y = CalendarForm.Instance.Location.Y;
				popup.CalcSizeAndLocation(x, y);
				popup.ShowPopup();
				FormUtil.Relocate(popup);
			});
		}


		/// <summary>
		/// Alarms whose text has been put in the popup; like popup, this list is shared by all
		/// instances.
		/// </summary>
		static private List< AlarmTaskBase > alarms = new List< AlarmTaskBase >();

		static private void InitializeColor(Common.Controls.Popup popup) {
			popup.TitleColor = Color.FromArgb(32, 32, 32);
			popup.BodyColor = Color.FromArgb(32, 32, 32);
			popup.BorderColor = Color.FromArgb(115, 115, 115);
			popup.DarkBgColor = Color.Pink;
			popup.DarkLineColor = Color.LightPink;
			popup.LightBgColor = Color.White;
			popup.LightLineColor = Color.White;
		}

		void popup_Click(object sender, EventArgs e) {
			foreach (var a in alarms) {
				AlarmManager.RemoveFromDB(a);
			}
			if (popup != null) {
				popup.Close();
				popup.Dispose();
				popup = null;
			}
		}
	}
}
