/*
 * Owner-draws a tab control whose fixed-size tabs run down the left side. Each tab gets a vertical
 * gradient background, using a separate color pair for the selected tab, then an optional icon
 * from ImageList, then its text. The text is vertically centred to the right of the icon. The
 * color properties only store values and do not invalidate, so a change shows on the next redraw.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    public class SideTabControl : TabControl
    {
        private Color textColor = Color.FromArgb(80, 80, 80);
        private Color nonSelectedColor1 = Color.FromArgb(250, 250, 250);
        private Color nonSelectedColor2 = Color.FromArgb(230, 230, 230);
        private Color selectedColor1 = Color.FromArgb(222, 232, 239);
        private Color selectedColor2 = Color.FromArgb(196, 220, 239);

        public SideTabControl()
        {
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ItemSize = new System.Drawing.Size(50, 100);
            this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
        }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("タブの文字色")]
        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; }
        }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("選択されていないタブの色1")]
        public Color NonSelectedColor1
        {
            get { return this.nonSelectedColor1; }
            set { this.nonSelectedColor1 = value; }
        }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("選択されていないタブの色2")]
        public Color NonSelectedColor2
        {
            get { return this.nonSelectedColor2; }
            set { this.nonSelectedColor2 = value; }
        }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("選択しているタブの色1")]
        public Color SelectedColor1
        {
            get { return this.selectedColor1; }
            set { this.selectedColor1 = value; }
        }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("選択しているタブの色2")]
        public Color SelectedColor2
        {
            get { return this.selectedColor2; }
            set { this.selectedColor2 = value; }
        }

        /// <summary>
        /// Called once per tab with its index and bounds; both the selection check and the image
        /// lookup go through that TabPage.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // 背景
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            TabPage tp = this.TabPages[e.Index];

            Color color1 = this.nonSelectedColor1;
            Color color2 = this.nonSelectedColor2;
            Rectangle bounds = e.Bounds;
            // The selected tab's fill starts 2 pixels further right and is 2 pixels narrower.
            if (this.SelectedTab == tp)
            {
                color1 = this.selectedColor1;
                color2 = this.selectedColor2;
                bounds = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 2, bounds.Height);
            }
            using (System.Drawing.Drawing2D.LinearGradientBrush backBrush =
                   new System.Drawing.Drawing2D.LinearGradientBrush(
                       bounds, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            using (SolidBrush textBrush = new SolidBrush(this.textColor))
            {
                e.Graphics.FillRectangle(backBrush, bounds);

                // アイコンイメージ
                int x = 0;
                int y = 0;
                int w = 0;
                int h = 0;

                // The icon sits 4 pixels from the tab's left edge and is vertically centred. x and
                // w stay 0 when there is no ImageList, and they feed the text position below.
                if (ImageList != null)
                {
                    w = this.ImageList.ImageSize.Width;
                    h = this.ImageList.ImageSize.Height;
                    x = bounds.X + 4;
                    y = bounds.Y + (bounds.Height - h) / 2;

                    // ImageIndex takes precedence; ImageKey is used only when the index is -1 and
                    // the key is found in the list.
                    if (tp.ImageIndex != -1)
                    {
                        Rectangle irect = new Rectangle(x, y, w, h);
                        e.Graphics.DrawImage(this.ImageList.Images[tp.ImageIndex], irect);
                    }
                    else if (tp.ImageKey != null)
                    {
                        if (ImageList.Images[tp.ImageKey] != null)
                        {
                            Rectangle irect = new Rectangle(x, y, w, h);
                            e.Graphics.DrawImage(this.ImageList.Images[tp.ImageKey], irect);
                        }
                    }
                }

                // タブ文字列
                StringFormat sformat = new StringFormat();
                sformat.LineAlignment = StringAlignment.Center;
                sformat.Alignment = StringAlignment.Near;

                // The text area begins 2 pixels after the icon and spans the full tab height, so
                // LineAlignment.Center centres it vertically.
                int tx = x + w + 2;
                int ty = bounds.Y;
                int tw = bounds.Width - tx;
                int th = bounds.Height;
                Rectangle trect = new Rectangle(tx, ty, tw, th);

                // The two-character sequence backslash-n in tab text is turned into a real line
                // break, which allows labels of more than one line.
                string text = tp.Text.Replace("\\n", "\n");
                e.Graphics.DrawString(text, tp.Font, textBrush, trect, sformat);
            }
        }
    }
}
