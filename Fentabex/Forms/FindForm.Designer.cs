namespace Fentabex.Forms
{
    partial class FindForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.findPanel = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkFindCondition = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFindString = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbEnd = new System.Windows.Forms.CheckBox();
            this.cbStart = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbAllday = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbAlarm = new System.Windows.Forms.ComboBox();
            this.nudMaxCount = new System.Windows.Forms.NumericUpDown();
            this.labelMaxCount = new System.Windows.Forms.Label();
            this.gbSort = new System.Windows.Forms.GroupBox();
            this.cbSortKey = new System.Windows.Forms.ComboBox();
            this.rbDescending = new System.Windows.Forms.RadioButton();
            this.rbAscending = new System.Windows.Forms.RadioButton();
            this.linkLabelNext = new System.Windows.Forms.LinkLabel();
            this.linkLabelPrev = new System.Windows.Forms.LinkLabel();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.rbMemo = new System.Windows.Forms.RadioButton();
            this.rbTitleMemo = new System.Windows.Forms.RadioButton();
            this.rbTitle = new System.Windows.Forms.RadioButton();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayOfWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item = new Fentabex.Controls.DataGridViewItemColumn();
            this.Iteration = new System.Windows.Forms.DataGridViewImageColumn();
            this.Alarm = new System.Windows.Forms.DataGridViewImageColumn();
            this.Delete = new Fentabex.Controls.DataGridViewImageButtonColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewItemColumn1 = new Fentabex.Controls.DataGridViewItemColumn();
            this.panelFindCondition = new System.Windows.Forms.Panel();
            this.buttonAllConditionClear = new System.Windows.Forms.Button();
            this.panelPage = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            this.findPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCount)).BeginInit();
            this.gbSort.SuspendLayout();
            this.gbRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.panelFindCondition.SuspendLayout();
            this.panelPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(49, 12);
            label2.TabIndex = 10;
            label2.Text = "カテゴリー";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 49);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 12);
            label3.TabIndex = 11;
            label3.Text = "アラーム";
            // 
            // findPanel
            // 
            this.findPanel.Controls.Add(this.btnClose);
            this.findPanel.Controls.Add(this.linkFindCondition);
            this.findPanel.Controls.Add(this.label1);
            this.findPanel.Controls.Add(this.textBoxFindString);
            this.findPanel.Controls.Add(this.buttonFind);
            this.findPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.findPanel.Location = new System.Drawing.Point(0, 0);
            this.findPanel.Name = "findPanel";
            this.findPanel.Size = new System.Drawing.Size(701, 41);
            this.findPanel.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(614, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linkFindCondition
            // 
            this.linkFindCondition.AutoSize = true;
            this.linkFindCondition.Location = new System.Drawing.Point(435, 18);
            this.linkFindCondition.Name = "linkFindCondition";
            this.linkFindCondition.Size = new System.Drawing.Size(115, 12);
            this.linkFindCondition.TabIndex = 2;
            this.linkFindCondition.TabStop = true;
            this.linkFindCondition.Text = "高度な検索を表示する";
            this.linkFindCondition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFindCondition_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "検索する文字列";
            // 
            // textBoxFindString
            // 
            this.textBoxFindString.Location = new System.Drawing.Point(104, 12);
            this.textBoxFindString.Name = "textBoxFindString";
            this.textBoxFindString.Size = new System.Drawing.Size(233, 19);
            this.textBoxFindString.TabIndex = 0;
            this.textBoxFindString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFindString_KeyDown);
            this.textBoxFindString.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Common.Util.SoundUtil.SuppressBeep);
            // 
            // buttonFind
            // 
            this.buttonFind.Image = ((System.Drawing.Image)(resources.GetObject("buttonFind.Image")));
            this.buttonFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFind.Location = new System.Drawing.Point(351, 7);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(69, 29);
            this.buttonFind.TabIndex = 1;
            this.buttonFind.Text = "検索";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbEnd);
            this.groupBox2.Controls.Add(this.cbStart);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dtpEnd);
            this.groupBox2.Controls.Add(this.dtpStart);
            this.groupBox2.Location = new System.Drawing.Point(14, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(276, 58);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "日時指定";
            // 
            // cbEnd
            // 
            this.cbEnd.AutoSize = true;
            this.cbEnd.Checked = true;
            this.cbEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnd.Location = new System.Drawing.Point(156, 39);
            this.cbEnd.Name = "cbEnd";
            this.cbEnd.Size = new System.Drawing.Size(77, 16);
            this.cbEnd.TabIndex = 3;
            this.cbEnd.Text = "指定しない";
            this.cbEnd.UseVisualStyleBackColor = true;
            this.cbEnd.CheckedChanged += new System.EventHandler(this.cbEnd_CheckedChanged);
            // 
            // cbStart
            // 
            this.cbStart.AutoSize = true;
            this.cbStart.Checked = true;
            this.cbStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStart.Location = new System.Drawing.Point(13, 38);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(77, 16);
            this.cbStart.TabIndex = 1;
            this.cbStart.Text = "指定しない";
            this.cbStart.UseVisualStyleBackColor = true;
            this.cbStart.CheckedChanged += new System.EventHandler(this.cbStart_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(130, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "～";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Enabled = false;
            this.dtpEnd.Location = new System.Drawing.Point(149, 17);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(121, 19);
            this.dtpEnd.TabIndex = 2;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.Enabled = false;
            this.dtpStart.Location = new System.Drawing.Point(6, 17);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(121, 19);
            this.dtpStart.TabIndex = 0;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbAllday);
            this.groupBox1.Controls.Add(label3);
            this.groupBox1.Controls.Add(this.cbCategory);
            this.groupBox1.Controls.Add(this.cbAlarm);
            this.groupBox1.Controls.Add(label2);
            this.groupBox1.Location = new System.Drawing.Point(308, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 107);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "絞り込み条件";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "終日予定";
            // 
            // cbAllday
            // 
            this.cbAllday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAllday.FormattingEnabled = true;
            this.cbAllday.Items.AddRange(new object[] {
            "検索条件に含めない",
            "終日予定のみ",
            "終日予定以外"});
            this.cbAllday.Location = new System.Drawing.Point(61, 74);
            this.cbAllday.Name = "cbAllday";
            this.cbAllday.Size = new System.Drawing.Size(171, 20);
            this.cbAllday.TabIndex = 2;
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(61, 19);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(171, 20);
            this.cbCategory.TabIndex = 0;
            // 
            // cbAlarm
            // 
            this.cbAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarm.FormattingEnabled = true;
            this.cbAlarm.Items.AddRange(new object[] {
            "検索条件に含めない",
            "アラームあり"});
            this.cbAlarm.Location = new System.Drawing.Point(61, 46);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(171, 20);
            this.cbAlarm.TabIndex = 1;
            // 
            // nudMaxCount
            // 
            this.nudMaxCount.Location = new System.Drawing.Point(369, 126);
            this.nudMaxCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudMaxCount.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMaxCount.Name = "nudMaxCount";
            this.nudMaxCount.Size = new System.Drawing.Size(48, 19);
            this.nudMaxCount.TabIndex = 4;
            this.nudMaxCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudMaxCount.ValueChanged += new System.EventHandler(this.nudMaxCount_ValueChanged);
            // 
            // labelMaxCount
            // 
            this.labelMaxCount.AutoSize = true;
            this.labelMaxCount.Location = new System.Drawing.Point(311, 129);
            this.labelMaxCount.Name = "labelMaxCount";
            this.labelMaxCount.Size = new System.Drawing.Size(53, 12);
            this.labelMaxCount.TabIndex = 12;
            this.labelMaxCount.Text = "検索件数";
            // 
            // gbSort
            // 
            this.gbSort.Controls.Add(this.cbSortKey);
            this.gbSort.Controls.Add(this.rbDescending);
            this.gbSort.Controls.Add(this.rbAscending);
            this.gbSort.Location = new System.Drawing.Point(14, 110);
            this.gbSort.Name = "gbSort";
            this.gbSort.Size = new System.Drawing.Size(276, 44);
            this.gbSort.TabIndex = 2;
            this.gbSort.TabStop = false;
            this.gbSort.Text = "ソート条件";
            // 
            // cbSortKey
            // 
            this.cbSortKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortKey.FormattingEnabled = true;
            this.cbSortKey.Location = new System.Drawing.Point(6, 18);
            this.cbSortKey.Name = "cbSortKey";
            this.cbSortKey.Size = new System.Drawing.Size(164, 20);
            this.cbSortKey.TabIndex = 0;
            // 
            // rbDescending
            // 
            this.rbDescending.AutoSize = true;
            this.rbDescending.Location = new System.Drawing.Point(226, 19);
            this.rbDescending.Name = "rbDescending";
            this.rbDescending.Size = new System.Drawing.Size(47, 16);
            this.rbDescending.TabIndex = 2;
            this.rbDescending.TabStop = true;
            this.rbDescending.Text = "降順";
            this.rbDescending.UseVisualStyleBackColor = true;
            // 
            // rbAscending
            // 
            this.rbAscending.AutoSize = true;
            this.rbAscending.Checked = true;
            this.rbAscending.Location = new System.Drawing.Point(179, 19);
            this.rbAscending.Name = "rbAscending";
            this.rbAscending.Size = new System.Drawing.Size(47, 16);
            this.rbAscending.TabIndex = 1;
            this.rbAscending.TabStop = true;
            this.rbAscending.Text = "昇順";
            this.rbAscending.UseVisualStyleBackColor = true;
            // 
            // linkLabelNext
            // 
            this.linkLabelNext.AutoSize = true;
            this.linkLabelNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabelNext.Location = new System.Drawing.Point(644, 0);
            this.linkLabelNext.Name = "linkLabelNext";
            this.linkLabelNext.Size = new System.Drawing.Size(57, 12);
            this.linkLabelNext.TabIndex = 1;
            this.linkLabelNext.TabStop = true;
            this.linkLabelNext.Text = "次の100件";
            this.linkLabelNext.Visible = false;
            this.linkLabelNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNext_LinkClicked);
            // 
            // linkLabelPrev
            // 
            this.linkLabelPrev.AutoSize = true;
            this.linkLabelPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabelPrev.Location = new System.Drawing.Point(587, 0);
            this.linkLabelPrev.Name = "linkLabelPrev";
            this.linkLabelPrev.Size = new System.Drawing.Size(57, 12);
            this.linkLabelPrev.TabIndex = 0;
            this.linkLabelPrev.TabStop = true;
            this.linkLabelPrev.Text = "前の100件";
            this.linkLabelPrev.Visible = false;
            this.linkLabelPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPrev_LinkClicked);
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.rbMemo);
            this.gbRange.Controls.Add(this.rbTitleMemo);
            this.gbRange.Controls.Add(this.rbTitle);
            this.gbRange.Location = new System.Drawing.Point(14, 7);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(276, 39);
            this.gbRange.TabIndex = 0;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "検索対象";
            // 
            // rbMemo
            // 
            this.rbMemo.AutoSize = true;
            this.rbMemo.Location = new System.Drawing.Point(193, 17);
            this.rbMemo.Name = "rbMemo";
            this.rbMemo.Size = new System.Drawing.Size(68, 16);
            this.rbMemo.TabIndex = 2;
            this.rbMemo.TabStop = true;
            this.rbMemo.Text = "本文のみ";
            this.rbMemo.UseVisualStyleBackColor = true;
            // 
            // rbTitleMemo
            // 
            this.rbTitleMemo.AutoSize = true;
            this.rbTitleMemo.Location = new System.Drawing.Point(13, 17);
            this.rbTitleMemo.Name = "rbTitleMemo";
            this.rbTitleMemo.Size = new System.Drawing.Size(99, 16);
            this.rbTitleMemo.TabIndex = 0;
            this.rbTitleMemo.TabStop = true;
            this.rbTitleMemo.Text = "件名または本文";
            this.rbTitleMemo.UseVisualStyleBackColor = true;
            // 
            // rbTitle
            // 
            this.rbTitle.AutoSize = true;
            this.rbTitle.Location = new System.Drawing.Point(119, 17);
            this.rbTitle.Name = "rbTitle";
            this.rbTitle.Size = new System.Drawing.Size(68, 16);
            this.rbTitle.TabIndex = 1;
            this.rbTitle.TabStop = true;
            this.rbTitle.Text = "件名のみ";
            this.rbTitle.UseVisualStyleBackColor = true;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.StartDate,
            this.EndDate,
            this.DayOfWeek,
            this.Duration,
            this.AllDay,
            this.Category,
            this.Item,
            this.Iteration,
            this.Alarm,
            this.Delete});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Location = new System.Drawing.Point(0, 212);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowTemplate.Height = 21;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ShowEditingIcon = false;
            this.dgv1.Size = new System.Drawing.Size(701, 226);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseClick);
            this.dgv1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dgv1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dgv1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView1_SortCompare);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 25;
            // 
            // StartDate
            // 
            this.StartDate.HeaderText = "開始日時";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;
            // 
            // EndDate
            // 
            this.EndDate.HeaderText = "終了時間";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;
            // 
            // DayOfWeek
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DayOfWeek.DefaultCellStyle = dataGridViewCellStyle8;
            this.DayOfWeek.HeaderText = "曜日";
            this.DayOfWeek.Name = "DayOfWeek";
            this.DayOfWeek.ReadOnly = true;
            this.DayOfWeek.Width = 35;
            // 
            // Duration
            // 
            this.Duration.HeaderText = "予定時間";
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.Width = 80;
            // 
            // AllDay
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllDay.DefaultCellStyle = dataGridViewCellStyle9;
            this.AllDay.HeaderText = "終日";
            this.AllDay.Name = "AllDay";
            this.AllDay.ReadOnly = true;
            this.AllDay.Width = 35;
            // 
            // Category
            // 
            this.Category.HeaderText = "カテゴリー";
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            // 
            // Item
            // 
            this.Item.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Item.HeaderText = "予定";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Iteration
            // 
            this.Iteration.HeaderText = "繰返";
            this.Iteration.Image = global::Fentabex.Properties.Resources.Empty;
            this.Iteration.MinimumWidth = 22;
            this.Iteration.Name = "Iteration";
            this.Iteration.ReadOnly = true;
            this.Iteration.Width = 35;
            // 
            // Alarm
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = "System.Drawing.Bitmap";
            this.Alarm.DefaultCellStyle = dataGridViewCellStyle10;
            this.Alarm.HeaderText = "通知";
            this.Alarm.Image = global::Fentabex.Properties.Resources.Empty;
            this.Alarm.MinimumWidth = 22;
            this.Alarm.Name = "Alarm";
            this.Alarm.ReadOnly = true;
            this.Alarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Alarm.Width = 35;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "削除";
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Delete.Width = 35;
            // 
            // dataGridViewItemColumn1
            // 
            this.dataGridViewItemColumn1.HeaderText = "予定";
            this.dataGridViewItemColumn1.Name = "dataGridViewItemColumn1";
            this.dataGridViewItemColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewItemColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panelFindCondition
            // 
            this.panelFindCondition.Controls.Add(this.buttonAllConditionClear);
            this.panelFindCondition.Controls.Add(this.groupBox2);
            this.panelFindCondition.Controls.Add(this.labelMaxCount);
            this.panelFindCondition.Controls.Add(this.groupBox1);
            this.panelFindCondition.Controls.Add(this.nudMaxCount);
            this.panelFindCondition.Controls.Add(this.gbRange);
            this.panelFindCondition.Controls.Add(this.gbSort);
            this.panelFindCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFindCondition.Location = new System.Drawing.Point(0, 41);
            this.panelFindCondition.Name = "panelFindCondition";
            this.panelFindCondition.Size = new System.Drawing.Size(701, 157);
            this.panelFindCondition.TabIndex = 1;
            this.panelFindCondition.Visible = false;
            // 
            // buttonAllConditionClear
            // 
            this.buttonAllConditionClear.Location = new System.Drawing.Point(431, 123);
            this.buttonAllConditionClear.Name = "buttonAllConditionClear";
            this.buttonAllConditionClear.Size = new System.Drawing.Size(129, 23);
            this.buttonAllConditionClear.TabIndex = 5;
            this.buttonAllConditionClear.Text = "検索条件をクリアする";
            this.buttonAllConditionClear.UseVisualStyleBackColor = true;
            this.buttonAllConditionClear.Click += new System.EventHandler(this.buttonAllConditionClear_Click);
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.linkLabelPrev);
            this.panelPage.Controls.Add(this.linkLabelNext);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPage.Location = new System.Drawing.Point(0, 198);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(701, 14);
            this.panelPage.TabIndex = 2;
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(701, 438);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelFindCondition);
            this.Controls.Add(this.findPanel);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FindForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "予定の検索";
            this.Shown += new System.EventHandler(this.FindForm_Shown);
            this.findPanel.ResumeLayout(false);
            this.findPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCount)).EndInit();
            this.gbSort.ResumeLayout(false);
            this.gbSort.PerformLayout();
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.panelFindCondition.ResumeLayout(false);
            this.panelFindCondition.PerformLayout();
            this.panelPage.ResumeLayout(false);
            this.panelPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Panel findPanel;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxFindString;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewImageColumn Iteration;
        private System.Windows.Forms.DataGridViewImageColumn Alarm;
        private Fentabex.Controls.DataGridViewItemColumn dataGridViewItemColumn1;
        private Fentabex.Controls.DataGridViewItemColumn Item;
        private System.Windows.Forms.RadioButton rbTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayOfWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private Fentabex.Controls.DataGridViewImageButtonColumn Delete;
        private System.Windows.Forms.GroupBox gbRange;
        private System.Windows.Forms.RadioButton rbMemo;
        private System.Windows.Forms.RadioButton rbTitleMemo;
        private System.Windows.Forms.LinkLabel linkLabelNext;
        private System.Windows.Forms.LinkLabel linkLabelPrev;
        private System.Windows.Forms.GroupBox gbSort;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.ComboBox cbAlarm;
        private System.Windows.Forms.NumericUpDown nudMaxCount;
        private System.Windows.Forms.Label labelMaxCount;
        private System.Windows.Forms.RadioButton rbAscending;
        private System.Windows.Forms.RadioButton rbDescending;
        private System.Windows.Forms.ComboBox cbSortKey;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.CheckBox cbEnd;
        private System.Windows.Forms.CheckBox cbStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbAllday;
        private System.Windows.Forms.Panel panelFindCondition;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.LinkLabel linkFindCondition;
        private System.Windows.Forms.Button buttonAllConditionClear;
        private System.Windows.Forms.Button btnClose;
    }
}
