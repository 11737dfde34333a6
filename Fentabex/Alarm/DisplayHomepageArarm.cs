/*
 * Opens the configured homepage URL in the browser when an alarm fires. With no URL set, it shows
 * a warning and returns without removing the alarm from the database.
 */
using Fentabex.Properties;

using Common.Controls;
using Common.Util;

using Fentabex.Forms;

namespace Fentabex.Alarm {
	class DisplayHomepageArarm : AlarmTaskBase {
		override public void Notify(object o) {
			ThreadUtil.MarkThread("DisplayHomepageArarm.Notify");
			if (string.IsNullOrEmpty(Settings.Default.AlarmHomepageUrl)) {
				AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, null, "アラームの時刻ですがホームページを表示できません。", "表示するホームページのURLが設定されていません。\n設定画面のアラームタグから表示するURLを設定してください。");
				return;
			}

			HttpUtil.Browse(Settings.Default.AlarmHomepageUrl);
			AlarmManager.RemoveFromDB(this);
		}
	}
}
