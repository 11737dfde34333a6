/*
 * Button cell that paints a themed push button carrying a 16x16 image centred in the cell. The
 * image is chosen by ButtonState: Disabled shows the empty resource, and every other state shows
 * the delete image. Nothing in this class changes ButtonState after construction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Fentabex.Controls
{
    public class DataGridViewImageButtonCell : DataGridViewButtonCell
    {
        protected Image imageHot;
        protected Image imageNormal;
        protected Image imageDisabled;

        public DataGridViewImageButtonCell()
            : base()
        {
            // ボタンステータスの初期化
            this.ButtonState = PushButtonState.Normal;
            // 各ボタンの画像
            this.imageHot = Properties.Resources.Delete;
            this.imageNormal = Properties.Resources.Delete;
            this.imageDisabled = Properties.Resources.Empty;
        }

        // ボタンステータスプロパティ
        public PushButtonState ButtonState { get; set; }

        public bool Enabled
        {
            // Only the Disabled state counts as not enabled; Hot, Pressed and Default all count as
            // enabled.
            get { return this.ButtonState != PushButtonState.Disabled; }
        }

        // 表示する画像を返します
        public Image ButtonImage
        {
            get
            {
                switch (this.ButtonState)
                {
                    case PushButtonState.Disabled:
                        return this.imageDisabled;
                    case PushButtonState.Hot:
                        return this.imageHot;
                    case PushButtonState.Normal:
                        return this.imageNormal;
                    case PushButtonState.Pressed:
                        return this.imageNormal;
                    case PushButtonState.Default:
                        return this.imageNormal;
                    default:
                        return this.imageNormal;
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue,
            string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // 背景の描画
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }

            // 境界線の描画
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // ボタン画像の位置を調整したRectangleの作成
            Rectangle buttonArea = cellBounds;
            // The button area is the cell minus its border widths. The image position uses the
            // button area's origin but half of the full cell size, e.g. cell (100,20,35,22) with a
            // zero X and Y offset places the image at (109,24).
            Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;

            // セルの中央に画像を配置するためのRectangleの作成(image-size=16x16)
            Rectangle imageBounds = new Rectangle(
                buttonArea.X + (cellBounds.Width / 2 - 8),
                buttonArea.Y + (cellBounds.Height / 2 - 8) + 1, 
                16, 16);

            // ボタンを描画
            ButtonRenderer.DrawButton(graphics, buttonArea, this.ButtonImage, imageBounds, false, this.ButtonState);
        }
    }
}
