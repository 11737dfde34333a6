/*
 * Hosts an OperatingTimeSelector grid below an instruction label, with OK and Cancel buttons that
 * set the dialog result. GetOperatingTime passes the grid's per-weekday ranges straight through,
 * so the caller uses the dialog result to decide whether to apply them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Controls;
using Fentabex.Schedule;

namespace Fentabex.Forms
{
    /// <summary>
    /// Dialog for marking the working hours of each weekday on the operating-time grid. It starts
    /// from the saved hours; the caller reads the result with <see cref="GetOperatingTime"/>.
    /// </summary>
    public class OperatingTimeSelectorForm : Form
    {
        private Label labelMessage;
        private OperatingTimeSelector selector;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public OperatingTimeSelectorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hours marked on the grid, per weekday.
        /// </summary>
        public Dictionary<DayOfWeek, List<HighlightRange>> GetOperatingTime()
        {
            // The grid is read at call time, so this also reports edits made before Cancel.
            return selector.GetOperatingTime();
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            selector = new OperatingTimeSelector();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelMessage.Location = new Point(12, 8);
            labelMessage.Size = new Size(616, 36);
            labelMessage.Text = "作業時間のマスをクリック、またはドラッグして選びます。\n曜日や時刻の見出しをクリックすると、その行や列をまとめて切り替えます。";

            selector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            selector.Location = new Point(12, 48);
            selector.Size = new Size(616, 200);
            selector.TabIndex = 0;

            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(446, 258);
            buttonOK.Size = new Size(88, 30);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.TabIndex = 1;

            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(540, 258);
            buttonCancel.Size = new Size(88, 30);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.TabIndex = 2;

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(640, 300);
            Controls.Add(labelMessage);
            Controls.Add(selector);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9F);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(420, 240);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "作業時間の設定";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
