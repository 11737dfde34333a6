/*
 * Runs the user's configured command when an alarm fires. Notify fills placeholders in the
 * AlarmCommand setting with the scheduled item's dates and text, splits the result into program
 * and arguments, and starts it through the shell. With no command set, it warns and returns,
 * leaving the alarm in the database.
 */
using System;

using Fentabex.Properties;

using Common.Controls;
using Common.Util;

using Fentabex.Forms;
using System.Diagnostics;

namespace Fentabex.Alarm {
	class CommandArarm : AlarmTaskBase {
		override public void Notify(object o) {
			ThreadUtil.MarkThread("CommandArarm.Notify");
			if (string.IsNullOrEmpty(Settings.Default.AlarmCommand)) {
				AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, null, "アラームの時刻ですがコマンドを実行できません。", "実行するコマンドが設定されていません。\n設定画面のアラームタグから実行するコマンドを設定してください。");
				return;
			}

			string cmd = Settings.Default.AlarmCommand;
			// Dates become yyyy/MM/dd and times HH:mm:ss. Text fields pass through EscapeValue, so
			// a title of say "hi" is inserted as say \"hi\".
			cmd = cmd.Replace("[StartDate]", this.Item.StartDate.ToString("yyyy/MM/dd"))
					 .Replace("[StartTime]", this.Item.StartDate.ToString("HH:mm:ss"))
					 .Replace("[EndDate]",   this.Item.EndDate.ToString("yyyy/MM/dd"))
					 .Replace("[EndTime]",   this.Item.EndDate.ToString("HH:mm:ss"))
					 .Replace("[Title]",     EscapeValue(this.Item.Title))
					 .Replace("[Memo]",      EscapeValue(this.Item.Memo))
					 .Replace("[Location]",  EscapeValue(this.Item.Location));
			var i = cmd.IndexOf(' ');
			string fileName = cmd;
			string arg = "";
			if (i > 1) {
				fileName = cmd.Substring(0, i);
				arg = cmd.Substring(i + 1);
			}
			Process process = new Process();
			process.StartInfo.FileName = fileName;
			process.StartInfo.Arguments = arg;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.UseShellExecute = true;

			try {
				process.Start();
			} catch (Exception e) {
				AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, null, "アラームの時刻ですがコマンドを実行できません。", "コマンド実行でエラーが発生しました。\n理由：" + e.Message);
			}
			// This line is reached after a failed start too, because the catch only shows a
			// warning. The alarm is removed either way.
			AlarmManager.RemoveFromDB(this);
		}

		private static string EscapeValue(string value) {
			if (value == null) return null;
			return value.Replace("\"", "\\\"");
		}
	}
}
