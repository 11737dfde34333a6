/*
 * Shows how many schedule entries are stored and how many are old, deletes entries older than a
 * typed number of days, and passes iCal import, iCal export and CSV export to the DataManager the
 * form owns. Counts are read on a pool thread by GetScheduleNumMain, and the two labels are set
 * through the GUI thread. That count runs on Load, after each successful delete, and whenever the
 * DataManager raises RefreshItemCount. File work is queued to the pool once the file dialog
 * closes, and dropped files go to static DataManager handlers.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common.Controls;
using Common.Util;
using Fentabex.Store;

namespace Fentabex.Forms
{
	public class DataManagementForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonImportICal;
		private System.Windows.Forms.Button buttonExportICal;
		private System.Windows.Forms.Label labelTotalSchedule;
		private System.Windows.Forms.Label labelOldSchedule;
		private System.Windows.Forms.TextBox textBoxDeleteOldSchedule;
		private System.Windows.Forms.Button buttonDeleteOldSchedule;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonExportCSV;

		/// <summary>
		/// One DataManager per form: the constructor subscribes to its refresh event, and the
		/// count, delete, import and export calls all go to this instance.
		/// </summary>
		private DataManager dataManager = new DataManager();

		public DataManagementForm()
		{
			if (!DesignMode)
			{
				ThreadUtil.CheckIfRunAsGuiThread();
			}
			// Each DataManager refresh event recounts the entries on a pool thread.
			dataManager.RefreshItemCount += GetScheduleNum;
			InitializeComponent();
        }

		#region Event Handlers

		private void DataManagementForm_Load(object sender, EventArgs e)
		{
			GetScheduleNumAsync();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The signature matches the RefreshItemCount event; both arguments are ignored and a
		/// recount is queued.
		/// </summary>
		public void GetScheduleNum(object sender, object o)
		{
			GetScheduleNumAsync();
		}

		public void GetScheduleNumAsync()
		{
			// Counting runs on a pool thread so the dialog stays responsive; the labels show their
			// placeholder text until it ends.
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.GetScheduleNumMain));
		}

		/// <summary>
		/// Both counts are read one after the other before either label is set, so the labels
		/// change together. The text is the count followed by 件; for example, 12 gives "12件".
		/// </summary>
		public void GetScheduleNumMain(object o)
		{
			ThreadUtil.MarkThread("DataManagementForm.GetScheduleNumMain");
			int totalNum = dataManager.GetTotalScheduleNum();
			int oldNum = dataManager.GetOldScheduleNum();

			// This method runs on a pool thread, so the labels may only be set through the GUI
			// thread.
			FormUtil.InvokeAsGuiThread(this, delegate
			{
				this.labelTotalSchedule.Text = totalNum.ToString() + "件";
				this.labelOldSchedule.Text = oldNum.ToString() + "件";
			});
		}

		private void buttonDeleteOldSchedule_Click(object sender, EventArgs ev)
		{
			int days;
			// Text that is not an integer aborts the purge and puts the field back to 90.
			if (!int.TryParse(this.textBoxDeleteOldSchedule.Text, out days))
			{
				AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, "日数は整数で入力してください。");
				this.textBoxDeleteOldSchedule.Text = "90";
				return;
			}

			try
			{
				// The cutoff is counted back from now: 90 removes entries before 90 days ago, 0
				// uses the current time, and a negative value gives a future date. It is inside
				// the try so that an out-of-range cutoff shows the error dialog.
				DateTime date = DateTime.Now.AddDays(-days);
				int num = dataManager.DeleteOldData(date);

				// The counts are refreshed before the result dialog so the labels update while it
				// is open.
				GetScheduleNumAsync();

				// Zero gets its own message; otherwise, for example, 5 gives "5件のデータを削除しました。".
				if (num == 0)
				{
					AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, "削除対象の予定はありませんでした。");
				}
				else
				{
					AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, num + "件のデータを削除しました。");
				}
			}
			catch (Exception ex)
			{
				// Any exception from the cutoff date or from DeleteOldData ends here. Its message
				// is shown as detail, and the counts are not refreshed because GetScheduleNumAsync
				// is skipped.
				AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "古いデータを削除することができませんでした。", ex.Message);
			}

		}

		private void buttonImportICal_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "iCalファイル(*.ics)|*.ics|すべてのファイル(*.*)|*.*";
			dialog.Title = "iCalファイルを指定してください";
			dialog.RestoreDirectory = true;
			// Cancelling the dialog queues nothing.
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string path = dialog.FileName;
			// If the chosen path no longer exists, nothing is queued.
			if (!File.Exists(path))
			{
				AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "インポートできません。", "指定したiCalファイルが見つかりません。");
				return;
			}

			// Import, and the exports below, run on a pool thread; this handler does not wait for
			// them.
			ThreadPool.QueueUserWorkItem(dataManager.ImportICal, path);
		}

		private void buttonExportICal_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "iCalファイル(*.ics)|*.ics|すべてのファイル(*.*)|*.*";
			dialog.Title = "iCalファイルを指定してください";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// The chosen file name is the work item's state. There is no existence check here,
			// unlike import, since this file is the target to be written.
			ThreadPool.QueueUserWorkItem(dataManager.ExportICal, dialog.FileName);
		}

		private void buttonExportCSV_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			dialog.Title = "CSVファイルを指定してください";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(dataManager.ExportCSV, dialog.FileName);
		}


		#region ドラッグ＆ドロップ

		/// <summary>
		/// Drop handling depends on AllowDrop being set on the form in InitializeComponent.
		/// </summary>
		private void DataManagementForm_DragEnter(object sender, DragEventArgs e)
		{
			// Static call: drop handling does not go through this form's dataManager instance.
			DataManager.DragEnter(e);
		}

		private void DataManagementForm_DragDrop(object sender, DragEventArgs e)
		{
			DataManager.DragDrop(e);
		}
		
		#endregion

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// textBoxDeleteOldSchedule starts at 90, the same value the delete handler restores after
		/// text that is not an integer, and both count labels start with placeholder text until the
		/// first count arrives.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonImportICal = new System.Windows.Forms.Button();
			this.buttonExportICal = new System.Windows.Forms.Button();
			this.labelTotalSchedule = new System.Windows.Forms.Label();
			this.labelOldSchedule = new System.Windows.Forms.Label();
			this.textBoxDeleteOldSchedule = new System.Windows.Forms.TextBox();
			this.buttonDeleteOldSchedule = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonExportCSV = new System.Windows.Forms.Button();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 145);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(175, 12);
			label1.TabIndex = 5;
			label1.Text = "iCalファイルのインポート・エクスポート";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(14, 13);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(87, 12);
			label2.TabIndex = 6;
			label2.Text = "予定の登録状況";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(57, 37);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(63, 12);
			label3.TabIndex = 7;
			label3.Text = "予定の総数";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(59, 63);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(75, 12);
			label4.TabIndex = 8;
			label4.Text = "過去の予定数";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(123, 94);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(93, 12);
			label5.TabIndex = 13;
			label5.Text = "日より前のデータを";
			// 
			// buttonImportICal
			// 
			this.buttonImportICal.Location = new System.Drawing.Point(59, 170);
			this.buttonImportICal.Name = "buttonImportICal";
			this.buttonImportICal.Size = new System.Drawing.Size(180, 23);
			this.buttonImportICal.TabIndex = 2;
			this.buttonImportICal.Text = "iCalファイルからインポート(&I)";
			this.buttonImportICal.UseVisualStyleBackColor = true;
			this.buttonImportICal.Click += new System.EventHandler(this.buttonImportICal_Click);
			// 
			// buttonExportICal
			// 
			this.buttonExportICal.Location = new System.Drawing.Point(61, 199);
			this.buttonExportICal.Name = "buttonExportICal";
			this.buttonExportICal.Size = new System.Drawing.Size(178, 23);
			this.buttonExportICal.TabIndex = 3;
			this.buttonExportICal.Text = "iCalファイルへエクスポート(&E)";
			this.buttonExportICal.UseVisualStyleBackColor = true;
			this.buttonExportICal.Click += new System.EventHandler(this.buttonExportICal_Click);
			// 
			// labelTotalSchedule
			// 
			this.labelTotalSchedule.AutoSize = true;
			this.labelTotalSchedule.Location = new System.Drawing.Point(143, 37);
			this.labelTotalSchedule.Name = "labelTotalSchedule";
			this.labelTotalSchedule.Size = new System.Drawing.Size(96, 12);
			this.labelTotalSchedule.TabIndex = 9;
			this.labelTotalSchedule.Text = "データを取得中・・・";
			// 
			// labelOldSchedule
			// 
			this.labelOldSchedule.AutoSize = true;
			this.labelOldSchedule.Location = new System.Drawing.Point(143, 63);
			this.labelOldSchedule.Name = "labelOldSchedule";
			this.labelOldSchedule.Size = new System.Drawing.Size(96, 12);
			this.labelOldSchedule.TabIndex = 10;
			this.labelOldSchedule.Text = "データを取得中・・・";
			// 
			// textBoxDeleteOldSchedule
			// 
			this.textBoxDeleteOldSchedule.Location = new System.Drawing.Point(61, 91);
			this.textBoxDeleteOldSchedule.Name = "textBoxDeleteOldSchedule";
			this.textBoxDeleteOldSchedule.Size = new System.Drawing.Size(56, 19);
			this.textBoxDeleteOldSchedule.TabIndex = 0;
			this.textBoxDeleteOldSchedule.Text = "90";
			// 
			// buttonDeleteOldSchedule
			// 
			this.buttonDeleteOldSchedule.Location = new System.Drawing.Point(222, 89);
			this.buttonDeleteOldSchedule.Name = "buttonDeleteOldSchedule";
			this.buttonDeleteOldSchedule.Size = new System.Drawing.Size(63, 23);
			this.buttonDeleteOldSchedule.TabIndex = 1;
			this.buttonDeleteOldSchedule.Text = "削除(&D)";
			this.buttonDeleteOldSchedule.UseVisualStyleBackColor = true;
			this.buttonDeleteOldSchedule.Click += new System.EventHandler(this.buttonDeleteOldSchedule_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(112, 319);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "閉じる(&C)";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(12, 247);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(126, 12);
			label6.TabIndex = 5;
			label6.Text = "CSVファイルへエクスポート";
			// 
			// buttonExportCSV
			// 
			this.buttonExportCSV.Location = new System.Drawing.Point(61, 273);
			this.buttonExportCSV.Name = "buttonExportCSV";
			this.buttonExportCSV.Size = new System.Drawing.Size(178, 23);
			this.buttonExportCSV.TabIndex = 14;
			this.buttonExportCSV.Text = "CSVファイルへエクスポート(&C)";
			this.buttonExportCSV.UseVisualStyleBackColor = true;
			this.buttonExportCSV.Click += new System.EventHandler(this.buttonExportCSV_Click);
			// 
			// DataManagementForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(306, 354);
			this.Controls.Add(this.buttonExportCSV);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(label5);
			this.Controls.Add(this.buttonDeleteOldSchedule);
			this.Controls.Add(this.textBoxDeleteOldSchedule);
			this.Controls.Add(this.labelOldSchedule);
			this.Controls.Add(this.labelTotalSchedule);
			this.Controls.Add(label4);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(label6);
			this.Controls.Add(label1);
			this.Controls.Add(this.buttonExportICal);
			this.Controls.Add(this.buttonImportICal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataManagementForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "データ管理";
			this.Load += new System.EventHandler(this.DataManagementForm_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DataManagementForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DataManagementForm_DragEnter);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
