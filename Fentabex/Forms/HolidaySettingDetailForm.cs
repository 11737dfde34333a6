/*
 * Backs a modal dialog that creates or edits one special day, stored as a fixed month and day, an
 * nth weekday of a month, or a single full date. The three constructors fill the controls, either
 * blank with the last used name, from a given date, or from an existing SpecialDay. The combo box
 * change handler enables only the inputs the chosen kind uses. On register, the inputs are
 * checked, a new SpecialDay of the matching kind replaces the property, and the dialog closes with
 * OK for the caller to read it.
 */
using Fentabex.Util;
using Common.Util;
using Common.Controls;
using System;
using System.Windows.Forms;

namespace Fentabex.Forms
{
    /// <summary>
    /// 休日設定の詳細ダイアログです。
    /// </summary>
    public partial class HolidaySettingDetailForm : Form
    {
        public SpecialDay SpecialDay { get; set; }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public HolidaySettingDetailForm()
        {
            // The GUI-thread check is skipped when the form is built by the designer.
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }

            InitializeComponent();

            // The constructors pick the kind by index, while the handlers switch on the item text,
            // so the order and text of the combo box items must stay in step.
            cbDayType.SelectedIndex = 0;

            // Prefills the name typed at the last successful register, which buttonRegist_Click
            // stores in the settings.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastAddedHolidayName))
            {
                this.tbDayName.Text = Properties.Settings.Default.LastAddedHolidayName;
            }
            else
            {
                this.tbDayName.Text = "休日";
            }
        }

        public HolidaySettingDetailForm(DateTime day) : this()
        {
            // Index 2 is the same index the SpecialDayAsYYYYMMDD branch selects. The given date
            // fills the year, month and day boxes.
            this.cbDayType.SelectedIndex = 2;
            this.cbIsHoliday.Checked = true;

            nuYear.Value = day.Year;
            nuMonth.Value = day.Month;
            nuDay.Value = day.Day;
        }

