/*
 * A fixed dialog with two check boxes, both checked when it opens. After it closes, the caller
 * reads SaveScheduleData and SaveSettingData, which report the boxes' current state, together with
 * the OK or Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Forms
{
    /// <summary>
    /// Asks what a data export saves: the schedule data, the settings, or both.
    /// </summary>
    public class ExportDataSelectForm : Form
    {
        private Label labelMessage;
        private CheckBox checkBoxSchedule;
        private CheckBox checkBoxSetting;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>True to save the schedule data (the database).</summary>
        public bool SaveScheduleData
        {
            // Read live from the box, so it holds the box's state whichever button closed the
            // dialog.
            get { return checkBoxSchedule.Checked; }
        }

        /// <summary>True to save the settings files.</summary>
        public bool SaveSettingData
        {
            get { return checkBoxSetting.Checked; }
        }

        /// <summary>
        /// Creates the dialog with both kinds of data chosen.
        /// </summary>
        public ExportDataSelectForm()
        {
            // Both boxes start checked, and OK is accepted even when both are cleared.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            checkBoxSchedule = new CheckBox();
            checkBoxSetting = new CheckBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelMessage.AutoSize = true;
            labelMessage.Location = new Point(16, 14);
            labelMessage.Text = "保存するデータを選択してください。";

            checkBoxSchedule.AutoSize = true;
            checkBoxSchedule.Checked = true;
            checkBoxSchedule.Location = new Point(32, 44);
            checkBoxSchedule.Text = "予定データ";
            checkBoxSchedule.TabIndex = 0;

            checkBoxSetting.AutoSize = true;
            checkBoxSetting.Checked = true;
            checkBoxSetting.Location = new Point(32, 72);
            checkBoxSetting.Text = "設定ファイル";
            checkBoxSetting.TabIndex = 1;

            buttonOK.Location = new Point(72, 110);
            buttonOK.Size = new Size(88, 30);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.TabIndex = 2;

            buttonCancel.Location = new Point(166, 110);
            buttonCancel.Size = new Size(88, 30);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.TabIndex = 3;

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(270, 152);
            Controls.Add(labelMessage);
            Controls.Add(checkBoxSchedule);
            Controls.Add(checkBoxSetting);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "データの保存";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
