/*
 * Shows a borderless popup grid of months so the user can pick a year and month. SetupCell fills
 * the 11-column, 12-row grid around displayDate. Each cell is tagged with its first-of-month date,
 * and months inside the calendar's start-to-end span are highlighted. The previous, next and
 * current links only move displayDate and rebuild the grid. The hover handlers swap shared cell
 * styles, and a mouse press stores the pressed cell's month in SelectedYearMonth, raises
 * YearMonthSelected and closes. Escape, the cancel link or focus moving outside the form close it
 * without touching SelectedYearMonth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common.Controls;
using System.Reflection;

namespace Fentabex.Controls
{
    public class YearMonthSelector : Form
    {
        private DataGridView dgv;

        /// <summary>
        /// These three style objects are shared by many cells, so changing a property on one
        /// restyles every cell using it. normalStyle sets nothing, so its cells fall back to the
        /// grid defaults, including the AliceBlue alternating rows.
        /// </summary>
        private DataGridViewCellStyle normalStyle;
        private DataGridViewCellStyle selectedStyle;
        private DataGridViewCellStyle onMouseStyle;

        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private LinkLabel llPrev;
        private LinkLabel llNext;
        private LinkLabel llCancel;
        private LinkLabel llCurrent;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // WS_EX_TOOLWINDOW also keeps the borderless popup out of the taskbar, alongside
                // ShowInTaskbar being false.
                cp.ExStyle |= 0x80; // TOOLWINDOW to prevent appearing in Alt-Tab
                return cp;
            }
        }

        /// <summary>
        /// calendarEndDate is exclusive. The grid first opens on calendarStartDate's year.
        /// </summary>
        public YearMonthSelector(DateTime calendarStartDate, DateTime calendarEndDate)
        {
            if (!DesignMode)
            {
                Common.Util.ThreadUtil.CheckIfRunAsGuiThread();
            }

            this.calendarStartDate = calendarStartDate;
            this.calendarEndDate = calendarEndDate;

            this.displayDate = calendarStartDate;

            // This must come before the reflection call and SetupCell, because both use dgv and
            // dgv is created here.
            InitializeComponent();
            
            // DoubleBuffered is not public on DataGridView, so reflection is the only way to set
            // it; it cuts flicker when cell styles change on every hover.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.dgv, true, null);

            normalStyle = new DataGridViewCellStyle();

            selectedStyle = new DataGridViewCellStyle();
            selectedStyle.BackColor = Color.LightBlue;

            onMouseStyle = new DataGridViewCellStyle();
            onMouseStyle.BackColor = Color.Pink;

            SetupCell();
        }

        private void SetupCell()
        {
            // Clearing first means each rebuild adds rows 0 to 11 afresh instead of appending
            // below the old rows, which the Rows[row] indexing depends on.
            dgv.Rows.Clear();

            // Columns run from five years before displayDate's year to five after, and rows are
            // months. With displayDate in 2020 the top-left cell is 2015-01 and column 3, row 4 is
            // 2018-05.
            var year = new DateTime(this.displayDate.Year - 5, 1, 1);

            // 12 rows and 11 columns must match the eleven designer columns, or cells[col] goes
            // out of range.
            for (int row = 0; row <= 11; row++)
            {
                dgv.Rows.Add();

                var cells = dgv.Rows[row].Cells;

                for (int col = 0; col <= 10; col++)
                {
                    cells[col].Selected = false;

                    // row never exceeds 11, so AddMonths never carries a cell into the next year's
                    // column.
                    var val = year.AddYears(col).AddMonths(row);

                    // Every cell's Tag holds its first-of-month DateTime; the hover and click
                    // handlers cast it back without checks.
                    cells[col].Tag = val;
                    // For example, 2018-05-01 is shown as "18/05".
                    cells[col].Value = val.ToString("yy/MM");

                    if (IsDisplayedMonth(val))
                    {
                        cells[col].Style = selectedStyle;
                    }
                    else
                    {
                        cells[col].Style = normalStyle;
                    }
                }
            }

            dgv.TopLeftHeaderCell.Value = "/";

            for (int col = 0; col <= 10; col++)
            {
                // Replaces the designer's relative headers ("-5" to "5") with real years.
                dgv.Columns[col].HeaderText = (this.displayDate.Year - 5 + col).ToString();
            }

            for (int row = 0; row < 12; row++)
            {
                dgv.Rows[row].HeaderCell.Value = (row + 1).ToString() + "月";
            }
        }

        /// <summary>
        /// Holds the first day of the pressed month. It keeps default(DateTime) until a cell is
        /// pressed.
        /// </summary>
        public DateTime SelectedYearMonth { get; private set; }

        private DateTime calendarStartDate;
        private DateTime calendarEndDate;
        /// <summary>
        /// SetupCell reads only displayDate's Year, so its month and day have no effect on the
        /// grid.
        /// </summary>
        private DateTime displayDate;

        /// <summary>
        /// The end is exclusive, and cells are month starts. With calendarStartDate on the 15th,
        /// that month's own cell is not highlighted.
        /// </summary>
        private bool IsDisplayedMonth(DateTime val)
        {
            return this.calendarStartDate <= val && val < this.calendarEndDate;
        }

        private void InitializeComponent()
        {
            dgv = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewTextBoxColumn();
            llPrev = new LinkLabel();
            llNext = new LinkLabel();
            llCancel = new LinkLabel();
            llCurrent = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)this.dgv).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.ColumnHeadersHeight = 20;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dgv.Location = new Point(-1, 0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.White;
            dataGridViewCellStyle4.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 20;
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.Height = 15;
            this.dgv.RowTemplate.ReadOnly = true;
            this.dgv.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgv.ScrollBars = ScrollBars.None;
            this.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowCellToolTips = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new Size(462, 200);
            this.dgv.TabIndex = 0;
            this.dgv.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv.CellMouseEnter += new DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgv.CellMouseLeave += new DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            this.dgv.KeyDown += new KeyEventHandler(dgv_KeyDown);
            // 
            // Column1
            // 
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            dataGridViewCellStyle6.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.HeaderText = "-5";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 42;
            // 
            // Column2
            // 
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            dataGridViewCellStyle7.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column2.HeaderText = "-4";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 42;
            // 
            // Column3
            // 
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            dataGridViewCellStyle8.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column3.HeaderText = "-3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.False;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 42;
            // 
            // Column4
            // 
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            dataGridViewCellStyle9.Font = new Font("メイリオ", 8.25F);
            this.Column4.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column4.HeaderText = "-2";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.False;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 42;
            // 
            // Column5
            // 
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            dataGridViewCellStyle10.Font = new Font("メイリオ", 8.25F);
            this.Column5.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column5.HeaderText = "-1";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.False;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 42;
            // 
            // Column6
            // 
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            dataGridViewCellStyle11.Font = new Font("メイリオ", 8.25F);
            this.Column6.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column6.HeaderText = "0";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.False;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 42;
            // 
            // Column7
            // 
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            dataGridViewCellStyle12.Font = new Font("メイリオ", 8.25F);
            this.Column7.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column7.HeaderText = "1";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = DataGridViewTriState.False;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 42;
            // 
            // Column8
            // 
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            dataGridViewCellStyle13.Font = new Font("メイリオ", 8.25F);
            this.Column8.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column8.HeaderText = "2";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = DataGridViewTriState.False;
            this.Column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 42;
            // 
            // Column9
            // 
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            dataGridViewCellStyle14.Font = new Font("メイリオ", 8.25F);
            this.Column9.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column9.HeaderText = "3";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = DataGridViewTriState.False;
            this.Column9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 42;
            // 
            // Column10
            // 
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            dataGridViewCellStyle15.Font = new Font("メイリオ", 8.25F);
            this.Column10.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column10.HeaderText = "4";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = DataGridViewTriState.False;
            this.Column10.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 42;
            // 
            // Column11
            // 
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            dataGridViewCellStyle16.Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Column11.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column11.HeaderText = "5";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Resizable = DataGridViewTriState.False;
            this.Column11.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 42;
            // 
            // llPrev
            // 
            this.llPrev.AutoSize = true;
            this.llPrev.Location = new Point(158, 203);
            this.llPrev.Name = "llPrev";
            this.llPrev.Size = new Size(51, 12);
            this.llPrev.TabIndex = 1;
            this.llPrev.TabStop = true;
            this.llPrev.Text = "前の10年";
            this.llPrev.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llPrev_LinkClicked);
            // 
            // llNext
            // 
            this.llNext.AutoSize = true;
            this.llNext.Location = new Point(250, 203);
            this.llNext.Name = "llNext";
            this.llNext.Size = new Size(51, 12);
            this.llNext.TabIndex = 2;
            this.llNext.TabStop = true;
            this.llNext.Text = "次の10年";
            this.llNext.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llNext_LinkClicked);
            // 
            // llCancel
            // 
            this.llCancel.AutoSize = true;
            this.llCancel.Location = new Point(409, 203);
            this.llCancel.Name = "llCancel";
            this.llCancel.Size = new Size(52, 12);
            this.llCancel.TabIndex = 3;
            this.llCancel.TabStop = true;
            this.llCancel.Text = "キャンセル";
            this.llCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llCancel_LinkClicked);
            // 
            // llCurrent
            // 
            this.llCurrent.AutoSize = true;
            this.llCurrent.Location = new Point(215, 203);
            this.llCurrent.Name = "llCurrent";
            this.llCurrent.Size = new Size(29, 12);
            this.llCurrent.TabIndex = 4;
            this.llCurrent.TabStop = true;
            this.llCurrent.Text = "今年";
            this.llCurrent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llCurrent_LinkClicked);
            // 
            // YearMonthSelector
            // 
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(461, 219);
            this.Controls.Add(this.llCurrent);
            this.Controls.Add(this.llCancel);
            this.Controls.Add(this.llNext);
            this.Controls.Add(this.llPrev);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "YearMonthSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new EventHandler(YearMonthSelector_Deactivate);
            this.KeyDown += new KeyEventHandler(YearMonthSelector_KeyDown);
            ((System.ComponentModel.ISupportInitialize)this.dgv).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Raised only from a cell press, with this form as the sender and null event args.
        /// </summary>
        public event EventHandler YearMonthSelected;

        private void YearMonthSelector_Deactivate(object sender, EventArgs e)
        {
            // 上の方に出たバルーンヘルプをクリックするとコントロール内のポイントになることがある
            if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
            {
                return;
            }

            // Losing focus to anything outside the form counts as cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (0 <= e.ColumnIndex && 0 <= e.RowIndex)
            {
                // Hover overrides the highlight; the leave handler restores it from the Tag.
                this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = this.onMouseStyle;
            }
        }

        private void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and carry no Tag, so this guard keeps the unchecked
            // cast below off them.
            if (0 <= e.ColumnIndex && 0 <= e.RowIndex)
            {
                var val = (DateTime)this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

                if (IsDisplayedMonth(val))
                {
                    this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = this.selectedStyle;
                }
                else
                {
                    this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = this.normalStyle;
                }
            }
        }

        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any mouse button selects, since e.Button is not checked, and presses on header cells
            // are ignored.
            if (0 <= e.ColumnIndex && 0 <= e.RowIndex)
            {
                this.SelectedYearMonth = (DateTime)this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

                // Raised before Close, so handlers can still read SelectedYearMonth while the form
                // is open.
                this.YearMonthSelected?.Invoke(this, null);

                this.Close();
            }
        }

        private void llCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closes without changing SelectedYearMonth or raising YearMonthSelected.
            this.Close();
        }

        private void llPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Moves by 10 years, so one year from the old grid stays visible at the edge.
            this.displayDate = this.displayDate.AddYears(-10);
            SetupCell();
        }

        private void llNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // For example, a 2020 displayDate becomes 2030, so the columns run 2025 to 2035 and
            // 2025 repeats from the old grid.
            this.displayDate = this.displayDate.AddYears(10);
            SetupCell();
        }

        private void llCurrent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recentres on the current year, whatever dates the calendar shows.
            displayDate = new DateTime(DateTime.Now.Year, 1, 1);
            SetupCell();
        }

        private void YearMonthSelector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                // Marking the key handled keeps the grid from acting on the Escape forwarded to
                // it.
                e.Handled = true;
                Close();
            }
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid holds focus and eats keys, so Escape is forwarded here to close the form.
            YearMonthSelector_KeyDown(sender, e);
        }
    }
}
