using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Contents and behaviour of an AdvancedDialog. The caption given to the constructor is the
    /// window title and also the id under which a "don't show again" answer is remembered; a null
    /// caption offers no such control.
    /// </summary>
    public class AdvancedDialogParam
    {
        public AdvancedDialogParam(AdvancedDialogType type, string caption)
        {
            this.Type = type;
            this.Caption = caption;
            this.Id = caption;
        }

        /// <summary>Heading in large type; when null the caption is the heading.</summary>
        public string Text { get; set; }

        /// <summary>Message under the heading.</summary>
        public string MainText { get; set; }

        /// <summary>Details in small type under the message.</summary>
        public string SubText { get; set; }

        /// <summary>One button per choice; null or empty shows a single OK button.</summary>
        public Choice[] Choices { get; set; }

        /// <summary>Owner window; null uses AdvancedDialog.MainForm.</summary>
        public Form Parent { get; set; }

        /// <summary>Keeps the dialog above other windows.</summary>
        public bool TopMost { get; set; }

        /// <summary>Closes the dialog without an answer when it loses the focus.</summary>
        public bool CloseIfDeactive { get; set; }

        /// <summary>
        /// Shows a link under the messages that opens the URL in the browser.
        /// </summary>
        public void SetLink(string text, string url)
        {
            this.LinkText = text;
            this.LinkUrl = url;
        }

        internal AdvancedDialogType Type { get; private set; }

        internal string Caption { get; set; }

        /// <summary>"Don't show again" id; null offers no such control.</summary>
        internal string Id { get; set; }

        internal string LinkText { get; private set; }

        internal string LinkUrl { get; private set; }

        internal bool HasChoices
        {
            get { return this.Choices != null && this.Choices.Length > 0; }
        }
    }
}
