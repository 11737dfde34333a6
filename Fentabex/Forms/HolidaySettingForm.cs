/*
 * Edits the list of special days that SpecialDayMaster holds, using a grid where every row carries
 * its SpecialDay object in Tag. Load fills the grid from SpecialDayMaster.GetAllSpecialDays and,
 * when a date was passed in, opens HolidaySettingDetailForm for that day. New, edit, delete and
 * reset change only the grid. OK alone writes the rows' Tags back through SpecialDayMaster.Save,
 * reloads the master and forces the calendar to repaint, while Cancel just closes. Each add goes
 * through SetSpecialDayToGridView and is followed by an ascending sort on the hidden SortKey
 * column, so rows stay in key order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Util;
using Common.Util;

namespace Fentabex.Forms
{
    public class HolidaySettingForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvSpecialDays;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonRegist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn holiday;
        private System.Windows.Forms.DataGridViewTextBoxColumn year;
        private System.Windows.Forms.DataGridViewTextBoxColumn month;
        private System.Windows.Forms.DataGridViewTextBoxColumn day;
        private System.Windows.Forms.DataGridViewTextBoxColumn startYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn endYear;

        /// <summary>
        /// DateTime.MinValue means no date was passed in; any other value makes Load open the
        /// detail dialog for that day.
        /// </summary>
        private DateTime addHolidayFromCalendar = DateTime.MinValue;

        /// <summary>
        /// 新規作成の場合に呼ばれる
        /// </summary>
        public HolidaySettingForm()
        {
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first, and the date is kept only for Load to use.
        /// </summary>
        public HolidaySettingForm(DateTime day)
            : this()
        {
            addHolidayFromCalendar = day;
        }

        #region Override

        /// <summary>
        /// WinForms reads this when the window handle is created, so the extra class style applies
        /// from the first show.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // ORs one extra window class style bit into the base parameters, so the styles the
                // base class already set are kept.
                param.ClassStyle = param.ClassStyle | 0x200;
                return param;
            }
        }

        #endregion

        #region Event Handlers

        private void HolidaySettingForm_Load(object sender, EventArgs e)
        {
            // The grid starts empty, so this call is the only source of rows at load time.
            List<SpecialDay> li = SpecialDayMaster.GetAllSpecialDays();
            SetSpceialDaysToGridView(li);

            // Only when opened from the calendar with a date: the list is filled first, then the
            // detail dialog adds its entry on top.
            if (addHolidayFromCalendar != DateTime.MinValue)
            {
                HolidaySettingDetailForm form = new HolidaySettingDetailForm(addHolidayFromCalendar);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetSpecialDayToGridView(form.SpecialDay);
                }
                // The new row is always appended at the bottom, so the grid is sorted again to put
                // it in place.
                dgvSpecialDays.Sort(this.dgvSpecialDays.Columns["SortKey"], ListSortDirection.Ascending);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Save gets only the rows still in the grid; deleted rows are simply absent from the
            // list, not marked.
            List<SpecialDay> li = new List<SpecialDay>();
            // Every row gets its Tag in SetSpecialDayToGridView, so the saved list holds the
            // edited entries in the grid's current sorted order.
            foreach (DataGridViewRow row in dgvSpecialDays.Rows)
            {
                SpecialDay sd = row.Tag as SpecialDay;
                li.Add(sd);
            }
            // Reload right after saving so the repaint below reads the saved set.
            SpecialDayMaster.Save(li);
            SpecialDayMaster.Load();

            CalendarForm.ForceRepaintAll();
            // 月を移したり戻したりしないと再描画されない
            CalendarForm.Instance.MonthView.MoveMonth(-1);
            CalendarForm.Instance.MonthView.MoveMonth(1);

            this.Close();
        }

        /// <summary>
        /// A new entry from the detail form is appended only on OK. The sort runs on either result
        /// and leaves the order unchanged after Cancel.
        /// </summary>
        private void buttonRegist_Click(object sender, EventArgs e)
        {
            HolidaySettingDetailForm form = new HolidaySettingDetailForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                SetSpecialDayToGridView(form.SpecialDay);
            }
            dgvSpecialDays.Sort(this.dgvSpecialDays.Columns["SortKey"], ListSortDirection.Ascending);
        }

        private void dgvSpecialDays_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, which has no SpecialDay to edit.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The row is replaced only on OK: the old row is removed and the edited entry is
            // appended, then sorted. Cancel leaves the row untouched.
            HolidaySettingDetailForm form = new HolidaySettingDetailForm((SpecialDay)dgvSpecialDays.Rows[e.RowIndex].Tag);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The row is removed and added again rather than having its cells updated, so
                // SetSpecialDayToGridView stays the only place that fills a row.
                dgvSpecialDays.Rows.RemoveAt(e.RowIndex);
                SetSpecialDayToGridView(form.SpecialDay);
            }
            dgvSpecialDays.Sort(this.dgvSpecialDays.Columns["SortKey"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Deletion changes only the grid; the master is unchanged until OK saves the remaining
        /// rows.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvSpecialDays.Rows)
            {
                // With FullRowSelect, a selected first cell means the whole row is selected.
                if (row.Cells[0].Selected)
                {
                    selectedRows.Add(row);
                }
            }
            // Rows are collected first and removed afterwards, so the Rows collection is not
            // changed while it is being enumerated.
            foreach (DataGridViewRow selectedRow in selectedRows)
            {
                dgvSpecialDays.Rows.Remove(selectedRow);
            }
        }

        /// <summary>
        /// Like delete, this changes only the grid until OK saves it; the list returned by Reset is
        /// what fills the grid.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // Cleared first so the defaults replace the list instead of being added to it.
            this.dgvSpecialDays.Rows.Clear();
            List<SpecialDay> li = SpecialDayMaster.Reset();
            // Reset also drops the saved days from the master in memory; read them back, so that
            // only OK puts the defaults in force (after Cancel the calendar lost the user's days).
            SpecialDayMaster.Load();
            SetSpceialDaysToGridView(li);
        }

        #endregion

        #region private

        /// <summary>
        /// Bulk form of SetSpecialDayToGridView, used by Load and by the reset button. An empty
        /// list adds no rows, and the sort still runs.
        /// </summary>
        private void SetSpceialDaysToGridView(List<SpecialDay> specialDays)
        {
            foreach (SpecialDay specialDay in specialDays)
            {
                SetSpecialDayToGridView(specialDay);
            }
            // One sort after all rows are added, not one per row.
            this.dgvSpecialDays.Sort(this.dgvSpecialDays.Columns["SortKey"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// 特別な日をグリッドビューに表示する
        /// </summary>
        /// <param name="specialDay"></param>
        private void SetSpecialDayToGridView(SpecialDay specialDay)
        {
            // Rows.Add with no arguments appends one empty row, whose cells are then set by column
            // name.
            dgvSpecialDays.Rows.Add();
            // The grid has no user new-row placeholder, so the appended row is always the last
            // index.
            int rownum = this.dgvSpecialDays.Rows.Count - 1;

            // SortKey goes into the hidden first column, and every Sort call in this form orders
            // ascending by it.
            this.dgvSpecialDays.Rows[rownum].Cells["SortKey"].Value = specialDay.SortKey;
            this.dgvSpecialDays.Rows[rownum].Cells["dayName"].Value = specialDay.Name;
            // The holiday column shows "はい" for holidays and stays empty otherwise.
            this.dgvSpecialDays.Rows[rownum].Cells["holiday"].Value = specialDay.IsHoliday ? "はい" : "";
            // Month, Start and End are stored as strings. The day cell gets the raw Day value for
            // the two date types and a built string for the nth-weekday type.
            this.dgvSpecialDays.Rows[rownum].Cells["month"].Value = specialDay.Month.ToString();
            this.dgvSpecialDays.Rows[rownum].Cells["startYear"].Value = specialDay.Start.ToString();
            this.dgvSpecialDays.Rows[rownum].Cells["endYear"].Value = specialDay.End.ToString();

            // Exact type checks: any type other than these two takes the else branch as a fixed
            // year-month-day date.
            if (specialDay.GetType() == typeof(SpecialDayAsMMDD))
            {
                SpecialDayAsMMDD specialDayAsMMDD = specialDay as SpecialDayAsMMDD;
                this.dgvSpecialDays.Rows[rownum].Cells["day"].Value = specialDayAsMMDD.Day;
                // The Tag keeps the typed SpecialDay; OK collects it, and the double-click handler
                // passes it to the detail form.
                this.dgvSpecialDays.Rows[rownum].Tag = specialDayAsMMDD;
            }
            else if (specialDay.GetType() == typeof(SpecialDayAsNth))
            {
                SpecialDayAsNth specialDayAsNth = specialDay as SpecialDayAsNth;
                // For Nth 2 this gives "第2週 " followed by the weekday text from DateUtil.
                string nthStr = "第" + specialDayAsNth.Nth.ToString() + "週 " + DateUtil.GetDayOfWeekString(specialDayAsNth.DayOfWeek);
                this.dgvSpecialDays.Rows[rownum].Cells["day"].Value = nthStr;
                this.dgvSpecialDays.Rows[rownum].Tag = specialDayAsNth;
            }
            else
            {
                SpecialDayAsYYYYMMDD specialDayAsYYYYMMDD = specialDay as SpecialDayAsYYYYMMDD;
                // Only fixed dates fill the year column; yearly and nth-weekday rows leave it
                // blank.
                this.dgvSpecialDays.Rows[rownum].Cells["year"].Value = specialDayAsYYYYMMDD.Year;
                this.dgvSpecialDays.Rows[rownum].Cells["day"].Value = specialDayAsYYYYMMDD.Day;
                this.dgvSpecialDays.Rows[rownum].Tag = specialDayAsYYYYMMDD;
            }

        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values set here are the keys used by Cells[...] and Columns["SortKey"]
        /// elsewhere in this form, so renaming a column breaks those lookups. AllowUserToAddRows is
        /// false, which keeps the last row index equal to Count - 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvSpecialDays = new System.Windows.Forms.DataGridView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SortKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holiday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.year = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.month = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialDays)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSpecialDays
            // 
            this.dgvSpecialDays.AllowUserToAddRows = false;
            this.dgvSpecialDays.AllowUserToDeleteRows = false;
            this.dgvSpecialDays.AllowUserToOrderColumns = true;
            this.dgvSpecialDays.AllowUserToResizeColumns = false;
            this.dgvSpecialDays.AllowUserToResizeRows = false;
            this.dgvSpecialDays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpecialDays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortKey,
            this.dayName,
            this.holiday,
            this.year,
            this.month,
            this.day,
            this.startYear,
            this.endYear});
            this.dgvSpecialDays.Location = new System.Drawing.Point(24, 73);
            this.dgvSpecialDays.Name = "dgvSpecialDays";
            this.dgvSpecialDays.RowHeadersVisible = false;
            this.dgvSpecialDays.RowTemplate.Height = 21;
            this.dgvSpecialDays.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSpecialDays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpecialDays.Size = new System.Drawing.Size(566, 197);
            this.dgvSpecialDays.TabIndex = 8;
            this.dgvSpecialDays.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSpecialDays_CellMouseDoubleClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(24, 276);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(136, 26);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.Text = "選択した日を削除する";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(212, 312);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 33);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(304, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 33);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(501, 12);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(89, 24);
            this.buttonDefault.TabIndex = 12;
            this.buttonDefault.Text = "初期値に戻す";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(163, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "Ctrlを押しながらクリックすれば複数行を選択できます";
            // 
            // buttonRegist
            // 
            this.buttonRegist.Location = new System.Drawing.Point(24, 12);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(75, 31);
            this.buttonRegist.TabIndex = 7;
            this.buttonRegist.Text = "新規登録";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(21, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "登録済みの日を変更する場合はダブルクリックしてください";
            // 
            // SortKey
            // 
            this.SortKey.Frozen = true;
            this.SortKey.HeaderText = "ソートキー";
            this.SortKey.Name = "SortKey";
            this.SortKey.Visible = false;
            // 
            // dayName
            // 
            this.dayName.Frozen = true;
            this.dayName.HeaderText = "名前";
            this.dayName.Name = "dayName";
            this.dayName.ReadOnly = true;
            this.dayName.Width = 180;
            // 
            // holiday
            // 
            this.holiday.Frozen = true;
            this.holiday.HeaderText = "祝日";
            this.holiday.Name = "holiday";
            this.holiday.ReadOnly = true;
            this.holiday.Width = 55;
            // 
            // year
            // 
            this.year.Frozen = true;
            this.year.HeaderText = "年";
            this.year.Name = "year";
            this.year.ReadOnly = true;
            this.year.Width = 45;
            // 
            // month
            // 
            this.month.Frozen = true;
            this.month.HeaderText = "月";
            this.month.Name = "month";
            this.month.ReadOnly = true;
            this.month.Width = 30;
            // 
            // day
            // 
            this.day.Frozen = true;
            this.day.HeaderText = "日";
            this.day.Name = "day";
            this.day.ReadOnly = true;
            this.day.Width = 85;
            // 
            // startYear
            // 
            this.startYear.Frozen = true;
            this.startYear.HeaderText = "開始年";
            this.startYear.Name = "startYear";
            this.startYear.ReadOnly = true;
            this.startYear.Width = 80;
            // 
            // endYear
            // 
            this.endYear.Frozen = true;
            this.endYear.HeaderText = "終了年";
            this.endYear.Name = "endYear";
            this.endYear.ReadOnly = true;
            this.endYear.Width = 80;
            // 
            // HolidaySettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(602, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dgvSpecialDays);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HolidaySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "休日設定";
            this.Load += new System.EventHandler(this.HolidaySettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
