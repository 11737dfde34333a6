using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Forms
{
    /// <summary>
    /// Popup grid for choosing how many months the calendar shows side by side (columns) and one
    /// below the other (rows). The cells from the top-left one to the one under the mouse are
    /// highlighted; a click chooses that size and closes the grid.
    /// </summary>
    public class MatrixSelecter : Form
    {
        /// <summary>Number of columns offered.</summary>
        private const int MaxCol = 6;

        /// <summary>Number of rows offered.</summary>
        private const int MaxRow = 4;

        /// <summary>Size of one cell in pixels.</summary>
        private const int CellWidth = 24;
        private const int CellHeight = 20;

        /// <summary>Gap between cells and margin around the grid.</summary>
        private const int Gap = 3;

        /// <summary>Height of the text line under the grid.</summary>
        private const int TextHeight = 20;

        /// <summary>Font of the text line.</summary>
        private static readonly Font TextFont = new Font("Meiryo UI", 9f);

        /// <summary>True once closing has begun.</summary>
        private bool closing;

        /// <summary>Raised when a size has been chosen; read it from <see cref="Col"/> and <see cref="Row"/>.</summary>
        public event EventHandler Selected;

        /// <summary>Chosen (or, while open, highlighted) number of columns.</summary>
        public int Col { get; private set; }

        /// <summary>Chosen (or, while open, highlighted) number of rows.</summary>
        public int Row { get; private set; }

        /// <summary>
        /// Creates the grid with one cell highlighted.
        /// </summary>
        public MatrixSelecter()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            KeyPreview = true;
            BackColor = Color.White;
            Font = TextFont;
            ClientSize = new Size(Gap + MaxCol * (CellWidth + Gap), Gap + MaxRow * (CellHeight + Gap) + TextHeight);
            Col = 1;
            Row = 1;
        }

        /// <summary>Keeps the grid out of the Alt+Tab list.</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>Cell rectangle of a column and row counted from 0.</summary>
        private static Rectangle GetCell(int x, int y)
        {
            return new Rectangle(Gap + x * (CellWidth + Gap), Gap + y * (CellHeight + Gap), CellWidth, CellHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            for (int y = 0; y < MaxRow; y++)
            {
                for (int x = 0; x < MaxCol; x++)
                {
                    Rectangle cell = GetCell(x, y);
                    bool on = x < Col && y < Row;
                    using (Brush brush = new SolidBrush(on ? Color.FromArgb(255, 213, 140) : Color.FromArgb(240, 244, 250)))
                    {
                        g.FillRectangle(brush, cell);
                    }
                    g.DrawRectangle(on ? Pens.DarkOrange : Pens.Silver, cell);
                }
            }
            Rectangle text = new Rectangle(0, ClientSize.Height - TextHeight, ClientSize.Width, TextHeight);
            TextRenderer.DrawText(g, string.Format("{0} × {1} ({2}か月)", Col, Row, Col * Row), Font, text, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The cell under the mouse sets the size; outside the grid the nearest cell counts.
            int col = Math.Max(1, Math.Min(MaxCol, (e.X - Gap) / (CellWidth + Gap) + 1));
            int row = Math.Max(1, Math.Min(MaxRow, (e.Y - Gap) / (CellHeight + Gap) + 1));
            if (col != Col || row != Row)
            {
                Col = col;
                Row = row;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (Selected != null)
            {
                Selected(this, EventArgs.Empty);
            }
            Close();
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
            // A click elsewhere cancels the choice.
            if (!closing && Visible)
            {
                Close();
            }
        }
    }
}
