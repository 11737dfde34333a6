using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Drop-down list of colour swatches. The last entry opens a ColorDialog for any other
    /// colour. ColorChanged is raised when the user picks a colour; setting SelectedColor in code
    /// raises nothing.
    /// </summary>
    [System.ComponentModel.DefaultEvent("ColorChanged")]
    public class ColorComboBox : ComboBox
    {
        /// <summary>The colours offered before any other colour has been chosen.</summary>
        private static readonly Color[] StandardColors =
        {
            Color.Black, Color.Gray, Color.Silver, Color.White,
            Color.Maroon, Color.Red, Color.Orange, Color.Yellow,
            Color.Olive, Color.Green, Color.Lime, Color.Teal,
            Color.Aqua, Color.Navy, Color.Blue, Color.Purple,
            Color.Fuchsia, Color.Pink, Color.SkyBlue, Color.LightGreen,
        };

        /// <summary>The entry that opens the ColorDialog.</summary>
        private const string OtherColorItem = "その他...";

        private Color selectedColor = Color.Empty;

        /// <summary>Index selected before the current one, restored when the dialog is cancelled.</summary>
        private int previousIndex = -1;

        /// <summary>True while the selection is being changed in code.</summary>
        private bool updating;

        /// <summary>Raised when the user has picked a colour.</summary>
        public event EventHandler<ColorChangeArgs> ColorChanged;

        public ColorComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.updating = true;
            foreach (Color color in StandardColors)
            {
                this.Items.Add(color);
            }
            this.Items.Add(OtherColorItem);
            this.updating = false;
        }

        /// <summary>
        /// The selected colour. A colour not in the list is added to it; Color.Empty selects no
        /// entry.
        /// </summary>
        public Color SelectedColor
        {
            get { return this.selectedColor; }
            set
            {
                this.selectedColor = value;
                this.updating = true;
                try
                {
                    this.SelectedIndex = value.IsEmpty ? -1 : this.IndexOfColor(value, true);
                    this.previousIndex = this.SelectedIndex;
                }
                finally
                {
                    this.updating = false;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Index of the entry with the same ARGB value; when there is none and add is true the
        /// colour is inserted before the "other" entry.
        /// </summary>
        private int IndexOfColor(Color color, bool add)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i] is Color && ((Color)this.Items[i]).ToArgb() == color.ToArgb())
                {
                    return i;
                }
            }
            if (!add)
            {
                return -1;
            }
            int index = this.Items.Count - 1;
            this.Items.Insert(index, color);
            return index;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (this.updating || this.SelectedIndex < 0)
            {
                return;
            }
            if (this.SelectedItem is Color)
            {
                this.selectedColor = (Color)this.SelectedItem;
                this.previousIndex = this.SelectedIndex;
                this.RaiseColorChanged();
                return;
            }
            // The dialog is opened after the drop-down has closed.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(this.SelectOtherColor));
            }
            else
            {
                this.SelectOtherColor();
            }
        }

        /// <summary>
        /// Asks for any colour with a ColorDialog. OK selects it (adding it to the list); Cancel
        /// restores the previous entry.
        /// </summary>
        private void SelectOtherColor()
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.AllowFullOpen = true;
                dialog.FullOpen = true;
                if (!this.selectedColor.IsEmpty)
                {
                    dialog.Color = this.selectedColor;
                }
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.SelectedColor = dialog.Color;
                    this.RaiseColorChanged();
                    return;
                }
            }
            this.updating = true;
            try
            {
                this.SelectedIndex = this.previousIndex;
            }
            finally
            {
                this.updating = false;
            }
        }

        private void RaiseColorChanged()
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new ColorChangeArgs());
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // With no selection (Color.Empty) the closed box stays blank.
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }
            object item = this.Items[e.Index];
            if (item is Color)
            {
                PaintItemSwatch(e.Graphics, e.Bounds, (Color)item);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, item.ToString(), this.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }

        private static void PaintItemSwatch(Graphics g, Rectangle bounds, Color color)
        {
            Rectangle swatch = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 5, bounds.Height - 5);
            if (swatch.Width <= 0 || swatch.Height <= 0)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, swatch);
            }
            g.DrawRectangle(Pens.Black, swatch);
        }
    }
}
