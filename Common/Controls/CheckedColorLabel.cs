using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// A check box followed by a colour swatch. The check marks the swatches that a colour editor
    /// should change together; clicking the swatch opens a ColorDialog for this one colour. Both
    /// events are raised with this control as the sender.
    /// </summary>
    [System.ComponentModel.DefaultEvent("ColorSelected")]
    public class CheckedColorLabel : UserControl
    {
        private readonly CheckBox checkBox;
        private readonly ColorLabel colorLabel;

        /// <summary>Raised whenever Checked changes, by the user or in code.</summary>
        public event EventHandler CheckedChanged;

        /// <summary>Raised after the user has chosen a colour in the dialog.</summary>
        public event EventHandler ColorSelected;

        public CheckedColorLabel()
        {
            this.checkBox = new CheckBox();
            this.colorLabel = new ColorLabel();
            this.SuspendLayout();

            this.checkBox.Dock = DockStyle.Left;
            this.checkBox.Width = 18;
            this.checkBox.Margin = new Padding(0);
            this.checkBox.CheckAlign = ContentAlignment.MiddleLeft;
            this.checkBox.TabIndex = 0;
            this.checkBox.CheckedChanged += this.CheckBox_CheckedChanged;

            this.colorLabel.Dock = DockStyle.Fill;
            this.colorLabel.Margin = new Padding(0);
            this.colorLabel.TabIndex = 1;
            this.colorLabel.ColorSelected += this.ColorLabel_ColorSelected;

            // Fill is added first so that it takes what the left-docked check box leaves.
            this.Controls.Add(this.colorLabel);
            this.Controls.Add(this.checkBox);
            this.Size = new Size(180, 20);
            this.ResumeLayout(false);
        }

        /// <summary>Whether the check box is checked.</summary>
        public bool Checked
        {
            get { return this.checkBox.Checked; }
            set { this.checkBox.Checked = value; }
        }

        /// <summary>The colour of the swatch. Setting it in code raises no event.</summary>
        public Color Color
        {
            get { return this.colorLabel.Color; }
            set { this.colorLabel.Color = value; }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }

        private void ColorLabel_ColorSelected(object sender, EventArgs e)
        {
            if (this.ColorSelected != null)
            {
                this.ColorSelected(this, e);
            }
        }
    }
}
