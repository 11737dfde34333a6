/*
 * Sends an alarm notification email using the mail settings and a text template, then removes the
 * alarm from the database. Removal happens after SendMail returns even when mail is skipped for
 * missing settings or sending fails, since SendMail handles both cases itself.
 */
using System;

using Common.Controls;
using Common.Util;

using Fentabex.Properties;

namespace Fentabex.Alarm {
	class MailAlarm : AlarmTaskBase {

		override public void Notify(object o) {
			ThreadUtil.MarkThread("MailAlarm.Notify");
			SendMail();
			AlarmManager.RemoveFromDB(this);
		}

		private void SendMail() {
			if (!CheckConfig()) {
				Common.Log.Warn("メール情報が正しく設定されていなため、メールを送信できません。");
				return;
			}
			Common.Util.Mailer mailer = new Common.Util.Mailer();
			mailer.Server = Settings.Default.MailServer;
			mailer.UseSSL = Settings.Default.MailUseSSL;
			mailer.UserID = Settings.Default.MailUser;
			mailer.Password = Encrypter.Decrypt(Settings.Default.MailPass);
			mailer.Port = Settings.Default.MailPort;
			mailer.From = Settings.Default.MailFrom;
			mailer.To = Settings.Default.MailTo;

			string title = GetTitle();
			// The template path is relative to the process's current directory.
			string bodyt = GetBody(@".\MailAlarmTemplate.txt");
			try {
				mailer.Send(title, bodyt);
			} catch (Exception e) {
				if (e.InnerException != null) {
					AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "アラーム通知メールを送信できませんでした。", e.InnerException.Message);
				} else {
					AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "アラーム通知メールを送信できませんでした。", e.Message);
				}
			}
		}

		public static bool CheckConfig() {
			bool res = true;
			// Using &= rather than && keeps evaluating after a failure, so every missing field is
			// logged, not only the first. Port and SSL are not checked.
			res &= CheckExist(Settings.Default.MailServer, "メールサーバー");
			res &= CheckExist(Settings.Default.MailUser, "ユーザー名");
			res &= CheckExist(Encrypter.Decrypt(Settings.Default.MailPass), "パスワード");
			res &= CheckExist(Settings.Default.MailFrom, "送信元");
			res &= CheckExist(Settings.Default.MailTo, "送信先");

			return res;
		}
		private static bool CheckExist(string str, string description) {
			if (string.IsNullOrEmpty(str)) {
				Common.Log.Info(description + "が指定されていません。");
				return false;
			}
			return true;
		}
	}
}
