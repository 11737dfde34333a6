/*
 * Button whose caption and image share the face when an image is set: the caption takes the upper
 * two-thirds, and the image is centred horizontally with its top a quarter of its height above
 * that line. Without an image, the caption fills the button less a 1-pixel inset.
 */
using System.Drawing;

namespace Fentabex.Controls
{
    [System.ComponentModel.DefaultEvent("Click")]
    public class CategoryButton : Common.Controls.GlassButton
    {
        protected override void DrawText(Graphics g)
        {
            var sf = base.GetStringFormatAlignment(this.TextAlign);
            Rectangle rect;
            if (Image != null)
            {
                rect = new Rectangle(1, 1, Width - 2, 2 * Height / 3);
            }
            else
            {
                rect = new Rectangle(1, 1, Width - 2, Height - 2);
            }
            g.DrawString(ButtonText, Font, new SolidBrush(ForeColor), rect, sf);
        }
        protected override void DrawImage(Graphics g)
        {
            //画像がない場合には何もしない
            if (Image == null)
                return;
            // Example: Height 60 with a 24x24 image puts the caption in rows 1 to 40 and the image
            // top at 40 - 6 = 34, so the image overlaps the caption area by 6 pixels.
            int width = ImageSize.Width;
            int height = ImageSize.Height;

            //Imageを描画する領域を取得する
            Rectangle imageRect = new Rectangle(Width / 2 - width / 2, 2 * Height / 3 - height / 4, width, height);
            g.DrawImage(Image, imageRect);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CategoryButton
            // 
            this.Name = "CategoryButton";
            this.ResumeLayout(false);

        }
    }

}
