using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fentabex.Controls
{
    /// <summary>
    /// Popup for choosing a category: one button per category of the category master, in its
    /// display order, painted in the category colour with its name and icon. Choosing one raises
    /// <see cref="CategorySelected"/> and closes the popup; a click elsewhere closes it unchosen.
    /// </summary>
    public class CategorySelector : Form
    {
        /// <summary>Number of category buttons per row.</summary>
        private const int Columns = 4;

        /// <summary>Size of a category button.</summary>
        private static readonly Size ButtonSize = new Size(84, 48);

        /// <summary>Gap between buttons and margin around them.</summary>
        private const int Gap = 4;

        /// <summary>Font of the popup.</summary>
        private static readonly Font PopupFont = new Font("Meiryo UI", 9f);

        /// <summary>True once closing has begun.</summary>
        private bool closing;

        /// <summary>Raised when a category has been chosen; read it from <see cref="SelectedCategory"/>.</summary>
        public event EventHandler CategorySelected;

        /// <summary>Raised when the user asks for the category settings (only offered by <see cref="CategorySelector(bool)"/> with true).</summary>
        public event EventHandler CategorySettingSelected;

        /// <summary>The chosen category; null until one is chosen.</summary>
        public Category SelectedCategory { get; private set; }

        /// <summary>
        /// Creates the popup with the categories only.
        /// </summary>
        public CategorySelector()
            : this(false)
        {
        }

        /// <summary>
        /// Creates the popup.
        /// </summary>
        /// <param name="showSetting">true to add a button that opens the category settings
        /// (<see cref="CategorySettingSelected"/>).</param>
        public CategorySelector(bool showSetting)
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            BackColor = Color.White;
            Font = PopupFont;
            Paint += OnPaintBorder;

            List<Category> categories = CategoryMaster.GetCategories().OrderBy(c => c.DisplayOrder).ThenBy(c => c.ID).ToList();
            int rows = Math.Max(1, (categories.Count + Columns - 1) / Columns);
            int width = Gap + Columns * (ButtonSize.Width + Gap);
            int y = Gap;
            for (int i = 0; i < categories.Count; i++)
            {
                Category category = categories[i];
                CategoryButton button = new CategoryButton();
                button.Size = ButtonSize;
                button.Location = new Point(Gap + (i % Columns) * (ButtonSize.Width + Gap), Gap + (i / Columns) * (ButtonSize.Height + Gap));
                button.ButtonText = category.Name;
                button.ButtonColor = category.Color;
                button.BaseColor = category.Color;
                button.ForeColor = Color.Black;
                button.Image = category.Image;
                button.ImageSize = new Size(16, 16);
                button.Tag = category;
                button.Click += CategoryButton_Click;
                Controls.Add(button);
            }
            y += rows * (ButtonSize.Height + Gap);

            if (showSetting)
            {
                Button setting = new Button();
                setting.FlatStyle = FlatStyle.Popup;
                setting.Text = "カテゴリーの設定...";
                setting.Location = new Point(Gap, y);
                setting.Size = new Size(width - 2 * Gap, 26);
                setting.Click += SettingButton_Click;
                Controls.Add(setting);
                y += setting.Height + Gap;
            }

            ClientSize = new Size(width, y);
            ResumeLayout(false);
        }

        /// <summary>Keeps the popup out of the Alt+Tab list.</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
                return cp;
            }
        }

        private void OnPaintBorder(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void CategoryButton_Click(object sender, EventArgs e)
        {
            SelectedCategory = (Category)((Control)sender).Tag;
            if (CategorySelected != null)
            {
                CategorySelected(this, EventArgs.Empty);
            }
            Close();
        }

        private void SettingButton_Click(object sender, EventArgs e)
        {
            // Closed first: the settings open as a modal dialog, which would leave this popup
            // behind it.
            Close();
            if (CategorySettingSelected != null)
            {
                CategorySettingSelected(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            closing = !e.Cancel;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // A click elsewhere closes the popup without a choice.
            if (!closing && Visible)
            {
                Close();
            }
        }
    }
}
