/*
 * Event handlers and helpers for the settings form. They fill the TV guide combo boxes, turn
 * Google calendar linking on through OAuth or confirm turning it off, load and show the Google
 * calendar list, save and test proxy settings, and accept a dropped file that changes which sync
 * features are unlocked. Most handlers read or write the shared application Settings. The calendar
 * list box only shows entries after GoogleCalendarList has been fetched. UpdateSpecialThanksLabel
 * turns the feature flags and sync settings into the status labels.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Google.Apis.Calendar.v3.Data;
using Fentabex.Calendar;
using Fentabex.Properties;
using Fentabex.Store;
using Fentabex.Sync.Google;
using Fentabex.Util;
using Common.Controls;
using Common.Util;
using Common.WebService;

namespace Fentabex.Forms
{
	public partial class SettingForm : Form
	{
		/// <summary>
		/// Each list is cleared first so calling this again does not duplicate items; the entry
		/// matching the saved code or time is selected, and if none matches the combo box keeps no
		/// selection.
		/// </summary>
		private void InitializeTVGuideArea()
		{
			cbTVGuideArea.Items.Clear();
			foreach (YahooTV.TVArea area in Common.WebService.YahooTV.GetAreaList())
			{
				cbTVGuideArea.Items.Add(area);
				if (area.Code == Fentabex.Properties.Settings.Default.TVGuideArea)
				{
					cbTVGuideArea.SelectedItem = area;
				}
			}
			cbTVGuideTime.Items.Clear();
			foreach (YahooTV.TVTime tvTime in Common.WebService.YahooTV.GetTimeList())
			{
				cbTVGuideTime.Items.Add(tvTime);
				if (tvTime.Time == Fentabex.Properties.Settings.Default.TVGuideTime)
				{
					cbTVGuideTime.SelectedItem = tvTime;
				}
			}
		}

        /// <summary>
        /// When checking, the authentication result overwrites the check state, so a failed or
        /// cancelled login leaves the box unchecked and only a success reloads the calendar list.
        /// When unchecking, a yes/no dialog runs on the GUI thread and answering no re-checks the
        /// box.
        /// </summary>
        private async void CbUseGoogle_Click(object sender, EventArgs e)
		{
			if (cbUseGoogle.Checked)
			{
				var ga = new GoogleOAuth();
                cbUseGoogle.Checked = await ga.TryAuthenticate();					

				if (cbUseGoogle.Checked)
				{
					ResetGoogleCalendarList();
				}
            }
			else
			{
                FormUtil.InvokeAsGuiThread(this, () =>
                {
					AdvancedDialogParam ps = new AdvancedDialogParam(AdvancedDialogType.YesNo, "設定済みの認証コードのクリア");
					ps.MainText = "Googleカレンダー連携を解除しますか？";
					ps.Choices=new Choice[]{
						new Choice(Resources.Check16,"(&Y)はい", (object o)=>{
						}),
						new Choice(Resources.Delete,"(&N)いいえ", (object o)=>{
							cbUseGoogle.Checked=true;
						})
					};
					AdvancedDialog.ShowModal(ps);
                });

            }
			// Both branches end here, so the Google sync menu command's visibility follows the
			// checkbox state at this point.
			calendarForm.CalendarMenu.SetVisible(Fentabex.Calendar.Menu.Command.同期SEPGoogleカレンダー同期, cbUseGoogle.Checked);

		}

		private void BtnGetColorInfo_Click(object sender, EventArgs e)
		{
			var dlg = new GoogleColorSettingForm();
			dlg.ShowDialog();
		}

		private void BtnClearDontReSyncRecord_Click(object sender, EventArgs e)
		{
			var success = GoogleDB.ClearDontReSync();
			if (success)
			{
				AdvancedDialog.ShowModal(AdvancedDialogType.Info,null, "クリアしました。");
			}
		}

		private void LinkLabelHowToSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HttpUtil.Browse("http://calendar-author.example/googlecalendar.html#howto");
		}



		/// <summary>
		/// The list box is emptied before the fetch is awaited, so it stays empty while the request
		/// runs; because this is async void, callers continue as soon as the first await yields.
		/// </summary>
		private async void ResetGoogleCalendarList()
		{
			clbCalendarList.Items.Clear();

			await GoogleCalendarList.GetCalendars();

            DisplayGoogleCalendarList();		
		}

		/// <summary>
		/// SetItemChecked needs the item's position, so index is counted alongside the loop; each
		/// entry shows its Summary and is checked when IsSelected returns true.
		/// </summary>
		private void DisplayGoogleCalendarList()
		{
			clbCalendarList.Items.Clear();
			int index = 0;
			foreach (CalendarListEntry clentry in GoogleCalendarList.Calendars)
			{
				this.clbCalendarList.Items.Add(clentry.Summary);
				this.clbCalendarList.SetItemChecked(index, clentry.IsSelected());
				index++;
			}
		}

		private void ButtonGetCalendarList_Click(object sender, EventArgs e)
		{
			ResetGoogleCalendarList();

			AdvancedDialog.ShowModal(AdvancedDialogType.Info,"Googleカレンダー一覧の更新完了",
				"Googleカレンダーの一覧を更新しました。\n" +
				"同期するカレンダーを選択してください。");
		}

		/// <summary>
		/// This only warns when no calendar is left checked; it does not restore the previous
		/// check.
		/// </summary>
		private void ClbCalendarList_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (clbCalendarList.CheckedItems.Count == 0)
            {
				AdvancedDialog.ShowModal(AdvancedDialogType.Warning,
							"同期するGoogleカレンダー未選択",
							"同期するGoogleカレンダーが選択されていません。\n" +
							"最低1つは選択してください。");				
            }
		}

		private void BtnClearSelectedGoogleCalendar_Click(object sender, EventArgs e)
		{
			GoogleCalendarList.ClearSelectedGoogleCalendar();
		}


        private void BtnOutlookCategoreyMapping_Click(object sender, EventArgs e)
        {
            var dlg = new OutlookCategorySettingForm();
            dlg.Show();

        }

		private void BtnClearDontAskAgain_Click(object sender, EventArgs e)
		{
			Common.Controls.DontAskAgain.ClearAll();

			AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, "設定をクリアしました。");
		}

		private void ButtonCalendarColorSetting_Click(object sender, EventArgs e)
		{
			var dlg = new CalendarColorSettingForm();
			dlg.Show();

		}

		private void ButtonSettingTitlebar_Click(object sender, EventArgs e)
		{
			TitleBarSettingForm dlg = new TitleBarSettingForm(calendarForm.TitleBar);
			dlg.ShowDialog();
		}

		#region プロクシ
		/// <summary>
		/// The port is always saved, but the password is encrypted and stored only when the box is
		/// non-empty, so an empty box keeps the previously stored password.
		/// </summary>
		void SetProxyServer()
		{
			Fentabex.Properties.Settings.Default.ProxyPort = (int)nudProxyPort.Value;
			if (!string.IsNullOrEmpty(tbProxyPassword.Text))
			{
				Fentabex.Properties.Settings.Default.ProxyPassword = Encrypter.Encrypt(tbProxyPassword.Text);
			}

			Program.SetProxyServer();
		}

		/// <summary>
		/// Settings are saved and applied before testing, so the test uses the values currently in
		/// the form.
		/// </summary>
		private void ButtonProxyTest_Click(object sender, EventArgs e)
		{
			SetProxyServer();

			if (HttpUtil.TestConnect("http://www.yahoo.co.jp"))
			{
				AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, "接続成功", "指定したプロキシ設定でインターネットに接続できました。");
			}
			else
			{
				AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "接続失敗", "指定したプロキシ設定でインターネットに接続できません。");
			}
		}
		#endregion
	
		#region 特約
		private void LinkLabelRestrictReason_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HttpUtil.Browse("http://calendar-author.example/googlecalendar.html");
		}
		
		/// <summary>
		/// Only a drop of exactly one file is judged; for several files the effect is left as it
		/// was.
		/// </summary>
		private void DragEntered(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(DataFormats.FileDrop)) return;
			var list = (string[])e.Data.GetData(DataFormats.FileDrop);
			if(list.Length==1)
			{
				if (SpecialThanks.IsTargetFile(list[0]))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
		}
		
		/// <summary>
		/// The dropped file is passed with InitializeGoogle as a callback, and the labels are
		/// refreshed afterwards to show any newly unlocked features.
		/// </summary>
		private void DragDroped(object sender, DragEventArgs e)
		{
			var list = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (list.Length == 1)
			{
				SpecialThanks.SetSpecialThanksOrTrialKey(list[0], InitializeGoogle);
				InitializeSpecialThanks();
			}
		}

		private void LinkTrialKeyDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HttpUtil.Browse(NewVersionChecker.HomepageUrl);
		}

		/// <summary>
		/// Order matters here: feature flags set the labels first, AllowAll then overrides the
		/// intervals, and a disabled sync setting overrides both with 無効. For example, with
		/// AllowAll true but SyncGoogleCalendar false, labelUpdateSpanAuto ends up 無効 rather than
		/// 10分.
		/// </summary>
		void UpdateSpecialThanksLabel()
		{
			labelSyncFentabexToGoogle.Text = SpecialThanks.AllowSyncFentabexToGoogle ? "有効" : "無効";
			labelSyncFentabexToOutlook.Text = SpecialThanks.AllowSyncFentabexToOutlook ? "有効" : "無効";
			labelRealTimeSyncFentabexToGoogle.Text = SpecialThanks.AllowRealTimeSyncGoogle ? "有効" : "無効";
			labelRealTimeSyncFentabexToOutlook.Text = SpecialThanks.AllowRealTimeSyncOutlook ? "有効" : "無効";
			labelUpdateSpanAuto.Text = SpecialThanks.AllowSyncPeriodShorten ? "30分" : "1時間";
			labelUpdateSpanAutoOutlook.Text = SpecialThanks.AllowSyncPeriodShorten ? "30分" : "1時間";
			labelUpdateSpanManual.Text = SpecialThanks.AllowSyncPeriodShorten ? "1分" : "30分";
			// SyncSpanStart is negated for display, so a start of -7 and an end of 30 read as
			// 7日前から30日後まで.
			labelSyncSpan.Text = "" + (-SpecialThanks.SyncSpanStart) + "日前から" + SpecialThanks.SyncSpanEnd + "日後まで";
			if (SpecialThanks.AllowAll)
			{
				labelUpdateSpanAuto.Text = "10分";
				labelUpdateSpanAutoOutlook.Text = "10分";
				labelUpdateSpanManual.Text = "1秒";
            }

			if(Fentabex.Properties.Settings.Default.SyncGoogleCalendar==false)
			{
				labelSyncGoogle.Text = "無効";
				labelSyncFentabexToGoogle.Text = "無効";
				labelRealTimeSyncFentabexToGoogle.Text = "無効";
				labelUpdateSpanAuto.Text = "無効";
				labelUpdateSpanManual.Text = "無効";
			}
			else
			{
				labelSyncGoogle.Text = "有効";
			}
			if (Fentabex.Properties.Settings.Default.SyncOutlook == false)
			{
				labelSyncOutlook.Text = "無効";
				labelSyncFentabexToOutlook.Text = "無効";
				labelRealTimeSyncFentabexToOutlook.Text = "無効";
				labelUpdateSpanAutoOutlook.Text = "無効";
			}
			else
			{
				labelSyncOutlook.Text = "有効";
			}
			// The span label is replaced with なし only when both Google and Outlook sync are off.
			if(Fentabex.Properties.Settings.Default.SyncGoogleCalendar==false &&
				Fentabex.Properties.Settings.Default.SyncOutlook==false)
			{
				labelSyncSpan.Text = "なし";
			}
		}
        #endregion

        #region 振込先確認
        private void ButtonFurikomi_Click(object sender, EventArgs e)
        {
            // GetContents returning null is treated as a failed fetch and a fallback message is
            // shown instead.
            var result=HttpUtil.GetContents("https://calendar-author.example/Furikomi", Encoding.UTF8);
            if(result!=null)
            {
                MessageBox.Show(result,"振込先");
            }
            else
            {
                MessageBox.Show("振込先情報を取得できません。\n作者にメールして確認してください。");
            }
        }
        #endregion

		private void ButtonDataExport_Click(object sender, EventArgs e)
		{
			MigrationManager.Export();
		}

		private void ButtonDataImport_Click(object sender, EventArgs e)
		{
			MigrationManager.Import();
		}


        #region Windows Form デザイナによって生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
		{
			// The designer's component container is disposed only on an explicit dispose, not from
			// a finalizer, and the base form is disposed either way.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

    }
}
