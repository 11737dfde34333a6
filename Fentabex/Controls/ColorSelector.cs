/*
 * Shows a borderless popup of colour swatches taken from ColorPopup.Colors, plus buttons to open
 * the standard colour dialog or to cancel. Picking a swatch or a dialog colour stores it, raises
 * ColorSelected and closes the form with DialogResult.OK. Cancel, or losing focus while the cursor
 * is outside the form, closes it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Controls;
using Common.Util;

namespace Fentabex.Controls
{
    public class ColorSelector : Form
    {
        public event EventHandler ColorSelected;

        private Color selectedColor = Color.Blue;

        /// <summary>
        /// The setter marks the swatch whose colour equals the value. It uses buttons, so it works
        /// only once the constructor has built them, and it assumes buttons matches
        /// ColorPopup.Colors in length.
        /// </summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;

                var colors = ColorPopup.Colors;

                for (var i = 0; i < colors.Length; i++)
                {
                    buttons[i].Checked = selectedColor == colors[i];
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x80; // TOOLWINDOW to prevent appearing in Alt-Tab
                return cp;
            }
        }

        /// <summary>
        /// One swatch per entry of ColorPopup.Colors, in the same order.
        /// </summary>
        private ColorRadioButton[] buttons;

        public ColorSelector(Color color)
        {
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }

            InitializeComponent();

            // ColorPopup的処理
            Controls.Clear();
            // Swatches are 20 pixels apart, 8 to a row, starting at (3,3). For example, index 9
            // wraps once, at index 8, giving x = 23 and y = 23.
            var x = 3;
            var y = 3;
            var displayColumns = 8;
            var colors = ColorPopup.Colors;
            buttons = new ColorRadioButton[colors.Length];
            Paint += OnPaintBorder;
            for (var i = 0; i < colors.Length; i++)
            {
                if (i > 0 && ((i % displayColumns) == 0))
                {
                    y += 20;
                    x = 3;
                }
                this.buttons[i] = new ColorRadioButton(colors[i], BackColor);
                buttons[i].Location = new Point(x, y);
                buttons[i].Click += BtnClicked;

                Controls.Add(buttons[i]);
                x += 20;
            }


            moreColorsBtn = new Button();
            moreColorsBtn.FlatStyle = FlatStyle.Popup;
            moreColorsBtn.Text = "その他の色";
            // Placed 22 pixels below the last swatch row, so it follows the row count of the
            // palette.
            moreColorsBtn.Location = new Point(4, y + 22);
            moreColorsBtn.ClientSize = new Size(78, 24);
            moreColorsBtn.Click += OnMoreClicked;
            Controls.Add(moreColorsBtn);

            cancelBtn = new Button();
            cancelBtn.FlatStyle = FlatStyle.Popup;
            cancelBtn.Text = "キャンセル";
            cancelBtn.Location = new Point(84, y + 22);
            cancelBtn.ClientSize = new Size(78, 24);
            cancelBtn.Click += OnCancelClicked;
            Controls.Add(cancelBtn);

            // Called last because the setter reads buttons, which is filled above.
            SelectedColor = color;
        }

        private Button moreColorsBtn;
        private Button cancelBtn;

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SelectColorForm
            // 
            ClientSize = new Size(168, 133);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SelectColorForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Deactivate += new EventHandler(SelectColorForm_Deactivate);
            ResumeLayout(false);
        }

        private void OnPaintBorder(object sender, PaintEventArgs e)
        {
            // One pixel is taken from width and height so the right and bottom edges of the border
            // fall inside the client area.
            var r = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            e.Graphics.DrawRectangle(new Pen(Color.Black), r);
        }

        public void BtnClicked(object sender, EventArgs e)
        {
            // Writes the field directly rather than the setter, since the form closes right after
            // and the check marks need no update.
            selectedColor = ((ColorRadioButton) sender).ForeColor;

            // Raised before Close, so handlers can still read SelectedColor while the form is
            // open.
            if (ColorSelected != null)
            {
                ColorSelected(null, null);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        public void OnMoreClicked(object sender, EventArgs e)
        {
            var dialog = new ColorDialog {Color = SelectedColor};
            // If the dialog is cancelled, the popup stays open and keeps the previous colour.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                selectedColor = dialog.Color;
                // Handed on as a palette colour is; the scheduler applies the colour only here.
                if (ColorSelected != null)
                {
                    ColorSelected(null, null);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void OnCancelClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectColorForm_Deactivate(object sender, EventArgs e)
        {
            // 上の方に出たバルーンヘルプをクリックするとコントロール内のポイントになることがある
            if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                return;
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
