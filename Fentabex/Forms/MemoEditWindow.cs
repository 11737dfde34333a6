using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Forms
{
    /// <summary>
    /// A large, resizable window for editing an item's memo. OK keeps the edited text in
    /// <see cref="Memo"/>.
    /// </summary>
    public class MemoEditWindow : Form
    {
        private TextBox textBoxMemo;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>The memo text as edited.</summary>
        public string Memo
        {
            get { return textBoxMemo.Text; }
        }

        /// <summary>
        /// Opens the editor on a memo.
        /// </summary>
        /// <param name="memo">Memo text to edit.</param>
        public MemoEditWindow(string memo)
        {
            InitializeComponent();
            textBoxMemo.Text = memo;
            textBoxMemo.Select(0, 0);
        }

        private void InitializeComponent()
        {
            textBoxMemo = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            textBoxMemo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxMemo.Location = new Point(12, 12);
            textBoxMemo.Size = new Size(536, 350);
            textBoxMemo.Multiline = true;
            textBoxMemo.AcceptsReturn = true;
            textBoxMemo.AcceptsTab = true;
            textBoxMemo.ScrollBars = ScrollBars.Both;
            textBoxMemo.WordWrap = true;
            textBoxMemo.TabIndex = 0;

            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(366, 372);
            buttonOK.Size = new Size(88, 30);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.TabIndex = 1;

            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(460, 372);
            buttonCancel.Size = new Size(88, 30);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.TabIndex = 2;

            // Enter starts a new line in the memo, so OK is not the accept button; Esc cancels.
            CancelButton = buttonCancel;
            ClientSize = new Size(560, 414);
            Controls.Add(textBoxMemo);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9F);
            MinimizeBox = false;
            MinimumSize = new Size(320, 240);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "メモの編集";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
