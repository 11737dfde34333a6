/*
 * Builds the window of an AdvancedDialog from its param and only records how it was closed;
 * AdvancedDialog reads Answered, SelectedIndex and DontAskAgainBox afterwards and runs the
 * callback itself. Controls are stacked top-down: an optional icon, heading, message, details and
 * link, then one ChoiceButton per choice or a drop-down list, then a grey footer with the check
 * box and OK button. The text column is measured from the texts and clamped to 320–480 pixels. The
 * window is placed centred on its owner, or on the screen under the cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Properties;
using Common.Util;

namespace Common.Controls
{
    /// <summary>
    /// The window of an AdvancedDialog, laid out from an AdvancedDialogParam. It only records the
    /// answer; AdvancedDialog runs the callbacks after it has closed.
    /// </summary>
    internal class AdvancedDialogForm : Form
    {
        /// <summary>
        /// Pad is the outer margin. FooterHeight is the height of the grey band, and the OK button
        /// is centred vertically in it.
        /// </summary>
        private const int Pad = 12;
        private const int IconSize = 24;
        private const int MinTextWidth = 320;
        private const int MaxTextWidth = 480;
        private const int FooterHeight = 44;
        private const string DontAskAgainText = "今後このダイアログを表示しない";

        private readonly AdvancedDialogParam param;
        private ComboBox dropdown;

        public AdvancedDialogForm(AdvancedDialogParam param, IWin32Window owner)
        {
            this.param = param;
            // The index stays -1 unless Answer is called, so closing by Escape, deactivation or
            // the title bar selects no choice.
            this.SelectedIndex = -1;
            this.InitializeComponent(owner);
        }

        /// <summary>True when the dialog was closed by a choice or the OK button.</summary>
        public bool Answered { get; private set; }

        /// <summary>Index of the chosen Choice, or -1.</summary>
        public int SelectedIndex { get; private set; }

        /// <summary>The "don't show again" check box, or null when the dialog has no id.</summary>
        public CheckBox DontAskAgainBox { get; private set; }

        /// <summary>
        /// Worked width: with an icon, left = 12 + 24 + 10 = 46. A heading measuring 600 is clamped
        /// to 480, giving a client width of 46 + 480 + 12 = 538. Choice texts count 48 more than
        /// their measured width. Before the footer, y is raised to at least 36 (Pad + IconSize) and
        /// then 8 is added, so the icon never reaches the footer.
        /// </summary>
        private void InitializeComponent(IWin32Window owner)
        {
            this.SuspendLayout();
            this.Text = this.param.Caption ?? this.param.Text ?? Application.ProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = owner == null;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Window;
            this.TopMost = this.param.TopMost;
            this.KeyPreview = true;

            Font headingFont = new Font(this.Font.FontFamily, this.Font.Size * 1.3f, FontStyle.Bold);
            Font smallFont = new Font(this.Font.FontFamily, this.Font.Size * 0.9f);
            this.Disposed += (s, e) =>
            {
                headingFont.Dispose();
                smallFont.Dispose();
            };

            string heading = this.param.Text ?? this.param.Caption;
            bool isDropdown = this.param.Type == AdvancedDialogType.Dropdown && this.param.HasChoices;
            bool commandButtons = this.param.HasChoices && !isDropdown;

            // The text column is as wide as its longest line, within limits.
            int width = MinTextWidth;
            width = Math.Max(width, NaturalWidth(heading, headingFont));
            width = Math.Max(width, NaturalWidth(this.param.MainText, this.Font));
            width = Math.Max(width, NaturalWidth(this.param.SubText, smallFont));
            if (commandButtons)
            {
                foreach (Choice c in this.param.Choices)
                {
                    width = Math.Max(width, NaturalWidth(c.Text, this.Font) + 48);
                }
            }
            width = Math.Min(width, MaxTextWidth);

            Image icon = IconOf(this.param.Type);
            int left = Pad;
            if (icon != null)
            {
                var picture = new PictureBox
                {
                    Image = icon,
                    SizeMode = PictureBoxSizeMode.CenterImage,
                    Bounds = new Rectangle(Pad, Pad, IconSize, IconSize),
                };
                this.Controls.Add(picture);
                left += IconSize + 10;
            }

            int y = Pad;
            y = this.AddLabel(heading, headingFont, Color.FromArgb(0, 51, 153), left, y, width);
            y = this.AddLabel(this.param.MainText, this.Font, SystemColors.WindowText, left, y, width);
            y = this.AddLabel(this.param.SubText, smallFont, SystemColors.GrayText, left, y, width);
            if (!string.IsNullOrEmpty(this.param.LinkText))
            {
                var link = new LinkLabel
                {
                    Text = this.param.LinkText,
                    AutoSize = true,
                    UseMnemonic = false,
                    Location = new Point(left, y),
                };
                string url = this.param.LinkUrl;
                link.LinkClicked += (s, e) => HttpUtil.Browse(url);
                this.Controls.Add(link);
                y += link.PreferredHeight + 8;
            }

            Button firstButton = null;
            if (commandButtons)
            {
                for (int i = 0; i < this.param.Choices.Length; i++)
                {
                    var button = new ChoiceButton(this.param.Choices[i], smallFont, width);
                    button.Location = new Point(left, y);
                    int index = i;
                    button.Click += (s, e) => this.Answer(index);
                    this.Controls.Add(button);
                    y += button.Height + 4;
                    if (firstButton == null)
                    {
                        firstButton = button;
                    }
                }
            }
            else if (isDropdown)
            {
                this.dropdown = new ComboBox
                {
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    Location = new Point(left, y),
                    Width = width,
                };
                foreach (Choice c in this.param.Choices)
                {
                    this.dropdown.Items.Add(StripMnemonic(c.Text));
                }
                this.dropdown.SelectedIndex = 0;
                this.Controls.Add(this.dropdown);
                y += this.dropdown.Height + 8;
            }
            y = Math.Max(y, Pad + IconSize) + Pad - 4;

            // Footer: the check box on the left and the OK button on the right.
            int clientWidth = left + width + Pad;
            var footer = new Panel
            {
                Bounds = new Rectangle(0, y, clientWidth, FooterHeight),
                BackColor = SystemColors.Control,
            };
            bool hasFooter = false;
            if (this.param.Id != null)
            {
                this.DontAskAgainBox = new CheckBox
                {
                    Text = DontAskAgainText,
                    AutoSize = true,
                    UseMnemonic = false,
                    Location = new Point(Pad, 13),
                };
                footer.Controls.Add(this.DontAskAgainBox);
                hasFooter = true;
            }
            if (!commandButtons)
            {
                var ok = new Button
                {
                    Text = this.param.Type == AdvancedDialogType.NotifyCloseButton ? "閉じる" : "OK",
                    Size = new Size(88, 26),
                    UseVisualStyleBackColor = true,
                };
                ok.Location = new Point(left + width - ok.Width, (FooterHeight - ok.Height) / 2);
                ok.Click += (s, e) => this.Answer(this.dropdown != null ? this.dropdown.SelectedIndex : -1);
                footer.Controls.Add(ok);
                this.AcceptButton = ok;
                firstButton = ok;
                hasFooter = true;
            }
            if (hasFooter)
            {
                this.Controls.Add(footer);
            }
            this.ClientSize = new Size(clientWidth, y + (hasFooter ? FooterHeight : 0));

            if (firstButton != null)
            {
                this.ActiveControl = this.dropdown ?? (Control)firstButton;
            }
            this.Location = CenterOn(owner, this.Size);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// KeyPreview is set during layout, so the form sees Escape before the focused control
        /// does. This close leaves Answered false.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape closes without an answer.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Closes without an answer when focus moves away, but only while the form is visible
            // and not disposed.
            if (this.param.CloseIfDeactive && this.Visible && !this.IsDisposed)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Setting DialogResult ends ShowDialog for a modal form, and Close ends a modeless one.
        /// The FormClosed handler in AdvancedDialog then reads the recorded index.
        /// </summary>
        private void Answer(int index)
        {
            this.Answered = true;
            this.SelectedIndex = index;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Adds a word-wrapped label at y unless the text is empty, and returns the next y.
        /// </summary>
        private int AddLabel(string text, Font font, Color color, int x, int y, int width)
        {
            // An empty part adds neither a label nor its 8-pixel gap, so it takes no room.
            if (string.IsNullOrEmpty(text))
            {
                return y;
            }
            // The height is measured with word wrap at the column width and no height limit. The
            // label gets that height plus 2.
            Size size = TextRenderer.MeasureText(text, font, new Size(width, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            var label = new Label
            {
                Text = text,
                Font = font,
                ForeColor = color,
                UseMnemonic = false,
                AutoSize = false,
                Bounds = new Rectangle(x, y, width, size.Height + 2),
            };
            this.Controls.Add(label);
            return y + label.Height + 8;
        }

        /// <summary>
        /// The width is measured on one line with no wrapping (Size.Empty), plus 4. It is 0 for an
        /// empty text, so that text cannot widen the column.
        /// </summary>
        private static int NaturalWidth(string text, Font font)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPrefix).Width + 4;
        }

        private static Image IconOf(AdvancedDialogType type)
        {
            // Information, Info, Message, Notice, Notify, NotifyCloseButton and OK fall to the
            // default information icon.
            switch (type)
            {
                case AdvancedDialogType.Warning:
                    return Resources.Warn24;
                case AdvancedDialogType.Error:
                    return Resources.Error24;
                case AdvancedDialogType.Critical:
                    return Resources.Forbidden24;
                case AdvancedDialogType.Question:
                case AdvancedDialogType.YesNo:
                case AdvancedDialogType.Sentence:
                case AdvancedDialogType.Dropdown:
                    return Resources.Question24;
                case AdvancedDialogType.Normal:
                    return Resources.Tips24;
                case AdvancedDialogType.NoIconDialog:
                    return null;
                default:
                    return Resources.Info24;
            }
        }

        private static string StripMnemonic(string text)
        {
            // "&&" is parked as '\0' while single '&' marks are removed, then restored as a
            // literal '&'. For example, "&Save && Exit" becomes "Save & Exit". Null gives an empty
            // item.
            return text == null ? string.Empty : text.Replace("&&", "\0").Replace("&", string.Empty).Replace("\0", "&");
        }

        /// <summary>
        /// Centre of the owner's form when it is visible, else of the screen under the cursor, kept
        /// inside that screen's working area.
        /// </summary>
        private static Point CenterOn(IWin32Window owner, Size size)
        {
            Control control = owner as Control;
            Form form = control == null ? null : (control as Form ?? control.FindForm());
            Rectangle area;
            if (form != null && form.Visible && form.WindowState != FormWindowState.Minimized)
            {
                area = form.Bounds;
            }
            else
            {
                area = Screen.FromPoint(Cursor.Position).WorkingArea;
            }
            Rectangle screen = Screen.FromRectangle(area).WorkingArea;
            // Example: an area of 1000x800 at (0,0) and a size of 300x200 give (350,300).
            int x = area.Left + (area.Width - size.Width) / 2;
            int y = area.Top + (area.Height - size.Height) / 2;
            // The position is clamped into the working area of the screen that holds the area. If
            // the dialog is larger than that screen, Max wins and its top-left edge sits at the
            // screen's edge.
            x = Math.Max(screen.Left, Math.Min(x, screen.Right - size.Width));
            y = Math.Max(screen.Top, Math.Min(y, screen.Bottom - size.Height));
            return new Point(x, y);
        }

        /// <summary>
        /// Button of one Choice: image and text on the first line, the description in small grey
        /// type under them.
        /// </summary>
        private class ChoiceButton : Button
        {
            private const int Inner = 6;
            private readonly string description;
            private readonly Font descriptionFont;
            private readonly int textHeight;

            public ChoiceButton(Choice choice, Font descriptionFont, int width)
            {
                this.description = choice.Description;
                this.descriptionFont = descriptionFont;
                this.Text = choice.Text;
                this.Image = choice.Image;
                this.ImageAlign = ContentAlignment.TopLeft;
                this.TextAlign = ContentAlignment.TopLeft;
                this.TextImageRelation = TextImageRelation.ImageBeforeText;
                this.Padding = new Padding(Inner, Inner - 2, Inner, Inner - 2);
                this.UseVisualStyleBackColor = true;

                int imageHeight = this.Image == null ? 0 : this.Image.Height;
                // Example: a 16-pixel image and 15-pixel text give a textHeight of 16, and 16 + 12
                // = 28 is raised to the minimum of 30.
                this.textHeight = Math.Max(imageHeight, TextRenderer.MeasureText(this.Text, this.Font).Height);
                int height = this.textHeight + 2 * Inner;
                if (!string.IsNullOrEmpty(this.description))
                {
                    height += this.DescriptionSize(width).Height + 2;
                }
                this.Size = new Size(width, Math.Max(height, 30));
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (string.IsNullOrEmpty(this.description))
                {
                    return;
                }
                // The description is measured again from the current Width. At the width given to
                // the constructor, this matches the height reserved there.
                Size size = this.DescriptionSize(this.Width);
                var bounds = new Rectangle(this.DescriptionLeft, Inner + this.textHeight + 2, size.Width, size.Height);
                TextRenderer.DrawText(e.Graphics, this.description, this.descriptionFont, bounds,
                    this.Enabled ? SystemColors.GrayText : SystemColors.ControlDark,
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            }

            /// <summary>The description lines up with the text, right of the image.</summary>
            private int DescriptionLeft
            {
                get { return Inner + (this.Image == null ? 0 : this.Image.Width + 4); }
            }

            private Size DescriptionSize(int width)
            {
                // The wrap width is the button width minus the description's left offset and the
                // right Inner padding.
                int w = width - this.DescriptionLeft - Inner;
                return TextRenderer.MeasureText(this.description, this.descriptionFont, new Size(w, int.MaxValue),
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            }
        }
    }
}