        /// <summary>
        /// Runs the default constructor first, then overwrites its defaults with the stored values.
        /// Each value must lie within its control's minimum and maximum, or NumericUpDown throws.
        /// </summary>
        public HolidaySettingDetailForm(SpecialDay specialDay) : this()
        {
            this.SpecialDay = specialDay;

            this.tbDayName.Text = specialDay.Name;
            this.cbIsHoliday.Checked = specialDay.IsHoliday;
            nuMonth.Value = specialDay.Month;
            // Without these the boxes keep 1 and 9999, and saving widened the entry to every year.
            nudStartYear.Value = specialDay.Start;
            nudEndYear.Value = specialDay.End;

            // GetType() compares exact types, so a subclass of these kinds matches no branch and
            // keeps index 0 from the default constructor.
            if (specialDay.GetType() == typeof(SpecialDayAsMMDD))
            {
                SpecialDayAsMMDD s = specialDay as SpecialDayAsMMDD;
                nuDay.Value = s.Day;
                cbDayType.SelectedIndex = 0;
            }
            else if (specialDay.GetType() == typeof(SpecialDayAsNth))
            {
                SpecialDayAsNth s = specialDay as SpecialDayAsNth;
                nuNth.Value = s.Nth;

                // Each radio button's Tag holds a DayOfWeek. The first button whose Tag equals the
                // stored weekday is checked.
                foreach (Control c in panelDayOfWeek.Controls)
                {
                    RadioButton rb = c as RadioButton;
                    if ((DayOfWeek)rb.Tag == s.DayOfWeek)
                    {
                        rb.Checked = true;
                        break;
                    }
                }

                cbDayType.SelectedIndex = 1;
            }
            else if (specialDay.GetType() == typeof(SpecialDayAsYYYYMMDD))
            {
                SpecialDayAsYYYYMMDD s = specialDay as SpecialDayAsYYYYMMDD;
                nuYear.Value = s.Year;
                nuDay.Value = s.Day;
                cbDayType.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Registering always builds a new SpecialDay instead of changing the one passed in, so the
        /// caller must take the property after OK.
        /// </summary>
        private void buttonRegist_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDayName.Text))
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "名前を指定してください。");
                return;
            }

            // This check runs for every kind. For example, start 2030 with end 2020 is rejected.
            if (nudEndYear.Value < nudStartYear.Value)
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "終了年は開始年以降にしてください。");
                return;
            }

            string selectedText = cbDayType.Items[cbDayType.SelectedIndex].ToString();

            switch (selectedText)
            {
                case "月と日":
                    int month = (int)nuMonth.Value;
                    int day = (int)nuDay.Value;

                    if (!DateUtil.IsValid(month, day))
                    {
                        AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "指定した日は存在しません。");
                        return;
                    }

                    SpecialDay = new SpecialDayAsMMDD(tbDayName.Text, month, day);
                    SpecialDay.Start = (int) nudStartYear.Value;
                    SpecialDay.End = (int) nudEndYear.Value;
                    break;

                case "月と第何週何曜日":
                    // If no radio button is checked, Saturday is used.
                    DayOfWeek dayOfWeek = DayOfWeek.Saturday;

                    foreach (Control c in panelDayOfWeek.Controls)
                    {
                        RadioButton rb = c as RadioButton;
                        if (rb.Checked)
                        {
                            dayOfWeek = (DayOfWeek)(rb.Tag);
                        }
                    }

                    SpecialDay = new SpecialDayAsNth(tbDayName.Text, (int)nuMonth.Value, (int)nuNth.Value, dayOfWeek);
                    SpecialDay.Start = (int)nudStartYear.Value;
                    SpecialDay.End = (int)nudEndYear.Value;
                    break;

                case "年と月と日":
                    int year = (int)nuYear.Value;
                    month = (int)nuMonth.Value;
                    day = (int)nuDay.Value;

                    if (!DateUtil.IsValid(year, month, day))
                    {
                        AdvancedDialog.ShowModal(AdvancedDialogType.Warning, null, "指定した日は存在しません。");
                        return;
                    }

                    // A one-off date is limited to its own year. For example, 2024-05-03 gets
                    // Start and End of 2024, and the year range boxes are ignored.
                    SpecialDay = new SpecialDayAsYYYYMMDD(tbDayName.Text, year, month, day);
                    SpecialDay.Start = year;
                    SpecialDay.End = year;
                    break;

                default:
                    // NOP
                    break;
            }

            // This is set after the switch, so it applies to whichever kind was built.
            SpecialDay.IsHoliday = cbIsHoliday.Checked;

            // This becomes the default name the next time the parameterless constructor runs.
            Properties.Settings.Default.LastAddedHolidayName = this.tbDayName.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cbDayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedText = cbDayType.Items[cbDayType.SelectedIndex].ToString();

            switch (selectedText)
            {
                case "月と日":
                    // Each case enables only the inputs that buttonRegist_Click reads for that
                    // kind. The year range boxes are off for a single date, because it uses its
                    // own year as the range.
                    nuYear.Enabled = false;
                    nuDay.Enabled = true;
                    panelDayOfWeek.Enabled = false;
                    nuNth.Enabled = false;
                    nudStartYear.Enabled = true;
                    nudEndYear.Enabled = true;
                    break;

                case "月と第何週何曜日":
                    nuYear.Enabled = false;
                    nuDay.Enabled = false;
                    panelDayOfWeek.Enabled = true;
                    nuNth.Enabled = true;
                    nudStartYear.Enabled = true;
                    nudEndYear.Enabled = true;
                    break;

                case "年と月と日":
                    nuYear.Enabled = true;
                    nuDay.Enabled = true;
                    panelDayOfWeek.Enabled = false;
                    nuNth.Enabled = false;
                    nudStartYear.Enabled = false;
                    nudEndYear.Enabled = false;
                    break;

                default:
                    // NOP
                    break;
            }
        }
    }
}
