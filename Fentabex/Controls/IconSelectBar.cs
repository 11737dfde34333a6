/*
 * Lets the user pick an image file through an open-file dialog starting in
 * ImageManager.CategoryImageDir, then shows the image beside its read-only path. ImageFileName and
 * Image read and write the text box and picture box directly, so a caller sets both to show an
 * existing choice and reads them back afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Util;
using Common;
using Fentabex.Util;

namespace Fentabex.Controls
{
    public class IconSelectBar : UserControl
    {
        private IContainer components;
        private PictureBox pbIcon;
        private TextBox tbFilename;

        public IconSelectBar()
        {
            InitializeComponent();
        }

        public string ImageFileName
        {
            get { return tbFilename.Text; }
            set { tbFilename.Text = value; }
        }

        public Image Image
        {
            get { return pbIcon.BackgroundImage; }
            set { pbIcon.BackgroundImage = value; }
        }

        void btnSelect_Click(object sender,EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.InitialDirectory = ImageManager.CategoryImageDir;

            dlg.Filter =
                "画像ファイル(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp|すべてのファイル(*.*)|*.*";

            dlg.Title = "背景画像を選択してください";

            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The image is loaded before the path is written, so if loading throws, the
                    // error is logged and both the picture and the text keep their previous
                    // values.
                    pbIcon.BackgroundImage = ImageUtil.FromFile(dlg.FileName);
                    tbFilename.Text = dlg.FileName;
                }
                catch (Exception ev)
                {
                    Log.Error("アイコンを読み込めません。", ev);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pbIcon = new PictureBox();
            tbFilename = new TextBox();
            Button btnSelect = new Button();
            Panel panel1 = new Panel();
            Panel panel2 = new Panel();
            ((ISupportInitialize)pbIcon).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();

            pbIcon.BackgroundImageLayout = ImageLayout.Center;
            pbIcon.Dock = DockStyle.Left;
            pbIcon.Location = new Point(0, 0);
            pbIcon.Margin = new Padding(0);
            pbIcon.Name = "pbIcon";
            pbIcon.Size = new Size(28, 25);
            pbIcon.TabIndex = 0;
            pbIcon.TabStop = false;

            btnSelect.Anchor = AnchorStyles.None;
            btnSelect.Location = new Point(0, 1);
            btnSelect.Margin = new Padding(0);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(43, 23);
            btnSelect.TabIndex = 1;
            btnSelect.Text = "参照";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new EventHandler(btnSelect_Click);

            tbFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbFilename.Location = new Point(1, 3);
            tbFilename.Margin = new Padding(0);
            tbFilename.Name = "tbFilename";
            tbFilename.ReadOnly = true;
            tbFilename.Size = new Size(176, 19);
            tbFilename.TabIndex = 2;

            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(tbFilename);
            panel1.Location = new Point(31, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(1);
            panel1.Size = new Size(178, 25);
            panel1.TabIndex = 3;

            panel2.Controls.Add(btnSelect);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(211, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(45, 25);
            panel2.TabIndex = 4;

            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel2);
            Controls.Add(pbIcon);
            Controls.Add(panel1);
            Margin = new Padding(0);
            Name = "IconSelector";
            Size = new Size(256, 25);
            ((ISupportInitialize)pbIcon).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
