/*
 * Shows alarms as a translucent, borderless, topmost backdrop over the primary screen's working
 * area, with a DialogAlarmForm centered on top of it. NotifyAlarm moves the call onto the GUI
 * thread, and NotifyAlarmMain then builds the pair or reuses it. Both forms live in static fields,
 * so at most one pair is on screen and later alarms go to the open dialog. Closing the dialog
 * closes the backdrop and clears it, so the next alarm builds a new pair.
 */
using System;
using System.Windows.Forms;

using Common.Util;

namespace Fentabex.Alarm.Control
{
    /// <summary>
    /// 画面全体でアラームのメッセージを表示するフォームです。
    /// </summary>
    public class FullScreenForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Common.Controls.GradientPanel gradientPanel;

        /// <summary>クリーンアップ処理</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreenForm));
            this.gradientPanel = new Common.Controls.GradientPanel();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            this.gradientPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gradientPanel.BackgroundImage")));
            this.gradientPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gradientPanel.EndColor = System.Drawing.Color.MidnightBlue;
            this.gradientPanel.StartColor = System.Drawing.Color.CornflowerBlue;
            this.gradientPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel.Name = "gradientPanel";
            this.gradientPanel.Size = new System.Drawing.Size(188, 134);
            this.gradientPanel.TabIndex = 0;
            // 
            // FullScreenForm
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(188, 134);
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FullScreenForm";
            this.Opacity = 0.75D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Fentabex アラーム";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>背景として表示するフォームです。</summary>
        private static FullScreenForm backForm;

        /// <summary>メッセージを表示するメインのフォームです。</summary>
        private static DialogAlarmForm mainForm;


        /// <summary>
        /// <see cref="FullScreenForm" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        private FullScreenForm()
        {
            // The GUI-thread check is skipped in the designer.
            if (!this.DesignMode) {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            this.InitializeComponent();

            // This property is static, so it turns off cross-thread checks for every control in
            // the process, not just this form.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// アラームを通知する画面を表示します。
        /// </summary>
        /// <remarks>
        /// 別スレッドから呼び出した場合でも正常に動作します。
        /// </remarks>
        /// <param name="alarm">アラームを通知するのに使用したオブジェクト。</param>
        internal static void NotifyAlarm(AlarmTaskBase alarm)
        {
            // Marshalling here keeps form creation and the static fields on the GUI thread,
            // whichever thread raised the alarm.
            FormUtil.InvokeAsGuiThread(Forms.MainDummyForm.Instance, new Action(() => NotifyAlarmMain(alarm)));
        }

        /// <summary>
        /// アラームを通知する画面を表示します。
        /// </summary>
        /// <param name="alarm">アラームを通知するのに使用したオブジェクト。</param>
        private static void NotifyAlarmMain(AlarmTaskBase alarm)
        {
            // A null backdrop means no alarm is on screen. Otherwise the alarm is added to the
            // open dialog rather than opening a second pair.
            if (backForm == null) {
                // バックフォームの作成
                backForm = new FullScreenForm();
                // This covers the primary screen's working area, which leaves the taskbar visible.
                // Manual keeps the location given here: with the default start position the X11
                // window manager places a window at 0,0 itself (Windows puts a borderless one there).
                backForm.StartPosition = FormStartPosition.Manual;
                backForm.Top = SystemInformation.WorkingArea.Top;
                backForm.Left = SystemInformation.WorkingArea.Left;
                backForm.Height = SystemInformation.WorkingArea.Height;
                backForm.Width = SystemInformation.WorkingArea.Width;

                // バックフォームの表示
                backForm.Show();

                // メインフォームの作成
                mainForm = new DialogAlarmForm();
                // This centers the dialog by size alone. For example, a 1920-wide area and a
                // 400-wide dialog give Left = 960 - 200 = 760.
                mainForm.Top = backForm.Height / 2 - mainForm.Height / 2;
                mainForm.Left = backForm.Width / 2 - mainForm.Width / 2;
                // Clearing backForm here is what makes the next alarm rebuild both forms. mainForm
                // keeps its stale reference until then.
                mainForm.FormClosed += delegate(object sender, FormClosedEventArgs e) {
                    backForm.Close();
                    backForm = null;
                };

                // アラームの通知
                mainForm.NotifyAlarmMain(alarm);

                // メインフォームの表示
                mainForm.Show(backForm);
            } else {
                // アラームの通知
                mainForm.NotifyAlarmMain(alarm);
            }
        }
    }
}
