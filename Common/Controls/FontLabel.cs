using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Shows a font as "name size pt" written in that font's face. A click opens a FontDialog;
    /// choosing a font there sets SelectedFont and raises FontSelected. Setting SelectedFont in
    /// code raises nothing.
    /// </summary>
    [System.ComponentModel.DefaultEvent("FontSelected")]
    public class FontLabel : Control
    {
        private Font selectedFont;

        /// <summary>Raised after the user has chosen a font in the dialog.</summary>
        public event EventHandler FontSelected;

        public FontLabel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackColor = SystemColors.Window;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>The font shown; null shows nothing.</summary>
        public Font SelectedFont
        {
            get { return this.selectedFont; }
            set
            {
                this.selectedFont = value;
                this.Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                this.SelectFont();
            }
        }

        /// <summary>
        /// Opens a FontDialog on the current font; OK stores the chosen font and raises
        /// FontSelected.
        /// </summary>
        private void SelectFont()
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.ShowEffects = true;
                if (this.selectedFont != null)
                {
                    dialog.Font = this.selectedFont;
                }
                if (dialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }
                this.SelectedFont = dialog.Font;
            }
            if (this.FontSelected != null)
            {
                this.FontSelected(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The face and style of the selected font at this control's size, so that a large font
        /// still fits the label; this control's font if the face lacks that style.
        /// </summary>
        private Font CreateDisplayFont()
        {
            try
            {
                return new Font(this.selectedFont.FontFamily, this.Font.SizeInPoints, this.selectedFont.Style, GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return (Font)this.Font.Clone();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            e.Graphics.DrawRectangle(this.Enabled ? SystemPens.ControlDark : SystemPens.ControlLight, rect);

            if (this.selectedFont != null)
            {
                string text = string.Format("{0} {1}pt", this.selectedFont.Name, this.selectedFont.SizeInPoints);
                Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                using (Font face = this.CreateDisplayFont())
                {
                    TextRenderer.DrawText(e.Graphics, text, face, Rectangle.Inflate(rect, -3, 0), textColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                        | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
        }
    }
}
