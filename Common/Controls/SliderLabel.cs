using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// A <see cref="Slider"/> with its value written beside it, with DecimalPoint decimals,
    /// between MinValue and MaxValue. When the user moves the slider, SliderValueChanged is
    /// raised with the inner Slider as the sender (its Parent is this control). Every change of
    /// Value, also in code, raises ValueChanged, which data binding listens to.
    /// </summary>
    [System.ComponentModel.DefaultEvent("SliderValueChanged")]
    [System.ComponentModel.DefaultBindingProperty("Value")]
    public class SliderLabel : UserControl
    {
        private readonly Slider slider;
        private readonly Label valueLabel;
        private int decimalPoint;

        /// <summary>Raised after the user has moved the slider; the sender is the inner Slider.</summary>
        public event EventHandler SliderValueChanged;

        /// <summary>Raised whenever Value changes, by the user or in code.</summary>
        public event EventHandler ValueChanged;

        public SliderLabel()
        {
            this.slider = new Slider();
            this.valueLabel = new Label();
            this.SuspendLayout();

            this.slider.Dock = DockStyle.Fill;
            this.slider.Margin = new Padding(0);
            this.slider.TabIndex = 0;
            this.slider.ValueChanged += this.Slider_ValueChanged;

            this.valueLabel.Dock = DockStyle.Right;
            this.valueLabel.Margin = new Padding(0);
            this.valueLabel.TextAlign = ContentAlignment.MiddleRight;
            this.valueLabel.AutoSize = false;

            this.Controls.Add(this.slider);
            this.Controls.Add(this.valueLabel);
            this.Size = new Size(240, 33);
            this.ResumeLayout(false);
            this.UpdateLabel();
        }

        /// <summary>Number of decimals of the value and of the slider's step (0 gives whole numbers).</summary>
        public int DecimalPoint
        {
            get { return this.decimalPoint; }
            set
            {
                this.decimalPoint = Math.Max(0, Math.Min(10, value));
                decimal step = 1;
                for (int i = 0; i < this.decimalPoint; i++)
                {
                    step /= 10;
                }
                this.slider.Step = step;
                this.SetValue(this.slider.Value);
                this.UpdateLabel();
            }
        }

        /// <summary>Lowest value of the slider.</summary>
        public decimal MinValue
        {
            get { return this.slider.Minimum; }
            set
            {
                decimal old = this.slider.Value;
                this.slider.Minimum = value;
                this.AfterRangeChanged(old);
            }
        }

        /// <summary>Highest value of the slider.</summary>
        public decimal MaxValue
        {
            get { return this.slider.Maximum; }
            set
            {
                decimal old = this.slider.Value;
                this.slider.Maximum = value;
                this.AfterRangeChanged(old);
            }
        }

        /// <summary>
        /// The value, rounded to DecimalPoint decimals and held between MinValue and MaxValue.
        /// Setting it moves the slider without raising SliderValueChanged.
        /// </summary>
        public decimal Value
        {
            get { return this.slider.Value; }
            set { this.SetValue(value); }
        }

        private void SetValue(decimal value)
        {
            decimal old = this.slider.Value;
            this.slider.Value = Math.Round(value, this.decimalPoint, MidpointRounding.AwayFromZero);
            this.UpdateLabel();
            if (this.slider.Value != old)
            {
                this.OnValueChanged(EventArgs.Empty);
            }
        }

        private void AfterRangeChanged(decimal oldValue)
        {
            this.UpdateLabel();
            if (this.slider.Value != oldValue)
            {
                this.OnValueChanged(EventArgs.Empty);
            }
        }

        private void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateLabel();
            this.OnValueChanged(e);
            if (this.SliderValueChanged != null)
            {
                this.SliderValueChanged(this.slider, e);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.UpdateLabel();
        }

        /// <summary>Writes the value and sizes the label for the widest value of the range.</summary>
        private void UpdateLabel()
        {
            string format = "F" + this.decimalPoint;
            this.valueLabel.Text = this.slider.Value.ToString(format);
            int width = Math.Max(
                TextRenderer.MeasureText(this.slider.Minimum.ToString(format), this.Font).Width,
                TextRenderer.MeasureText(this.slider.Maximum.ToString(format), this.Font).Width);
            this.valueLabel.Width = Math.Max(32, width + 6);
        }
    }
}
