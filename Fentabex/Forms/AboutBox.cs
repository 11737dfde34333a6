/*
 * Builds a fixed-size box whose labels are filled, after the controls exist, from attributes of
 * the assembly that contains Program. The OK button is both the accept and the cancel button, so
 * Enter and Esc both close the box with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Fentabex.Forms
{
    /// <summary>
    /// Shows the product name, version, copyright and description of the program, read from the
    /// program's assembly.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProduct;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelDescription;
        private Button buttonOK;

        /// <summary>
        /// Creates the box from the attributes of the running program.
        /// </summary>
        public AboutBox()
        {
            // Must run first, because the labels assigned below are created here.
            InitializeComponent();

            Assembly assembly = typeof(Program).Assembly;
            string product = GetAttribute<AssemblyProductAttribute>(assembly, a => a.Product);
            // When the product attribute is absent or empty, the assembly's simple name is used
            // instead, for both the title and the label.
            if (string.IsNullOrEmpty(product))
            {
                product = assembly.GetName().Name;
            }
            Text = product + " のバージョン情報";
            labelProduct.Text = product;
            labelVersion.Text = "バージョン " + assembly.GetName().Version;
            labelCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright);
            labelDescription.Text = GetAttribute<AssemblyDescriptionAttribute>(assembly, a => a.Description);
        }

        /// <summary>
        /// Reads a value of an assembly attribute; empty when the attribute is absent.
        /// </summary>
        private static string GetAttribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            T attribute = (T)Attribute.GetCustomAttribute(assembly, typeof(T));
            return attribute == null ? string.Empty : value(attribute);
        }

        private void InitializeComponent()
        {
            labelProduct = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            labelDescription = new Label();
            buttonOK = new Button();
            SuspendLayout();

            labelProduct.AutoSize = true;
            labelProduct.Font = new Font("メイリオ", 14F, FontStyle.Bold);
            labelProduct.Location = new Point(20, 16);

            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(22, 56);

            labelCopyright.AutoSize = true;
            labelCopyright.Location = new Point(22, 80);

            labelDescription.Location = new Point(22, 104);
            labelDescription.Size = new Size(316, 48);

            buttonOK.Location = new Point(250, 160);
            buttonOK.Size = new Size(88, 30);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;

            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            ClientSize = new Size(354, 202);
            Controls.Add(labelProduct);
            Controls.Add(labelVersion);
            Controls.Add(labelCopyright);
            Controls.Add(labelDescription);
            Controls.Add(buttonOK);
            Font = new Font("メイリオ", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
