namespace Fentabex.Forms
{
    partial class HolidaySettingDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nuNth = new System.Windows.Forms.NumericUpDown();
            this.nuDay = new System.Windows.Forms.NumericUpDown();
            this.nuMonth = new System.Windows.Forms.NumericUpDown();
            this.nuYear = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelDayOfWeek = new System.Windows.Forms.Panel();
            this.rbSaturday = new System.Windows.Forms.RadioButton();
            this.rbFriday = new System.Windows.Forms.RadioButton();
            this.rbThursday = new System.Windows.Forms.RadioButton();
            this.rbWednesday = new System.Windows.Forms.RadioButton();
            this.rbTuesday = new System.Windows.Forms.RadioButton();
            this.rbMonday = new System.Windows.Forms.RadioButton();
            this.rbSunday = new System.Windows.Forms.RadioButton();
            this.tbDayName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIsHoliday = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDayType = new System.Windows.Forms.ComboBox();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelStartYear = new System.Windows.Forms.Label();
            this.labelEndYear = new System.Windows.Forms.Label();
            this.nudStartYear = new System.Windows.Forms.NumericUpDown();
            this.nudEndYear = new System.Windows.Forms.NumericUpDown();
            this.labelStartEndYearDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nuNth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuYear)).BeginInit();
            this.panelDayOfWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndYear)).BeginInit();
            this.SuspendLayout();
            // 
            // nuNth
            // 
            this.nuNth.Location = new System.Drawing.Point(38, 125);
            this.nuNth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nuNth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nuNth.Name = "nuNth";
            this.nuNth.Size = new System.Drawing.Size(36, 19);
            this.nuNth.TabIndex = 6;
            this.nuNth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nuDay
            // 
            this.nuDay.Location = new System.Drawing.Point(171, 87);
            this.nuDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.nuDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nuDay.Name = "nuDay";
            this.nuDay.Size = new System.Drawing.Size(38, 19);
            this.nuDay.TabIndex = 5;
            this.nuDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nuMonth
            // 
            this.nuMonth.Location = new System.Drawing.Point(107, 87);
            this.nuMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nuMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nuMonth.Name = "nuMonth";
            this.nuMonth.Size = new System.Drawing.Size(38, 19);
            this.nuMonth.TabIndex = 4;
            this.nuMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nuYear
            // 
            this.nuYear.Location = new System.Drawing.Point(27, 87);
            this.nuYear.Maximum = new decimal(new int[] { 2999, 0, 0, 0 });
            this.nuYear.Minimum = new decimal(new int[] { 1600, 0, 0, 0 });
            this.nuYear.Name = "nuYear";
            this.nuYear.Size = new System.Drawing.Size(51, 19);
            this.nuYear.TabIndex = 3;
            this.nuYear.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(76, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "週";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "第";
            // 
            // panelDayOfWeek
            // 
            this.panelDayOfWeek.Controls.Add(this.rbSaturday);
            this.panelDayOfWeek.Controls.Add(this.rbFriday);
            this.panelDayOfWeek.Controls.Add(this.rbThursday);
            this.panelDayOfWeek.Controls.Add(this.rbWednesday);
            this.panelDayOfWeek.Controls.Add(this.rbTuesday);
            this.panelDayOfWeek.Controls.Add(this.rbMonday);
            this.panelDayOfWeek.Controls.Add(this.rbSunday);
            this.panelDayOfWeek.Location = new System.Drawing.Point(101, 120);
            this.panelDayOfWeek.Name = "panelDayOfWeek";
            this.panelDayOfWeek.Size = new System.Drawing.Size(308, 31);
            this.panelDayOfWeek.TabIndex = 28;
            // 
            // rbSaturday
            // 
            this.rbSaturday.AutoSize = true;
            this.rbSaturday.Location = new System.Drawing.Point(262, 3);
            this.rbSaturday.Name = "rbSaturday";
            this.rbSaturday.Size = new System.Drawing.Size(35, 16);
            this.rbSaturday.TabIndex = 6;
            this.rbSaturday.Tag = System.DayOfWeek.Saturday;
            this.rbSaturday.Text = "土";
            this.rbSaturday.UseVisualStyleBackColor = true;
            // 
            // rbFriday
            // 
            this.rbFriday.AutoSize = true;
            this.rbFriday.Location = new System.Drawing.Point(219, 4);
            this.rbFriday.Name = "rbFriday";
            this.rbFriday.Size = new System.Drawing.Size(35, 16);
            this.rbFriday.TabIndex = 5;
            this.rbFriday.Tag = System.DayOfWeek.Friday;
            this.rbFriday.Text = "金";
            this.rbFriday.UseVisualStyleBackColor = true;
            // 
            // rbThursday
            // 
            this.rbThursday.AutoSize = true;
            this.rbThursday.Location = new System.Drawing.Point(176, 4);
            this.rbThursday.Name = "rbThursday";
            this.rbThursday.Size = new System.Drawing.Size(35, 16);
            this.rbThursday.TabIndex = 4;
            this.rbThursday.Tag = System.DayOfWeek.Thursday;
            this.rbThursday.Text = "木";
            this.rbThursday.UseVisualStyleBackColor = true;
            // 
            // rbWednesday
            // 
            this.rbWednesday.AutoSize = true;
            this.rbWednesday.Location = new System.Drawing.Point(133, 4);
            this.rbWednesday.Name = "rbWednesday";
            this.rbWednesday.Size = new System.Drawing.Size(35, 16);
            this.rbWednesday.TabIndex = 3;
            this.rbWednesday.Tag = System.DayOfWeek.Wednesday;
            this.rbWednesday.Text = "水";
            this.rbWednesday.UseVisualStyleBackColor = true;
            // 
            // rbTuesday
            // 
            this.rbTuesday.AutoSize = true;
            this.rbTuesday.Location = new System.Drawing.Point(90, 4);
            this.rbTuesday.Name = "rbTuesday";
            this.rbTuesday.Size = new System.Drawing.Size(35, 16);
            this.rbTuesday.TabIndex = 2;
            this.rbTuesday.Tag = System.DayOfWeek.Tuesday;
            this.rbTuesday.Text = "火";
            this.rbTuesday.UseVisualStyleBackColor = true;
            // 
            // rbMonday
            // 
            this.rbMonday.AutoSize = true;
            this.rbMonday.Location = new System.Drawing.Point(47, 4);
            this.rbMonday.Name = "rbMonday";
            this.rbMonday.Size = new System.Drawing.Size(35, 16);
            this.rbMonday.TabIndex = 1;
            this.rbMonday.Tag = System.DayOfWeek.Monday;
            this.rbMonday.Text = "月";
            this.rbMonday.UseVisualStyleBackColor = true;
            // 
            // rbSunday
            // 
            this.rbSunday.AutoSize = true;
            this.rbSunday.Checked = true;
            this.rbSunday.Location = new System.Drawing.Point(4, 4);
            this.rbSunday.Name = "rbSunday";
            this.rbSunday.Size = new System.Drawing.Size(35, 16);
            this.rbSunday.TabIndex = 0;
            this.rbSunday.TabStop = true;
            this.rbSunday.Tag = System.DayOfWeek.Sunday;
            this.rbSunday.Text = "日";
            this.rbSunday.UseVisualStyleBackColor = true;
            // 
            // tbDayName
            // 
            this.tbDayName.Location = new System.Drawing.Point(63, 50);
            this.tbDayName.Name = "tbDayName";
            this.tbDayName.Size = new System.Drawing.Size(282, 19);
            this.tbDayName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(211, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "日";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(147, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "月";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "名前";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(79, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = "年";
            // 
            // cbIsHoliday
            // 
            this.cbIsHoliday.AutoSize = true;
            this.cbIsHoliday.Checked = true;
            this.cbIsHoliday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsHoliday.Location = new System.Drawing.Point(358, 53);
            this.cbIsHoliday.Name = "cbIsHoliday";
            this.cbIsHoliday.Size = new System.Drawing.Size(48, 16);
            this.cbIsHoliday.TabIndex = 2;
            this.cbIsHoliday.Text = "祝日";
            this.cbIsHoliday.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "日付の指定方法";
            // 
            // cbDayType
            // 
            this.cbDayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDayType.FormattingEnabled = true;
            this.cbDayType.Items.AddRange(new object[] {
            "月と日",
            "月と第何週何曜日",
            "年と月と日"});
            this.cbDayType.Location = new System.Drawing.Point(112, 12);
            this.cbDayType.Name = "cbDayType";
            this.cbDayType.Size = new System.Drawing.Size(121, 20);
            this.cbDayType.TabIndex = 0;
            this.cbDayType.SelectedIndexChanged += new System.EventHandler(this.cbDayType_SelectedIndexChanged);
            // 
            // buttonRegist
            // 
            this.buttonRegist.Location = new System.Drawing.Point(128, 204);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(81, 26);
            this.buttonRegist.TabIndex = 9;
            this.buttonRegist.Text = "&OK";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(215, 204);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 26);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelStartYear
            // 
            this.labelStartYear.AutoSize = true;
            this.labelStartYear.Location = new System.Drawing.Point(31, 174);
            this.labelStartYear.Name = "labelStartYear";
            this.labelStartYear.Size = new System.Drawing.Size(41, 12);
            this.labelStartYear.TabIndex = 32;
            this.labelStartYear.Text = "開始年";
            // 
            // labelEndYear
            // 
            this.labelEndYear.AutoSize = true;
            this.labelEndYear.Location = new System.Drawing.Point(143, 174);
            this.labelEndYear.Name = "labelEndYear";
            this.labelEndYear.Size = new System.Drawing.Size(41, 12);
            this.labelEndYear.TabIndex = 33;
            this.labelEndYear.Text = "終了年";
            // 
            // nudStartYear
            // 
            this.nudStartYear.Location = new System.Drawing.Point(78, 171);
            this.nudStartYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudStartYear.Name = "nudStartYear";
            this.nudStartYear.Size = new System.Drawing.Size(51, 19);
            this.nudStartYear.TabIndex = 7;
            this.nudStartYear.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudEndYear
            // 
            this.nudEndYear.Location = new System.Drawing.Point(190, 171);
            this.nudEndYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudEndYear.Name = "nudEndYear";
            this.nudEndYear.Size = new System.Drawing.Size(51, 19);
            this.nudEndYear.TabIndex = 8;
            this.nudEndYear.Value = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // labelStartEndYearDesc
            // 
            this.labelStartEndYearDesc.Location = new System.Drawing.Point(256, 168);
            this.labelStartEndYearDesc.Name = "labelStartEndYearDesc";
            this.labelStartEndYearDesc.Size = new System.Drawing.Size(152, 30);
            this.labelStartEndYearDesc.TabIndex = 35;
            this.labelStartEndYearDesc.Text = "開始年と終了年が同じ場合、その年のみが対象になります";
            // 
            // HolidaySettingDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(434, 244);
            this.Controls.Add(this.labelStartEndYearDesc);
            this.Controls.Add(this.nudEndYear);
            this.Controls.Add(this.nudStartYear);
            this.Controls.Add(this.labelEndYear);
            this.Controls.Add(this.labelStartYear);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.nuNth);
            this.Controls.Add(this.nuDay);
            this.Controls.Add(this.nuMonth);
            this.Controls.Add(this.nuYear);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panelDayOfWeek);
            this.Controls.Add(this.tbDayName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbIsHoliday);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDayType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HolidaySettingDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "休日設定";
            ((System.ComponentModel.ISupportInitialize)(this.nuNth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuYear)).EndInit();
            this.panelDayOfWeek.ResumeLayout(false);
            this.panelDayOfWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nuNth;
        private System.Windows.Forms.NumericUpDown nuDay;
        private System.Windows.Forms.NumericUpDown nuMonth;
        private System.Windows.Forms.NumericUpDown nuYear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelDayOfWeek;
        private System.Windows.Forms.RadioButton rbSaturday;
        private System.Windows.Forms.RadioButton rbFriday;
        private System.Windows.Forms.RadioButton rbThursday;
        private System.Windows.Forms.RadioButton rbWednesday;
        private System.Windows.Forms.RadioButton rbTuesday;
        private System.Windows.Forms.RadioButton rbMonday;
        private System.Windows.Forms.RadioButton rbSunday;
        private System.Windows.Forms.TextBox tbDayName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbIsHoliday;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDayType;
        private System.Windows.Forms.Button buttonRegist;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelStartYear;
        private System.Windows.Forms.Label labelEndYear;
        private System.Windows.Forms.NumericUpDown nudStartYear;
        private System.Windows.Forms.NumericUpDown nudEndYear;
        private System.Windows.Forms.Label labelStartEndYearDesc;
    }
}
