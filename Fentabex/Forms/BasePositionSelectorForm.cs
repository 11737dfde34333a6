/*
 * Shows a small borderless, topmost, semi-transparent popup with one arrow box in each of its four
 * corners so the user can pick a corner for the MultiDisplayBasePosition setting. The constructor
 * tags each box with its Corner and gives it an arrow image. Hovering over a box turns it orange,
 * and leaving the box restores it. Pressing a box stores that box's Corner in the settings and
 * closes the popup. Pressing the empty area, or moving the cursor off the form, closes it without
 * changing the setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fentabex.Util;
using Common.Util;

namespace Fentabex.Forms
{
    public class BasePositionSelectorForm : Form
    {
        private IContainer components;

        private PictureBox pbTopLeft;

        private PictureBox pbBottomLeft;

        private PictureBox pbTopRight;

        private PictureBox pbBottomRight;

        public BasePositionSelectorForm()
        {
            // The thread check is skipped when the designer hosts the form.
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            // This must run first, because the four boxes stay null until InitializeComponent
            // creates them.
            this.InitializeComponent();
            // The Tag on each box names its corner; the shared MouseDown handler reads it back.
            this.pbTopLeft.Tag = Corner.TopLeft;
            this.pbTopRight.Tag = Corner.TopRight;
            this.pbBottomLeft.Tag = Corner.BottomLeft;
            this.pbBottomRight.Tag = Corner.BottomRight;
            this.pbTopLeft.Image = ImageManager.ArrowTopLeft;
            this.pbTopRight.Image = ImageManager.ArrowTopRight;
            this.pbBottomLeft.Image = ImageManager.ArrowBottomLeft;
            this.pbBottomRight.Image = ImageManager.ArrowBottomRight;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The OR keeps the extended styles the base form already set.
                createParams.ExStyle |= 128;
                return createParams;
            }
        }

        /// <summary>
        /// MouseHover fires only after the cursor rests on a box, so the highlight appears with a
        /// short delay.
        /// </summary>
        private void pbPos_MouseHover(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox == null)
            {
                return;
            }
            pictureBox.BackColor = Color.Orange;
        }

        private void pbPos_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox == null)
            {
                return;
            }
            // Restores the form's own BackColor after the hover highlight.
            pictureBox.BackColor = SystemColors.Control;
        }

        private void pbPos_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox == null)
            {
                return;
            }
            // The unboxing cast relies on every box's Tag holding a Corner, which the constructor
            // sets for all four.
            Corner basePosition = (Corner)pictureBox.Tag;
            Fentabex.Properties.Settings.Default.MultiDisplayBasePosition = basePosition;
            base.Close();
        }

        /// <summary>
        /// A press on the form itself misses every box, so it closes the popup and keeps the stored
        /// setting.
        /// </summary>
        private void SelectBasePositionForm_MouseDown(object sender, MouseEventArgs e)
        {
            base.Close();
        }

        private void SelectBasePositionForm_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave on the form also fires when the cursor moves onto one of the corner
            // boxes, so the form closes only when the cursor is really outside its client area.
            if (!base.ClientRectangle.Contains(base.PointToClient(Cursor.Position)))
            {
                base.Close();
            }
        }

        /// <summary>
        /// components can still be null here, because InitializeComponent never creates it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The client area is 132 by 132, and each 32 by 32 box sits in one corner. Anchors keep
        /// the boxes in their corners if the size changes, and pbTopLeft uses the default Top and
        /// Left anchor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbBottomRight = new PictureBox();
            this.pbTopRight = new PictureBox();
            this.pbBottomLeft = new PictureBox();
            this.pbTopLeft = new PictureBox();
            ((ISupportInitialize)this.pbBottomRight).BeginInit();
            ((ISupportInitialize)this.pbTopRight).BeginInit();
            ((ISupportInitialize)this.pbBottomLeft).BeginInit();
            ((ISupportInitialize)this.pbTopLeft).BeginInit();
            base.SuspendLayout();
            this.pbBottomRight.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pbBottomRight.Location = new Point(100, 100);
            this.pbBottomRight.Name = "pbBottomRight";
            this.pbBottomRight.Size = new Size(32, 32);
            this.pbBottomRight.TabIndex = 0;
            this.pbBottomRight.TabStop = false;
            this.pbBottomRight.MouseDown += this.pbPos_MouseDown;
            this.pbBottomRight.MouseLeave += this.pbPos_MouseLeave;
            this.pbBottomRight.MouseHover += this.pbPos_MouseHover;
            this.pbTopRight.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pbTopRight.Location = new Point(99, 0);
            this.pbTopRight.Name = "pbTopRight";
            this.pbTopRight.Size = new Size(32, 32);
            this.pbTopRight.TabIndex = 0;
            this.pbTopRight.TabStop = false;
            this.pbTopRight.MouseDown += this.pbPos_MouseDown;
            this.pbTopRight.MouseLeave += this.pbPos_MouseLeave;
            this.pbTopRight.MouseHover += this.pbPos_MouseHover;
            this.pbBottomLeft.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.pbBottomLeft.Location = new Point(0, 100);
            this.pbBottomLeft.Name = "pbBottomLeft";
            this.pbBottomLeft.Size = new Size(32, 32);
            this.pbBottomLeft.TabIndex = 0;
            this.pbBottomLeft.TabStop = false;
            this.pbBottomLeft.MouseDown += this.pbPos_MouseDown;
            this.pbBottomLeft.MouseLeave += this.pbPos_MouseLeave;
            this.pbBottomLeft.MouseHover += this.pbPos_MouseHover;
            this.pbTopLeft.Location = new Point(0, 0);
            this.pbTopLeft.Name = "pbTopLeft";
            this.pbTopLeft.Size = new Size(32, 32);
            this.pbTopLeft.TabIndex = 0;
            this.pbTopLeft.TabStop = false;
            this.pbTopLeft.MouseDown += this.pbPos_MouseDown;
            this.pbTopLeft.MouseLeave += this.pbPos_MouseLeave;
            this.pbTopLeft.MouseHover += this.pbPos_MouseHover;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(132, 132);
            base.Controls.Add(this.pbBottomRight);
            base.Controls.Add(this.pbTopRight);
            base.Controls.Add(this.pbBottomLeft);
            base.Controls.Add(this.pbTopLeft);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MinimizeBox = false;
            base.Name = "BasePositionSelectorForm";
            base.Opacity = 0.8;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "SelectBasePositionForm";
            base.TopMost = true;
            this.TransparencyKey = Color.Transparent;
            this.MouseDown += this.SelectBasePositionForm_MouseDown;
            this.MouseLeave += this.SelectBasePositionForm_MouseLeave;
            ((ISupportInitialize)this.pbBottomRight).EndInit();
            ((ISupportInitialize)this.pbTopRight).EndInit();
            ((ISupportInitialize)this.pbBottomLeft).EndInit();
            ((ISupportInitialize)this.pbTopLeft).EndInit();
            base.ResumeLayout(false);
        }
    }
}
