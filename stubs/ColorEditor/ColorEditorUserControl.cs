// Stand-in for ColorEditorUserControl of the outside library Libs.ColorEditor (not served by any
// package registry): a small colour editor with a preview, R/G/B sliders and a list of the web
// colours (including Transparent), offering only the members the program uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Libs.ColorEditor
{
    /// <summary>
    /// Colour editor panel. The user edits the colour on the "RGB" tab (sliders and number boxes
    /// for red, green and blue, giving an opaque colour) or picks a named colour on the "Web" tab;
    /// each such change sets SelectedColor and raises NeedUpdateUI. Setting SelectedColor in code
    /// only updates the display.
    /// </summary>
    [System.ComponentModel.DefaultEvent("NeedUpdateUI")]
    public class ColorEditorUserControl : UserControl
    {
        private static readonly string[] ChannelNames = { "R", "G", "B" };

        private readonly Panel preview;
        private readonly TabControl tabs;
        private readonly TrackBar[] trackBars = new TrackBar[3];
        private readonly NumericUpDown[] numbers = new NumericUpDown[3];
        private readonly ListBox webList;

        private Color selectedColor = Color.Empty;

        /// <summary>True while the inner controls are being set from SelectedColor.</summary>
        private bool updating;

        /// <summary>Raised when the user has changed the colour.</summary>
        public event EventHandler NeedUpdateUI;

        public ColorEditorUserControl()
        {
            this.SuspendLayout();

            this.preview = new Panel();
            this.preview.Dock = DockStyle.Top;
            this.preview.Height = 56;
            this.preview.Paint += this.Preview_Paint;

            this.tabs = new TabControl();
            this.tabs.Dock = DockStyle.Fill;

            TabPage rgbPage = new TabPage("RGB");
            rgbPage.Padding = new Padding(3);
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int i = 0; i < ChannelNames.Length; i++)
            {
                Label label = new Label();
                label.Text = ChannelNames[i];
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;

                NumericUpDown number = new NumericUpDown();
                number.Minimum = 0;
                number.Maximum = 255;
                number.Width = 56;
                number.Anchor = AnchorStyles.Left;
                number.ValueChanged += this.Number_ValueChanged;
                this.numbers[i] = number;

                TrackBar trackBar = new TrackBar();
                trackBar.Minimum = 0;
                trackBar.Maximum = 255;
                trackBar.TickStyle = TickStyle.None;
                trackBar.SmallChange = 1;
                trackBar.LargeChange = 16;
                trackBar.Dock = DockStyle.Fill;
                trackBar.Scroll += this.TrackBar_Scroll;
                this.trackBars[i] = trackBar;

                table.RowCount += 2;
                table.Controls.Add(label, 0, i * 2);
                table.Controls.Add(number, 1, i * 2);
                table.Controls.Add(trackBar, 0, i * 2 + 1);
                table.SetColumnSpan(trackBar, 2);
            }
            rgbPage.Controls.Add(table);

            TabPage webPage = new TabPage("Web");
            this.webList = new ListBox();
            this.webList.Dock = DockStyle.Fill;
            this.webList.DrawMode = DrawMode.OwnerDrawFixed;
            this.webList.IntegralHeight = false;
            foreach (Color color in WebColors())
            {
                this.webList.Items.Add(color);
            }
            this.webList.DrawItem += this.WebList_DrawItem;
            this.webList.SelectedIndexChanged += this.WebList_SelectedIndexChanged;
            webPage.Controls.Add(this.webList);

            this.tabs.TabPages.Add(rgbPage);
            this.tabs.TabPages.Add(webPage);

            this.Controls.Add(this.tabs);
            this.Controls.Add(this.preview);
            this.Size = new Size(180, 400);
            this.ResumeLayout(false);
        }

        /// <summary>The colour being edited; Color.Empty when none has been given.</summary>
        public Color SelectedColor
        {
            get { return this.selectedColor; }
            set
            {
                this.selectedColor = value;
                this.ShowColor();
            }
        }

        /// <summary>Transparent and the named web colours (no system colours), in name order.</summary>
        private static List<Color> WebColors()
        {
            List<Color> colors = new List<Color>();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && known != KnownColor.Transparent)
                {
                    colors.Add(color);
                }
            }
            colors.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            colors.Insert(0, Color.Transparent);
            return colors;
        }

        /// <summary>Sets the preview, the sliders, the number boxes and the list from SelectedColor.</summary>
        private void ShowColor()
        {
            this.updating = true;
            try
            {
                byte[] channels = { this.selectedColor.R, this.selectedColor.G, this.selectedColor.B };
                for (int i = 0; i < channels.Length; i++)
                {
                    this.trackBars[i].Value = channels[i];
                    this.numbers[i].Value = channels[i];
                }
                int index = -1;
                if (this.selectedColor.IsNamedColor)
                {
                    for (int i = 0; i < this.webList.Items.Count; i++)
                    {
                        if (((Color)this.webList.Items[i]).Name == this.selectedColor.Name)
                        {
                            index = i;
                            break;
                        }
                    }
                }
                this.webList.SelectedIndex = index;
            }
            finally
            {
                this.updating = false;
            }
            this.preview.Invalidate();
        }

        /// <summary>Takes a colour chosen by the user and reports it.</summary>
        private void ChangeByUser(Color color)
        {
            this.selectedColor = color;
            this.ShowColor();
            if (this.NeedUpdateUI != null)
            {
                this.NeedUpdateUI(this, EventArgs.Empty);
            }
        }

        private static Color ColorFromChannels(int[] channels)
        {
            return Color.FromArgb(255, channels[0], channels[1], channels[2]);
        }

        private void TrackBar_Scroll(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            int[] channels = new int[3];
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = this.trackBars[i].Value;
            }
            this.ChangeByUser(ColorFromChannels(channels));
        }

        private void Number_ValueChanged(object sender, EventArgs e)
        {
            if (this.updating)
            {
                return;
            }
            int[] channels = new int[3];
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = (int)this.numbers[i].Value;
            }
            this.ChangeByUser(ColorFromChannels(channels));
        }

        private void WebList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.updating || this.webList.SelectedIndex < 0)
            {
                return;
            }
            this.ChangeByUser((Color)this.webList.SelectedItem);
        }

        private void WebList_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            Color color = (Color)this.webList.Items[e.Index];
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 5);
            PaintSwatch(e.Graphics, swatch, color);
            DrawName(e, color.Name, swatch.Right + 4);
            e.DrawFocusRectangle();
        }

        private static void DrawName(DrawItemEventArgs e, string name, int left)
        {
            Rectangle textRect = new Rectangle(left, e.Bounds.Y, e.Bounds.Right - left, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, name, e.Font, textRect, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(4, 4, this.preview.Width - 9, this.preview.Height - 9);
            PaintSwatch(e.Graphics, rect, this.selectedColor);
            string text;
            if (this.selectedColor.IsEmpty)
            {
                text = "";
            }
            else if (this.selectedColor.IsNamedColor)
            {
                text = this.selectedColor.Name;
            }
            else
            {
                text = string.Format("#{0:X2}{1:X2}{2:X2}", this.selectedColor.R, this.selectedColor.G, this.selectedColor.B);
            }
            bool dark = this.selectedColor.A >= 128 && this.selectedColor.GetBrightness() < 0.5f;
            TextRenderer.DrawText(e.Graphics, text, this.Font, rect, dark ? Color.White : Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        /// <summary>The colour over a checkerboard (which shows through transparency) with a frame.</summary>
        private static void PaintSwatch(Graphics g, Rectangle rect, Color color)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
            {
                g.FillRectangle(checker, rect);
            }
            if (!color.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            g.DrawRectangle(SystemPens.ControlDarkDark, rect);
        }
    }
}
