/*
 * A bar that draws one schedule item with the shared renderer from ScheduleView.Instance and
 * passes mouse clicks to ItemOpener. Setting Item repaints the bar, but the Visible* flags and
 * Selected do not invalidate on their own. Painting draws the background, border, category icon,
 * optional alarm bell and then the text, whose box is narrowed to leave room for the icons.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Common.Util;
using Fentabex.Schedule;
using Fentabex.Util;
using Fentabex.Schedule.Render;
using Fentabex.Properties;

namespace Fentabex.Controls
{
    public class ItemBar : UserControl
    {
        private Item item = null;
        private IContainer components;

        public ItemBar()
        {
            InitializeComponent();
        }

        public Item Item
        {
            get { return item; }
            set { item = value; Invalidate(); }
        }

        public bool VisibleAlarmIcon { get; set; }
        public bool VisibleTime { get; set; }
        public bool VisibleEndTime { get; set; }
        public bool Selected { get; set; }

        private readonly Pen selectedPen = new Pen(Color.Black, 2);
        private readonly Pen normalPen = new Pen(ColorUtil.FromHex("#5D8CC9"), 1);

        private void ItemControl_Paint(object sender, PaintEventArgs ev)
        {
            if (Item == null)
                return;

            Renderer r = ScheduleView.Instance.Renderer;

            // Inset one pixel on the left, top and right and two at the bottom; on the default
            // 332×24 size this gives x=1, y=1, 330×21.
            Rectangle rect = new Rectangle(ClientRectangle.Left + 1,
                ClientRectangle.Top + 1,
                ClientRectangle.Width - 2,
                ClientRectangle.Height - 3);

            RendererItemEventArgs e = new RendererItemEventArgs(ev.Graphics, Item, rect);

            r.OnDrawItemBackground(e);

            r.OnDrawItemBorder(e);

            Image img = Item.CategoryImage;
            int imgSize = 16;

            if (img != null)
            {
                // Centres the 16-pixel icon vertically in the inset rectangle plus one pixel: with
                // height 21, imgY = (21-16)/2+1 = 3. The x of 6 is fixed rather than taken from
                // rect.
                int imgY = (rect.Height - imgSize) / 2 + 1;
                Rectangle imgRect = new Rectangle(6, imgY, imgSize, imgSize);
                ev.Graphics.DrawImage(img, imgRect);
            }

            // Stays 0 unless the bell is drawn at x = rect.Width-18 (312 by default), and then
            // reserves 16 pixels on the right of the text box.
            int iconOffset = 0;
            if (VisibleAlarmIcon && Item.HasAlarm)
            {
                Rectangle imgRect = new Rectangle(rect.Width - 18, 4, 16, 16);
                ev.Graphics.DrawImage(Resources.Bell, imgRect);
                iconOffset = 16;
            }

            string text;
            if (VisibleTime)
            {
                if (VisibleEndTime)
                {
                    // Comparing .Date ignores the time of day, so an item that ends on a later
                    // calendar date, even at midnight, takes the branch that also shows the end
                    // month and day.
                    if (Item.StartDate.Date == Item.EndDate.Date)
                    {
                        text = string.Format("{0:00}時{1:00}分～{2:00}時{3:00} {4}",
                            Item.StartDate.Hour, Item.StartDate.Minute,
                            Item.EndDate.Hour, Item.EndDate.Minute,
                            Item.TitleLocation);
                    }
                    else
                    {
                        text = string.Format("{0:00}時{1:00}分～{2}月{3}日{4:00}時{5:00} {6}",
                            Item.StartDate.Hour, Item.StartDate.Minute,
                            Item.EndDate.Month, Item.EndDate.Day,
                            Item.EndDate.Hour, Item.EndDate.Minute, Item.TitleLocation);
                    }
                }
                else
                {
                    text = string.Format("{0:00}時{1:00}分 {2}",
                        Item.StartDate.Hour, Item.StartDate.Minute,
                        Item.TitleLocation);
                }
            }
            else
            { 
                text = Item.TitleLocation;
            }
            // Text always starts after the icon column, even without an image: x = 1+16+4 = 21
            // and, on the default size, width = 330-16-4 = 310, or 294 with the bell.
            Rectangle textRect = new Rectangle(rect.Left + imgSize + 4, rect.Top + 1,
                rect.Width - imgSize - iconOffset - 4, rect.Height - 1);

            RendererTextEventArgs te = new RendererTextEventArgs(ev.Graphics, textRect, text);
            te.Format |= TextFormatFlags.VerticalCenter;
            r.OnDrawItemText(te);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Items with ID -1 ignore clicks and double-clicks.
            if (Item == null || Item.ID == -1)
                return;

            if (e.Button == MouseButtons.Right)
            {
                //右クリック
                ItemOpener.OpenMenu(this, Item);
            }
            else
            {
                ItemOpener.Open(this, Item);
            }
        }

        /// <summary>
        /// In WinForms the first click of a double-click also raises OnMouseClick, so
        /// ItemOpener.Open runs before the detail view opens.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Item == null || Item.ID == -1)
                return;

            ItemOpener.DisplayItemDetail(this, Item, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (selectedPen != null)
                {
                    selectedPen.Dispose();
                }
                if (normalPen != null)
                {
                    normalPen.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            DoubleBuffered = true;
            Font = new Font("メイリオ", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            Margin = new Padding(4);
            Name = "ItemBar";
            Size = new Size(332, 24);
            Paint += new PaintEventHandler(ItemControl_Paint);
            ResumeLayout(false);
        }
    }
}
